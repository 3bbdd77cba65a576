namespace DorneTo.KEYBOARD
{
    partial class FormHookTX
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
            this.buttonTX = new XButton();
            this.SuspendLayout();
            // 
            // buttonTX
            // 
            this.buttonTX.AlwaysDrawOutline = false;
            this.buttonTX.IgnoreForeColorChange = true;
            this.buttonTX.Led_Checked = false;
            this.buttonTX.Led_ShowLed = false;
            this.buttonTX.Location = new System.Drawing.Point(2, 2);
            this.buttonTX.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.buttonTX.Name = "buttonTX";
            this.buttonTX.NoDrawSelection = false;
            this.buttonTX.Size = new System.Drawing.Size(139, 88);
            this.buttonTX.TabIndex = 0;
            this.buttonTX.Text = "TX";
            this.buttonTX.TextLarge = "TX";
            this.buttonTX.TextSmall = "";
            this.buttonTX.UseVisualStyleBackColor = true;
            this.buttonTX.Click += new System.EventHandler(this.buttonTX_Click);
            // 
            // FormHookTX
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(150, 95);
            this.Controls.Add(this.buttonTX);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.Name = "FormHookTX";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormHookTX";
            this.Load += new System.EventHandler(this.FormHookTX_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormHookTX_KeyUp);
            this.ResumeLayout(false);

        }

        private XButton buttonTX;
    }
}
