/*
 * Holds a list of Credential entries plus one separate user/password pair, whose ToString shows
 * only the user name and never the password.
 */
using System.Collections.Generic;

namespace DrareTor.Credentials
{
    public class wwwCredential
    {
        public override string ToString()
        {
            return User;
        }
        public string User { get; set; } = "";
        public string Pass { get; set; } = "";
    }
    class CredentialsStore
    {
        public List<Credential> Items { get; set; } = new List<Credential>();

        public wwwCredential WwwAdmin { get; set; } = new wwwCredential();
    }
}
