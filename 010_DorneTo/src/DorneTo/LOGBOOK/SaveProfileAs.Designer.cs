namespace DorneTo.LOGBOOK
{
    partial class SaveProfileAs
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.labelErr = new System.Windows.Forms.Label();
            this.xButtonCancel = new XButton();
            this.xButtonOK = new XButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            // 
            // labelErr
            // 
            this.labelErr.AutoSize = true;
            this.labelErr.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.labelErr.Location = new System.Drawing.Point(38, 109);
            this.labelErr.Name = "labelErr";
            this.labelErr.Size = new System.Drawing.Size(153, 20);
            this.labelErr.TabIndex = 113;
            this.labelErr.Text = "Enter correct name";
            this.labelErr.Visible = false;
            // 
            // xButtonCancel
            // 
            this.xButtonCancel.Location = new System.Drawing.Point(401, 158);
            this.xButtonCancel.Name = "xButtonCancel";
            this.xButtonCancel.Size = new System.Drawing.Size(147, 46);
            this.xButtonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonCancel.TabIndex = 112;
            this.xButtonCancel.Text = "Cancel";
            this.xButtonCancel.TextLarge = "Cancel";
            this.xButtonCancel.TextSmall = "";
            this.xButtonCancel.UseVisualStyleBackColor = true;
            this.xButtonCancel.Click += new System.EventHandler(this.xButtonCancel_Click);
            // 
            // xButtonOK
            // 
            this.xButtonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xButtonOK.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.xButtonOK.IgnoreForeColorChange = true;
            this.xButtonOK.Location = new System.Drawing.Point(201, 158);
            this.xButtonOK.Name = "xButtonOK";
            this.xButtonOK.Size = new System.Drawing.Size(147, 46);
            this.xButtonOK.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOK.TabIndex = 111;
            this.xButtonOK.Text = "OK";
            this.xButtonOK.TextLarge = "OK";
            this.xButtonOK.TextSmall = "";
            this.xButtonOK.UseVisualStyleBackColor = true;
            this.xButtonOK.Click += new System.EventHandler(this.xButtonOK_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBox1.Location = new System.Drawing.Point(41, 68);
            this.textBox1.MaxLength = 48;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(679, 34);
            this.textBox1.TabIndex = 0;
            this.textBox1.Tag = "FontSize+4";
            // 
            // SaveProfileAs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.ClientSize = new System.Drawing.Size(748, 237);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelErr);
            this.Controls.Add(this.xButtonCancel);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.xButtonOK);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveProfileAs";
            this.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.ShowInTaskbar = false;
            this.Text = "Save profile as";
            this.Load += new System.EventHandler(this.SaveProfileAs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private XButton xButtonCancel;
        private XButton xButtonOK;
        private System.Windows.Forms.Label labelErr;
    }
}
