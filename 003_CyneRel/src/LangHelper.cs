/*
 * Records each control's Name and Text in langDict so the texts can later be written back onto a
 * form, with lookups done by name.
 */
using System.Collections.Generic;
using System.Windows.Forms;

public class LangHelper
{
    private int getidx = 0;

    public Dictionary<string, string> langDict = new Dictionary<string, string>();

    /// <summary>
    /// Records the parent, its children and its grandchildren directly, then recurses from
    /// grandchildren that have children. A repeated name overwrites the earlier entry, and every
    /// unnamed control shares the empty-string key.
    /// </summary>
    public void CollectDefaultLangValues(Control parent)
    {
        if (string.IsNullOrEmpty(parent.Name))
        {
            getidx++;
        }

        langDict[parent.Name] = parent.Text;

        foreach (Control kontrola in parent.Controls)
        {
            langDict[kontrola.Name] = kontrola.Text;

            if (kontrola.HasChildren)
            {
                foreach (Control kontrola2 in kontrola.Controls)
                {
                    langDict[kontrola2.Name] = kontrola2.Text;

                    if (kontrola2.HasChildren)
                    {
                        CollectDefaultLangValues(kontrola2);
                    }
                }
            }
        }
    }

    public void RestoreDefaultLangValues(Form f)
    {
        string formName = f.Name;

        if (!string.IsNullOrEmpty(formName) && langDict.TryGetValue(formName, out string formText))
        {
            f.Text = formText;
        }

        // Searches the whole control tree for each recorded name and sets only the first match.
        // Names that are not found, and the empty key, are skipped.
        foreach (var kvp in langDict)
        {
            if (!string.IsNullOrEmpty(kvp.Key))
            {
                var kontrole = f.Controls.Find(kvp.Key, true);

                if (kontrole != null && kontrole.Length > 0)
                {
                    kontrole[0].Text = kvp.Value;
                }
            }
        }
    }
}
