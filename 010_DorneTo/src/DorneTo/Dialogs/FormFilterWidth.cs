using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// The Yaesu receive width: the rig's width table for the mode (SSB or CW table), the current
    /// index selected. OK sends the width code (index + 1) and the width in Hz through
    /// updateFromFilter.
    /// </summary>
    public class FormFilterWidth : BaseForm
    {
        private readonly Form1_RIG f;
        private readonly int functionID;
        private int[] widths = new int[0];

        private IContainer components = null;
        private Label labelRoofing;
        private ListBox listBoxWidth;
        private XButton buttonOK;
        private XButton buttonCancel;

        public FormFilterWidth(Form parent, string title, int functionID, int value, string mode, string roofingFilter)
        {
            f = parent as Form1_RIG;
            this.functionID = functionID;
            InitializeComponent();
            Text = title;
            labelRoofing.Text = "Roofing filter: " + roofingFilter + "   Mode: " + mode;
            if (f != null && f.yaesu != null)
                widths = f.yaesu.getWidthTable(mode.ToUpper().IndexOf("SSB") > -1);
            foreach (int w in widths) listBoxWidth.Items.Add(w.ToString() + " Hz");
            // An index outside the table leaves nothing selected.
            if (value > -1 && value < widths.Length) listBoxWidth.SelectedIndex = value;
            AfterInit(components, true, DarkStyle.defaultStyle);
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int i = listBoxWidth.SelectedIndex;
            // OK or a double click with nothing selected keeps the dialog open.
            if (i < 0) return;
            // The width code is one-based: index 0 sends code 1.
            if (f != null) f.updateFromFilter(functionID, true, i + 1, widths[i]);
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
            labelRoofing = new Label();
            listBoxWidth = new ListBox();
            buttonOK = new XButton();
            buttonCancel = new XButton();
            SuspendLayout();
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.Silver;
            labelRoofing.Location = new Point(12, 8);
            labelRoofing.Name = "labelRoofing";
            labelRoofing.Size = new Size(300, 24);
            listBoxWidth.Location = new Point(12, 36);
            listBoxWidth.Name = "listBoxWidth";
            listBoxWidth.Size = new Size(300, 300);
            listBoxWidth.DoubleClick += new EventHandler(buttonOK_Click);
            buttonOK.Location = new Point(12, 344);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(145, 34);
            buttonOK.ForeColor = Color.White;
            buttonOK.Text = buttonOK.TextLarge = "OK";
            buttonOK.TextSmall = "";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(167, 344);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(145, 34);
            buttonCancel.ForeColor = Color.White;
            buttonCancel.Text = buttonCancel.TextLarge = "Cancel";
            buttonCancel.TextSmall = "";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(324, 388);
            Controls.Add(labelRoofing);
            Controls.Add(listBoxWidth);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "FormFilterWidth";
            ResumeLayout(false);
        }
    }
}
