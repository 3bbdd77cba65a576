namespace QuanoTro
{
    partial class PrintingNow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        public System.Windows.Forms.Label labelPrintingNow;
        private XButton buttonCancel;

        private void InitializeComponent()
        {
            this.labelPrintingNow = new System.Windows.Forms.Label();
            this.buttonCancel = new XButton();
            this.SuspendLayout();

            this.labelPrintingNow.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.labelPrintingNow.Location = new System.Drawing.Point(2, 0);
            this.labelPrintingNow.Name = "labelPrintingNow";
            this.labelPrintingNow.Size = new System.Drawing.Size(385, 216);
            this.labelPrintingNow.TabIndex = 0;
            this.labelPrintingNow.Text = "label1";
            this.labelPrintingNow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(272, 164);
            this.buttonCancel.Name = "button1";
            this.buttonCancel.Size = new System.Drawing.Size(100, 39);
            this.buttonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "button1";
            this.buttonCancel.TextLarge = "button1";
            this.buttonCancel.TextSmall = "";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.button1_Click);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.ClientSize = new System.Drawing.Size(389, 218);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelPrintingNow);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintingNow";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 2, 2);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Drukuję ...";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintingNow_FormClosing);
            this.Load += new System.EventHandler(this.PrintingNow_Load);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
