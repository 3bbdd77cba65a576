namespace HamLibStarter
{
    partial class FormHamLibStarter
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelDelay = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.xButtonConfig = new XButton();
            this.xButtonClose = new XButton();
            this.timerStart = new System.Windows.Forms.Timer(this.components);
            this.timerDelay = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.panel1.Controls.Add(this.labelDelay);
            this.panel1.Controls.Add(this.labelInfo);
            this.panel1.Controls.Add(this.xButtonConfig);
            this.panel1.Controls.Add(this.xButtonClose);
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Location = new System.Drawing.Point(1, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(638, 286);
            this.panel1.TabIndex = 0;
            // 
            // labelDelay
            // 
            this.labelDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.labelDelay.Location = new System.Drawing.Point(12, 10);
            this.labelDelay.Name = "labelDelay";
            this.labelDelay.Size = new System.Drawing.Size(612, 30);
            this.labelDelay.TabIndex = 0;
            this.labelDelay.Text = "Hamlib server starts in 5 s";
            // 
            // labelInfo
            // 
            this.labelInfo.ForeColor = System.Drawing.Color.Lime;
            this.labelInfo.Location = new System.Drawing.Point(12, 45);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(612, 180);
            this.labelInfo.TabIndex = 1;
            this.labelInfo.Text = "...";
            // 
            // xButtonConfig
            // 
            this.xButtonConfig.Location = new System.Drawing.Point(12, 235);
            this.xButtonConfig.Name = "xButtonConfig";
            this.xButtonConfig.Size = new System.Drawing.Size(200, 37);
            this.xButtonConfig.TabIndex = 2;
            this.xButtonConfig.Text = "Configuration";
            this.xButtonConfig.TextLarge = "Configuration";
            this.xButtonConfig.TextSmall = "";
            this.xButtonConfig.UseVisualStyleBackColor = true;
            this.xButtonConfig.Click += new System.EventHandler(this.xButtonConfig_Click);
            // 
            // xButtonClose
            // 
            this.xButtonClose.Location = new System.Drawing.Point(471, 235);
            this.xButtonClose.Name = "xButtonClose";
            this.xButtonClose.Size = new System.Drawing.Size(153, 37);
            this.xButtonClose.TabIndex = 3;
            this.xButtonClose.Text = "Close";
            this.xButtonClose.TextLarge = "Close";
            this.xButtonClose.TextSmall = "";
            this.xButtonClose.UseVisualStyleBackColor = true;
            this.xButtonClose.Click += new System.EventHandler(this.xButtonClose_Click);
            // 
            // timerStart
            // 
            this.timerStart.Interval = 100;
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // timerDelay
            // 
            this.timerDelay.Interval = 1000;
            this.timerDelay.Tick += new System.EventHandler(this.timerDelay_Tick);
            // 
            // FormHamLibStarter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ClientSize = new System.Drawing.Size(640, 320);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Name = "FormHamLibStarter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HamlibStarter";
            this.XBorderColor = System.Drawing.Color.Gray;
            this.XButtonMaxVisible = false;
            this.XLeftIconImage = global::HamLibStarter.Properties.Resources.satSmall;
            this.XLeftText = "HamlibStarter";
            this.XLeftTextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.XPanelToControll = this.panel1;
            this.XShowBtnConfig = true;
            this.XTitleBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.XConfigureClick += new System.EventHandler(this.xButtonConfig_Click);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelDelay;
        private System.Windows.Forms.Label labelInfo;
        private XButton xButtonConfig;
        private XButton xButtonClose;
        private System.Windows.Forms.Timer timerStart;
        private System.Windows.Forms.Timer timerDelay;
    }
}
