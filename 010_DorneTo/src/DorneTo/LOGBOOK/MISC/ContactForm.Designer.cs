using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK.MISC
{
    partial class ContactForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactForm));
            this.labelSubject = new System.Windows.Forms.Label();
            this.labelEmailTo = new System.Windows.Forms.Label();
            this.xTextEmailTo = new XText();
            this.xTextSubject = new XText();
            this.labelMessage = new System.Windows.Forms.Label();
            this.xTextMessage = new XText();
            this.labelConfEmails = new System.Windows.Forms.Label();
            this.xButtonSMTPConfig = new XButton();
            this.xCheckBoxLogFile = new XCheckBox();
            this.labelAttachments = new System.Windows.Forms.Label();
            this.xCheckBoxLogBook = new XCheckBox();
            this.xCheckBoxConfiguration = new XCheckBox();
            this.labelWarning = new System.Windows.Forms.Label();
            this.xButtonClose = new XButton();
            this.xButtonSendEmail = new XButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelAttWarn = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSubject
            // 
            this.labelSubject.Location = new System.Drawing.Point(150, 53);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Size = new System.Drawing.Size(124, 23);
            this.labelSubject.TabIndex = 1;
            this.labelSubject.Text = "Subject:";
            this.labelSubject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEmailTo
            // 
            this.labelEmailTo.Location = new System.Drawing.Point(154, 13);
            this.labelEmailTo.Name = "labelEmailTo";
            this.labelEmailTo.Size = new System.Drawing.Size(120, 27);
            this.labelEmailTo.TabIndex = 2;
            this.labelEmailTo.Text = "Email to:";
            this.labelEmailTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xTextEmailTo
            // 
            this.xTextEmailTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.xTextEmailTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextEmailTo.forceError = false;
            this.xTextEmailTo.ForeColor = System.Drawing.Color.Black;
            this.xTextEmailTo.isError = false;
            this.xTextEmailTo.isRequired = true;
            this.xTextEmailTo.Location = new System.Drawing.Point(280, 13);
            this.xTextEmailTo.Name = "xTextEmailTo";
            this.xTextEmailTo.Size = new System.Drawing.Size(394, 27);
            this.xTextEmailTo.TabIndex = 3;
            this.xTextEmailTo.Text = "contact@mail.example";
            // 
            // xTextSubject
            // 
            this.xTextSubject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.xTextSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextSubject.forceError = false;
            this.xTextSubject.ForeColor = System.Drawing.Color.Black;
            this.xTextSubject.isError = false;
            this.xTextSubject.isRequired = true;
            this.xTextSubject.Location = new System.Drawing.Point(280, 51);
            this.xTextSubject.Name = "xTextSubject";
            this.xTextSubject.Size = new System.Drawing.Size(394, 27);
            this.xTextSubject.TabIndex = 4;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(25, 61);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(82, 20);
            this.labelMessage.TabIndex = 5;
            this.labelMessage.Text = "Message:";
            // 
            // xTextMessage
            // 
            this.xTextMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xTextMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.xTextMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextMessage.forceError = false;
            this.xTextMessage.ForeColor = System.Drawing.Color.Black;
            this.xTextMessage.isError = false;
            this.xTextMessage.isRequired = true;
            this.xTextMessage.Location = new System.Drawing.Point(29, 89);
            this.xTextMessage.Multiline = true;
            this.xTextMessage.Name = "xTextMessage";
            this.xTextMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.xTextMessage.Size = new System.Drawing.Size(856, 296);
            this.xTextMessage.TabIndex = 1;
            // 
            // labelConfEmails
            // 
            this.labelConfEmails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelConfEmails.AutoSize = true;
            this.labelConfEmails.Location = new System.Drawing.Point(33, 394);
            this.labelConfEmails.Name = "labelConfEmails";
            this.labelConfEmails.Size = new System.Drawing.Size(371, 20);
            this.labelConfEmails.TabIndex = 7;
            this.labelConfEmails.Text = "You must have configured emails (SMTP server)";
            // 
            // xButtonSMTPConfig
            // 
            this.xButtonSMTPConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xButtonSMTPConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xButtonSMTPConfig.Location = new System.Drawing.Point(502, 394);
            this.xButtonSMTPConfig.Name = "xButtonSMTPConfig";
            this.xButtonSMTPConfig.Size = new System.Drawing.Size(383, 37);
            this.xButtonSMTPConfig.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonSMTPConfig.TabIndex = 184;
            this.xButtonSMTPConfig.Text = "Configure SMTP server";
            this.xButtonSMTPConfig.TextLarge = "Configure SMTP server";
            this.xButtonSMTPConfig.TextSmall = "";
            this.xButtonSMTPConfig.UseVisualStyleBackColor = true;
            this.xButtonSMTPConfig.Click += new System.EventHandler(this.xButtonSMTPConfig_Click);
            // 
            // xCheckBoxLogFile
            // 
            this.xCheckBoxLogFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xCheckBoxLogFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxLogFile.Checked = true;
            this.xCheckBoxLogFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxLogFile.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxLogFile.Location = new System.Drawing.Point(192, 426);
            this.xCheckBoxLogFile.Name = "xCheckBoxLogFile";
            this.xCheckBoxLogFile.Size = new System.Drawing.Size(213, 27);
            this.xCheckBoxLogFile.TabIndex = 185;
            this.xCheckBoxLogFile.Text = "Program current log file";
            this.xCheckBoxLogFile.UseVisualStyleBackColor = true;
            // 
            // labelAttachments
            // 
            this.labelAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelAttachments.Location = new System.Drawing.Point(13, 425);
            this.labelAttachments.Name = "labelAttachments";
            this.labelAttachments.Size = new System.Drawing.Size(167, 27);
            this.labelAttachments.TabIndex = 186;
            this.labelAttachments.Text = "Attachments:";
            this.labelAttachments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xCheckBoxLogBook
            // 
            this.xCheckBoxLogBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xCheckBoxLogBook.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxLogBook.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxLogBook.Location = new System.Drawing.Point(192, 458);
            this.xCheckBoxLogBook.Name = "xCheckBoxLogBook";
            this.xCheckBoxLogBook.Size = new System.Drawing.Size(188, 27);
            this.xCheckBoxLogBook.TabIndex = 187;
            this.xCheckBoxLogBook.Text = "My current LogBook";
            this.xCheckBoxLogBook.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxConfiguration
            // 
            this.xCheckBoxConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xCheckBoxConfiguration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxConfiguration.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.xCheckBoxConfiguration.Location = new System.Drawing.Point(192, 490);
            this.xCheckBoxConfiguration.Name = "xCheckBoxConfiguration";
            this.xCheckBoxConfiguration.Size = new System.Drawing.Size(218, 27);
            this.xCheckBoxConfiguration.TabIndex = 188;
            this.xCheckBoxConfiguration.Text = "My current configuration";
            this.xCheckBoxConfiguration.UseVisualStyleBackColor = true;
            // 
            // labelWarning
            // 
            this.labelWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelWarning.AutoSize = true;
            this.labelWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelWarning.Location = new System.Drawing.Point(26, 502);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(843, 90);
            this.labelWarning.TabIndex = 189;
            this.labelWarning.Tag = "FontSize-1";
            this.labelWarning.Text = resources.GetString("labelWarning.Text");
            // 
            // xButtonClose
            // 
            this.xButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xButtonClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xButtonClose.Location = new System.Drawing.Point(723, 595);
            this.xButtonClose.Name = "xButtonClose";
            this.xButtonClose.Size = new System.Drawing.Size(162, 52);
            this.xButtonClose.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonClose.TabIndex = 191;
            this.xButtonClose.Text = "Cancel";
            this.xButtonClose.TextLarge = "Cancel";
            this.xButtonClose.TextSmall = "";
            this.xButtonClose.UseVisualStyleBackColor = true;
            this.xButtonClose.Click += new System.EventHandler(this.xButtonCancel_Click);
            // 
            // xButtonSendEmail
            // 
            this.xButtonSendEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonSendEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xButtonSendEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.xButtonSendEmail.IgnoreForeColorChange = true;
            this.xButtonSendEmail.Location = new System.Drawing.Point(502, 595);
            this.xButtonSendEmail.Name = "xButtonSendEmail";
            this.xButtonSendEmail.Size = new System.Drawing.Size(162, 52);
            this.xButtonSendEmail.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonSendEmail.TabIndex = 190;
            this.xButtonSendEmail.Text = "Send email";
            this.xButtonSendEmail.TextLarge = "Send email";
            this.xButtonSendEmail.TextSmall = "";
            this.xButtonSendEmail.UseVisualStyleBackColor = true;
            this.xButtonSendEmail.Click += new System.EventHandler(this.xButtonSendEmail_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.labelStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelStatus.Location = new System.Drawing.Point(33, 601);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(463, 40);
            this.labelStatus.TabIndex = 192;
            this.labelStatus.Text = "label1";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelStatus.Visible = false;
            this.labelStatus.Click += new System.EventHandler(this.labelStatus_Click);
            // 
            // labelAttWarn
            // 
            this.labelAttWarn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelAttWarn.AutoSize = true;
            this.labelAttWarn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelAttWarn.ForeColor = System.Drawing.Color.Silver;
            this.labelAttWarn.Location = new System.Drawing.Point(499, 444);
            this.labelAttWarn.Name = "labelAttWarn";
            this.labelAttWarn.Size = new System.Drawing.Size(330, 54);
            this.labelAttWarn.TabIndex = 193;
            this.labelAttWarn.Tag = "FontSize-1";
            this.labelAttWarn.Text = "Warning!!\r\nAttachments may take up a lot of space.\r\nNot every mailbox supports sen" +
    "ding large emails.";
            // 
            // ContactForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ClientSize = new System.Drawing.Size(919, 659);
            this.Controls.Add(this.labelAttWarn);
            this.Controls.Add(this.xCheckBoxConfiguration);
            this.Controls.Add(this.xCheckBoxLogBook);
            this.Controls.Add(this.xCheckBoxLogFile);
            this.Controls.Add(this.xButtonSMTPConfig);
            this.Controls.Add(this.labelConfEmails);
            this.Controls.Add(this.labelEmailTo);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.xButtonClose);
            this.Controls.Add(this.xButtonSendEmail);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.labelAttachments);
            this.Controls.Add(this.xTextMessage);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.xTextSubject);
            this.Controls.Add(this.xTextEmailTo);
            this.Controls.Add(this.labelSubject);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Name = "ContactForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Contact Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ContactForm_FormClosing);
            this.Load += new System.EventHandler(this.ContactForm_Load);
            this.Shown += new System.EventHandler(this.ContactForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.Label labelEmailTo;
        private XText xTextEmailTo;
        private XText xTextSubject;
        private System.Windows.Forms.Label labelMessage;
        private XText xTextMessage;
        private System.Windows.Forms.Label labelConfEmails;
        private XButton xButtonSMTPConfig;
        private XCheckBox xCheckBoxLogFile;
        private System.Windows.Forms.Label labelAttachments;
        private XCheckBox xCheckBoxLogBook;
        private XCheckBox xCheckBoxConfiguration;
        private System.Windows.Forms.Label labelWarning;
        private XButton xButtonClose;
        private XButton xButtonSendEmail;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Label labelStatus;
        private Label labelAttWarn;
    }
}
