namespace DorneTo.LOGBOOK.CW
{
    partial class FormCW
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
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.labelPort = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.xButtonPortSettings = new XButton();
            this.labelKEYline = new System.Windows.Forms.Label();
            this.comboBoxKEY = new System.Windows.Forms.ComboBox();
            this.labelPTTline = new System.Windows.Forms.Label();
            this.comboBoxPTT = new System.Windows.Forms.ComboBox();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.numericUpDownWPM = new System.Windows.Forms.NumericUpDown();
            this.labelWPM = new System.Windows.Forms.Label();
            this.labelKey = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.xButtonStop = new XButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWPM)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(12, 16);
            this.labelPort.Name = "labelPort";
            this.labelPort.Text = "Port:";
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.Location = new System.Drawing.Point(70, 12);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(200, 28);
            this.comboBoxPort.TabIndex = 1;
            // 
            // xButtonPortSettings
            // 
            this.xButtonPortSettings.Location = new System.Drawing.Point(280, 10);
            this.xButtonPortSettings.Name = "xButtonPortSettings";
            this.xButtonPortSettings.Size = new System.Drawing.Size(150, 32);
            this.xButtonPortSettings.TabIndex = 2;
            this.xButtonPortSettings.Text = "Port settings";
            this.xButtonPortSettings.TextLarge = "Port settings";
            this.xButtonPortSettings.TextSmall = "";
            this.xButtonPortSettings.Click += new System.EventHandler(this.xButtonPortSettings_Click);
            // 
            // labelKEYline
            // 
            this.labelKEYline.AutoSize = true;
            this.labelKEYline.Location = new System.Drawing.Point(12, 54);
            this.labelKEYline.Name = "labelKEYline";
            this.labelKEYline.Text = "KEY:";
            // 
            // comboBoxKEY
            // 
            this.comboBoxKEY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKEY.Location = new System.Drawing.Point(70, 50);
            this.comboBoxKEY.Name = "comboBoxKEY";
            this.comboBoxKEY.Size = new System.Drawing.Size(90, 28);
            this.comboBoxKEY.TabIndex = 3;
            // 
            // labelPTTline
            // 
            this.labelPTTline.AutoSize = true;
            this.labelPTTline.Location = new System.Drawing.Point(175, 54);
            this.labelPTTline.Name = "labelPTTline";
            this.labelPTTline.Text = "PTT:";
            // 
            // comboBoxPTT
            // 
            this.comboBoxPTT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPTT.Location = new System.Drawing.Point(225, 50);
            this.comboBoxPTT.Name = "comboBoxPTT";
            this.comboBoxPTT.Size = new System.Drawing.Size(90, 28);
            this.comboBoxPTT.TabIndex = 4;
            // 
            // labelSpeed
            // 
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.Location = new System.Drawing.Point(330, 54);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Text = "Speed:";
            // 
            // numericUpDownWPM
            // 
            this.numericUpDownWPM.Location = new System.Drawing.Point(395, 50);
            this.numericUpDownWPM.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericUpDownWPM.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownWPM.Name = "numericUpDownWPM";
            this.numericUpDownWPM.Size = new System.Drawing.Size(60, 27);
            this.numericUpDownWPM.TabIndex = 5;
            this.numericUpDownWPM.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // labelWPM
            // 
            this.labelWPM.AutoSize = true;
            this.labelWPM.Location = new System.Drawing.Point(460, 54);
            this.labelWPM.Name = "labelWPM";
            this.labelWPM.Text = "wpm";
            // 
            // xButtonSend1..6, textBoxMsg1..6: the messages, each with its send button (F1..F6)
            // 
            this.xButtonSend = new XButton[MESSAGES];
            this.textBoxMsg = new XText[MESSAGES];
            for (int i = 0; i < MESSAGES; i++)
            {
                this.xButtonSend[i] = new XButton();
                this.xButtonSend[i].Location = new System.Drawing.Point(12, 90 + i * 36);
                this.xButtonSend[i].Name = "xButtonSend" + (i + 1);
                this.xButtonSend[i].Size = new System.Drawing.Size(60, 30);
                this.xButtonSend[i].TabIndex = 10 + 2 * i;
                this.xButtonSend[i].Text = "F" + (i + 1);
                this.xButtonSend[i].TextLarge = "F" + (i + 1);
                this.xButtonSend[i].TextSmall = "";
                this.xButtonSend[i].Click += new System.EventHandler(this.xButtonSend_Click);
                this.textBoxMsg[i] = new XText();
                this.textBoxMsg[i].Location = new System.Drawing.Point(80, 92 + i * 36);
                this.textBoxMsg[i].Name = "textBoxMsg" + (i + 1);
                this.textBoxMsg[i].Size = new System.Drawing.Size(460, 27);
                this.textBoxMsg[i].TabIndex = 11 + 2 * i;
                this.Controls.Add(this.xButtonSend[i]);
                this.Controls.Add(this.textBoxMsg[i]);
            }
            // 
            // labelKey
            // 
            this.labelKey.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelKey.ForeColor = System.Drawing.Color.White;
            this.labelKey.Location = new System.Drawing.Point(12, 312);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(60, 30);
            this.labelKey.Tag = "Ignore";
            this.labelKey.Text = "KEY";
            this.labelKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(80, 312);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(330, 30);
            this.labelStatus.Tag = "Ignore";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xButtonStop
            // 
            this.xButtonStop.Location = new System.Drawing.Point(420, 308);
            this.xButtonStop.Name = "xButtonStop";
            this.xButtonStop.Size = new System.Drawing.Size(120, 36);
            this.xButtonStop.TabIndex = 30;
            this.xButtonStop.Text = "Stop (Esc)";
            this.xButtonStop.TextLarge = "Stop (Esc)";
            this.xButtonStop.TextSmall = "";
            this.xButtonStop.Click += new System.EventHandler(this.xButtonStop_Click);
            // 
            // FormCW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 356);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.xButtonPortSettings);
            this.Controls.Add(this.labelKEYline);
            this.Controls.Add(this.comboBoxKEY);
            this.Controls.Add(this.labelPTTline);
            this.Controls.Add(this.comboBoxPTT);
            this.Controls.Add(this.labelSpeed);
            this.Controls.Add(this.numericUpDownWPM);
            this.Controls.Add(this.labelWPM);
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.xButtonStop);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormCW";
            this.Text = "CW keyer";
            this.Load += new System.EventHandler(this.FormCW_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCW_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCW_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWPM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.ComboBox comboBoxPort;
        private XButton xButtonPortSettings;
        private System.Windows.Forms.Label labelKEYline;
        private System.Windows.Forms.ComboBox comboBoxKEY;
        private System.Windows.Forms.Label labelPTTline;
        private System.Windows.Forms.ComboBox comboBoxPTT;
        private System.Windows.Forms.Label labelSpeed;
        private System.Windows.Forms.NumericUpDown numericUpDownWPM;
        private System.Windows.Forms.Label labelWPM;
        private XButton[] xButtonSend;
        private XText[] textBoxMsg;
        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.Label labelStatus;
        private XButton xButtonStop;
    }
}
