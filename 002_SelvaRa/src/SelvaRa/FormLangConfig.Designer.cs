using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using static Log;
using LANG;
using System.Security.Cryptography;

namespace SelvaRa
{
    public partial class FormLangConfig
    {
        private System.ComponentModel.IContainer components;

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
            this.labelTitle = new XLabel2();
            this.labelRestart = new XLabel2();
            this.comboBoxSelectLang = new ComboBox();
            this.radioButtonExternalLanguage = new XRadioButton();
            this.radioButtonDefaultLanguage = new XRadioButton();
            this.xButtonCancel = new XButton();
            this.xButtonOK = new XButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.labelTitle.Location = new System.Drawing.Point(37, 14);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(153, 22);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "Select Language";
            // 
            // labelRestart
            // 
            this.labelRestart.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.labelRestart.AutoSize = true;
            this.labelRestart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.labelRestart.Location = new System.Drawing.Point(3, 234);
            this.labelRestart.Name = "labelRestart";
            this.labelRestart.Size = new System.Drawing.Size(374, 22);
            this.labelRestart.TabIndex = 112;
            this.labelRestart.Text = "After selecting the language, restart the program";
            // 
            // comboBoxSelectLang
            // 
            this.comboBoxSelectLang.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSelectLang.FormattingEnabled = true;
            this.comboBoxSelectLang.Location = new System.Drawing.Point(328, 111);
            this.comboBoxSelectLang.Name = "comboBoxSelectLang";
            this.comboBoxSelectLang.Size = new System.Drawing.Size(318, 28);
            this.comboBoxSelectLang.TabIndex = 111;
            // 
            // radioButtonExternalLanguage
            // 
            this.radioButtonExternalLanguage.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.radioButtonExternalLanguage.Location = new System.Drawing.Point(88, 115);
            this.radioButtonExternalLanguage.Name = "radioButtonExternalLanguage";
            this.radioButtonExternalLanguage.Size = new System.Drawing.Size(225, 27);
            this.radioButtonExternalLanguage.TabIndex = 110;
            this.radioButtonExternalLanguage.TabStop = true;
            this.radioButtonExternalLanguage.Text = "Select external language:";
            this.radioButtonExternalLanguage.UseVisualStyleBackColor = true;
            this.radioButtonExternalLanguage.CheckedChanged += new System.EventHandler(this.radioButtonExternalLanguage_CheckedChanged);
            // 
            // radioButtonDefaultLanguage
            // 
            this.radioButtonDefaultLanguage.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.radioButtonDefaultLanguage.Location = new System.Drawing.Point(88, 57);
            this.radioButtonDefaultLanguage.Name = "radioButtonDefaultLanguage";
            this.radioButtonDefaultLanguage.Size = new System.Drawing.Size(214, 27);
            this.radioButtonDefaultLanguage.TabIndex = 109;
            this.radioButtonDefaultLanguage.TabStop = true;
            this.radioButtonDefaultLanguage.Text = "Select buildIn language ";
            this.radioButtonDefaultLanguage.UseVisualStyleBackColor = true;
            this.radioButtonDefaultLanguage.CheckedChanged += new System.EventHandler(this.radioButtonDefaultLanguage_CheckedChanged);
            // 
            // xButtonCancel
            // 
            this.xButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.xButtonCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xButtonCancel.Location = new System.Drawing.Point(397, 176);
            this.xButtonCancel.Name = "xButtonCancel";
            this.xButtonCancel.Size = new System.Drawing.Size(145, 46);
            this.xButtonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonCancel.TabIndex = 108;
            this.xButtonCancel.Text = "Cancel";
            this.xButtonCancel.TextLarge = "Cancel";
            this.xButtonCancel.TextSmall = "";
            this.xButtonCancel.UseVisualStyleBackColor = true;
            // 
            // xButtonOK
            // 
            this.xButtonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xButtonOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.xButtonOK.IgnoreForeColorChange = true;
            this.xButtonOK.Location = new System.Drawing.Point(180, 176);
            this.xButtonOK.Name = "xButtonOK";
            this.xButtonOK.Size = new System.Drawing.Size(145, 46);
            this.xButtonOK.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOK.TabIndex = 107;
            this.xButtonOK.Text = "OK";
            this.xButtonOK.TextLarge = "OK";
            this.xButtonOK.TextSmall = "";
            this.xButtonOK.UseVisualStyleBackColor = true;
            this.xButtonOK.Click += new System.EventHandler(this.xButtonOK_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FormLangConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ClientSize = new System.Drawing.Size(717, 256);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelRestart);
            this.Controls.Add(this.comboBoxSelectLang);
            this.Controls.Add(this.xButtonOK);
            this.Controls.Add(this.radioButtonExternalLanguage);
            this.Controls.Add(this.xButtonCancel);
            this.Controls.Add(this.radioButtonDefaultLanguage);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLangConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Select Language";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLangConfig_FormClosing);
            this.Load += new System.EventHandler(this.FormLangConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private XLabel2 labelTitle;
        private XRadioButton radioButtonExternalLanguage;
        private XRadioButton radioButtonDefaultLanguage;
        private XButton xButtonCancel;
        private XButton xButtonOK;
        private ComboBox comboBoxSelectLang;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private XLabel2 labelRestart;
    }
}
