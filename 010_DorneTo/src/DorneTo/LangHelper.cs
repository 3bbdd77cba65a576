/*
 * Records the Text of a form and its nested controls in a dictionary keyed by control Name, then
 * writes those texts back later. CollectDefaultLangValues must run before
 * RestoreDefaultLangValues, which reads only what was collected. Controls that share a Name keep
 * one entry, and the text collected last wins.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DorneTo
{
    internal class LangHelper
    {
        public Dictionary<string, string> langDict = new Dictionary<string, string>();

        public void CollectDefaultLangValues(Control parent)
        {        
            
            langDict[parent.Name] = parent.Text;

            foreach (Control item in parent.Controls)
            {
                langDict[item.Name] = item.Text;
                

                // Children of each direct child are recorded here, and the recursive call walks
                // deeper levels. A grandchild with children is therefore recorded twice with the
                // same text.
                if (item.HasChildren)
                {
                    foreach (Control child in item.Controls)
                    {
                        langDict[child.Name] = child.Text;
                        // rekurencja: najpierw dzieci, potem dzieci dzieci
                        if (child.HasChildren)
                        {
                            CollectDefaultLangValues(child);
                        }
                    }
                }
            }
        }

        public void RestoreDefaultLangValues(Form f)
        {
            string ftxt;
            if (langDict.TryGetValue(f.Name, out ftxt))
                f.Text = ftxt;

            foreach (var kvp in langDict)
            {
                if (string.IsNullOrEmpty(kvp.Key))
                    continue;
                // The search covers all nested controls, and only the first match gets the text.
                // Entries whose Name matches no control on this form are skipped.
                var found = f.Controls.Find(kvp.Key, searchAllChildren: true);
                if (found != null && found.Length > 0)
                {
                    found[0].Text = kvp.Value;
                }
            }
        }
    }
}
