namespace CAT_CAMERA
{
    partial class Camera
    {
        private System.ComponentModel.IContainer components = null;
        private XButton xButtonUp;
        private XButton xButtonDown;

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
            this.components = new System.ComponentModel.Container();
            this.xButtonUp = new XButton();
            this.xButtonDown = new XButton();
            this.SuspendLayout();
            // 
            // xButtonUp
            // 
            this.xButtonUp.Location = new System.Drawing.Point(20, 20);
            this.xButtonUp.Name = "xButtonUp";
            this.xButtonUp.Size = new System.Drawing.Size(160, 55);
            this.xButtonUp.TabIndex = 0;
            this.xButtonUp.Text = "UP";
            this.xButtonUp.UseVisualStyleBackColor = true;
            this.xButtonUp.Click += new System.EventHandler(this.xButtonUp_Click);
            // 
            // xButtonDown
            // 
            this.xButtonDown.Location = new System.Drawing.Point(20, 90);
            this.xButtonDown.Name = "xButtonDown";
            this.xButtonDown.Size = new System.Drawing.Size(160, 55);
            this.xButtonDown.TabIndex = 1;
            this.xButtonDown.Text = "DOWN";
            this.xButtonDown.UseVisualStyleBackColor = true;
            this.xButtonDown.Click += new System.EventHandler(this.xButtonDown_Click);
            // 
            // Camera
            // 
            this.ClientSize = new System.Drawing.Size(200, 165);
            this.Controls.Add(this.xButtonUp);
            this.Controls.Add(this.xButtonDown);
            this.Name = "Camera";
            this.Text = "CAT Camera";
            this.ResumeLayout(false);
        }
    }
}
