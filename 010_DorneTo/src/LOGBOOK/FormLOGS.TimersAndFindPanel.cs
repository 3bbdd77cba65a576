/*
 * Finishes the form's designer setup for menus, timers and the find panel, then resumes layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace LOGBOOK
{
    public partial class FormLOGS : BaseForm
    {
        private void InitializeComponentPart5()
        {
            this.toolStripMenuItemR3.Click += new System.EventHandler(this.RST_Click);
            this.toolStripMenuItemR4.Name = "toolStripMenuItemR4";
            this.toolStripMenuItemR4.Size = new System.Drawing.Size(123, 28);
            this.toolStripMenuItemR4.Text = "59+20dB";
            this.toolStripMenuItemR4.Click += new System.EventHandler(this.RST_Click);
            this.toolStripMenuItemR5.Name = "toolStripMenuItemR5";
            this.toolStripMenuItemR5.Size = new System.Drawing.Size(123, 28);
            this.toolStripMenuItemR5.Text = "59+25dB";
            this.toolStripMenuItemR5.Click += new System.EventHandler(this.RST_Click);
            this.toolStripMenuItemR6.Name = "toolStripMenuItemR6";
            this.toolStripMenuItemR6.Size = new System.Drawing.Size(123, 28);
            this.toolStripMenuItemR6.Text = "59+30dB";
            this.toolStripMenuItemR6.Click += new System.EventHandler(this.RST_Click);
            this.timerClock.Interval = 1000;
            this.timerClock.Tick += new System.EventHandler(this.timerClock_Tick);
            this.contextMenuStripTelnet.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.contextMenuStripTelnet.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripTelnet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.refreshStatusToolStripMenuItem,
                this.clearBufferToolStripMenuItem,
                this.getDXListToolStripMenuItem,
                this.shareATelnetSpotToolStripMenuItem2,
                this.shareASpotToolStripMenuItem2,
                this.toolStripMenuItem14,
                this.stopAllClustersToolStripMenuItem,
                this.startAllClustersToolStripMenuItem,
                this.configureClusterToolStripMenuItem,
                this.toolStripMenuItem11,
                this.clustersListToolStripMenuItem});
            this.contextMenuStripTelnet.Name = "contextMenuStripTelnet";
            this.contextMenuStripTelnet.Size = new System.Drawing.Size(211, 268);
            this.contextMenuStripTelnet.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTelnet_Opening);
            this.refreshStatusToolStripMenuItem.Name = "refreshStatusToolStripMenuItem";
            this.refreshStatusToolStripMenuItem.Size = new System.Drawing.Size(210, 28);
            this.refreshStatusToolStripMenuItem.Text = "Refresh Status";
            this.refreshStatusToolStripMenuItem.Click += new System.EventHandler(this.refreshStatusToolStripMenuItem_Click);
            this.clearBufferToolStripMenuItem.Name = "clearBufferToolStripMenuItem";
            this.clearBufferToolStripMenuItem.Size = new System.Drawing.Size(210, 28);
            this.clearBufferToolStripMenuItem.Text = "Clear DX list";
            this.clearBufferToolStripMenuItem.Click += new System.EventHandler(this.clearDXListToolStripMenuItem_Click);
            this.getDXListToolStripMenuItem.Name = "getDXListToolStripMenuItem";
            this.getDXListToolStripMenuItem.Size = new System.Drawing.Size(210, 28);
            this.getDXListToolStripMenuItem.Text = "Get DX List";
            this.getDXListToolStripMenuItem.Click += new System.EventHandler(this.getDXListToolStripMenuItem_Click);
            this.shareATelnetSpotToolStripMenuItem2.Name = "shareATelnetSpotToolStripMenuItem2";
            this.shareATelnetSpotToolStripMenuItem2.Size = new System.Drawing.Size(210, 28);
            this.shareATelnetSpotToolStripMenuItem2.Text = "Share a spot";
            this.shareATelnetSpotToolStripMenuItem2.Click += new System.EventHandler(this.shareASpotOnTelnetClusterToolStripMenuItem_GreenDOT_Click);
            this.shareASpotToolStripMenuItem2.Name = "shareASpotToolStripMenuItem2";
            this.shareASpotToolStripMenuItem2.Size = new System.Drawing.Size(210, 28);
            this.shareASpotToolStripMenuItem2.Text = "Share a spot";
            this.shareASpotToolStripMenuItem2.Click += new System.EventHandler(this.shareASpotToolStripMenuItem2_Click);
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(207, 6);
            this.stopAllClustersToolStripMenuItem.Name = "stopAllClustersToolStripMenuItem";
            this.stopAllClustersToolStripMenuItem.Size = new System.Drawing.Size(210, 28);
            this.stopAllClustersToolStripMenuItem.Text = "Stop all clusters";
            this.stopAllClustersToolStripMenuItem.Click += new System.EventHandler(this.stopAllClustersToolStripMenuItem_Click);
            this.startAllClustersToolStripMenuItem.Name = "startAllClustersToolStripMenuItem";
            this.startAllClustersToolStripMenuItem.Size = new System.Drawing.Size(210, 28);
            this.startAllClustersToolStripMenuItem.Text = "Start all clusters";
            this.startAllClustersToolStripMenuItem.Click += new System.EventHandler(this.startAllClustersToolStripMenuItem_Click);
            this.configureClusterToolStripMenuItem.Name = "configureClusterToolStripMenuItem";
            this.configureClusterToolStripMenuItem.Size = new System.Drawing.Size(210, 28);
            this.configureClusterToolStripMenuItem.Text = "Configure cluster";
            this.configureClusterToolStripMenuItem.Click += new System.EventHandler(this.configureClusterToolStripMenuItem_Click);
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(207, 6);
            this.clustersListToolStripMenuItem.Enabled = false;
            this.clustersListToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.clustersListToolStripMenuItem.Name = "clustersListToolStripMenuItem";
            this.clustersListToolStripMenuItem.Size = new System.Drawing.Size(210, 28);
            this.clustersListToolStripMenuItem.Text = "Clusters List:";
            this.timerTelnetHelper.Interval = 1500;
            this.timerTelnetHelper.Tick += new System.EventHandler(this.timerTelnetHelper_Tick);
            this.timercoffe.Interval = 3000;
            this.timercoffe.Tick += new System.EventHandler(this.timercoffe_Tick);
            this.contextMenuStripContest.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.contextMenuStripContest.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripContest.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.changeContestToolStripMenuItem,
                this.toolStripMenuItem19,
                this.endContestToolStripMenuItem,
                this.toolStripMenuItem20,
                this.showBandsStatisticsToolStripMenuItem,
                this.showCountriesStatisticsToolStripMenuItem1,
                this.refreshStaticticsPanelToolStripMenuItem,
                this.toolStripMenuItem25,
                this.showPreviousQSOInfoToolStripMenuItem2,
                this.toolStripMenuItem21,
                this.programConfigurationToolStripMenuItem});
            this.contextMenuStripContest.Name = "contextMenuStripContest";
            this.contextMenuStripContest.Size = new System.Drawing.Size(355, 224);
            this.changeContestToolStripMenuItem.Name = "changeContestToolStripMenuItem";
            this.changeContestToolStripMenuItem.Size = new System.Drawing.Size(354, 28);
            this.changeContestToolStripMenuItem.Text = "Change contest data";
            this.changeContestToolStripMenuItem.Click += new System.EventHandler(this.changeContestToolStripMenuItem_Click);
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(351, 6);
            this.endContestToolStripMenuItem.Name = "endContestToolStripMenuItem";
            this.endContestToolStripMenuItem.Size = new System.Drawing.Size(354, 28);
            this.endContestToolStripMenuItem.Text = "End and export contest";
            this.endContestToolStripMenuItem.Click += new System.EventHandler(this.endContestToolStripMenuItem_Click);
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(351, 6);
            this.showBandsStatisticsToolStripMenuItem.Name = "showBandsStatisticsToolStripMenuItem";
            this.showBandsStatisticsToolStripMenuItem.Size = new System.Drawing.Size(354, 28);
            this.showBandsStatisticsToolStripMenuItem.Text = "Show Bands statistics";
            this.showBandsStatisticsToolStripMenuItem.Click += new System.EventHandler(this.showStatisticsToolStripMenuItem_Click);
            this.showCountriesStatisticsToolStripMenuItem1.Name = "showCountriesStatisticsToolStripMenuItem1";
            this.showCountriesStatisticsToolStripMenuItem1.Size = new System.Drawing.Size(354, 28);
            this.showCountriesStatisticsToolStripMenuItem1.Text = "Show Countries statistics";
            this.showCountriesStatisticsToolStripMenuItem1.Click += new System.EventHandler(this.showCountriesStatisticsToolStripMenuItem_Click);
            this.refreshStaticticsPanelToolStripMenuItem.Name = "refreshStaticticsPanelToolStripMenuItem";
            this.refreshStaticticsPanelToolStripMenuItem.Size = new System.Drawing.Size(354, 28);
            this.refreshStaticticsPanelToolStripMenuItem.Text = "Refresh statictics panel";
            this.refreshStaticticsPanelToolStripMenuItem.Click += new System.EventHandler(this.refreshStaticticsPanelToolStripMenuItem_Click);
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(351, 6);
            this.showPreviousQSOInfoToolStripMenuItem2.Name = "showPreviousQSOInfoToolStripMenuItem2";
            this.showPreviousQSOInfoToolStripMenuItem2.Size = new System.Drawing.Size(354, 28);
            this.showPreviousQSOInfoToolStripMenuItem2.Text = "Show previous QSO info in LogBook";
            this.showPreviousQSOInfoToolStripMenuItem2.Click += new System.EventHandler(this.buttonInfo_Click);
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(351, 6);
            this.programConfigurationToolStripMenuItem.Name = "programConfigurationToolStripMenuItem";
            this.programConfigurationToolStripMenuItem.Size = new System.Drawing.Size(354, 28);
            this.programConfigurationToolStripMenuItem.Text = "Program configuration";
            this.programConfigurationToolStripMenuItem.Click += new System.EventHandler(this.config_Click);
            this.backgroundWorkerINITParks.WorkerReportsProgress = true;
            this.backgroundWorkerINITParks.WorkerSupportsCancellation = true;
            this.backgroundWorkerINITParks.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerINITParks_DoWork);
            this.backgroundWorkerINITParks.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerINITParks_ProgressChanged);
            this.backgroundWorkerINITParks.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerINITParks_RunWorkerCompleted);
            this.toolTipSmall.AutoPopDelay = 5001;
            this.toolTipSmall.InitialDelay = 500;
            this.toolTipSmall.ReshowDelay = 100;
            this.panelFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelFind.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.panelFind.BorderStyle = BorderStyle.Fixed3D;
            this.panelFind.Controls.Add((Control)this.xButtonFindNext);
            this.panelFind.Controls.Add((Control)this.xTextFind);
            this.panelFind.Controls.Add((Control)this.xButtonCloseFind);
            this.panelFind.Location = new System.Drawing.Point(5, 511);
            this.panelFind.Name = "panelFind";
            this.panelFind.Size = new System.Drawing.Size(316, 55);
            this.panelFind.TabIndex = 629;
            this.panelFind.Visible = false;
            ((Control)this.xButtonFindNext).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ((Control)this.xButtonFindNext).Location = new System.Drawing.Point(228, 13);
            ((Control)this.xButtonFindNext).Name = "xButtonFindNext";
            ((Control)this.xButtonFindNext).Size = new System.Drawing.Size(43, 27);
            this.xButtonFindNext.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            ((Control)this.xButtonFindNext).TabIndex = 631;
            ((Control)this.xButtonFindNext).Text = "→";
            this.xButtonFindNext.TextLarge = "→";
            this.xButtonFindNext.TextSmall = "";
            this.xButtonFindNext.UseVisualStyleBackColor = true;
            ((Control)this.xButtonFindNext).Click += new System.EventHandler(xButtonFindNext_Click);
            ((Control)this.xButtonFindNext).KeyDown += new KeyEventHandler(xTextFind_KeyDown);
            ((Control)this.xTextFind).Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            ((Control)this.xTextFind).BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            ((TextBoxBase)this.xTextFind).BorderStyle = BorderStyle.FixedSingle;
            ((TextBox)this.xTextFind).CharacterCasing = CharacterCasing.Upper;
            ((Control)this.xTextFind).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, 238);
            ((Control)this.xTextFind).ForeColor = Color.Black;
            ((Control)this.xTextFind).Location = new Point(12, 13);
            ((Control)this.xTextFind).Margin = new System.Windows.Forms.Padding(2);
            ((TextBoxBase)this.xTextFind).MaxLength = 50;
            ((Control)this.xTextFind).Name = "xTextFind";
            ((TextBoxBase)this.xTextFind).ShortcutsEnabled = false;
            ((Control)this.xTextFind).Size = new System.Drawing.Size(211, 27);
            ((Control)this.xTextFind).TabIndex = 630;
            ((Control)this.xTextFind).TextChanged += new System.EventHandler(xTextFind_TextChanged);
            ((Control)this.xTextFind).KeyDown += new KeyEventHandler(xTextFind_KeyDown);
            ((Control)this.xButtonCloseFind).Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            ((Control)this.xButtonCloseFind).Location = new Point(277, 13);
            ((Control)this.xButtonCloseFind).Name = "xButtonCloseFind";
            ((Control)this.xButtonCloseFind).Size = new System.Drawing.Size(30, 27);
            this.xButtonCloseFind.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            ((Control)this.xButtonCloseFind).TabIndex = 629;
            ((Control)this.xButtonCloseFind).Text = "X";
            this.xButtonCloseFind.TextLarge = "X";
            this.xButtonCloseFind.TextSmall = "";
            this.xButtonCloseFind.UseVisualStyleBackColor = true;
            ((Control)this.xButtonCloseFind).Click += new EventHandler(xButtonCloseFind_Click);
            ((Control)this.xButtonCloseFind).KeyDown += new KeyEventHandler(xTextFind_KeyDown);
            this.backgroundWorkerSolarInfo.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerSolarInfo_DoWork);
            this.backgroundWorkerSolarInfo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerSolarInfo_RunWorkerCompleted);
            this.timerUDP.Interval = 1000;
            this.timerUDP.Tick += new System.EventHandler(timerUDP_Tick);
            this.labelGridErrors.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.labelGridErrors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGridErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 238);
            this.labelGridErrors.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.labelGridErrors.Image = global::DorneTo.Properties.Resources.recError;
            this.labelGridErrors.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelGridErrors.Location = new System.Drawing.Point(8, 321);
            this.labelGridErrors.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelGridErrors.Name = "labelGridErrors";
            this.labelGridErrors.Size = new System.Drawing.Size(65, 36);
            this.labelGridErrors.TabIndex = 626;
            this.labelGridErrors.Text = "!!!";
            this.labelGridErrors.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelGridErrors.Visible = false;
            this.labelGridErrors.Click += new System.EventHandler(labelGridErrors_Click);
            // FormLOGS
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.ClientSize = new System.Drawing.Size(1250, 604);
            this.Controls.Add((Control)this.panelFind);
            this.Controls.Add((Control)this.panelConfig);
            this.Controls.Add((Control)this.listBoxAutoComplete);
            this.Controls.Add((Control)this.labelNotLoaded);
            this.Controls.Add((Control)this.panelA10);
            this.Controls.Add((Control)this.panelContest);
            this.Controls.Add((Control)this.panelBottom);
            this.Controls.Add((Control)this.labelGridErrors);
            this.Controls.Add((Control)this.panelSP);
            this.Controls.Add((Control)this.panelA0);
            this.Controls.Add((Control)this.dataGridView1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormLOGS";
            this.Text = "LogBook";
            this.Activated += new System.EventHandler(this.FormLOGS_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLOGS_FormClosed);
            this.Load += new System.EventHandler(this.FormLog_Load);
            this.Shown += new System.EventHandler(this.FormLOGS_Shown);
            this.LocationChanged += new System.EventHandler(this.FormLOGS_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPOTA_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormPOTA_KeyUp);
            this.Move += new System.EventHandler(this.FormLOGS_Move);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FormLOGS_PreviewKeyDown);
            this.Resize += new System.EventHandler(this.FormLOGS_Resize);
            this.panelConfig.ResumeLayout(false);
            this.panelContest.ResumeLayout(false);
            this.panelContest.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.contextMenuStripUDP.ResumeLayout(false);
            this.panelQRZ.ResumeLayout(false);
            this.panelA10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStripBigImage.ResumeLayout(false);
            this.panelSP.ResumeLayout(false);
            this.panelPOTA.ResumeLayout(false);
            this.panelPOTA.PerformLayout();
            this.panelA0.ResumeLayout(false);
            this.panelA4.ResumeLayout(false);
            this.panelA4.PerformLayout();
            this.panelA5.ResumeLayout(false);
            this.panelA5.PerformLayout();
            this.panelA3.ResumeLayout(false);
            this.panelA3.PerformLayout();
            this.panelA2.ResumeLayout(false);
            this.panelA2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
            this.contextMenuStripPictureInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.panelA1.ResumeLayout(false);
            this.panelA1.PerformLayout();
            this.contextMenuStripRecord.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStripQRZ.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.contextMenuStripMenu.ResumeLayout(false);
            this.contextMenuStripListHeader.ResumeLayout(false);
            this.contextMenuStripRST.ResumeLayout(false);
            this.contextMenuStripTelnet.ResumeLayout(false);
            this.contextMenuStripContest.ResumeLayout(false);
            this.panelFind.ResumeLayout(false);
            this.panelFind.PerformLayout();
            this.ResumeLayout(false);

        }       
    }
}
