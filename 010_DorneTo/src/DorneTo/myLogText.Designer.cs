namespace DorneTo
{
    partial class myLogText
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textLog = new XText();
            this.LogContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LogContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // textLog
            // 
            this.textLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(23)))), ((int)(((byte)(0)))));
            this.textLog.BackColorActivate = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.textLog.BackColorError = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.textLog.BackColorErrorActivate = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.textLog.BackColorNormal = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(23)))), ((int)(((byte)(0)))));
            this.textLog.BackColorRequired = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.textLog.ContextMenuStrip = this.LogContextMenuStrip;
            this.textLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textLog.Font = new System.Drawing.Font("Consolas", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textLog.ForeColor = System.Drawing.Color.LimeGreen;
            this.textLog.isError = false;
            this.textLog.isRequired = false;
            this.textLog.Location = new System.Drawing.Point(0, 0);
            this.textLog.MaxLength = 3276700;
            this.textLog.Multiline = true;
            this.textLog.Name = "textLog";
            this.textLog.ReadOnly = true;
            this.textLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textLog.Size = new System.Drawing.Size(495, 150);
            this.textLog.TabIndex = 0;
            this.textLog.Text = "Log ...";
            this.textLog.WordWrap = false;
            this.textLog.DoubleClick += new System.EventHandler(this.fullWindowToolStripMenuItem_Click);
            // 
            // LogContextMenuStrip
            // 
            this.LogContextMenuStrip.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LogContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.LogContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToClipboardToolStripMenuItem,
            this.saveToLogToolStripMenuItem,
            this.fullWindowToolStripMenuItem,
            this.clearToolStripMenuItem});
            this.LogContextMenuStrip.Name = "LogContextMenuStrip";
            this.LogContextMenuStrip.Size = new System.Drawing.Size(220, 116);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // saveToLogToolStripMenuItem
            // 
            this.saveToLogToolStripMenuItem.Name = "saveToLogToolStripMenuItem";
            this.saveToLogToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
            this.saveToLogToolStripMenuItem.Text = "Save to log";
            this.saveToLogToolStripMenuItem.Click += new System.EventHandler(this.saveToLogToolStripMenuItem_Click);
            // 
            // fullWindowToolStripMenuItem
            // 
            this.fullWindowToolStripMenuItem.Name = "fullWindowToolStripMenuItem";
            this.fullWindowToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
            this.fullWindowToolStripMenuItem.Text = "Full Window";
            this.fullWindowToolStripMenuItem.Click += new System.EventHandler(this.fullWindowToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // myLogText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textLog);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Name = "myLogText";
            this.Size = new System.Drawing.Size(495, 150);
            this.Tag = "Ignore";
            this.Load += new System.EventHandler(this.myLogText_Load);
            this.LogContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public XText textLog;
        private System.Windows.Forms.ContextMenuStrip LogContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fullWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
    }
}
