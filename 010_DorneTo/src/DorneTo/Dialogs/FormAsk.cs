using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo
{
    /// <summary>
    /// A question with one button per choice. The first count labels are the choices; an empty
    /// label leaves its place out. selectedButton is the index of the chosen label (-1 on
    /// Cancel). The second constructor numbers its choices from 10 when its flag is set.
    /// </summary>
    public class FormAsk : BaseForm
    {
        /// <summary>
        /// Stays -1 when the dialog is closed by Cancel, by Esc or from the title bar.
        /// </summary>
        public int selectedButton = -1;

        private IContainer components = null;
        private Label labelTitle;
        private FlowLayoutPanel panelButtons;
        private XButton buttonCancel;

        public FormAsk(Form parent, string title, int count, params string[] labels)
        {
            init(parent, title, 0, count, labels);
        }

        public FormAsk(Form parent, string title, bool idsFrom10, int count, string label0 = "", string label1 = "", string label2 = "", string label3 = "", string label4 = "",
            string label5 = "", string label6 = "", string label7 = "", string label8 = "", string label9 = "")
        {
            init(parent, title, idsFrom10 ? 10 : 0, count, new string[] { label0, label1, label2, label3, label4, label5, label6, label7, label8, label9 });
        }

        private void init(Form parent, string title, int firstId, int count, string[] labels)
        {
            InitializeComponent();
            labelTitle.Text = title;
            Text = title;
            // Labels past count are ignored, and a count larger than the array stops at its end.
            // The second constructor offers at most ten choices.
            for (int i = 0; i < count && i < labels.Length; i++)
            {
                // A skipped label keeps its index, so the ids still match label positions: labels
                // "A", "", "C" give ids 0 and 2.
                if (string.IsNullOrEmpty(labels[i])) continue;
                XButton b = new XButton();
                b.Size = new Size(380, 34);
                b.TextLarge = b.Text = labels[i];
                b.TextSmall = "";
                b.ForeColor = Color.White;
                // With idsFrom10, label3 reports 13.
                b.Tag = firstId + i;
                b.Name = "buttonAsk" + i;
                b.Click += (s, e) =>
                {
                    selectedButton = (int)((Control)s).Tag;
                    // Setting DialogResult on a modal form closes it.
                    DialogResult = DialogResult.OK;
                };
                panelButtons.Controls.Add(b);
            }
            // Cancel is added last, so it always sits below the choices.
            panelButtons.Controls.Add(buttonCancel);
            // One row of 34 px plus the 6 px margins per button, under the title; on a screen too
            // low for all of them the buttons scroll.
            ClientSize = new Size(410, Math.Min(labelTitle.Height + panelButtons.Padding.Vertical + panelButtons.Controls.Count * 40,
                Screen.PrimaryScreen.WorkingArea.Height - (Height - ClientSize.Height)));
            buttonCancel.Text = buttonCancel.TextLarge = LANG.Lang.CANCEL;
            AfterInit(components, true, DarkStyle.defaultStyle);
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            labelTitle = new Label();
            panelButtons = new FlowLayoutPanel();
            buttonCancel = new XButton();
            SuspendLayout();
            BackColor = Color.FromArgb(32, 32, 32);
            ForeColor = Color.Silver;
            labelTitle.Dock = DockStyle.Top;
            labelTitle.Height = 32;
            labelTitle.Name = "labelTitle";
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            panelButtons.Dock = DockStyle.Fill;
            panelButtons.FlowDirection = FlowDirection.TopDown;
            panelButtons.AutoScroll = true;
            panelButtons.Padding = new Padding(8, 4, 8, 4);
            panelButtons.Name = "panelButtons";
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(380, 34);
            buttonCancel.ForeColor = Color.White;
            buttonCancel.TextSmall = "";
            buttonCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(410, 120);
            Controls.Add(panelButtons);
            Controls.Add(labelTitle);
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "FormAsk";
            ResumeLayout(false);
        }
    }
}
