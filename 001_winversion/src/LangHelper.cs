/*
 * Records each control's Text under its Name in langDict and later writes those texts back onto a
 * form's controls found by name, so captions can be restored after being changed. Collection must
 * run before restoring. A repeated name overwrites the earlier entry, so only the last text seen
 * for that name survives.
 */
using System.Collections.Generic;
using System.Windows.Forms;

public class LangHelper
{

    private int getidx = 0;

    public void CollectDefaultLangValues(Control parent)
    {
        if (string.IsNullOrEmpty(parent.Name))
        {
            string testDefaultName = "noname" + (getidx++).ToString();
        }
        langDict[parent.Name] = parent.Text;
        // Children and grandchildren are recorded here, and deeper levels are reached by recursing
        // on any grandchild that has children.
        foreach (Control child in parent.Controls)
        {
            langDict[child.Name] = child.Text;
            if (child.HasChildren)
                foreach (Control child1 in child.Controls)
                {
                    langDict[child1.Name] = child1.Text;
                    if (child1.HasChildren)
                    {
                        CollectDefaultLangValues(child1);
                    }
                }
        }
    }

    public Dictionary<string, string> langDict = new Dictionary<string, string>();

    public void RestoreDefaultLangValues(Form f)
    {
        string code = f.Name;
        string defaultName;
        if (!string.IsNullOrEmpty(code) && langDict.TryGetValue(code, out defaultName))
            f.Text = defaultName;
        foreach (var item in langDict)
        {
            // Empty keys are skipped because Controls.Find rejects an empty name.
            if (!string.IsNullOrEmpty(item.Key))
            {
                // searchAllChildren true searches the whole tree, but only the first match gets
                // the text.
                var controls = f.Controls.Find(item.Key, true);
                if (controls != null && controls.Length > 0)
                    controls[0].Text = item.Value;
            }
        }
    }


}
