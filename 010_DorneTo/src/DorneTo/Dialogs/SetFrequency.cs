using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// Asks for a frequency or an offset. The box holds the value in kHz (in Hz when inKHz is
    /// false) with up to three decimals, dot or comma; OK is refused with a message for anything
    /// else, for a value below zero unless allowNegative, above 999 GHz, or outside min..max kHz
    /// when useLimits. frequency holds the result in Hz. Blind mode needs nothing more here:
    /// MessageBox already follows it.
    /// </summary>
    public class SetFrequency : BaseForm
    {
        public long frequency;

        private readonly bool inKHz;
        private readonly bool useLimits;
        private readonly int min;
        private readonly int max;
        private readonly bool allowNegative;

        private IContainer components = null;
        private Label labelFrequency;
        private TextBox textBoxFrequency;
        private XButton buttonOK;
        private XButton buttonCancel;

        public SetFrequency(Form parent, long frequency, bool inKHz, bool blindMode, bool useLimits = false, int min = 0, int max = 0, bool allowNegative = false)
        {
            this.frequency = frequency;
            this.inKHz = inKHz;
            this.useLimits = useLimits;
            this.min = min;
            this.max = max;
            this.allowNegative = allowNegative;
            InitializeComponent();
            AfterInit(components, true, DarkStyle.defaultStyle);
            StartPosition = FormStartPosition.CenterScreen;
            labelFrequency.Text = inKHz ? LANG.Lang.getText(this, "labelFrequencyKHz", "Frequency [kHz]:") : LANG.Lang.getText(this, "labelFrequencyHz", "Frequency [Hz]:");
            textBoxFrequency.AccessibleName = labelFrequency.Text;
            // The start value is written with a dot and three decimals in any culture, which
            // tryParse reads back: 14074500 Hz shows as "14074.500".
            textBoxFrequency.Text = inKHz ? (frequency / 1000m).ToString("0.000", CultureInfo.InvariantCulture) : frequency.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The entry rules of the dialog; false leaves value at 0.
        /// </summary>
        public static bool tryParse(string text, bool inKHz, bool allowNegative, bool useLimits, int min, int max, out long value)
        {
            value = 0;
            if (string.IsNullOrWhiteSpace(text)) return false;
            // Spaces go and a comma becomes a dot: "14 074,5" reads as 14074.5.
            string t = text.Trim().Replace(" ", "").Replace(',', '.');
            decimal d;
            // Thousands separators and exponents are refused: "1e3" and "14.074.5" fail.
            if (!decimal.TryParse(t, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d)) return false;
            if (d < 0 && !allowNegative) return false;
            // In kHz mode the limits are compared with the typed kHz value before conversion.
            if (useLimits && inKHz && (d < min || d > max)) return false;
            decimal hz = inKHz ? d * 1000m : d;
            // Hz is the finest step: 14074.0005 kHz is refused, not rounded.
            if (hz != decimal.Truncate(hz)) return false;
            // A value of 999999999999 Hz or less in size always fits the cast to long.
            if (Math.Abs(hz) > 999999999999m) return false;
            // In Hz mode the limits are compared in Hz, after the whole-Hz check.
            if (useLimits && !inKHz && (hz < min || hz > max)) return false;
            value = (long)hz;
            return true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            long v;
            if (tryParse(textBoxFrequency.Text, inKHz, allowNegative, useLimits, min, max, out v))
            {
                // frequency changes only on a valid entry; Cancel leaves the value passed in.
                frequency = v;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.ShowError(LANG.Lang.getText(this, "badFrequency", inKHz ?
                    "Enter the frequency in kHz, e.g. 14074.5 (at most three decimals)." :
                    "Enter the frequency in Hz, e.g. 14074500."));
                // The text is selected again so the next typing replaces the refused entry.
                textBoxFrequency.Focus();
                textBoxFrequency.SelectAll();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            labelFrequency = new Label();
            textBoxFrequency = new TextBox();
            buttonOK = new XButton();
            buttonCancel = new XButton();
            SuspendLayout();
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.Silver;
            labelFrequency.Location = new Point(12, 14);
            labelFrequency.Name = "labelFrequency";
            labelFrequency.Size = new Size(150, 24);
            labelFrequency.TextAlign = ContentAlignment.MiddleLeft;
            textBoxFrequency.Font = new Font("Microsoft Sans Serif", 14f);
            textBoxFrequency.Location = new Point(165, 10);
            textBoxFrequency.Name = "textBoxFrequency";
            textBoxFrequency.Size = new Size(200, 29);
            textBoxFrequency.TabIndex = 0;
            buttonOK.Location = new Point(165, 55);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(97, 34);
            buttonOK.TabIndex = 1;
            buttonOK.ForeColor = Color.White;
            buttonOK.Text = buttonOK.TextLarge = "OK";
            buttonOK.TextSmall = "";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(268, 55);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(97, 34);
            buttonCancel.TabIndex = 2;
            buttonCancel.ForeColor = Color.White;
            buttonCancel.Text = buttonCancel.TextLarge = LANG.Lang.CANCEL;
            buttonCancel.TextSmall = "";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(380, 100);
            Controls.Add(labelFrequency);
            Controls.Add(textBoxFrequency);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "SetFrequency";
            Text = "Set frequency";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
