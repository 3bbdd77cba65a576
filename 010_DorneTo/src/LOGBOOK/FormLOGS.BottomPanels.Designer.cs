using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
#pragma warning disable WFO5001 // Type is for evaluation purposes only and is subject to change or removal in future updates.

namespace LOGBOOK
{
	public partial class FormLOGS : BaseForm
	{
		private void InitializeComponentPart2()
		{
            this.labelNewBand.Location = new System.Drawing.Point(184, 25);
            this.labelNewBand.Margin = new System.Windows.Forms.Padding(0);
            this.labelNewBand.Name = "labelNewBand";
            this.labelNewBand.Size = new System.Drawing.Size(130, 20);
            this.labelNewBand.TabIndex = 632;
            this.labelNewBand.Tag = "IgnoreFontSize";
            this.labelNewBand.Text = "NEW BAND";
            this.labelNewBand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelNewCallsign
            // 
            this.labelNewCallsign.BackColor = Color.Gray;
            this.labelNewCallsign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNewCallsign.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelNewCallsign.Location = new System.Drawing.Point(18, 25);
            this.labelNewCallsign.Margin = new System.Windows.Forms.Padding(0);
            this.labelNewCallsign.Name = "labelNewCallsign";
            this.labelNewCallsign.Size = new System.Drawing.Size(130, 20);
            this.labelNewCallsign.TabIndex = 631;
            this.labelNewCallsign.Tag = "IgnoreFontSize";
            this.labelNewCallsign.Text = "NEW CALLSIGN";
            this.labelNewCallsign.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelContestDates
            // 
            this.labelContestDates.AutoSize = true;
            this.labelContestDates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelContestDates.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.labelContestDates.Location = new System.Drawing.Point(4, 4);
            this.labelContestDates.Margin = new System.Windows.Forms.Padding(0);
            this.labelContestDates.Name = "labelContestDates";
            this.labelContestDates.Size = new System.Drawing.Size(48, 18);
            this.labelContestDates.TabIndex = 83;
            this.labelContestDates.Tag = "IgnoreFontSize";
            this.labelContestDates.Text = "Start:-";
            // 
            // listBoxAutoComplete
            // 
            this.listBoxAutoComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxAutoComplete.FormattingEnabled = true;
            this.listBoxAutoComplete.HorizontalScrollbar = true;
            this.listBoxAutoComplete.IntegralHeight = false;
            this.listBoxAutoComplete.ItemHeight = 20;
            this.listBoxAutoComplete.Location = new System.Drawing.Point(857, 352);
            this.listBoxAutoComplete.Name = "listBoxAutoComplete";
            this.listBoxAutoComplete.Size = new System.Drawing.Size(371, 84);
            this.listBoxAutoComplete.TabIndex = 0;
            this.listBoxAutoComplete.Visible = false;
            this.listBoxAutoComplete.DoubleClick += new System.EventHandler(this.listBoxAutoComplete_DoubleClick);
            this.listBoxAutoComplete.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxAutoComplete_KeyDown);
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panelBottom.Controls.Add(this.linkLabelUpdateAvailable);
            this.panelBottom.Controls.Add(this.labelUdpStats);
            this.panelBottom.Controls.Add(this.labelBackgroundError);
            this.panelBottom.Controls.Add(this.panelQRZ);
            this.panelBottom.Controls.Add(this.labelFillError);
            this.panelBottom.Controls.Add(this.labelGridCounter);
            this.panelBottom.Controls.Add(this.linkLabelAbout);
            this.panelBottom.Controls.Add(this.labelLoading);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 572);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1250, 32);
            this.panelBottom.TabIndex = 625;
            // 
            // linkLabelUpdateAvailable
            // 
            this.linkLabelUpdateAvailable.ActiveLinkColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.linkLabelUpdateAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelUpdateAvailable.LinkColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.linkLabelUpdateAvailable.Location = new System.Drawing.Point(530, 3);
            this.linkLabelUpdateAvailable.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.linkLabelUpdateAvailable.Name = "linkLabelUpdateAvailable";
            this.linkLabelUpdateAvailable.Size = new System.Drawing.Size(195, 26);
            this.linkLabelUpdateAvailable.TabIndex = 629;
            this.linkLabelUpdateAvailable.TabStop = true;
            this.linkLabelUpdateAvailable.Tag = "IgnoreFontSize";
            this.linkLabelUpdateAvailable.Text = "Updates are available";
            this.linkLabelUpdateAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelUpdateAvailable.Visible = false;
            this.linkLabelUpdateAvailable.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUpdateAvailable_LinkClicked);
            // 
            // labelUdpStats
            // 
            this.labelUdpStats.BackColor = Color.Transparent;
            this.labelUdpStats.ContextMenuStrip = this.contextMenuStripUDP;
            this.labelUdpStats.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelUdpStats.ForeColor = System.Drawing.Color.Silver;
            this.labelUdpStats.Location = new System.Drawing.Point(95, 3);
            this.labelUdpStats.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelUdpStats.Name = "labelUdpStats";
            this.labelUdpStats.Size = new System.Drawing.Size(233, 26);
            this.labelUdpStats.TabIndex = 631;
            this.labelUdpStats.Tag = "IgnoreFontSize";
            this.labelUdpStats.Text = "UDP ??";
            this.labelUdpStats.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelUdpStats.Visible = false;
            // 
            // contextMenuStripUDP
            // 
            this.contextMenuStripUDP.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripUDP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configureWSJTXJTDXUDPClientToolStripMenuItem,
            this.configureOpenHamClockParametersToolStripMenuItem,
            this.toolStripMenuItem23,
            this.openUDPHubToolStripMenuItem,
            this.openOpenHamClockWindowToolStripMenuItem,
            this.moreInfoAboutUDPHubwebPageToolStripMenuItem});
            this.contextMenuStripUDP.Name = "contextMenuStripUDP";
            this.contextMenuStripUDP.Size = new System.Drawing.Size(332, 130);
            this.contextMenuStripUDP.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripUDP_Opening);
            // 
            // configureWSJTXJTDXUDPClientToolStripMenuItem
            // 
            this.configureWSJTXJTDXUDPClientToolStripMenuItem.Name = "configureWSJTXJTDXUDPClientToolStripMenuItem";
            this.configureWSJTXJTDXUDPClientToolStripMenuItem.Size = new System.Drawing.Size(331, 24);
            this.configureWSJTXJTDXUDPClientToolStripMenuItem.Text = "Configure UDP for WSJTX/JTDX  ";
            this.configureWSJTXJTDXUDPClientToolStripMenuItem.Click += new System.EventHandler(this.configureWSJTXJTDXUDPClientToolStripMenuItem_Click);
            // 
            // configureOpenHamClockParametersToolStripMenuItem
            // 
            this.configureOpenHamClockParametersToolStripMenuItem.Name = "configureOpenHamClockParametersToolStripMenuItem";
            this.configureOpenHamClockParametersToolStripMenuItem.Size = new System.Drawing.Size(331, 24);
            this.configureOpenHamClockParametersToolStripMenuItem.Text = "Configure OpenHamClock parameters";
            this.configureOpenHamClockParametersToolStripMenuItem.Click += new System.EventHandler(this.configureOpenHamClockParametersToolStripMenuItem_Click);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(328, 6);
            // 
            // openUDPHubToolStripMenuItem
            // 
            this.openUDPHubToolStripMenuItem.Name = "openUDPHubToolStripMenuItem";
            this.openUDPHubToolStripMenuItem.Size = new System.Drawing.Size(331, 24);
            this.openUDPHubToolStripMenuItem.Text = "Open UDP Hub";
            this.openUDPHubToolStripMenuItem.Click += new System.EventHandler(this.openUDPHubToolStripMenuItem_Click);
            // 
            // openOpenHamClockWindowToolStripMenuItem
            // 
            this.openOpenHamClockWindowToolStripMenuItem.Name = "openOpenHamClockWindowToolStripMenuItem";
            this.openOpenHamClockWindowToolStripMenuItem.Size = new System.Drawing.Size(331, 24);
            this.openOpenHamClockWindowToolStripMenuItem.Text = "Open OpenHamClock.com window";
            this.openOpenHamClockWindowToolStripMenuItem.Click += new System.EventHandler(this.openOpenHamClockWindowToolStripMenuItem_Click);
            // 
            // moreInfoAboutUDPHubwebPageToolStripMenuItem
            // 
            this.moreInfoAboutUDPHubwebPageToolStripMenuItem.Name = "moreInfoAboutUDPHubwebPageToolStripMenuItem";
            this.moreInfoAboutUDPHubwebPageToolStripMenuItem.Size = new System.Drawing.Size(331, 24);
            this.moreInfoAboutUDPHubwebPageToolStripMenuItem.Text = "More info about UDP Hub (web page)";
            this.moreInfoAboutUDPHubwebPageToolStripMenuItem.Click += new System.EventHandler(this.moreInfoAboutUDPHubwebPageToolStripMenuItem_Click);
            // 
            // labelBackgroundError
            // 
            this.labelBackgroundError.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.labelBackgroundError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBackgroundError.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelBackgroundError.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.labelBackgroundError.Image = global::DorneTo.Properties.Resources.recError;
            this.labelBackgroundError.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBackgroundError.Location = new System.Drawing.Point(728, 3);
            this.labelBackgroundError.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelBackgroundError.Name = "labelBackgroundError";
            this.labelBackgroundError.Size = new System.Drawing.Size(65, 26);
            this.labelBackgroundError.TabIndex = 629;
            this.labelBackgroundError.Text = "!!!";
            this.labelBackgroundError.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelBackgroundError.Visible = false;
            this.labelBackgroundError.Click += new System.EventHandler(this.labelBackgroundError_Click);
            // 
            // panelQRZ
            // 
            this.panelQRZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelQRZ.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.panelQRZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQRZ.Controls.Add(this.xButtonStopBackground);
            this.panelQRZ.Controls.Add(this.labelBackgroundProcessName);
            this.panelQRZ.Controls.Add(this.progressBarQRZ);
            this.panelQRZ.Location = new System.Drawing.Point(796, 3);
            this.panelQRZ.Name = "panelQRZ";
            this.panelQRZ.Size = new System.Drawing.Size(285, 26);
            this.panelQRZ.TabIndex = 627;
            this.panelQRZ.Tag = "IgnoreFontSize";
            this.panelQRZ.Visible = false;
            // 
            // xButtonStopBackground
            // 
            this.xButtonStopBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonStopBackground.Location = new System.Drawing.Point(260, 2);
            this.xButtonStopBackground.Name = "xButtonStopBackground";
            this.xButtonStopBackground.Size = new System.Drawing.Size(20, 20);
            this.xButtonStopBackground.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonStopBackground.TabIndex = 628;
            this.xButtonStopBackground.Text = "X";
            this.xButtonStopBackground.TextLarge = "X";
            this.xButtonStopBackground.TextSmall = "";
            this.xButtonStopBackground.UseVisualStyleBackColor = true;
            this.xButtonStopBackground.Click += new System.EventHandler(this.xButtonStopBackground_Click);
            // 
            // labelBackgroundProcessName
            // 
            this.labelBackgroundProcessName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelBackgroundProcessName.Location = new System.Drawing.Point(3, 4);
            this.labelBackgroundProcessName.Name = "labelBackgroundProcessName";
            this.labelBackgroundProcessName.Size = new System.Drawing.Size(112, 17);
            this.labelBackgroundProcessName.TabIndex = 627;
            this.labelBackgroundProcessName.Tag = "IgnoreFontSize";
            this.labelBackgroundProcessName.Text = "QRZ";
            this.labelBackgroundProcessName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // progressBarQRZ
            // 
            this.progressBarQRZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarQRZ.Location = new System.Drawing.Point(124, 2);
            this.progressBarQRZ.Name = "progressBarQRZ";
            this.progressBarQRZ.Size = new System.Drawing.Size(130, 20);
            this.progressBarQRZ.TabIndex = 626;
            // 
            // labelFillError
            // 
            this.labelFillError.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.labelFillError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelFillError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelFillError.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.labelFillError.Location = new System.Drawing.Point(331, 3);
            this.labelFillError.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFillError.Name = "labelFillError";
            this.labelFillError.Size = new System.Drawing.Size(196, 26);
            this.labelFillError.TabIndex = 620;
            this.labelFillError.Tag = "IgnoreFontSize";
            this.labelFillError.Text = "Data received Error ...";
            this.labelFillError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelFillError.Visible = false;
            this.labelFillError.Click += new System.EventHandler(this.labelFillError_Click);
            // 
            // labelGridCounter
            // 
            this.labelGridCounter.AutoEllipsis= true;
            this.labelGridCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelGridCounter.Location = new System.Drawing.Point(2, 3);
            this.labelGridCounter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelGridCounter.Name = "labelGridCounter";
            this.labelGridCounter.Size = new System.Drawing.Size(89, 26);
            this.labelGridCounter.TabIndex = 511;
            this.labelGridCounter.Tag = "IgnoreFontSize";
            this.labelGridCounter.Text = "-";
            this.labelGridCounter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabelAbout
            // 
            this.linkLabelAbout.ActiveLinkColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.linkLabelAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLabelAbout.LinkColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.linkLabelAbout.Location = new System.Drawing.Point(1089, 2);
            this.linkLabelAbout.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.linkLabelAbout.Name = "linkLabelAbout";
            this.linkLabelAbout.Size = new System.Drawing.Size(157, 26);
            this.linkLabelAbout.TabIndex = 406;
            this.linkLabelAbout.TabStop = true;
            this.linkLabelAbout.Tag = "IgnoreFontSize";
            this.linkLabelAbout.Text = "About. Coffe?";
            this.linkLabelAbout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTipSmall.SetToolTip(this.linkLabelAbout, "F12");
            this.linkLabelAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelLoading
            // 
            this.labelLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLoading.BackColor = System.Drawing.Color.Olive;
            this.labelLoading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLoading.ForeColor = System.Drawing.Color.FromArgb(255, 255, 202);
            this.labelLoading.Location = new System.Drawing.Point(1089, 2);
            this.labelLoading.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(154, 26);
            this.labelLoading.TabIndex = 64;
            this.labelLoading.Tag = "FontSize-1";
            this.labelLoading.Text = "Loading";
            this.labelLoading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelLoading.Click += new System.EventHandler(this.labelLoading_Click);
            this.labelLoading.MouseEnter += new System.EventHandler(this.labelLoading_MouseEnter);
            this.labelLoading.MouseLeave += new System.EventHandler(this.labelLoading_MouseLeave);
            // 
            // panelA10
            // 
            this.panelA10.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.panelA10.BackgroundImageLayout = ImageLayout.None;
            this.panelA10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelA10.Controls.Add(this.labelTime);
            this.panelA10.Controls.Add(this.pictureBox1);
            this.panelA10.Location = new System.Drawing.Point(324, 352);
            this.panelA10.Name = "panelA10";
            this.panelA10.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panelA10.Size = new System.Drawing.Size(200, 130);
            this.panelA10.TabIndex = 621;
            this.panelA10.Visible = false;
            // 
            // labelTime
            // 
            this.labelTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTime.Location = new System.Drawing.Point(0, 2);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(198, 23);
            this.labelTime.TabIndex = 7;
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.ContextMenuStrip = this.contextMenuStripBigImage;
            this.pictureBox1.ErrorImage = global::DorneTo.Properties.Resources.no_image;
            this.pictureBox1.Image = global::DorneTo.Properties.Resources.img_coffe;
            this.pictureBox1.Location = new System.Drawing.Point(1, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(197, 102);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);

            // 
            // contextMenuStripBigImage
            // 
            this.contextMenuStripBigImage.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.contextMenuStripBigImage.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripBigImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showPictureInNewWindowToolStripMenuItem1,
            this.showQRZDataInNewWindowToolStripMenuItem1,
            this.savePictureToolStripMenuItem,
            this.toolStripMenuItem13,
            this.callSignOnImage,
            this.dateTimeOnImage,
            this.dateTimeOverImage,
            this.drawBackgroundOnImage});
            this.contextMenuStripBigImage.Name = "contextMenuStripBigImage";
            this.contextMenuStripBigImage.Size = new System.Drawing.Size(441, 206);
            this.contextMenuStripBigImage.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripBigImage_Opening);
            // 
            // showPictureInNewWindowToolStripMenuItem1
            // 
            this.showPictureInNewWindowToolStripMenuItem1.Name = "showPictureInNewWindowToolStripMenuItem1";
            this.showPictureInNewWindowToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Alt)));
            this.showPictureInNewWindowToolStripMenuItem1.Size = new System.Drawing.Size(440, 28);
            this.showPictureInNewWindowToolStripMenuItem1.Text = "Show picture in new window";
            this.showPictureInNewWindowToolStripMenuItem1.Click += new System.EventHandler(this.showPictureInNewWindowToolStripMenuItem_Click);
            // 
            // showQRZDataInNewWindowToolStripMenuItem1
            // 
            this.showQRZDataInNewWindowToolStripMenuItem1.Name = "showQRZDataInNewWindowToolStripMenuItem1";
            this.showQRZDataInNewWindowToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.showQRZDataInNewWindowToolStripMenuItem1.Size = new System.Drawing.Size(440, 28);
            this.showQRZDataInNewWindowToolStripMenuItem1.Text = "Show QRZ data in new window";
            this.showQRZDataInNewWindowToolStripMenuItem1.Click += new System.EventHandler(this.buttonMoreQRZInfo_Click);
            // 
            // savePictureToolStripMenuItem
            // 
            this.savePictureToolStripMenuItem.Name = "savePictureToolStripMenuItem";
            this.savePictureToolStripMenuItem.Size = new System.Drawing.Size(440, 28);
            this.savePictureToolStripMenuItem.Text = "Save image";
            this.savePictureToolStripMenuItem.Click += new System.EventHandler(this.savePictureToolStripMenuItem_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(437, 6);
            // 
            // callSignOnImage
            // 
            this.callSignOnImage.CheckOnClick = true;
            this.callSignOnImage.Name = "callSignOnImage";
            this.callSignOnImage.Size = new System.Drawing.Size(440, 28);
            this.callSignOnImage.Text = "Show CallSign on image";
            this.callSignOnImage.Click += new System.EventHandler(this.showCallSignOnImageToolStripMenuItem_Click);
            // 
            // dateTimeOnImage
            // 
            this.dateTimeOnImage.Name = "dateTimeOnImage";
            this.dateTimeOnImage.Size = new System.Drawing.Size(440, 28);
            this.dateTimeOnImage.Text = "Show date time on image";
            this.dateTimeOnImage.Click += new System.EventHandler(this.showDateTimeOnImageToolStripMenuItem_Click);
            // 
            // dateTimeOverImage
            // 
            this.dateTimeOverImage.Name = "dateTimeOverImage";
            this.dateTimeOverImage.Size = new System.Drawing.Size(440, 28);
            this.dateTimeOverImage.Text = "Show date time above image";
            this.dateTimeOverImage.Click += new System.EventHandler(this.showDateTimeOverImageToolStripMenuItem_Click);
            // 
            // drawBackgroundOnImage
            // 
            this.drawBackgroundOnImage.CheckOnClick = true;
            this.drawBackgroundOnImage.Name = "drawBackgroundOnImage";
            this.drawBackgroundOnImage.Size = new System.Drawing.Size(440, 28);
            this.drawBackgroundOnImage.Text = "Draw background under the subtitles on image";
            this.drawBackgroundOnImage.Click += new System.EventHandler(this.drawBackgroundToolStripMenuItem_Click);
            // 
            // panelSP
            // 
            this.panelSP.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panelSP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSP.Controls.Add(this.panelCluster);
            this.panelSP.Controls.Add(this.labelWorkingBefore);
            this.panelSP.Controls.Add(this.xButtonWorkedBefore);
            this.panelSP.Controls.Add(this.xButtonUnlockClusters);
            this.panelSP.Controls.Add(this.xButtonMyLogbook);
            this.panelSP.Controls.Add(this.clusterList);
            this.panelSP.Controls.Add(this.buttonRefresh);
            this.panelSP.Controls.Add(this.buttonClearFilter);
            this.panelSP.Controls.Add(this.buttonFilter);
            this.panelSP.Controls.Add(this.panelPOTA);
            this.panelSP.Location = new System.Drawing.Point(3, 265);
            this.panelSP.Margin = new System.Windows.Forms.Padding(2);
            this.panelSP.Name = "panelSP";
            this.panelSP.Size = new System.Drawing.Size(1244, 41);
            this.panelSP.TabIndex = 500;
            // 
            // panelCluster
            // 
            this.panelCluster.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelCluster.Location = new System.Drawing.Point(589, 5);
            this.panelCluster.Name = "panelCluster";
            this.panelCluster.Size = new System.Drawing.Size(31, 28);
            this.panelCluster.TabIndex = 514;
            this.panelCluster.Visible = false;
            this.panelCluster.Click += new System.EventHandler(this.panelCluster_Click);
            // 
            // labelWorkingBefore
            // 
            this.labelWorkingBefore.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.labelWorkingBefore.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.labelWorkingBefore.Location = new System.Drawing.Point(577, 0);
            this.labelWorkingBefore.Name = "labelWorkingBefore";
            this.labelWorkingBefore.Size = new System.Drawing.Size(137, 41);
            this.labelWorkingBefore.TabIndex = 513;
            this.labelWorkingBefore.Tag = "FontSize-1";
            this.labelWorkingBefore.Text = "-";
            this.labelWorkingBefore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xButtonWorkedBefore
            // 
            this.xButtonWorkedBefore.Location = new System.Drawing.Point(719, 6);
            this.xButtonWorkedBefore.Margin = new System.Windows.Forms.Padding(2);
            this.xButtonWorkedBefore.Name = "xButtonWorkedBefore";
            this.xButtonWorkedBefore.Size = new System.Drawing.Size(133, 28);
            this.xButtonWorkedBefore.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonWorkedBefore.TabIndex = 112;
            this.xButtonWorkedBefore.TabStop = false;
            this.xButtonWorkedBefore.Tag = "FontSize-1";
            this.xButtonWorkedBefore.Text = "Working Before";
            this.xButtonWorkedBefore.TextLarge = "Working Before";
            this.xButtonWorkedBefore.TextSmall = "";
            this.toolTipSmall.SetToolTip(this.xButtonWorkedBefore, "F6");
            this.xButtonWorkedBefore.UseVisualStyleBackColor = true;
            this.xButtonWorkedBefore.Click += new System.EventHandler(this.xButtonWorkedBefore_Click);
            // 
            // xButtonUnlockClusters
            // 
            this.xButtonUnlockClusters.Location = new System.Drawing.Point(260, 6);
            this.xButtonUnlockClusters.Margin = new System.Windows.Forms.Padding(2);
            this.xButtonUnlockClusters.Name = "xButtonUnlockClusters";
            this.xButtonUnlockClusters.Size = new System.Drawing.Size(78, 28);
            this.xButtonUnlockClusters.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonUnlockClusters.TabIndex = 512;
            this.xButtonUnlockClusters.TabStop = false;
            this.xButtonUnlockClusters.Text = "Unlock";
            this.xButtonUnlockClusters.TextLarge = "Unlock";
            this.xButtonUnlockClusters.TextSmall = "";
            this.xButtonUnlockClusters.UseVisualStyleBackColor = true;
            this.xButtonUnlockClusters.Click += new System.EventHandler(this.xButtonUnlockClusters_Click);
            // 
            // xButtonMyLogbook
            // 
            this.xButtonMyLogbook.Location = new System.Drawing.Point(3, 6);
            this.xButtonMyLogbook.Margin = new System.Windows.Forms.Padding(2);
            this.xButtonMyLogbook.Name = "xButtonMyLogbook";
            this.xButtonMyLogbook.Size = new System.Drawing.Size(125, 28);
            this.xButtonMyLogbook.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonMyLogbook.TabIndex = 501;
            this.xButtonMyLogbook.TabStop = false;
            this.xButtonMyLogbook.Text = "My Logbook";
            this.xButtonMyLogbook.TextLarge = "My Logbook";
            this.xButtonMyLogbook.TextSmall = "";
            this.xButtonMyLogbook.UseVisualStyleBackColor = true;
            this.xButtonMyLogbook.Click += new System.EventHandler(this.xButton2_Click);
            // 
            // clusterList
            // 
            this.clusterList.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.clusterList.BackColorHover = System.Drawing.Color.FromArgb(55, 55, 155);
            this.clusterList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clusterList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clusterList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clusterList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.clusterList.FormattingEnabled = true;
            this.clusterList.Items.AddRange(new object[] {
            "My Log Book",
            "POTA Cluster",
            "SOTA Cluster",
            "WWFF Cluster",
            "DX Cluster dxsummit",
            "DX Cluster iz3mez",
            "DX Heat"});
            this.clusterList.Location = new System.Drawing.Point(133, 7);
            this.clusterList.Margin = new System.Windows.Forms.Padding(2);
            this.clusterList.Name = "clusterList";
            this.clusterList.Size = new System.Drawing.Size(205, 28);
            this.clusterList.TabIndex = 502;
            this.clusterList.TabStop = false;
            this.clusterList.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectListType_SelectedIndexChanged);
            this.clusterList.Enter += new System.EventHandler(this.clusterList_Enter);
            this.clusterList.Leave += new System.EventHandler(this.clusterList_Enter);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(1098, 6);
            this.buttonRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(139, 28);
            this.buttonRefresh.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonRefresh.TabIndex = 510;
            this.buttonRefresh.TabStop = false;
            this.buttonRefresh.Tag = "FontSize-1";
            this.buttonRefresh.Text = "Refresh now";
            this.buttonRefresh.TextLarge = "Refresh now";
            this.buttonRefresh.TextSmall = "";
            this.toolTipSmall.SetToolTip(this.buttonRefresh, "F5");
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonClearFilter
            // 
            this.buttonClearFilter.Enabled = false;
            this.buttonClearFilter.Location = new System.Drawing.Point(1003, 6);
            this.buttonClearFilter.Margin = new System.Windows.Forms.Padding(2);
            this.buttonClearFilter.Name = "buttonClearFilter";
            this.buttonClearFilter.Size = new System.Drawing.Size(91, 28);
            this.buttonClearFilter.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonClearFilter.TabIndex = 509;
            this.buttonClearFilter.TabStop = false;
            this.buttonClearFilter.Tag = "FontSize-1";
            this.buttonClearFilter.Text = "Clear";
            this.buttonClearFilter.TextLarge = "Clear";
            this.buttonClearFilter.TextSmall = "";
            this.toolTipSmall.SetToolTip(this.buttonClearFilter, "F8");
            this.buttonClearFilter.UseVisualStyleBackColor = true;
            this.buttonClearFilter.Click += new System.EventHandler(this.buttonClearFilter_Click);
            // 
            // buttonFilter
            // 
            this.buttonFilter.Location = new System.Drawing.Point(860, 6);
            this.buttonFilter.Margin = new System.Windows.Forms.Padding(2);
            this.buttonFilter.Name = "buttonFilter";
            this.buttonFilter.Size = new System.Drawing.Size(139, 28);
            this.buttonFilter.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonFilter.TabIndex = 508;
            this.buttonFilter.TabStop = false;
            this.buttonFilter.Tag = "FontSize-1";
            this.buttonFilter.Text = "Set Filter";
            this.buttonFilter.TextLarge = "Set Filter";
            this.buttonFilter.TextSmall = "";
            this.toolTipSmall.SetToolTip(this.buttonFilter, "F7");
            this.buttonFilter.UseVisualStyleBackColor = true;
            this.buttonFilter.Click += new System.EventHandler(this.buttonFiltter_Click);
            // 
            // panelPOTA
            // 
            this.panelPOTA.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panelPOTA.Controls.Add(this.radioButtonSpots);
            this.panelPOTA.Controls.Add(this.radioButtonActivations);
            this.panelPOTA.Location = new System.Drawing.Point(345, 2);
            this.panelPOTA.Margin = new System.Windows.Forms.Padding(2);
            this.panelPOTA.Name = "panelPOTA";
            this.panelPOTA.Size = new System.Drawing.Size(239, 32);
            this.panelPOTA.TabIndex = 503;
            // 
            // radioButtonSpots
            // 
            this.radioButtonSpots.Checked = true;
            this.radioButtonSpots.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.radioButtonSpots.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonSpots.Location = new System.Drawing.Point(0, 4);
            this.radioButtonSpots.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonSpots.Name = "radioButtonSpots";
            this.radioButtonSpots.Size = new System.Drawing.Size(87, 25);
            this.radioButtonSpots.TabIndex = 504;
            this.radioButtonSpots.TabStop = true;
            this.radioButtonSpots.Tag = "Ignore";
            this.radioButtonSpots.Text = "SPOTS";
            this.radioButtonSpots.UseVisualStyleBackColor = true;
            this.radioButtonSpots.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioButtonSpots.TabStopChanged += new System.EventHandler(this.radioButtonSPOTS_TabStopChanged);
            // 
            // radioButtonActivations
            // 
            this.radioButtonActivations.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.radioButtonActivations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonActivations.Location = new System.Drawing.Point(96, 4);
            this.radioButtonActivations.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonActivations.Name = "radioButtonActivations";
            this.radioButtonActivations.Size = new System.Drawing.Size(131, 25);
            this.radioButtonActivations.TabIndex = 505;
            this.radioButtonActivations.Tag = "Ignore";
            this.radioButtonActivations.Text = "ACTIVATIONS";
            this.radioButtonActivations.UseVisualStyleBackColor = true;
            this.radioButtonActivations.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioButtonActivations.TabStopChanged += new System.EventHandler(this.radioButtonSPOTS_TabStopChanged);
            // 
            // labelNotLoaded
            // 
            this.labelNotLoaded.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.labelNotLoaded.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelNotLoaded.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNotLoaded.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.labelNotLoaded.Location = new System.Drawing.Point(7, 368);
            this.labelNotLoaded.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNotLoaded.Name = "labelNotLoaded";
            this.labelNotLoaded.Size = new System.Drawing.Size(701, 55);
            this.labelNotLoaded.TabIndex = 610;
            this.labelNotLoaded.Text = "No data ...";
            this.labelNotLoaded.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNotLoaded.Visible = false;
            this.labelNotLoaded.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // panelA0
            // 
            this.panelA0.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.panelA0.Controls.Add(this.panelA4);
            this.panelA0.Controls.Add(this.panelA5);
            this.panelA0.Controls.Add(this.panelA3);
            this.panelA0.Controls.Add(this.xButtonClearAll);
            this.panelA0.Controls.Add(this.panelA2);
            this.panelA0.Controls.Add(this.panelA1);
            this.panelA0.Controls.Add(this.buttonQueryQRZ1);
            this.panelA0.Controls.Add(this.buttonDist);
            this.panelA0.Location = new System.Drawing.Point(0, 0);
            this.panelA0.Margin = new System.Windows.Forms.Padding(2);
            this.panelA0.MaximumSize = new System.Drawing.Size(1345, 291);
            this.panelA0.MinimumSize = new System.Drawing.Size(1245, 261);
            this.panelA0.Name = "panelA0";
            this.panelA0.Size = new System.Drawing.Size(1245, 263);
            this.panelA0.TabIndex = 70;
            this.panelA0.Visible = false;
            // 
            // panelA4
            // 
            this.panelA4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelA4.Controls.Add(this.textBoxMyComments);
            this.panelA4.Controls.Add(this.textBoxMySect);
            this.panelA4.Controls.Add(this.textBoxMyPark);
            this.panelA4.Controls.Add(this.textBoxMyRef);
            this.panelA4.Controls.Add(this.textBoxMySummit);
            this.panelA4.Controls.Add(this.labelMyPark);
            this.panelA4.Controls.Add(this.labelMySummit);
            this.panelA4.Controls.Add(this.labelMyReference);
            this.panelA4.Controls.Add(this.labelMySection);
            this.panelA4.Controls.Add(this.labelMyComments);
            this.panelA4.Location = new System.Drawing.Point(923, 2);
            this.panelA4.Name = "panelA4";
            this.panelA4.Size = new System.Drawing.Size(320, 173);
            this.panelA4.TabIndex = 4;
            // 
            // textBoxMyComments
            // 
            this.textBoxMyComments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMyComments.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.textBoxMyComments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMyComments.ForeColor = System.Drawing.Color.Black;
            this.textBoxMyComments.Location = new System.Drawing.Point(112, 130);
            this.textBoxMyComments.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMyComments.MaxLength = 512;
            this.textBoxMyComments.Name = "textBoxMyComments";
            this.textBoxMyComments.Size = new System.Drawing.Size(203, 27);
            this.textBoxMyComments.TabIndex = 305;
            this.textBoxMyComments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFields_KeyDown_GLOBAL);
            this.textBoxMyComments.Leave += new System.EventHandler(this.textBoxFields_Leave_GLOBAL);
            this.textBoxMyComments.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxAll_PreviewKeyDown_GLOBAL);
            // 
            // textBoxMySect
            // 
            this.textBoxMySect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMySect.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.textBoxMySect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMySect.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxMySect.ForeColor = System.Drawing.Color.Black;
            this.textBoxMySect.Location = new System.Drawing.Point(112, 97);
            this.textBoxMySect.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMySect.MaxLength = 512;
            this.textBoxMySect.Name = "textBoxMySect";
            this.textBoxMySect.Size = new System.Drawing.Size(203, 27);
            this.textBoxMySect.TabIndex = 304;
            this.textBoxMySect.TextChanged += new System.EventHandler(this.textBoxSections_TextChanged);
            this.textBoxMySect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFields_KeyDown_GLOBAL);
            this.textBoxMySect.Leave += new System.EventHandler(this.textBoxFields_Leave_GLOBAL);
            this.textBoxMySect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxSections_MouseDown);
            this.textBoxMySect.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxAll_PreviewKeyDown_GLOBAL);
            // 
            // textBoxMyPark
            // 
            this.textBoxMyPark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMyPark.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.textBoxMyPark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMyPark.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxMyPark.ForeColor = System.Drawing.Color.Black;
            this.textBoxMyPark.Location = new System.Drawing.Point(112, 1);
            this.textBoxMyPark.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMyPark.MaxLength = 512;
            this.textBoxMyPark.Name = "textBoxMyPark";
            this.textBoxMyPark.ShortcutsEnabled = false;
            this.textBoxMyPark.Size = new System.Drawing.Size(203, 27);
            this.textBoxMyPark.TabIndex = 301;
            this.textBoxMyPark.TextChanged += new System.EventHandler(this.textBoxParks_TextChanged);
            this.textBoxMyPark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFields_KeyDown_GLOBAL);
            this.textBoxMyPark.Leave += new System.EventHandler(this.textBoxFields_Leave_GLOBAL);
            this.textBoxMyPark.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxParks_MouseDown);
            this.textBoxMyPark.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxAll_PreviewKeyDown_GLOBAL);
            // 
            // textBoxMyRef
            // 
            this.textBoxMyRef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMyRef.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.textBoxMyRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMyRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxMyRef.ForeColor = System.Drawing.Color.Black;
            this.textBoxMyRef.Location = new System.Drawing.Point(112, 64);
            this.textBoxMyRef.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMyRef.MaxLength = 512;
            this.textBoxMyRef.Name = "textBoxMyRef";
            this.textBoxMyRef.Size = new System.Drawing.Size(203, 27);
            this.textBoxMyRef.TabIndex = 303;
            this.textBoxMyRef.TextChanged += new System.EventHandler(this.textBoxRefferences_TextChanged);
            this.textBoxMyRef.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFields_KeyDown_GLOBAL);
            this.textBoxMyRef.Leave += new System.EventHandler(this.textBoxFields_Leave_GLOBAL);
            this.textBoxMyRef.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxRefferences_MouseDown);
            this.textBoxMyRef.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxAll_PreviewKeyDown_GLOBAL);
            // 
            // textBoxMySummit
            // 
            this.textBoxMySummit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMySummit.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.textBoxMySummit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMySummit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxMySummit.ForeColor = System.Drawing.Color.Black;
            this.textBoxMySummit.Location = new System.Drawing.Point(112, 32);
            this.textBoxMySummit.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMySummit.MaxLength = 512;
            this.textBoxMySummit.Name = "textBoxMySummit";
            this.textBoxMySummit.Size = new System.Drawing.Size(203, 27);
            this.textBoxMySummit.TabIndex = 302;
            this.textBoxMySummit.TextChanged += new System.EventHandler(this.textBoxSummits_TextChanged);
            this.textBoxMySummit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFields_KeyDown_GLOBAL);
            this.textBoxMySummit.Leave += new System.EventHandler(this.textBoxFields_Leave_GLOBAL);
            this.textBoxMySummit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxSummits_MouseDown);
            this.textBoxMySummit.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxAll_PreviewKeyDown_GLOBAL);
            // 
            // labelMyPark
            // 
            this.labelMyPark.Location = new System.Drawing.Point(-3, 1);
            this.labelMyPark.Margin = new System.Windows.Forms.Padding(0);
            this.labelMyPark.Name = "labelMyPark";
            this.labelMyPark.Size = new System.Drawing.Size(115, 27);
            this.labelMyPark.TabIndex = 67;
            this.labelMyPark.Tag = "";
            this.labelMyPark.Text = "My Parks:";
            this.labelMyPark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMySummit
            // 
            this.labelMySummit.Location = new System.Drawing.Point(-3, 32);
            this.labelMySummit.Margin = new System.Windows.Forms.Padding(0);
            this.labelMySummit.Name = "labelMySummit";
            this.labelMySummit.Size = new System.Drawing.Size(115, 27);
            this.labelMySummit.TabIndex = 77;
            this.labelMySummit.Tag = "";
            this.labelMySummit.Text = "My Summit:";
            this.labelMySummit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMyReference
            // 
            this.labelMyReference.Location = new System.Drawing.Point(-16, 64);
            this.labelMyReference.Margin = new System.Windows.Forms.Padding(0);
            this.labelMyReference.Name = "labelMyReference";
            this.labelMyReference.Size = new System.Drawing.Size(128, 27);
            this.labelMyReference.TabIndex = 79;
            this.labelMyReference.Tag = "";
            this.labelMyReference.Text = "My Refferen.:";
            this.labelMyReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMySection
            // 
            this.labelMySection.Location = new System.Drawing.Point(-3, 97);
            this.labelMySection.Margin = new System.Windows.Forms.Padding(0);
            this.labelMySection.Name = "labelMySection";
            this.labelMySection.Size = new System.Drawing.Size(115, 27);
            this.labelMySection.TabIndex = 81;
            this.labelMySection.Tag = "";
            this.labelMySection.Text = "My Section:";
            this.labelMySection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMyComments
            // 
            this.labelMyComments.Location = new System.Drawing.Point(-15, 130);
            this.labelMyComments.Margin = new System.Windows.Forms.Padding(0);
            this.labelMyComments.Name = "labelMyComments";
            this.labelMyComments.Size = new System.Drawing.Size(128, 27);
            this.labelMyComments.TabIndex = 83;
            this.labelMyComments.Text = "My Comment:";
            this.labelMyComments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelA5
            // 
            this.panelA5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelA5.Controls.Add(this.linkLabelUpdateFromTRX);
            this.panelA5.Controls.Add(this.xButtonSaveDefs);
            this.panelA5.Controls.Add(this.xButtonMenu);
            this.panelA5.Controls.Add(this.xButtonClearDefaults);
            this.panelA5.Controls.Add(this.xButtonExport);
            this.panelA5.Controls.Add(this.labelLogBookEmpty);
            this.panelA5.Controls.Add(this.xButtonUpdateNow);
            this.panelA5.Location = new System.Drawing.Point(863, 181);
            this.panelA5.Name = "panelA5";
            this.panelA5.Size = new System.Drawing.Size(382, 82);
            this.panelA5.TabIndex = 400;
            // 
            // linkLabelUpdateFromTRX
            // 
            this.linkLabelUpdateFromTRX.AutoSize = true;
            this.linkLabelUpdateFromTRX.LinkColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.linkLabelUpdateFromTRX.Location = new System.Drawing.Point(4, 0);
            this.linkLabelUpdateFromTRX.Name = "linkLabelUpdateFromTRX";
            this.linkLabelUpdateFromTRX.Size = new System.Drawing.Size(175, 20);
            this.linkLabelUpdateFromTRX.TabIndex = 407;
            this.linkLabelUpdateFromTRX.TabStop = true;
            this.linkLabelUpdateFromTRX.Text = "Set updates from TRX";
            this.linkLabelUpdateFromTRX.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUpdateFromTRX_LinkClicked);
            // 
            // xButtonSaveDefs
            // 
            this.xButtonSaveDefs.Location = new System.Drawing.Point(240, 24);
            this.xButtonSaveDefs.Margin = new System.Windows.Forms.Padding(2);
            this.xButtonSaveDefs.Name = "xButtonSaveDefs";
            this.xButtonSaveDefs.Size = new System.Drawing.Size(139, 27);
            this.xButtonSaveDefs.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonSaveDefs.TabIndex = 404;
            this.xButtonSaveDefs.TabStop = false;
            this.xButtonSaveDefs.Tag = "FontSize-1";
            this.xButtonSaveDefs.Text = "Save Defaults";
            this.xButtonSaveDefs.TextLarge = "Save Defaults";
            this.xButtonSaveDefs.TextSmall = "";
            this.xButtonSaveDefs.UseVisualStyleBackColor = true;
            this.xButtonSaveDefs.Click += new System.EventHandler(this.xButtonSaveDefs_Click);
            // 
            // xButtonMenu
            // 
            this.xButtonMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xButtonMenu.Location = new System.Drawing.Point(145, 55);
            this.xButtonMenu.Margin = new System.Windows.Forms.Padding(2);
            this.xButtonMenu.Name = "xButtonMenu";
            this.xButtonMenu.Size = new System.Drawing.Size(91, 27);
            this.xButtonMenu.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonMenu.TabIndex = 403;
            this.xButtonMenu.TabStop = false;
            this.xButtonMenu.Tag = "FontSize-1";
            this.xButtonMenu.Text = "Menu";
            this.xButtonMenu.TextLarge = "Menu";
            this.xButtonMenu.TextSmall = "";
            this.toolTipSmall.SetToolTip(this.xButtonMenu, "F10");
            this.xButtonMenu.UseVisualStyleBackColor = true;
            this.xButtonMenu.Click += new System.EventHandler(this.xButtonMenu_Click);
            // 
            // xButtonClearDefaults
            // 
            this.xButtonClearDefaults.Location = new System.Drawing.Point(240, 55);
            this.xButtonClearDefaults.Margin = new System.Windows.Forms.Padding(2);
            this.xButtonClearDefaults.Name = "xButtonClearDefaults";
            this.xButtonClearDefaults.Size = new System.Drawing.Size(139, 27);
            this.xButtonClearDefaults.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonClearDefaults.TabIndex = 405;
            this.xButtonClearDefaults.TabStop = false;
            this.xButtonClearDefaults.Tag = "FontSize-1";
            this.xButtonClearDefaults.Text = "Clear Defaults";
            this.xButtonClearDefaults.TextLarge = "Clear Defaults";
            this.xButtonClearDefaults.TextSmall = "";
            this.xButtonClearDefaults.UseVisualStyleBackColor = true;
            this.xButtonClearDefaults.Click += new System.EventHandler(this.xButtonClearDefaults_Click);
            // 
            // xButtonExport
            // 
            this.xButtonExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xButtonExport.Location = new System.Drawing.Point(2, 55);
            this.xButtonExport.Margin = new System.Windows.Forms.Padding(2);
            this.xButtonExport.Name = "xButtonExport";
            this.xButtonExport.Size = new System.Drawing.Size(139, 27);
            this.xButtonExport.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonExport.TabIndex = 402;
            this.xButtonExport.TabStop = false;
            this.xButtonExport.Tag = "FontSize-1";
            this.xButtonExport.Text = "Export adif";
            this.xButtonExport.TextLarge = "Export adif";
            this.xButtonExport.TextSmall = "";
            this.toolTipSmall.SetToolTip(this.xButtonExport, "CTRL+E");
            this.xButtonExport.UseVisualStyleBackColor = true;
            this.xButtonExport.Click += new System.EventHandler(this.xButtonExport_Click);
            // 
            // labelLogBookEmpty
            // 
            this.labelLogBookEmpty.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.labelLogBookEmpty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelLogBookEmpty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelLogBookEmpty.ForeColor = System.Drawing.Color.White;
            this.labelLogBookEmpty.Location = new System.Drawing.Point(2, 24);
            this.labelLogBookEmpty.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLogBookEmpty.Name = "labelLogBookEmpty";
            this.labelLogBookEmpty.Size = new System.Drawing.Size(234, 27);
            this.labelLogBookEmpty.TabIndex = 307;
            this.labelLogBookEmpty.Text = "Logbook is empty";
            this.labelLogBookEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelLogBookEmpty.Visible = false;
            this.labelLogBookEmpty.Click += new System.EventHandler(this.labelLogBookEmpty_Click);
            // 
            // xButtonUpdateNow
            // 
            this.xButtonUpdateNow.Location = new System.Drawing.Point(2, 24);
            this.xButtonUpdateNow.Margin = new System.Windows.Forms.Padding(2);
            this.xButtonUpdateNow.Name = "xButtonUpdateNow";
            this.xButtonUpdateNow.Size = new System.Drawing.Size(234, 27);
            this.xButtonUpdateNow.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonUpdateNow.TabIndex = 310;
            this.xButtonUpdateNow.TabStop = false;
            this.xButtonUpdateNow.Tag = "FontSize-1";
            this.xButtonUpdateNow.Text = "Update frequency now";
            this.xButtonUpdateNow.TextLarge = "Update frequency now";
            this.xButtonUpdateNow.TextSmall = "";
            this.toolTipSmall.SetToolTip(this.xButtonUpdateNow, "CTRL+F");
            this.xButtonUpdateNow.UseVisualStyleBackColor = true;
            this.xButtonUpdateNow.Click += new System.EventHandler(this.xButtonUpdateNow_Click);
            // 
            // panelA3
            // 
            this.panelA3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelA3.Controls.Add(this.labelSaveErr);
        }
	}
}
