namespace FenviMex
{
    partial class SMTP_config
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMTP_config));
            this.checkBoxSSL = new XCheckBox();
            this.buttonShowPassword = new XButton();
            this.textBoxPass = new XText();
            this.textBoxUserName = new XText();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxConfirmPass = new XText();
            this.labelUserName = new System.Windows.Forms.Label();
            this.labelRepeatPassword = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.buttonTest = new XButton();
            this.checkBoxIsHTML = new XCheckBox();
            this.myButtonOK = new XButton();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxPort = new XText();
            this.labelServerName = new System.Windows.Forms.Label();
            this.myButtonCancel = new XButton();
            this.textBoxHost = new XText();
            this.textBoxEmailFrom = new XText();
            this.labelEmailFrom = new System.Windows.Forms.Label();
            this.textBoxFromDisplayName = new XText();
            this.labelDisplayedName = new System.Windows.Forms.Label();
            this.textBoxEmailTo = new XText();
            this.labelEmailTo = new System.Windows.Forms.Label();
            this.textBoxSubject = new XText();
            this.labelSubject = new System.Windows.Forms.Label();
            this.textBoxBody = new XText();
            this.labelMessage = new System.Windows.Forms.Label();
            this.textBoxAttachmentFile = new XText();
            this.labelAttachment = new System.Windows.Forms.Label();
            this.buttonBrowse = new XButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.labelSendingTestMessage = new System.Windows.Forms.Label();
            this.labelTemplate = new System.Windows.Forms.Label();
            this.comboSmtp = new System.Windows.Forms.ComboBox();
            this.labelInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTemplateInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxSSL
            // 
            this.checkBoxSSL.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxSSL.Checked = true;
            this.checkBoxSSL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSSL.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.checkBoxSSL.Location = new System.Drawing.Point(309, 112);
            this.checkBoxSSL.Name = "checkBoxSSL";
            this.checkBoxSSL.Size = new System.Drawing.Size(143, 27);
            this.checkBoxSSL.TabIndex = 307;
            this.checkBoxSSL.Text = "Tryb SSL/TLS";
            this.checkBoxSSL.UseVisualStyleBackColor = true;
            // 
            // buttonShowPassword
            // 
            this.buttonShowPassword.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonShowPassword.Location = new System.Drawing.Point(429, 219);
            this.buttonShowPassword.Name = "buttonShowPassword";
            this.buttonShowPassword.Size = new System.Drawing.Size(37, 27);
            this.buttonShowPassword.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonShowPassword.TabIndex = 286;
            this.buttonShowPassword.Text = "P";
            this.buttonShowPassword.TextLarge = "P";
            this.buttonShowPassword.TextSmall = "";
            this.buttonShowPassword.UseVisualStyleBackColor = false;
            this.buttonShowPassword.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBoxPass
            // 
            this.textBoxPass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.textBoxPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPass.ForeColor = System.Drawing.Color.Black;
            this.textBoxPass.isRequired = true;
            this.textBoxPass.Location = new System.Drawing.Point(201, 220);
            this.textBoxPass.Name = "textBoxPass";
            this.textBoxPass.Size = new System.Drawing.Size(212, 27);
            this.textBoxPass.TabIndex = 6;
            this.textBoxPass.UseSystemPasswordChar = true;
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.textBoxUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxUserName.ForeColor = System.Drawing.Color.Black;
            this.textBoxUserName.isRequired = true;
            this.textBoxUserName.Location = new System.Drawing.Point(201, 170);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(212, 27);
            this.textBoxUserName.TabIndex = 5;
            // 
            // labelPassword
            // 
            this.labelPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPassword.Location = new System.Drawing.Point(16, 219);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(176, 26);
            this.labelPassword.TabIndex = 10;
            this.labelPassword.Text = "Hasło:";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxConfirmPass
            // 
            this.textBoxConfirmPass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.textBoxConfirmPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxConfirmPass.ForeColor = System.Drawing.Color.Black;
            this.textBoxConfirmPass.isRequired = true;
            this.textBoxConfirmPass.Location = new System.Drawing.Point(201, 270);
            this.textBoxConfirmPass.Name = "textBoxConfirmPass";
            this.textBoxConfirmPass.Size = new System.Drawing.Size(212, 27);
            this.textBoxConfirmPass.TabIndex = 7;
            this.textBoxConfirmPass.UseSystemPasswordChar = true;
            // 
            // labelUserName
            // 
            this.labelUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelUserName.Location = new System.Drawing.Point(16, 170);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(176, 26);
            this.labelUserName.TabIndex = 8;
            this.labelUserName.Text = "Nazwa użytkownika:";
            this.labelUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRepeatPassword
            // 
            this.labelRepeatPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelRepeatPassword.Location = new System.Drawing.Point(16, 268);
            this.labelRepeatPassword.Name = "labelRepeatPassword";
            this.labelRepeatPassword.Size = new System.Drawing.Size(176, 26);
            this.labelRepeatPassword.TabIndex = 12;
            this.labelRepeatPassword.Text = "Powtórz hasło :";
            this.labelRepeatPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // buttonTest
            // 
            this.buttonTest.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonTest.Location = new System.Drawing.Point(815, 517);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(127, 34);
            this.buttonTest.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonTest.TabIndex = 312;
            this.buttonTest.Text = "TEST";
            this.buttonTest.TextLarge = "TEST";
            this.buttonTest.TextSmall = "";
            this.buttonTest.UseVisualStyleBackColor = false;
            this.buttonTest.Click += new System.EventHandler(this.button2_Click);
            // 
            // checkBoxIsHTML
            // 
            this.checkBoxIsHTML.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxIsHTML.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.checkBoxIsHTML.Location = new System.Drawing.Point(684, 106);
            this.checkBoxIsHTML.Name = "checkBoxIsHTML";
            this.checkBoxIsHTML.Size = new System.Drawing.Size(264, 27);
            this.checkBoxIsHTML.TabIndex = 311;
            this.checkBoxIsHTML.Text = "Wiadomość w formacie HTML";
            this.checkBoxIsHTML.UseVisualStyleBackColor = true;
            // 
            // myButtonOK
            // 
            this.myButtonOK.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.myButtonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.myButtonOK.Image = ((System.Drawing.Image)(resources.GetObject("myButtonOK.Image")));
            this.myButtonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myButtonOK.Location = new System.Drawing.Point(621, 599);
            this.myButtonOK.Margin = new System.Windows.Forms.Padding(1);
            this.myButtonOK.Name = "myButtonOK";
            this.myButtonOK.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.myButtonOK.Size = new System.Drawing.Size(130, 48);
            this.myButtonOK.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.myButtonOK.TabIndex = 244;
            this.myButtonOK.Text = "OK";
            this.myButtonOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.myButtonOK.TextLarge = "OK";
            this.myButtonOK.TextSmall = "";
            this.myButtonOK.UseVisualStyleBackColor = false;
            this.myButtonOK.Click += new System.EventHandler(this.myButtonZatwierdz_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.labelTitle.Location = new System.Drawing.Point(28, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(295, 25);
            this.labelTitle.TabIndex = 306;
            this.labelTitle.Text = "Konfiguracja protokołu SMTP";
            // 
            // labelPort
            // 
            this.labelPort.BackColor = System.Drawing.Color.Transparent;
            this.labelPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelPort.Location = new System.Drawing.Point(16, 110);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(176, 26);
            this.labelPort.TabIndex = 305;
            this.labelPort.Text = "Port:";
            this.labelPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxPort
            // 
            this.textBoxPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.textBoxPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPort.ForeColor = System.Drawing.Color.Black;
            this.textBoxPort.isRequired = true;
            this.textBoxPort.Location = new System.Drawing.Point(201, 109);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(69, 27);
            this.textBoxPort.TabIndex = 304;
            this.textBoxPort.Text = "587";
            // 
            // labelServerName
            // 
            this.labelServerName.BackColor = System.Drawing.Color.Transparent;
            this.labelServerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelServerName.Location = new System.Drawing.Point(16, 61);
            this.labelServerName.Name = "labelServerName";
            this.labelServerName.Size = new System.Drawing.Size(176, 26);
            this.labelServerName.TabIndex = 303;
            this.labelServerName.Text = "Nazwa serwera:";
            this.labelServerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // myButtonCancel
            // 
            this.myButtonCancel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.myButtonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.myButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("myButtonCancel.Image")));
            this.myButtonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.myButtonCancel.Location = new System.Drawing.Point(811, 599);
            this.myButtonCancel.Margin = new System.Windows.Forms.Padding(1);
            this.myButtonCancel.Name = "myButtonCancel";
            this.myButtonCancel.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.myButtonCancel.Size = new System.Drawing.Size(130, 48);
            this.myButtonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.myButtonCancel.TabIndex = 245;
            this.myButtonCancel.Text = "Anuluj";
            this.myButtonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.myButtonCancel.TextLarge = "Anuluj";
            this.myButtonCancel.TextSmall = "";
            this.myButtonCancel.UseVisualStyleBackColor = false;
            this.myButtonCancel.Click += new System.EventHandler(this.myButtonCancel_Click);
            // 
            // textBoxHost
            // 
            this.textBoxHost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.textBoxHost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxHost.ForeColor = System.Drawing.Color.Black;
            this.textBoxHost.isRequired = true;
            this.textBoxHost.Location = new System.Drawing.Point(201, 59);
            this.textBoxHost.Name = "textBoxHost";
            this.textBoxHost.Size = new System.Drawing.Size(339, 27);
            this.textBoxHost.TabIndex = 302;
            // 
            // textBoxEmailFrom
            // 
            this.textBoxEmailFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.textBoxEmailFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEmailFrom.ForeColor = System.Drawing.Color.Black;
            this.textBoxEmailFrom.isRequired = true;
            this.textBoxEmailFrom.Location = new System.Drawing.Point(201, 336);
            this.textBoxEmailFrom.Name = "textBoxEmailFrom";
            this.textBoxEmailFrom.Size = new System.Drawing.Size(243, 27);
            this.textBoxEmailFrom.TabIndex = 320;
            // 
            // labelEmailFrom
            // 
            this.labelEmailFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelEmailFrom.Location = new System.Drawing.Point(16, 336);
            this.labelEmailFrom.Name = "labelEmailFrom";
            this.labelEmailFrom.Size = new System.Drawing.Size(176, 26);
            this.labelEmailFrom.TabIndex = 321;
            this.labelEmailFrom.Text = "Email od:";
            this.labelEmailFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxFromDisplayName
            // 
            this.textBoxFromDisplayName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.textBoxFromDisplayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFromDisplayName.ForeColor = System.Drawing.Color.Black;
            this.textBoxFromDisplayName.Location = new System.Drawing.Point(201, 377);
            this.textBoxFromDisplayName.Name = "textBoxFromDisplayName";
            this.textBoxFromDisplayName.Size = new System.Drawing.Size(243, 27);
            this.textBoxFromDisplayName.TabIndex = 322;
            // 
            // labelDisplayedName
            // 
            this.labelDisplayedName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelDisplayedName.Location = new System.Drawing.Point(16, 377);
            this.labelDisplayedName.Name = "labelDisplayedName";
            this.labelDisplayedName.Size = new System.Drawing.Size(176, 26);
            this.labelDisplayedName.TabIndex = 323;
            this.labelDisplayedName.Text = "Nazwa wyświetlana:";
            this.labelDisplayedName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxEmailTo
            // 
            this.textBoxEmailTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.textBoxEmailTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEmailTo.ForeColor = System.Drawing.Color.Black;
            this.textBoxEmailTo.Location = new System.Drawing.Point(201, 424);
            this.textBoxEmailTo.Name = "textBoxEmailTo";
            this.textBoxEmailTo.Size = new System.Drawing.Size(243, 27);
            this.textBoxEmailTo.TabIndex = 324;
            // 
            // labelEmailTo
            // 
            this.labelEmailTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelEmailTo.Location = new System.Drawing.Point(16, 424);
            this.labelEmailTo.Name = "labelEmailTo";
            this.labelEmailTo.Size = new System.Drawing.Size(176, 26);
            this.labelEmailTo.TabIndex = 325;
            this.labelEmailTo.Text = "Email do:";
            this.labelEmailTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxSubject
            // 
            this.textBoxSubject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.textBoxSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSubject.ForeColor = System.Drawing.Color.Black;
            this.textBoxSubject.Location = new System.Drawing.Point(201, 469);
            this.textBoxSubject.Name = "textBoxSubject";
            this.textBoxSubject.Size = new System.Drawing.Size(516, 27);
            this.textBoxSubject.TabIndex = 326;
            // 
            // labelSubject
            // 
            this.labelSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelSubject.Location = new System.Drawing.Point(16, 469);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Size = new System.Drawing.Size(176, 26);
            this.labelSubject.TabIndex = 327;
            this.labelSubject.Text = "Temat wiadomości:";
            this.labelSubject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxBody
            // 
            this.textBoxBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.textBoxBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxBody.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBoxBody.ForeColor = System.Drawing.Color.Black;
            this.textBoxBody.Location = new System.Drawing.Point(498, 139);
            this.textBoxBody.Multiline = true;
            this.textBoxBody.Name = "textBoxBody";
            this.textBoxBody.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxBody.Size = new System.Drawing.Size(444, 285);
            this.textBoxBody.TabIndex = 328;
            this.textBoxBody.Text = resources.GetString("textBoxBody.Text");
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelMessage.Location = new System.Drawing.Point(494, 110);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(176, 26);
            this.labelMessage.TabIndex = 329;
            this.labelMessage.Text = "Treść wiadomości:";
            // 
            // textBoxAttachmentFile
            // 
            this.textBoxAttachmentFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.textBoxAttachmentFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAttachmentFile.ForeColor = System.Drawing.Color.Black;
            this.textBoxAttachmentFile.Location = new System.Drawing.Point(201, 523);
            this.textBoxAttachmentFile.Name = "textBoxAttachmentFile";
            this.textBoxAttachmentFile.Size = new System.Drawing.Size(514, 27);
            this.textBoxAttachmentFile.TabIndex = 330;
            // 
            // labelAttachment
            // 
            this.labelAttachment.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelAttachment.Location = new System.Drawing.Point(16, 523);
            this.labelAttachment.Name = "labelAttachment";
            this.labelAttachment.Size = new System.Drawing.Size(176, 26);
            this.labelAttachment.TabIndex = 331;
            this.labelAttachment.Text = "Plik załącznika :";
            this.labelAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonBrowse.Location = new System.Drawing.Point(729, 517);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(48, 34);
            this.buttonBrowse.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonBrowse.TabIndex = 332;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.TextLarge = "...";
            this.buttonBrowse.TextSmall = "";
            this.buttonBrowse.UseVisualStyleBackColor = false;
            this.buttonBrowse.Click += new System.EventHandler(this.button3_Click);
            // 
            // labelSendingTestMessage
            // 
            this.labelSendingTestMessage.AutoSize = true;
            this.labelSendingTestMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelSendingTestMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.labelSendingTestMessage.Location = new System.Drawing.Point(711, 432);
            this.labelSendingTestMessage.Name = "labelSendingTestMessage";
            this.labelSendingTestMessage.Size = new System.Drawing.Size(231, 18);
            this.labelSendingTestMessage.TabIndex = 336;
            this.labelSendingTestMessage.Text = "Wysyłam wiadomość testową\r\n";
            this.labelSendingTestMessage.Visible = false;
            // 
            // labelTemplate
            // 
            this.labelTemplate.BackColor = System.Drawing.Color.Transparent;
            this.labelTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTemplate.Location = new System.Drawing.Point(494, 10);
            this.labelTemplate.Name = "labelTemplate";
            this.labelTemplate.Size = new System.Drawing.Size(176, 26);
            this.labelTemplate.TabIndex = 337;
            this.labelTemplate.Text = "Wybierz szablon:";
            this.labelTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboSmtp
            // 
            this.comboSmtp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSmtp.FormattingEnabled = true;
            this.comboSmtp.Location = new System.Drawing.Point(684, 11);
            this.comboSmtp.Name = "comboSmtp";
            this.comboSmtp.Size = new System.Drawing.Size(258, 28);
            this.comboSmtp.TabIndex = 338;
            this.comboSmtp.SelectedIndexChanged += new System.EventHandler(this.comboSmtp_SelectedIndexChanged);
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.labelInfo.Location = new System.Drawing.Point(12, 556);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(456, 108);
            this.labelInfo.TabIndex = 339;
            this.labelInfo.Tag = "IgnoreFontSize";
            this.labelInfo.Text = resources.GetString("labelInfo.Text");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Location = new System.Drawing.Point(33, 316);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(411, 4);
            this.panel1.TabIndex = 340;
            // 
            // labelTemplateInfo
            // 
            this.labelTemplateInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTemplateInfo.Location = new System.Drawing.Point(546, 42);
            this.labelTemplateInfo.Name = "labelTemplateInfo";
            this.labelTemplateInfo.Size = new System.Drawing.Size(396, 45);
            this.labelTemplateInfo.TabIndex = 341;
            this.labelTemplateInfo.Tag = "IgnoreFontSize";
            this.labelTemplateInfo.Text = "Jeśli Twojego dostawcy nie ma na liście,\r\nmusisz wprowadzić dane samodzielnie.";
            this.labelTemplateInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SMTP_config
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ClientSize = new System.Drawing.Size(969, 673);
            this.Controls.Add(this.labelTemplateInfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.comboSmtp);
            this.Controls.Add(this.labelTemplate);
            this.Controls.Add(this.myButtonOK);
            this.Controls.Add(this.myButtonCancel);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelSendingTestMessage);
            this.Controls.Add(this.textBoxHost);
            this.Controls.Add(this.labelServerName);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.textBoxAttachmentFile);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.labelAttachment);
            this.Controls.Add(this.textBoxFromDisplayName);
            this.Controls.Add(this.checkBoxSSL);
            this.Controls.Add(this.labelDisplayedName);
            this.Controls.Add(this.buttonShowPassword);
            this.Controls.Add(this.labelRepeatPassword);
            this.Controls.Add(this.labelEmailTo);
            this.Controls.Add(this.textBoxEmailFrom);
            this.Controls.Add(this.textBoxPass);
            this.Controls.Add(this.labelEmailFrom);
            this.Controls.Add(this.textBoxEmailTo);
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelSubject);
            this.Controls.Add(this.textBoxConfirmPass);
            this.Controls.Add(this.textBoxSubject);
            this.Controls.Add(this.textBoxBody);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.buttonTest);
            this.Controls.Add(this.checkBoxIsHTML);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMTP_config";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Konfiguracja protokołu SMTP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SMTP_config_FormClosing);
            this.Load += new System.EventHandler(this.SMTP_config_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private XCheckBox checkBoxSSL;
        private XButton buttonShowPassword;
        public XText textBoxPass;
        public XText textBoxUserName;
        private System.Windows.Forms.Label labelPassword;
        public XText textBoxConfirmPass;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.Label labelRepeatPassword;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private XButton buttonTest;
        private XCheckBox checkBoxIsHTML;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelPort;
        public XText textBoxPort;
        private System.Windows.Forms.Label labelServerName;
        private XButton myButtonOK;
        private XButton myButtonCancel;
        public XText textBoxHost;
        public XText textBoxFromDisplayName;
        private System.Windows.Forms.Label labelDisplayedName;
        public XText textBoxEmailFrom;
        private System.Windows.Forms.Label labelEmailFrom;
        public XText textBoxEmailTo;
        private System.Windows.Forms.Label labelEmailTo;
        private System.Windows.Forms.Label labelMessage;
        public XText textBoxBody;
        public XText textBoxSubject;
        private System.Windows.Forms.Label labelSubject;
        private XButton buttonBrowse;
        public XText textBoxAttachmentFile;
        private System.Windows.Forms.Label labelAttachment;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label labelSendingTestMessage;
        private System.Windows.Forms.ComboBox comboSmtp;
        private System.Windows.Forms.Label labelTemplate;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelTemplateInfo;
    }
}
