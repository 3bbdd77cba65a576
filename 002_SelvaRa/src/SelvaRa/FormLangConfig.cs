/*
 * Lets the user pick either the built-in language or an external .ini language file from the
 * language subfolder, saves that choice and reports whether it differs from the language in effect
 * when the dialog was built. The constructor records the starting language, fills the combo box
 * from the folder and sets the radio buttons. The Load handler then clears the loading flag, so
 * the built-in radio handler reacts only to user clicks. OK applies the choice through Lang,
 * saving the config and reinitialising it, and closes with DialogResult.OK, which setLangDialogBox
 * checks against the recorded start.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using static Log;
using LANG;
using System.Security.Cryptography;
using System.IO;

namespace SelvaRa
{
    public partial class FormLangConfig : BaseForm
    {
        /// <summary>
        /// Recorded in the constructor before anything can change Lang, so setLangDialogBox
        /// compares against the state from before the dialog was shown.
        /// </summary>
        private string startLang;
        private bool startBuildInLang;

        Form f;
        string dir;
        public enum LangChangeResult { noChange = 0, changed = 1 }

        public LangChangeResult setLangDialogBox(Form Owner)
        {
            // Cancel or closing the window yields noChange. After OK, a case-only difference such
            // as "de-DE" versus "DE-de", with the built-in flag unchanged, also yields noChange.
            if (this.ShowDialog(Owner) == DialogResult.OK)
            {
                if (startBuildInLang != Lang.isBuildInLanguage ||
                 string.Compare(startLang, Lang.currentLanguage, StringComparison.OrdinalIgnoreCase) != 0)
                    return LangChangeResult.changed;
            }
            return LangChangeResult.noChange;
        }

        private LangHelper langHelper = new LangHelper();
        private string defBuildInLangText = "";
        /// <summary>
        /// Stays true until FormLangConfig_Load ends, so the default radio handler ignores the
        /// Checked values set in the constructor.
        /// </summary>
        private bool loading = true;

        public FormLangConfig(Form f, string v, Icon icon)
        {
            this.f = f;
            InitializeComponent();
            this.Icon = icon;
            radioButtonDefaultLanguage.Text = defBuildInLangText = v;

            // Default control texts are gathered before setLang translates them, so
            // RestoreDefaultLangValues can bring them back later.
            langHelper.CollectDefaultLangValues(this);
            startBuildInLang = Lang.isBuildInLanguage;
            startLang = Lang.currentLanguage;
            FontSizes.setFormFontSize(this, components, false, false, false);


            setLang();

            // The folder is created if absent, so GetFiles below finds no files instead of failing
            // on a missing directory.
            dir = PROCKI.exePathB + Lang.subFolder;
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir); //must exist dir

            string[] files = Directory.GetFiles(dir, "*.ini");

            comboBoxSelectLang.Items.Clear();

            // Items are added from index 0 in file order, so i is also the item index. The match
            // is exact and case-sensitive, and with no match SelectedIndex stays -1.
            for (int i = 0; i < files.Length; i++)
            {
                string fileN = Path.GetFileNameWithoutExtension(files[i]);
                comboBoxSelectLang.Items.Add(fileN);
                if (fileN == Lang.currentLanguage)
                    comboBoxSelectLang.SelectedIndex = i;

            }
            // Setting these raises both CheckedChanged handlers. The default one returns early
            // while loading is true, and the external one enables the combo box.
            radioButtonDefaultLanguage.Checked = Lang.isBuildInLanguage;
            radioButtonExternalLanguage.Checked = !Lang.isBuildInLanguage;

        }

        void setLang()
        {
            Lang.setLanguage(this, components, null);
            xButtonOK.Text = Lang.OK;
            xButtonCancel.Text = Lang.CANCEL;
        }

        private void FormLangConfig_Load(object sender, EventArgs e)
        {
            // The size the form has at load becomes its minimum size.
            this.MinimumSize = new System.Drawing.Size(this.Width, this.Height);
            miniWidth = this.Width;
            miniHeight = this.Height;
            PROCKI.loadFormSizeAndLog(this, Log.Event.OPEN_WINDOW, "", f);
            VisualStyles.setDefaultDarkScheme(this, VisualStyles.DARK_MODE, true, false);

            loading = false;
        }

        private void FormLangConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            PROCKI.saveFormSizeAndLog(this, Log.Event.CLOSE_WINDOW);
        }

        private void xButtonOK_Click(object sender, EventArgs e)
        {

            errorProvider1.Clear();
            // The built-in choice is saved with EN conversion and reinitialised with an empty
            // language name.
            if (radioButtonDefaultLanguage.Checked)
            {
                Lang.isBuildInLanguage = true;
                Lang.langConvertType = internalLangConvertType.EN;
                Lang.SAVE_cfg();
                Lang.InitLang("", internalLangConvertType.EN);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            if (radioButtonExternalLanguage.Checked)
            {
                // With no entry chosen, an error icon appears by the combo box and the dialog
                // stays open.
                if (comboBoxSelectLang.SelectedIndex < 0)
                {
                    errorProvider1.SetError(comboBoxSelectLang, Lang.getText(this, "SelectLanguage", "ERROR. Select Language first", ""));
                    return;
                }
                // Combo items hold names without extension, so ".ini" is added to rebuild the file
                // path.
                string fil = PROCKI.addFolderSeparator(dir) + comboBoxSelectLang.Text;
                if (!fil.EndsWith(".ini", StringComparison.OrdinalIgnoreCase))
                    fil += ".ini";
                if (!File.Exists(fil))
                {
                    errorProvider1.SetError(comboBoxSelectLang, Lang.getText(this, "NoLanguage", "ERROR. Selected Language no exists", ""));
                    return;
                }
                Lang.isBuildInLanguage = false;
                Lang.currentLanguage = comboBoxSelectLang.Text;
                // "pl-PL" is translated from Polish, an empty name falls back to EN, and any other
                // name is translated from English.
                if (!Lang.isBuildInLanguage && Lang.currentLanguage.Equals("pl-PL", StringComparison.OrdinalIgnoreCase))
                    Lang.langConvertType = internalLangConvertType.LangTranslateFromPL;
                else if (string.IsNullOrEmpty(Lang.currentLanguage))
                    Lang.langConvertType = internalLangConvertType.EN;
                else
                    Lang.langConvertType = internalLangConvertType.LangTranslateFromEN;
                Lang.SAVE_cfg();
                Lang.InitLang(Lang.currentLanguage, Lang.langConvertType);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Choosing built-in restores the collected default texts, disables the combo box and
        /// resets the label to the text passed to the constructor.
        /// </summary>
        private void radioButtonDefaultLanguage_CheckedChanged(object sender, EventArgs e)
        {
            if (loading) return;
            if (radioButtonDefaultLanguage.Checked)
            {
                langHelper.RestoreDefaultLangValues(this);
                comboBoxSelectLang.Enabled = false;
                radioButtonDefaultLanguage.Text = defBuildInLangText;
            }
        }

        private void radioButtonExternalLanguage_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonExternalLanguage.Checked)
            {
                comboBoxSelectLang.Enabled = true;
                // If the combo shows the current language, ignoring case, the form texts are
                // translated again, and the built-in label keeps the constructor's text.
                if (comboBoxSelectLang.Text.Equals(Lang.currentLanguage, StringComparison.OrdinalIgnoreCase))
                {
                    setLang();
                    radioButtonDefaultLanguage.Text = defBuildInLangText;
                }
            }
        }

    }
}
