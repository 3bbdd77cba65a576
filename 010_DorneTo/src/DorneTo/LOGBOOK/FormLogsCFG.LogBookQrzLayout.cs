/*
 * Places, labels and wires the controls of the settings form's Appearance, LogBook tools and QRZ
 * tabs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK
{
    public partial class FormLogsCFG : BaseForm
    {


        /// <summary>
        /// Every control field must already be constructed, since this only assigns properties and
        /// attaches handlers.
        /// </summary>
        private void InitializeComponentPart2()
        {

			tabPageLogApperance.Location = new System.Drawing.Point(4, 29);
			tabPageLogApperance.Name = "tabPageLogApperance";
			tabPageLogApperance.Size = new System.Drawing.Size(1232, 315);
			tabPageLogApperance.TabIndex = 2;
			tabPageLogApperance.Text = "Appearance";
			// 
			// xCheckBoxCallSignInfoAuto
			// 
			xCheckBoxCallSignInfoAuto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			xCheckBoxCallSignInfoAuto.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xCheckBoxCallSignInfoAuto.Location = new System.Drawing.Point(109, 282);
			xCheckBoxCallSignInfoAuto.Name = "xCheckBoxCallSignInfoAuto";
			xCheckBoxCallSignInfoAuto.Size = new System.Drawing.Size(240, 27);
			xCheckBoxCallSignInfoAuto.TabIndex = 176;
			xCheckBoxCallSignInfoAuto.Text = "Open window automatically";
			xCheckBoxCallSignInfoAuto.UseVisualStyleBackColor = true;
			// 
			// xCheckBoxCallSignInfo
			// 
			xCheckBoxCallSignInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			xCheckBoxCallSignInfo.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xCheckBoxCallSignInfo.Location = new System.Drawing.Point(64, 249);
			xCheckBoxCallSignInfo.Name = "xCheckBoxCallSignInfo";
			xCheckBoxCallSignInfo.Size = new System.Drawing.Size(789, 27);
			xCheckBoxCallSignInfo.TabIndex = 175;
			xCheckBoxCallSignInfo.Text = "Show previous QSO info and statistics in LogBook for selected CallSign. It may re" +
	"duce prerformance";
			xCheckBoxCallSignInfo.UseVisualStyleBackColor = true;
			// 
			// labelButtonExport
			// 
			labelButtonExport.Location = new System.Drawing.Point(765, 24);
			labelButtonExport.Name = "labelButtonExport";
			labelButtonExport.Size = new System.Drawing.Size(287, 20);
			labelButtonExport.TabIndex = 174;
			labelButtonExport.Text = "Button Export function:";
			labelButtonExport.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// xRadioButtonSendQSL
			// 
			xRadioButtonSendQSL.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xRadioButtonSendQSL.Location = new System.Drawing.Point(1082, 67);
			xRadioButtonSendQSL.Name = "xRadioButtonSendQSL";
			xRadioButtonSendQSL.Size = new System.Drawing.Size(114, 27);
			xRadioButtonSendQSL.TabIndex = 173;
			xRadioButtonSendQSL.Text = "Send QSL";
			xRadioButtonSendQSL.UseVisualStyleBackColor = true;
			// 
			// xRadioButtonExportAdif
			// 
			xRadioButtonExportAdif.Checked = true;
			xRadioButtonExportAdif.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xRadioButtonExportAdif.Location = new System.Drawing.Point(1082, 21);
			xRadioButtonExportAdif.Name = "xRadioButtonExportAdif";
			xRadioButtonExportAdif.Size = new System.Drawing.Size(117, 27);
			xRadioButtonExportAdif.TabIndex = 172;
			xRadioButtonExportAdif.TabStop = true;
			xRadioButtonExportAdif.Text = "Export adif";
			xRadioButtonExportAdif.UseVisualStyleBackColor = true;
			// 
			// xCheckBoxSolarActivity
			// 
			xCheckBoxSolarActivity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			xCheckBoxSolarActivity.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xCheckBoxSolarActivity.Location = new System.Drawing.Point(109, 77);
			xCheckBoxSolarActivity.Name = "xCheckBoxSolarActivity";
			xCheckBoxSolarActivity.Padding = new System.Windows.Forms.Padding(2);
			xCheckBoxSolarActivity.Size = new System.Drawing.Size(561, 27);
			xCheckBoxSolarActivity.TabIndex = 171;
			xCheckBoxSolarActivity.Text = "Show Logo/SolarActivity image (right click on image - configure menu)";
			xCheckBoxSolarActivity.UseVisualStyleBackColor = false;
			// 
			// xCheckBoxHideProgram
			// 
			xCheckBoxHideProgram.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			xCheckBoxHideProgram.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xCheckBoxHideProgram.Location = new System.Drawing.Point(64, 44);
			xCheckBoxHideProgram.Name = "xCheckBoxHideProgram";
			xCheckBoxHideProgram.Padding = new System.Windows.Forms.Padding(2);
			xCheckBoxHideProgram.Size = new System.Drawing.Size(441, 27);
			xCheckBoxHideProgram.TabIndex = 164;
			xCheckBoxHideProgram.Text = "Hide program fields (POTA,SOTA etc) and show stats";
			xCheckBoxHideProgram.UseVisualStyleBackColor = false;
			xCheckBoxHideProgram.CheckedChanged += new System.EventHandler(xCheckBoxHideProgram_CheckedChanged);
			// 
			// checkBoxColorize
			// 
			checkBoxColorize.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			checkBoxColorize.Checked = true;
			checkBoxColorize.CheckState = System.Windows.Forms.CheckState.Checked;
			checkBoxColorize.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			checkBoxColorize.Location = new System.Drawing.Point(64, 167);
			checkBoxColorize.Name = "checkBoxColorize";
			checkBoxColorize.Padding = new System.Windows.Forms.Padding(2);
			checkBoxColorize.Size = new System.Drawing.Size(585, 27);
			checkBoxColorize.TabIndex = 141;
			checkBoxColorize.Text = "Colorize CallSign if QSO is exists/duplicated. It may reduce prerformance";
			checkBoxColorize.UseVisualStyleBackColor = false;
			// 
			// checkBoxUTC
			// 
			checkBoxUTC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			checkBoxUTC.Checked = true;
			checkBoxUTC.CheckState = System.Windows.Forms.CheckState.Checked;
			checkBoxUTC.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			checkBoxUTC.Location = new System.Drawing.Point(64, 3);
			checkBoxUTC.Name = "checkBoxUTC";
			checkBoxUTC.Padding = new System.Windows.Forms.Padding(2);
			checkBoxUTC.Size = new System.Drawing.Size(131, 27);
			checkBoxUTC.TabIndex = 111;
			checkBoxUTC.Text = "Time in UCT";
			checkBoxUTC.UseVisualStyleBackColor = false;
			// 
			// xCheckBoxSpeeling
			// 
			xCheckBoxSpeeling.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			xCheckBoxSpeeling.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xCheckBoxSpeeling.Location = new System.Drawing.Point(64, 208);
			xCheckBoxSpeeling.Name = "xCheckBoxSpeeling";
			xCheckBoxSpeeling.Size = new System.Drawing.Size(571, 27);
			xCheckBoxSpeeling.TabIndex = 169;
			xCheckBoxSpeeling.Text = "Show speeling tips on calsigns and  grids (SP4... -> Sierra Papa four ...)";
			xCheckBoxSpeeling.UseVisualStyleBackColor = true;
			// 
			// checkBoxFlags
			// 
			checkBoxFlags.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			checkBoxFlags.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			checkBoxFlags.Location = new System.Drawing.Point(64, 126);
			checkBoxFlags.Name = "checkBoxFlags";
			checkBoxFlags.Padding = new System.Windows.Forms.Padding(2);
			checkBoxFlags.Size = new System.Drawing.Size(377, 27);
			checkBoxFlags.TabIndex = 150;
			checkBoxFlags.Text = "Use country flags. It may reduce performance";
			checkBoxFlags.UseVisualStyleBackColor = false;
			// 
			// tabPageLogTools
			// 
			tabPageLogTools.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
			tabPageLogTools.Controls.Add(xButtonRemoveOldBackups);
			tabPageLogTools.Controls.Add(xButtonDeleteQSO);
			tabPageLogTools.Controls.Add(xButtonDeleteLog);
			tabPageLogTools.Controls.Add(xButtonImportLogBook);
			tabPageLogTools.Controls.Add(xButtonRestoreLogBookFromBackup);
			tabPageLogTools.Controls.Add(xButtonZipLogBook);
			tabPageLogTools.Controls.Add(xButtonShowLogFolder);
			tabPageLogTools.Controls.Add(xButtonExportLogBook);
			tabPageLogTools.Controls.Add(xButtonJoinLogBooks);
			tabPageLogTools.Location = new System.Drawing.Point(4, 29);
			tabPageLogTools.Name = "tabPageLogTools";
			tabPageLogTools.Size = new System.Drawing.Size(1232, 315);
			tabPageLogTools.TabIndex = 1;
			tabPageLogTools.Text = "LogBook tools";
			// 
			// xButtonRemoveOldBackups
			// 
			xButtonRemoveOldBackups.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xButtonRemoveOldBackups.Location = new System.Drawing.Point(644, 27);
			xButtonRemoveOldBackups.Name = "xButtonRemoveOldBackups";
			xButtonRemoveOldBackups.Size = new System.Drawing.Size(476, 44);
			xButtonRemoveOldBackups.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonRemoveOldBackups.TabIndex = 164;
			xButtonRemoveOldBackups.Text = "Remove Old Backups";
			xButtonRemoveOldBackups.TextLarge = "Remove Old Backups";
			xButtonRemoveOldBackups.TextSmall = "";
			xButtonRemoveOldBackups.UseVisualStyleBackColor = true;
			xButtonRemoveOldBackups.Click += new System.EventHandler(xButtonRemoveOldBackups_Click);
			// 
			// xButtonDeleteQSO
			// 
			xButtonDeleteQSO.Location = new System.Drawing.Point(644, 237);
			xButtonDeleteQSO.Name = "xButtonDeleteQSO";
			xButtonDeleteQSO.Size = new System.Drawing.Size(228, 44);
			xButtonDeleteQSO.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonDeleteQSO.TabIndex = 130;
			xButtonDeleteQSO.Text = "Delete QSOs in LogBook";
			xButtonDeleteQSO.TextLarge = "Delete QSOs in LogBook";
			xButtonDeleteQSO.TextSmall = "";
			xButtonDeleteQSO.UseVisualStyleBackColor = true;
			xButtonDeleteQSO.Click += new System.EventHandler(xButtonDeleteQSOs_Click);
			// 
			// xButtonDeleteLog
			// 
			xButtonDeleteLog.Location = new System.Drawing.Point(892, 238);
			xButtonDeleteLog.Name = "xButtonDeleteLog";
			xButtonDeleteLog.Size = new System.Drawing.Size(228, 44);
			xButtonDeleteLog.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonDeleteLog.TabIndex = 131;
			xButtonDeleteLog.Text = "Delete LogBook";
			xButtonDeleteLog.TextLarge = "Delete LogBook";
			xButtonDeleteLog.TextSmall = "";
			xButtonDeleteLog.UseVisualStyleBackColor = true;
			xButtonDeleteLog.Click += new System.EventHandler(xButtonDeleteLog_Click);
			// 
			// xButtonImportLogBook
			// 
			xButtonImportLogBook.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xButtonImportLogBook.Location = new System.Drawing.Point(80, 27);
			xButtonImportLogBook.Name = "xButtonImportLogBook";
			xButtonImportLogBook.Size = new System.Drawing.Size(476, 44);
			xButtonImportLogBook.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonImportLogBook.TabIndex = 153;
			xButtonImportLogBook.Text = "Import adif file to LogBook";
			xButtonImportLogBook.TextLarge = "Import adif file to LogBook";
			xButtonImportLogBook.TextSmall = "";
			xButtonImportLogBook.UseVisualStyleBackColor = true;
			xButtonImportLogBook.Click += new System.EventHandler(xButtonImport_Click);
			// 
			// xButtonRestoreLogBookFromBackup
			// 
			xButtonRestoreLogBookFromBackup.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xButtonRestoreLogBookFromBackup.Location = new System.Drawing.Point(80, 237);
			xButtonRestoreLogBookFromBackup.Name = "xButtonRestoreLogBookFromBackup";
			xButtonRestoreLogBookFromBackup.Size = new System.Drawing.Size(476, 44);
			xButtonRestoreLogBookFromBackup.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonRestoreLogBookFromBackup.TabIndex = 155;
			xButtonRestoreLogBookFromBackup.Text = "Restore LogBook From Backup";
			xButtonRestoreLogBookFromBackup.TextLarge = "Restore LogBook From Backup";
			xButtonRestoreLogBookFromBackup.TextSmall = "";
			xButtonRestoreLogBookFromBackup.UseVisualStyleBackColor = true;
			xButtonRestoreLogBookFromBackup.Click += new System.EventHandler(xButtonRestoreLogBookFromBackup_Click);
			// 
			// xButtonZipLogBook
			// 
			xButtonZipLogBook.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xButtonZipLogBook.Location = new System.Drawing.Point(644, 167);
			xButtonZipLogBook.Name = "xButtonZipLogBook";
			xButtonZipLogBook.Size = new System.Drawing.Size(476, 44);
			xButtonZipLogBook.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonZipLogBook.TabIndex = 162;
			xButtonZipLogBook.Text = "Send logbook zip copy by email";
			xButtonZipLogBook.TextLarge = "Send logbook zip copy by email";
			xButtonZipLogBook.TextSmall = "";
			xButtonZipLogBook.UseVisualStyleBackColor = true;
			xButtonZipLogBook.Click += new System.EventHandler(xButtonZipLogBook_Click);
			// 
			// xButtonShowLogFolder
			// 
			xButtonShowLogFolder.Location = new System.Drawing.Point(644, 97);
			xButtonShowLogFolder.Name = "xButtonShowLogFolder";
			xButtonShowLogFolder.Size = new System.Drawing.Size(476, 44);
			xButtonShowLogFolder.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonShowLogFolder.TabIndex = 122;
			xButtonShowLogFolder.Text = "Show current LogBook file in explorer";
			xButtonShowLogFolder.TextLarge = "Show current LogBook file in explorer";
			xButtonShowLogFolder.TextSmall = "";
			xButtonShowLogFolder.UseVisualStyleBackColor = true;
			xButtonShowLogFolder.Click += new System.EventHandler(xButtonShowInExplorer_Click);
			// 
			// xButtonExportLogBook
			// 
			xButtonExportLogBook.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xButtonExportLogBook.Location = new System.Drawing.Point(80, 97);
			xButtonExportLogBook.Name = "xButtonExportLogBook";
			xButtonExportLogBook.Size = new System.Drawing.Size(476, 44);
			xButtonExportLogBook.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonExportLogBook.TabIndex = 152;
			xButtonExportLogBook.Text = "Export LogBook to adif file";
			xButtonExportLogBook.TextLarge = "Export LogBook to adif file";
			xButtonExportLogBook.TextSmall = "";
			xButtonExportLogBook.UseVisualStyleBackColor = true;
			xButtonExportLogBook.Click += new System.EventHandler(xButton1_Click);
			// 
			// xButtonJoinLogBooks
			// 
			xButtonJoinLogBooks.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xButtonJoinLogBooks.Location = new System.Drawing.Point(80, 167);
			xButtonJoinLogBooks.Name = "xButtonJoinLogBooks";
			xButtonJoinLogBooks.Size = new System.Drawing.Size(476, 44);
			xButtonJoinLogBooks.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonJoinLogBooks.TabIndex = 151;
			xButtonJoinLogBooks.Text = "Join LogBooks to one log";
			xButtonJoinLogBooks.TextLarge = "Join LogBooks to one log";
			xButtonJoinLogBooks.TextSmall = "";
			xButtonJoinLogBooks.UseVisualStyleBackColor = true;
			xButtonJoinLogBooks.Click += new System.EventHandler(xButtonJoinLogBooks_Click);
			// 
			// imageList2
			// 
			imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			imageList2.ImageSize = new System.Drawing.Size(18, 18);
			imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// comboBoxLogBookName
			// 
			comboBoxLogBookName.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
			comboBoxLogBookName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			comboBoxLogBookName.Location = new System.Drawing.Point(222, 49);
			comboBoxLogBookName.Name = "comboBoxLogBookName";
			comboBoxLogBookName.Size = new System.Drawing.Size(799, 28);
			comboBoxLogBookName.TabIndex = 125;
			comboBoxLogBookName.Tag = "Ignore";
			// 
			// panel10
			// 
			panel10.Controls.Add(xButtonEditCurrentContest);
			panel10.Controls.Add(xButtonEndContest);
			panel10.Controls.Add(xButtonNewContest);
			panel10.Controls.Add(xRadioButtonContest);
			panel10.Controls.Add(labelLogBookType);
			panel10.Controls.Add(xRadioButtonStandardLog);
			panel10.Location = new System.Drawing.Point(26, 6);
			panel10.Name = "panel10";
			panel10.Size = new System.Drawing.Size(1205, 34);
			panel10.TabIndex = 163;
			// 
			// xButtonEditCurrentContest
			// 
			xButtonEditCurrentContest.Enabled = false;
			xButtonEditCurrentContest.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xButtonEditCurrentContest.Location = new System.Drawing.Point(813, 0);
			xButtonEditCurrentContest.Name = "xButtonEditCurrentContest";
			xButtonEditCurrentContest.Size = new System.Drawing.Size(182, 32);
			xButtonEditCurrentContest.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonEditCurrentContest.TabIndex = 166;
			xButtonEditCurrentContest.Text = "Edit curr. contest";
			xButtonEditCurrentContest.TextLarge = "Edit curr. contest";
			xButtonEditCurrentContest.TextSmall = "";
			xButtonEditCurrentContest.UseVisualStyleBackColor = true;
			xButtonEditCurrentContest.Click += new System.EventHandler(xButtonEditCurrentContest_Click);
			// 
			// xButtonEndContest
			// 
			xButtonEndContest.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xButtonEndContest.Location = new System.Drawing.Point(1023, 0);
			xButtonEndContest.Name = "xButtonEndContest";
			xButtonEndContest.Size = new System.Drawing.Size(182, 32);
			xButtonEndContest.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonEndContest.TabIndex = 165;
			xButtonEndContest.Text = "End contest";
			xButtonEndContest.TextLarge = "End contest";
			xButtonEndContest.TextSmall = "";
			xButtonEndContest.UseVisualStyleBackColor = true;
			xButtonEndContest.Click += new System.EventHandler(xButtonEndContests_Click);
			// 
			// xButtonNewContest
			// 
			xButtonNewContest.Enabled = false;
			xButtonNewContest.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xButtonNewContest.Location = new System.Drawing.Point(630, 1);
			xButtonNewContest.Name = "xButtonNewContest";
			xButtonNewContest.Size = new System.Drawing.Size(152, 32);
			xButtonNewContest.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonNewContest.TabIndex = 164;
			xButtonNewContest.Text = "New contest";
			xButtonNewContest.TextLarge = "New contest";
			xButtonNewContest.TextSmall = "";
			xButtonNewContest.UseVisualStyleBackColor = true;
			xButtonNewContest.Click += new System.EventHandler(xButtonNewContest_Click);
			// 
			// xRadioButtonContest
			// 
			xRadioButtonContest.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xRadioButtonContest.Location = new System.Drawing.Point(361, 3);
			xRadioButtonContest.Name = "xRadioButtonContest";
			xRadioButtonContest.Size = new System.Drawing.Size(95, 27);
			xRadioButtonContest.TabIndex = 2;
			xRadioButtonContest.TabStop = true;
			xRadioButtonContest.Text = "Contest";
			xRadioButtonContest.UseVisualStyleBackColor = true;
			xRadioButtonContest.CheckedChanged += new System.EventHandler(xRadioButtonStandardLog_CheckedChanged);
			// 
			// labelLogBookType
			// 
			labelLogBookType.Location = new System.Drawing.Point(9, 5);
			labelLogBookType.Name = "labelLogBookType";
			labelLogBookType.Size = new System.Drawing.Size(181, 25);
			labelLogBookType.TabIndex = 1;
			labelLogBookType.Text = "LogBook type:";
			labelLogBookType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// xRadioButtonStandardLog
			// 
			xRadioButtonStandardLog.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xRadioButtonStandardLog.Location = new System.Drawing.Point(209, 3);
			xRadioButtonStandardLog.Name = "xRadioButtonStandardLog";
			xRadioButtonStandardLog.Size = new System.Drawing.Size(104, 27);
			xRadioButtonStandardLog.TabIndex = 0;
			xRadioButtonStandardLog.TabStop = true;
			xRadioButtonStandardLog.Text = "Standard";
			xRadioButtonStandardLog.UseVisualStyleBackColor = true;
			xRadioButtonStandardLog.CheckedChanged += new System.EventHandler(xRadioButtonStandardLog_CheckedChanged);
			// 
			// xButtonCheckLogBook
			// 
			xButtonCheckLogBook.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xButtonCheckLogBook.Location = new System.Drawing.Point(755, 97);
			xButtonCheckLogBook.Name = "xButtonCheckLogBook";
			xButtonCheckLogBook.Size = new System.Drawing.Size(476, 55);
			xButtonCheckLogBook.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonCheckLogBook.TabIndex = 156;
			xButtonCheckLogBook.Text = "Check current LogBoook\r\nchecking duplicates and errors in fields ex. empty  valu" +
	"es";
			xButtonCheckLogBook.TextLarge = "Check current LogBoook";
			xButtonCheckLogBook.TextSmall = "checking duplicates and errors in fields ex. empty  values";
			xButtonCheckLogBook.UseVisualStyleBackColor = true;
			xButtonCheckLogBook.Click += new System.EventHandler(xButtonCheckLogBook_Click);
			// 
			// linkLabelAbout2
			// 
			linkLabelAbout2.ActiveLinkColor = System.Drawing.Color.FromArgb(128, 128, 255);
			linkLabelAbout2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			linkLabelAbout2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			linkLabelAbout2.LinkColor = System.Drawing.Color.FromArgb(192, 192, 255);
			linkLabelAbout2.Location = new System.Drawing.Point(960, 160);
			linkLabelAbout2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			linkLabelAbout2.Name = "linkLabelAbout2";
			linkLabelAbout2.Size = new System.Drawing.Size(271, 21);
			linkLabelAbout2.TabIndex = 170;
			linkLabelAbout2.TabStop = true;
			linkLabelAbout2.Text = "About. Coffe && program update.\r\n";
			linkLabelAbout2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			linkLabelAbout2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabelAbout_LinkClicked);
			// 
			// labellogBookName
			// 
			labellogBookName.Location = new System.Drawing.Point(8, 49);
			labellogBookName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			labellogBookName.Name = "labellogBookName";
			labellogBookName.Size = new System.Drawing.Size(208, 28);
			labellogBookName.TabIndex = 119;
			labellogBookName.Text = "LogBook Name:";
			labellogBookName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// xButtonEdit
			// 
			xButtonEdit.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			xButtonEdit.Location = new System.Drawing.Point(1049, 47);
			xButtonEdit.Name = "xButtonEdit";
			xButtonEdit.Size = new System.Drawing.Size(182, 32);
			xButtonEdit.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonEdit.TabIndex = 16;
			xButtonEdit.Text = "Edit LogBooks";
			xButtonEdit.TextLarge = "Edit LogBooks";
			xButtonEdit.TextSmall = "";
			xButtonEdit.UseVisualStyleBackColor = true;
			xButtonEdit.Click += new System.EventHandler(xButtonEdit_Click);
			// 
			// textBoxCallSign
			// 
			textBoxCallSign.BackColor = System.Drawing.Color.FromArgb(200, 222, 255);
			textBoxCallSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBoxCallSign.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			textBoxCallSign.ForeColor = System.Drawing.Color.Black;
			textBoxCallSign.isRequired = true;
			textBoxCallSign.Location = new System.Drawing.Point(222, 125);
			textBoxCallSign.Margin = new System.Windows.Forms.Padding(4);
			textBoxCallSign.MaxLength = 50;
			textBoxCallSign.Name = "textBoxCallSign";
			textBoxCallSign.Size = new System.Drawing.Size(350, 27);
			textBoxCallSign.TabIndex = 113;
			// 
			// labelLogBookTemplate
			// 
			labelLogBookTemplate.Location = new System.Drawing.Point(8, 87);
			labelLogBookTemplate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			labelLogBookTemplate.Name = "labelLogBookTemplate";
			labelLogBookTemplate.Size = new System.Drawing.Size(208, 28);
			labelLogBookTemplate.TabIndex = 112;
			labelLogBookTemplate.Text = "Log Book template:";
			labelLogBookTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelMyGrid
			// 
			labelMyGrid.Location = new System.Drawing.Point(8, 160);
			labelMyGrid.Name = "labelMyGrid";
			labelMyGrid.Size = new System.Drawing.Size(208, 28);
			labelMyGrid.TabIndex = 129;
			labelMyGrid.Text = "My Grid:";
			labelMyGrid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// xTextMyGrid
			// 
			xTextMyGrid.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
			xTextMyGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			xTextMyGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			xTextMyGrid.ForeColor = System.Drawing.Color.Black;
			xTextMyGrid.Location = new System.Drawing.Point(222, 161);
			xTextMyGrid.MaxLength = 12;
			xTextMyGrid.Name = "xTextMyGrid";
			xTextMyGrid.Size = new System.Drawing.Size(216, 27);
			xTextMyGrid.TabIndex = 128;
			xTextMyGrid.TabStop = false;
			// 
			// comboBoxProgram
			// 
			comboBoxProgram.BackColor = System.Drawing.Color.FromArgb(200, 222, 255);
			comboBoxProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxProgram.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			comboBoxProgram.FormattingEnabled = true;
			comboBoxProgram.Location = new System.Drawing.Point(222, 87);
			comboBoxProgram.Name = "comboBoxProgram";
			comboBoxProgram.Size = new System.Drawing.Size(350, 28);
			comboBoxProgram.TabIndex = 127;
			comboBoxProgram.Tag = "Ignore";
			// 
			// labelMyCallSIgn
			// 
			labelMyCallSIgn.Location = new System.Drawing.Point(8, 124);
			labelMyCallSIgn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			labelMyCallSIgn.Name = "labelMyCallSIgn";
			labelMyCallSIgn.Size = new System.Drawing.Size(208, 28);
			labelMyCallSIgn.TabIndex = 126;
			labelMyCallSIgn.Text = "My CallSign:";
			labelMyCallSIgn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabPageQRZ
			// 
			tabPageQRZ.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
			tabPageQRZ.Controls.Add(linkLabelQRZPage);
			tabPageQRZ.Controls.Add(xButtonSendtoQRZ);
			tabPageQRZ.Controls.Add(label3);
			tabPageQRZ.Controls.Add(label2);
			tabPageQRZ.Controls.Add(labelinfo3);
			tabPageQRZ.Controls.Add(checkBoxGetInfoFromQRZ);
			tabPageQRZ.Controls.Add(xButtonDowloadQRZ);
			tabPageQRZ.Controls.Add(textBoxQRZUserName);
			tabPageQRZ.Controls.Add(textBoxQRZAPIKey);
			tabPageQRZ.Controls.Add(buttonShowQRZPass);
			tabPageQRZ.Controls.Add(xButtonCheckQRZ);
			tabPageQRZ.Controls.Add(textBoxQRZPassword);
			tabPageQRZ.Controls.Add(label1);
			tabPageQRZ.Controls.Add(tabControlQRZAccount);
			tabPageQRZ.Location = new System.Drawing.Point(4, 29);
			tabPageQRZ.Name = "tabPageQRZ";
			tabPageQRZ.Padding = new System.Windows.Forms.Padding(3);
			tabPageQRZ.Size = new System.Drawing.Size(1248, 552);
			tabPageQRZ.TabIndex = 1;
			tabPageQRZ.Text = "QRZ";
			// 
			// linkLabelQRZPage
			// 
			linkLabelQRZPage.ActiveLinkColor = System.Drawing.Color.FromArgb(128, 128, 255);
			linkLabelQRZPage.LinkColor = System.Drawing.Color.FromArgb(192, 192, 255);
			linkLabelQRZPage.Location = new System.Drawing.Point(954, 8);
			linkLabelQRZPage.Name = "linkLabelQRZPage";
			linkLabelQRZPage.Size = new System.Drawing.Size(288, 20);
			linkLabelQRZPage.TabIndex = 689;
			linkLabelQRZPage.TabStop = true;
			linkLabelQRZPage.Text = "Visit QRZ.com webpage";
			linkLabelQRZPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			linkLabelQRZPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabelQRZ_LinkClicked);
			// 
			// xButtonSendtoQRZ
			// 
			xButtonSendtoQRZ.Location = new System.Drawing.Point(915, 140);
			xButtonSendtoQRZ.Name = "xButtonSendtoQRZ";
			xButtonSendtoQRZ.Size = new System.Drawing.Size(324, 35);
			xButtonSendtoQRZ.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonSendtoQRZ.TabIndex = 690;
			xButtonSendtoQRZ.Text = "Apply and send LogBook to QRZ";
			xButtonSendtoQRZ.TextLarge = "Apply and send LogBook to QRZ";
			xButtonSendtoQRZ.TextSmall = "";
			xButtonSendtoQRZ.UseVisualStyleBackColor = true;
			xButtonSendtoQRZ.Click += new System.EventHandler(xButtonSendtoQRZ_Click);
			// 
			// label3
			// 
			label3.Location = new System.Drawing.Point(17, 139);
			label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(203, 28);
			label3.TabIndex = 10;
			label3.Text = "QRZ Api Key:";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			label2.Location = new System.Drawing.Point(17, 94);
			label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(203, 28);
			label2.TabIndex = 2;
			label2.Text = "QRZ Password:";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelinfo3
			// 
			labelinfo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			labelinfo3.Location = new System.Drawing.Point(294, 173);
			labelinfo3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			labelinfo3.Name = "labelinfo3";
			labelinfo3.Size = new System.Drawing.Size(274, 23);
			labelinfo3.TabIndex = 12;
			labelinfo3.Tag = "IgnoreFontSize";
			labelinfo3.Text = "to Upload QSOs to QRZ optional";
			labelinfo3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// checkBoxGetInfoFromQRZ
			// 
			checkBoxGetInfoFromQRZ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			checkBoxGetInfoFromQRZ.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			checkBoxGetInfoFromQRZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			checkBoxGetInfoFromQRZ.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
			checkBoxGetInfoFromQRZ.Location = new System.Drawing.Point(20, 16);
			checkBoxGetInfoFromQRZ.Name = "checkBoxGetInfoFromQRZ";
			checkBoxGetInfoFromQRZ.Padding = new System.Windows.Forms.Padding(2);
			checkBoxGetInfoFromQRZ.Size = new System.Drawing.Size(143, 27);
			checkBoxGetInfoFromQRZ.TabIndex = 14;
			checkBoxGetInfoFromQRZ.Text = "get QRZ info";
			checkBoxGetInfoFromQRZ.UseVisualStyleBackColor = false;
			checkBoxGetInfoFromQRZ.CheckedChanged += new System.EventHandler(checkBoxGetInfoFromQRZ_CheckedChanged);
			// 
			// xButtonDowloadQRZ
			// 
			xButtonDowloadQRZ.Location = new System.Drawing.Point(916, 50);
			xButtonDowloadQRZ.Name = "xButtonDowloadQRZ";
			xButtonDowloadQRZ.Size = new System.Drawing.Size(323, 44);
			xButtonDowloadQRZ.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonDowloadQRZ.TabIndex = 682;
			xButtonDowloadQRZ.Text = "Download all records from QRZ\r\nnot available in contest mode";
			xButtonDowloadQRZ.TextLarge = "Download all records from QRZ";
			xButtonDowloadQRZ.TextSmall = "not available in contest mode";
			xButtonDowloadQRZ.UseVisualStyleBackColor = true;
			xButtonDowloadQRZ.Click += new System.EventHandler(xButtonDowloadQRZ_Click);
			// 
			// textBoxQRZUserName
			// 
			textBoxQRZUserName.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
			textBoxQRZUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBoxQRZUserName.ForeColor = System.Drawing.Color.Black;
			textBoxQRZUserName.isError = true;
			textBoxQRZUserName.isRequired = true;
			textBoxQRZUserName.Location = new System.Drawing.Point(228, 50);
			textBoxQRZUserName.Margin = new System.Windows.Forms.Padding(4);
			textBoxQRZUserName.MaxLength = 512;
			textBoxQRZUserName.Name = "textBoxQRZUserName";
			textBoxQRZUserName.Size = new System.Drawing.Size(340, 27);
			textBoxQRZUserName.TabIndex = 1;
			// 
			// textBoxQRZAPIKey
			// 
			textBoxQRZAPIKey.BackColor = System.Drawing.Color.FromArgb(200, 222, 255);
			textBoxQRZAPIKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBoxQRZAPIKey.ForeColor = System.Drawing.Color.Black;
			textBoxQRZAPIKey.isRequired = true;
			textBoxQRZAPIKey.Location = new System.Drawing.Point(228, 140);
			textBoxQRZAPIKey.Margin = new System.Windows.Forms.Padding(4);
			textBoxQRZAPIKey.MaxLength = 512;
			textBoxQRZAPIKey.Name = "textBoxQRZAPIKey";
			textBoxQRZAPIKey.Size = new System.Drawing.Size(340, 27);
			textBoxQRZAPIKey.TabIndex = 11;
			textBoxQRZAPIKey.UseSystemPasswordChar = true;
			// 
			// buttonShowQRZPass
			// 
			buttonShowQRZPass.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			buttonShowQRZPass.Location = new System.Drawing.Point(585, 92);
			buttonShowQRZPass.Name = "buttonShowQRZPass";
			buttonShowQRZPass.Size = new System.Drawing.Size(187, 31);
			buttonShowQRZPass.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			buttonShowQRZPass.TabIndex = 4;
			buttonShowQRZPass.Text = "Show password";
			buttonShowQRZPass.TextLarge = "Show password";
			buttonShowQRZPass.TextSmall = "";
			buttonShowQRZPass.UseVisualStyleBackColor = true;
			buttonShowQRZPass.Click += new System.EventHandler(button1_Click);
			// 
			// xButtonCheckQRZ
			// 
			xButtonCheckQRZ.Location = new System.Drawing.Point(585, 139);
			xButtonCheckQRZ.Name = "xButtonCheckQRZ";
			xButtonCheckQRZ.Size = new System.Drawing.Size(276, 35);
			xButtonCheckQRZ.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			xButtonCheckQRZ.TabIndex = 13;
			xButtonCheckQRZ.Text = "Check QRZ user and pass";
			xButtonCheckQRZ.TextLarge = "Check QRZ user and pass";
			xButtonCheckQRZ.TextSmall = "";
			xButtonCheckQRZ.UseVisualStyleBackColor = true;
			xButtonCheckQRZ.Click += new System.EventHandler(buttonCheckQRZ_Click);
			// 
			// textBoxQRZPassword
			// 
			textBoxQRZPassword.BackColor = System.Drawing.Color.FromArgb(200, 222, 255);
			textBoxQRZPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			textBoxQRZPassword.ForeColor = System.Drawing.Color.Black;
			textBoxQRZPassword.isRequired = true;
			textBoxQRZPassword.Location = new System.Drawing.Point(228, 95);
			textBoxQRZPassword.Margin = new System.Windows.Forms.Padding(4);
			textBoxQRZPassword.MaxLength = 512;
			textBoxQRZPassword.Name = "textBoxQRZPassword";
			textBoxQRZPassword.Size = new System.Drawing.Size(340, 27);
			textBoxQRZPassword.TabIndex = 3;
			textBoxQRZPassword.UseSystemPasswordChar = true;
			// 
			// label1
			// 
			label1.Location = new System.Drawing.Point(17, 49);
			label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(203, 28);
			label1.TabIndex = 0;
			label1.Text = "QRZ User Name:";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tabControlQRZAccount
			// 
			tabControlQRZAccount.Controls.Add(tabPageQRZAccount);
			tabControlQRZAccount.Controls.Add(tabPageQRZSettings);
			tabControlQRZAccount.Controls.Add(tabPageQRZLog);
			tabControlQRZAccount.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			tabControlQRZAccount.ImageList = imageList2;
			tabControlQRZAccount.ItemSize = new System.Drawing.Size(150, 25);
			tabControlQRZAccount.Location = new System.Drawing.Point(4, 200);
			tabControlQRZAccount.Name = "tabControlQRZAccount";
			tabControlQRZAccount.Padding = new System.Drawing.Point(20, 6);
			tabControlQRZAccount.SelectedIndex = 0;
			tabControlQRZAccount.Size = new System.Drawing.Size(1240, 348);
			tabControlQRZAccount.TabIndex = 697;
			// 
			// tabPageQRZAccount
			// 
			tabPageQRZAccount.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
			tabPageQRZAccount.Controls.Add(pictureBox2);
			tabPageQRZAccount.Controls.Add(labelLimits2);
			tabPageQRZAccount.Controls.Add(linkLabelQRZShop);
			tabPageQRZAccount.Controls.Add(linkLabelMoreQRZInfo);
			tabPageQRZAccount.Controls.Add(xCheckBoxQrzFreeAccount);
			tabPageQRZAccount.Controls.Add(labelQRZPaid);
			tabPageQRZAccount.Controls.Add(xCheckBoxQRZWebBrowserAutomation);
			tabPageQRZAccount.Controls.Add(xCheckBoxQRZOpenWebBrowser);
			tabPageQRZAccount.ImageIndex = 1;
			tabPageQRZAccount.Location = new System.Drawing.Point(4, 29);
			tabPageQRZAccount.Name = "tabPageQRZAccount";
			tabPageQRZAccount.Size = new System.Drawing.Size(1232, 315);
			tabPageQRZAccount.TabIndex = 2;
			tabPageQRZAccount.Text = "Account";
			// 
			// pictureBox2
			// 
			pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
			pictureBox2.Image = global::DorneTo.Properties.Resources.img_coffe;
			pictureBox2.Location = new System.Drawing.Point(950, 19);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new System.Drawing.Size(281, 282);
			pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			pictureBox2.TabIndex = 730;
			pictureBox2.TabStop = false;
			pictureBox2.Click += new System.EventHandler(pictureBox1_Click);
			// 
			// labelLimits2
			// 
			labelLimits2.AutoSize = true;
			labelLimits2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			labelLimits2.Location = new System.Drawing.Point(40, 221);
			labelLimits2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			labelLimits2.Name = "labelLimits2";
			labelLimits2.Size = new System.Drawing.Size(687, 40);
			labelLimits2.TabIndex = 729;
			labelLimits2.Tag = "";
			labelLimits2.Text = "Data transmission is limited to prevent abuse and account suspension in external" +
	" services.\r\nSending may be temporarily suspended after an error until manually" +
	" unlocked.";
			// 
			// linkLabelQRZShop
			// 
			linkLabelQRZShop.ActiveLinkColor = System.Drawing.Color.FromArgb(128, 128, 255);
			linkLabelQRZShop.AutoSize = true;
			linkLabelQRZShop.LinkColor = System.Drawing.Color.FromArgb(192, 192, 255);
			linkLabelQRZShop.Location = new System.Drawing.Point(39, 324);
			linkLabelQRZShop.Name = "linkLabelQRZShop";
			linkLabelQRZShop.Size = new System.Drawing.Size(135, 20);
			linkLabelQRZShop.TabIndex = 688;
			linkLabelQRZShop.TabStop = true;
			linkLabelQRZShop.Text = "Go To QRZ shop";
			linkLabelQRZShop.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel2_LinkClicked);
			// 
			// linkLabelMoreQRZInfo
			// 
			linkLabelMoreQRZInfo.ActiveLinkColor = System.Drawing.Color.FromArgb(128, 128, 255);
			linkLabelMoreQRZInfo.AutoSize = true;
			linkLabelMoreQRZInfo.LinkColor = System.Drawing.Color.FromArgb(192, 192, 255);
			linkLabelMoreQRZInfo.Location = new System.Drawing.Point(39, 148);
			linkLabelMoreQRZInfo.Name = "linkLabelMoreQRZInfo";
			linkLabelMoreQRZInfo.Size = new System.Drawing.Size(437, 40);
			linkLabelMoreQRZInfo.TabIndex = 692;
			linkLabelMoreQRZInfo.TabStop = true;
			linkLabelMoreQRZInfo.Text = "Additional online information about QRZ configuration\r\nand the differences betwe" +
	"en free and paid QRZ accounts.";
			linkLabelMoreQRZInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabelMoreQRZInfo_LinkClicked);
			// 
			// xCheckBoxQrzFreeAccount
			// 
			xCheckBoxQrzFreeAccount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			xCheckBoxQrzFreeAccount.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xCheckBoxQrzFreeAccount.Location = new System.Drawing.Point(43, 31);
			xCheckBoxQrzFreeAccount.Name = "xCheckBoxQrzFreeAccount";
			xCheckBoxQrzFreeAccount.Padding = new System.Windows.Forms.Padding(2);
			xCheckBoxQrzFreeAccount.Size = new System.Drawing.Size(188, 27);
			xCheckBoxQrzFreeAccount.TabIndex = 693;
			xCheckBoxQrzFreeAccount.Text = "I have a free acount.";
			xCheckBoxQrzFreeAccount.UseVisualStyleBackColor = false;
			xCheckBoxQrzFreeAccount.CheckedChanged += new System.EventHandler(xCheckBoxPaidVersion_CheckedChanged);
			// 
			// labelQRZPaid
			// 
			labelQRZPaid.AutoSize = true;
			labelQRZPaid.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			labelQRZPaid.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
			labelQRZPaid.Location = new System.Drawing.Point(40, 287);
			labelQRZPaid.Name = "labelQRZPaid";
			labelQRZPaid.Size = new System.Drawing.Size(900, 20);
			labelQRZPaid.TabIndex = 687;
			labelQRZPaid.Tag = "";
			labelQRZPaid.Text = "Downloading and sending data from QRZ may requires a paid subscription from QRZ.c" +
	"om, e.g. QRZ XML Logbook Data";
			// 
			// xCheckBoxQRZWebBrowserAutomation
			// 
			xCheckBoxQRZWebBrowserAutomation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			xCheckBoxQRZWebBrowserAutomation.Checked = true;
			xCheckBoxQRZWebBrowserAutomation.CheckState = System.Windows.Forms.CheckState.Checked;
			xCheckBoxQRZWebBrowserAutomation.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xCheckBoxQRZWebBrowserAutomation.Location = new System.Drawing.Point(92, 97);
			xCheckBoxQRZWebBrowserAutomation.Name = "xCheckBoxQRZWebBrowserAutomation";
			xCheckBoxQRZWebBrowserAutomation.Padding = new System.Windows.Forms.Padding(2);
			xCheckBoxQRZWebBrowserAutomation.Size = new System.Drawing.Size(319, 27);
			xCheckBoxQRZWebBrowserAutomation.TabIndex = 696;
			xCheckBoxQRZWebBrowserAutomation.Text = "Try automatic get data from web page";
			xCheckBoxQRZWebBrowserAutomation.UseVisualStyleBackColor = false;
			xCheckBoxQRZWebBrowserAutomation.CheckedChanged += new System.EventHandler(xCheckBox1_CheckedChanged);
			// 
			// xCheckBoxQRZOpenWebBrowser
			// 
			xCheckBoxQRZOpenWebBrowser.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			xCheckBoxQRZOpenWebBrowser.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			xCheckBoxQRZOpenWebBrowser.Location = new System.Drawing.Point(70, 64);
			xCheckBoxQRZOpenWebBrowser.Name = "xCheckBoxQRZOpenWebBrowser";
			xCheckBoxQRZOpenWebBrowser.Padding = new System.Windows.Forms.Padding(2);
			xCheckBoxQRZOpenWebBrowser.Size = new System.Drawing.Size(457, 27);
			xCheckBoxQRZOpenWebBrowser.TabIndex = 694;
			xCheckBoxQRZOpenWebBrowser.Text = "Click in button Query QRZ open web browser to get data";
			xCheckBoxQRZOpenWebBrowser.UseVisualStyleBackColor = false;
			// 
			// tabPageQRZSettings
			// 
			tabPageQRZSettings.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
			tabPageQRZSettings.Controls.Add(radioButtonQRZPic3);
			tabPageQRZSettings.Controls.Add(labelT);
			tabPageQRZSettings.Controls.Add(checkBoxRemoveTsuff);
			tabPageQRZSettings.Controls.Add(checkBoxRemoveTpref);
			tabPageQRZSettings.Controls.Add(checkBoxFromLogBook);
			tabPageQRZSettings.Controls.Add(xCheckBoxQRZAutoInfo);
			tabPageQRZSettings.Controls.Add(checkBoxRemoveMsuff);
			tabPageQRZSettings.Controls.Add(checkBoxCache);
			tabPageQRZSettings.Controls.Add(checkBoxRemoveMpref);
			tabPageQRZSettings.Controls.Add(checkBoxCountryOffline);
			tabPageQRZSettings.Controls.Add(labelPrefSuf);
			tabPageQRZSettings.Controls.Add(checkBoxDownloadImages);
			tabPageQRZSettings.Controls.Add(radioButtonQRZPic2);
			tabPageQRZSettings.Controls.Add(labelM);
			tabPageQRZSettings.Controls.Add(radioButtonQRZPic1);
			tabPageQRZSettings.ImageIndex = 0;
			tabPageQRZSettings.Location = new System.Drawing.Point(4, 29);
			tabPageQRZSettings.Name = "tabPageQRZSettings";
			tabPageQRZSettings.Size = new System.Drawing.Size(1232, 315);
			tabPageQRZSettings.TabIndex = 0;
			tabPageQRZSettings.Text = "Settings";
		}
    }
}
