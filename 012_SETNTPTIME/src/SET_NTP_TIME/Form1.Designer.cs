namespace SET_NTP_TIME
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            this.xLabelServer = new XLabel2();
            this.xTextServer = new XText();
            this.xCheckBoxSetTime = new XCheckBox();
            this.xButtonSync = new XButton();
            this.xLabelInfo = new XLabel2();
            this.xLabelOffset = new XLabel2();
            this.timerHourly = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xLabelServer
            // 
            this.xLabelServer.Location = new System.Drawing.Point(20, 20);
            this.xLabelServer.Name = "xLabelServer";
            this.xLabelServer.Size = new System.Drawing.Size(110, 23);
            this.xLabelServer.TabIndex = 0;
            this.xLabelServer.Text = "NTP server:";
            // 
            // xTextServer
            // 
            this.xTextServer.Location = new System.Drawing.Point(135, 17);
            this.xTextServer.Name = "xTextServer";
            this.xTextServer.Size = new System.Drawing.Size(265, 26);
            this.xTextServer.TabIndex = 1;
            // 
            // xCheckBoxSetTime
            // 
            this.xCheckBoxSetTime.Location = new System.Drawing.Point(135, 52);
            this.xCheckBoxSetTime.Name = "xCheckBoxSetTime";
            this.xCheckBoxSetTime.Size = new System.Drawing.Size(265, 24);
            this.xCheckBoxSetTime.TabIndex = 2;
            this.xCheckBoxSetTime.Text = "Set the system clock";
            this.xCheckBoxSetTime.CheckedChanged += new System.EventHandler(this.xCheckBoxSetTime_CheckedChanged);
            // 
            // xButtonSync
            // 
            this.xButtonSync.Location = new System.Drawing.Point(20, 88);
            this.xButtonSync.Name = "xButtonSync";
            this.xButtonSync.Size = new System.Drawing.Size(380, 45);
            this.xButtonSync.TabIndex = 3;
            this.xButtonSync.Text = "Synchronise now";
            this.xButtonSync.UseVisualStyleBackColor = true;
            this.xButtonSync.Click += new System.EventHandler(this.xButtonSync_Click);
            // 
            // xLabelInfo
            // 
            this.xLabelInfo.Location = new System.Drawing.Point(20, 145);
            this.xLabelInfo.Name = "xLabelInfo";
            this.xLabelInfo.Size = new System.Drawing.Size(380, 45);
            this.xLabelInfo.TabIndex = 4;
            this.xLabelInfo.Tag = "Ignore";
            this.xLabelInfo.Text = "";
            // 
            // xLabelOffset
            // 
            this.xLabelOffset.Location = new System.Drawing.Point(20, 195);
            this.xLabelOffset.Name = "xLabelOffset";
            this.xLabelOffset.Size = new System.Drawing.Size(380, 23);
            this.xLabelOffset.TabIndex = 5;
            this.xLabelOffset.Tag = "Ignore";
            this.xLabelOffset.Text = "";
            // 
            // timerHourly
            // 
            this.timerHourly.Interval = 3600000;
            this.timerHourly.Tick += new System.EventHandler(this.timerHourly_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Text = "SET NTP TIME";
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(160, 52);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(159, 24);
            this.showToolStripMenuItem.Text = "Show window";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(159, 24);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(420, 235);
            this.Controls.Add(this.xLabelOffset);
            this.Controls.Add(this.xLabelInfo);
            this.Controls.Add(this.xButtonSync);
            this.Controls.Add(this.xCheckBoxSetTime);
            this.Controls.Add(this.xTextServer);
            this.Controls.Add(this.xLabelServer);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NTP time sync";
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private XLabel2 xLabelServer;
        private XText xTextServer;
        private XCheckBox xCheckBoxSetTime;
        private XButton xButtonSync;
        private XLabel2 xLabelInfo;
        private XLabel2 xLabelOffset;
        private System.Windows.Forms.Timer timerHourly;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
    }
}
