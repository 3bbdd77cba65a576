using SelvaRa;

namespace UDP_hub
{
    partial class FormDiag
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
            this.xButtonCheck = new XButton();
            this.myLogText1 = new myLogText();
            this.SuspendLayout();
            // 
            // xButtonCheck
            // 
            this.xButtonCheck.Location = new System.Drawing.Point(25, 13);
            this.xButtonCheck.Name = "xButtonCheck";
            this.xButtonCheck.Size = new System.Drawing.Size(273, 47);
            this.xButtonCheck.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonCheck.TabIndex = 0;
            this.xButtonCheck.Text = "Check program ports  usage";
            this.xButtonCheck.TextLarge = "Check program ports  usage";
            this.xButtonCheck.TextSmall = "";
            this.xButtonCheck.UseVisualStyleBackColor = true;
            this.xButtonCheck.Click += new System.EventHandler(this.xButton1_Click);
            // 
            // myLogText1
            // 
            this.myLogText1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myLogText1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.myLogText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.myLogText1.ForeColor = System.Drawing.Color.Lime;
            this.myLogText1.Location = new System.Drawing.Point(25, 77);
            this.myLogText1.Name = "myLogText1";
            this.myLogText1.Size = new System.Drawing.Size(983, 453);
            this.myLogText1.TabIndex = 1;
            this.myLogText1.Tag = "Ignore";
            // 
            // FormDiag
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ClientSize = new System.Drawing.Size(1037, 542);
            this.Controls.Add(this.myLogText1);
            this.Controls.Add(this.xButtonCheck);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Name = "FormDiag";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Diagnostics";
            this.Load += new System.EventHandler(this.FormDiag_Load);
            this.ResumeLayout(false);
        }

        private XButton xButtonCheck;
        private myLogText myLogText1;
    }
}
