using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.KEYBOARD
{
    /// <summary>
    /// Sets the TX key of KeyboardShortCut: press the key (with its modifiers) in the key box.
    /// OK saves it.
    /// </summary>
    public class FormKeyboardConfig : BaseForm
    {
        private Keys key;

        private IContainer components = null;
        private CheckBox checkBoxEnabled;
        private CheckBox checkBoxGlobal;
        private CheckBox checkBoxTxOnPressed;
        private Label labelKey;
        private TextBox textBoxKey;
        private XButton buttonOK;
        private XButton buttonCancel;
        private bool alt, ctrl, shift;

        public FormKeyboardConfig(Form parent)
        {
            InitializeComponent();
            checkBoxEnabled.Checked = KeyboardShortCut.enabled;
            checkBoxGlobal.Checked = KeyboardShortCut.globalHook;
            checkBoxTxOnPressed.Checked = KeyboardShortCut.txOnPressed;
            // The form edits copies of these values. KeyboardShortCut changes only in OK, so
            // Cancel leaves it as it was.
            key = KeyboardShortCut.key;
            alt = KeyboardShortCut.alt;
            ctrl = KeyboardShortCut.ctrl;
            shift = KeyboardShortCut.shift;
            showKey();
            AfterInit(components, true, DarkStyle.defaultStyle);
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void showKey()
        {
            // Modifiers always appear in the order Ctrl, Alt, Shift, as in "Ctrl+Shift+F5".
            textBoxKey.Text = (ctrl ? "Ctrl+" : "") + (alt ? "Alt+" : "") + (shift ? "Shift+" : "") + key.ToString();
        }

        private void textBoxKey_KeyDown(object sender, KeyEventArgs e)
        {
            // This keeps the pressed key from being typed into the box or handled further.
            e.SuppressKeyPress = true;
            e.Handled = true;
            // A modifier alone is not a key.
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu || e.KeyCode == Keys.ShiftKey) return;
            // KeyCode holds no modifier bits; the modifiers go into their own flags. For example,
            // Ctrl+Shift+F5 gives key F5 with ctrl and shift set.
            key = e.KeyCode;
            alt = e.Alt;
            ctrl = e.Control;
            shift = e.Shift;
            showKey();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            KeyboardShortCut.enabled = checkBoxEnabled.Checked;
            KeyboardShortCut.globalHook = checkBoxGlobal.Checked;
            KeyboardShortCut.txOnPressed = checkBoxTxOnPressed.Checked;
            KeyboardShortCut.key = key;
            KeyboardShortCut.alt = alt;
            KeyboardShortCut.ctrl = ctrl;
            KeyboardShortCut.shift = shift;
            // SAVE runs only after all seven values are set, so it stores the new set as a whole.
            KeyboardShortCut.SAVE();
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            checkBoxEnabled = new CheckBox();
            checkBoxGlobal = new CheckBox();
            checkBoxTxOnPressed = new CheckBox();
            labelKey = new Label();
            textBoxKey = new TextBox();
            buttonOK = new XButton();
            buttonCancel = new XButton();
            SuspendLayout();
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.Silver;
            checkBoxEnabled.Location = new Point(12, 12);
            checkBoxEnabled.Name = "checkBoxEnabled";
            checkBoxEnabled.Size = new Size(360, 24);
            checkBoxEnabled.Text = "Key switches TX";
            checkBoxGlobal.Location = new Point(12, 40);
            checkBoxGlobal.Name = "checkBoxGlobal";
            checkBoxGlobal.Size = new Size(360, 24);
            checkBoxGlobal.Text = "Also when another program has the focus";
            checkBoxTxOnPressed.Location = new Point(12, 68);
            checkBoxTxOnPressed.Name = "checkBoxTxOnPressed";
            checkBoxTxOnPressed.Size = new Size(360, 24);
            checkBoxTxOnPressed.Text = "TX only while the key is pressed";
            labelKey.Location = new Point(12, 102);
            labelKey.Name = "labelKey";
            labelKey.Size = new Size(80, 24);
            labelKey.Text = "Key:";
            textBoxKey.Location = new Point(95, 100);
            textBoxKey.Name = "textBoxKey";
            textBoxKey.ReadOnly = true;
            textBoxKey.Size = new Size(277, 24);
            textBoxKey.KeyDown += new KeyEventHandler(textBoxKey_KeyDown);
            buttonOK.Location = new Point(160, 136);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(103, 34);
            buttonOK.ForeColor = Color.White;
            buttonOK.Text = buttonOK.TextLarge = "OK";
            buttonOK.TextSmall = "";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(269, 136);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(103, 34);
            buttonCancel.ForeColor = Color.White;
            buttonCancel.Text = buttonCancel.TextLarge = "Cancel";
            buttonCancel.TextSmall = "";
            CancelButton = buttonCancel;
            ClientSize = new Size(384, 180);
            Controls.Add(checkBoxEnabled);
            Controls.Add(checkBoxGlobal);
            Controls.Add(checkBoxTxOnPressed);
            Controls.Add(labelKey);
            Controls.Add(textBoxKey);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "FormKeyboardConfig";
            Text = "Keyboard shortcut";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
