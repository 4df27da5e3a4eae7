/*
 * Plain data record for one login entry, with every string and the MAC list initialised empty
 * rather than null.
 */
using System.Collections.Generic;

namespace DrareTor.Credentials
{
    public class Credential
    {
        public int ID;
        public override string ToString()
        {
            // "Office" shows as "[Office]".
            return $"[{DisplayedName}]";
        }

        public string DisplayedName { get;set; } = "";
        public string User { get; set; }="";
        public string Pass { get; set; } = "";
        public List<string> Macs { get; set; } = new List<string>(); //MAC numbers of the devices that should be used
    }
}
