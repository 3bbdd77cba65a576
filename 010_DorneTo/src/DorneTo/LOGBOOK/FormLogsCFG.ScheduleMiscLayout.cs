/*
 * Sets layout, captions, numeric limits and event handlers for controls on several settings tabs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK
{
    public partial class FormLogsCFG : BaseForm
    {
        /// <summary>
        /// Default radio buttons start checked, and both field day custom panels start disabled.
        /// </summary>
        private void InitializeComponentPart6()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormLogsCFG));
            this.xCheckBoxWWFFDefaultForMap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxWWFFDefaultForMap.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxWWFFDefaultForMap.Location = new Point(3, 3);
            this.xCheckBoxWWFFDefaultForMap.Name = "xCheckBoxWWFFDefaultForMap";
            this.xCheckBoxWWFFDefaultForMap.Padding = new Padding(2);
            this.xCheckBoxWWFFDefaultForMap.Size = new Size(317, 27);
            this.xCheckBoxWWFFDefaultForMap.TabIndex = 220;
            this.xCheckBoxWWFFDefaultForMap.Text = "Use WWFF park information for map*";
            this.xCheckBoxWWFFDefaultForMap.UseVisualStyleBackColor = false;
            //
            // xButtonDownloadWWFFDefault
            //
            this.xButtonDownloadWWFFDefault.Location = new Point(3, 85);
            this.xButtonDownloadWWFFDefault.Name = "xButtonDownloadWWFFDefault";
            this.xButtonDownloadWWFFDefault.Size = new Size(384, 32);
            this.xButtonDownloadWWFFDefault.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonDownloadWWFFDefault.TabIndex = 219;
            this.xButtonDownloadWWFFDefault.Text = "Download data from WWFF web page";
            this.xButtonDownloadWWFFDefault.TextLarge = "Download data from WWFF web page";
            this.xButtonDownloadWWFFDefault.TextSmall = "";
            this.xButtonDownloadWWFFDefault.UseVisualStyleBackColor = true;
            this.xButtonDownloadWWFFDefault.Click += new EventHandler(this.xButtonDownloadWWFFDefault_Click);
            //
            // xCheckBoxWWFFDefaultForAutoComplete
            //
            this.xCheckBoxWWFFDefaultForAutoComplete.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxWWFFDefaultForAutoComplete.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxWWFFDefaultForAutoComplete.Location = new Point(3, 44);
            this.xCheckBoxWWFFDefaultForAutoComplete.Name = "xCheckBoxWWFFDefaultForAutoComplete";
            this.xCheckBoxWWFFDefaultForAutoComplete.Padding = new Padding(2);
            this.xCheckBoxWWFFDefaultForAutoComplete.Size = new Size(385, 27);
            this.xCheckBoxWWFFDefaultForAutoComplete.TabIndex = 226;
            this.xCheckBoxWWFFDefaultForAutoComplete.Text = "Use WWFF park information for autocomplete*";
            this.xCheckBoxWWFFDefaultForAutoComplete.UseVisualStyleBackColor = false;
            //
            // xRadioButtonWWFFDefault
            //
            this.xRadioButtonWWFFDefault.Checked = true;
            this.xRadioButtonWWFFDefault.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xRadioButtonWWFFDefault.Location = new Point(15, 7);
            this.xRadioButtonWWFFDefault.Name = "xRadioButtonWWFFDefault";
            this.xRadioButtonWWFFDefault.Size = new Size(198, 27);
            this.xRadioButtonWWFFDefault.TabIndex = 236;
            this.xRadioButtonWWFFDefault.TabStop = true;
            this.xRadioButtonWWFFDefault.Text = "Default WWFF Fields";
            this.xRadioButtonWWFFDefault.UseVisualStyleBackColor = true;
            this.xRadioButtonWWFFDefault.CheckedChanged += new EventHandler(this.xRadioButtonWWFFDefault_CheckedChanged);
            //
            // xRadioButtonWWFFCustom
            //
            this.xRadioButtonWWFFCustom.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xRadioButtonWWFFCustom.Location = new Point(526, 7);
            this.xRadioButtonWWFFCustom.Name = "xRadioButtonWWFFCustom";
            this.xRadioButtonWWFFCustom.Size = new Size(202, 27);
            this.xRadioButtonWWFFCustom.TabIndex = 237;
            this.xRadioButtonWWFFCustom.Text = "Custom WWFF Fields";
            this.xRadioButtonWWFFCustom.UseVisualStyleBackColor = true;
            //
            // tabPageFIELD_DAY
            //
            this.tabPageFIELD_DAY.BackColor = Color.FromArgb(54, 54, 54);
            this.tabPageFIELD_DAY.Controls.Add(this.labelFieldDayInfo);
            this.tabPageFIELD_DAY.Controls.Add(this.panelFieldDayCustom2);
            this.tabPageFIELD_DAY.Controls.Add(this.panelFieldDayCustom1);
            this.tabPageFIELD_DAY.Controls.Add(this.xRadioButtonFieldDayDefault);
            this.tabPageFIELD_DAY.Controls.Add(this.xRadioButtonFieldDayCustom);
            this.tabPageFIELD_DAY.Location = new Point(4, 35);
            this.tabPageFIELD_DAY.Name = "tabPageFIELD_DAY";
            this.tabPageFIELD_DAY.Size = new Size(1232, 250);
            this.tabPageFIELD_DAY.TabIndex = 3;
            this.tabPageFIELD_DAY.Text = "Field day";
            //
            // labelFieldDayInfo
            //
            this.labelFieldDayInfo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.labelFieldDayInfo.Location = new Point(37, 40);
            this.labelFieldDayInfo.Name = "labelFieldDayInfo";
            this.labelFieldDayInfo.Size = new Size(474, 127);
            this.labelFieldDayInfo.TabIndex = 241;
            this.labelFieldDayInfo.Tag = "FontSize-1";
            this.labelFieldDayInfo.Text = resources.GetString("labelFieldDayInfo.Text");
            //
            // panelFieldDayCustom2
            //
            this.panelFieldDayCustom2.Controls.Add(this.xLabelCustomFieldDayCSV);
            this.panelFieldDayCustom2.Controls.Add(this.xTextCustomFieldDayCSV);
            this.panelFieldDayCustom2.Controls.Add(this.xButtonFieldDayCSV);
            this.panelFieldDayCustom2.Enabled = false;
            this.panelFieldDayCustom2.Location = new Point(34, 208);
            this.panelFieldDayCustom2.Name = "panelFieldDayCustom2";
            this.panelFieldDayCustom2.Size = new Size(1154, 40);
            this.panelFieldDayCustom2.TabIndex = 240;
            //
            // xLabelCustomFieldDayCSV
            //
            this.xLabelCustomFieldDayCSV.DisabledColor = Color.FromArgb(120, 120, 120);
            this.xLabelCustomFieldDayCSV.Location = new Point(3, 6);
            this.xLabelCustomFieldDayCSV.Name = "xLabelCustomFieldDayCSV";
            this.xLabelCustomFieldDayCSV.Size = new Size(218, 26);
            this.xLabelCustomFieldDayCSV.TabIndex = 233;
            this.xLabelCustomFieldDayCSV.Text = "Custom csv file**:";
            this.xLabelCustomFieldDayCSV.TextAlign = ContentAlignment.MiddleRight;
            //
            // xTextCustomFieldDayCSV
            //
            this.xTextCustomFieldDayCSV.BorderStyle = BorderStyle.FixedSingle;
            this.xTextCustomFieldDayCSV.Location = new Point(227, 6);
            this.xTextCustomFieldDayCSV.Name = "xTextCustomFieldDayCSV";
            this.xTextCustomFieldDayCSV.Size = new Size(860, 27);
            this.xTextCustomFieldDayCSV.TabIndex = 230;
            //
            // xButtonFieldDayCSV
            //
            this.xButtonFieldDayCSV.ForeColor = Color.FromArgb(224, 224, 224);
            this.xButtonFieldDayCSV.Location = new Point(1093, 5);
            this.xButtonFieldDayCSV.Name = "xButtonFieldDayCSV";
            this.xButtonFieldDayCSV.Size = new Size(47, 27);
            this.xButtonFieldDayCSV.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonFieldDayCSV.TabIndex = 231;
            this.xButtonFieldDayCSV.Text = "...";
            this.xButtonFieldDayCSV.TextLarge = "...";
            this.xButtonFieldDayCSV.TextSmall = "";
            this.xButtonFieldDayCSV.UseVisualStyleBackColor = true;
            this.xButtonFieldDayCSV.Click += new EventHandler(this.xButtonFieldDayCSV_Click);
            //
            // panelFieldDayCustom1
            //
            this.panelFieldDayCustom1.Controls.Add(this.labelFieldDayCustomMyField);
            this.panelFieldDayCustom1.Controls.Add(this.labelFieldDayCustomTheirField);
            this.panelFieldDayCustom1.Controls.Add(this.xCheckBoxFieldDayCustomForMap);
            this.panelFieldDayCustom1.Controls.Add(this.xCheckBoxFieldDayCustomForAutoComplete);
            this.panelFieldDayCustom1.Controls.Add(this.xTextFieldDayCustomMyField);
            this.panelFieldDayCustom1.Controls.Add(this.xTextFieldDayCustomTheirField);
            this.panelFieldDayCustom1.Enabled = false;
            this.panelFieldDayCustom1.Location = new Point(517, 40);
            this.panelFieldDayCustom1.Name = "panelFieldDayCustom1";
            this.panelFieldDayCustom1.Size = new Size(671, 162);
            this.panelFieldDayCustom1.TabIndex = 239;
            //
            // labelFieldDayCustomMyField
            //
            this.labelFieldDayCustomMyField.AutoSize = true;
            this.labelFieldDayCustomMyField.DisabledColor = Color.FromArgb(120, 120, 120);
            this.labelFieldDayCustomMyField.Location = new Point(5, 102);
            this.labelFieldDayCustomMyField.Name = "labelFieldDayCustomMyField";
            this.labelFieldDayCustomMyField.Size = new Size(183, 22);
            this.labelFieldDayCustomMyField.TabIndex = 222;
            this.labelFieldDayCustomMyField.Text = "My Section field name:";
            //
            // labelFieldDayCustomTheirField
            //
            this.labelFieldDayCustomTheirField.AutoSize = true;
            this.labelFieldDayCustomTheirField.DisabledColor = Color.FromArgb(120, 120, 120);
            this.labelFieldDayCustomTheirField.Location = new Point(331, 102);
            this.labelFieldDayCustomTheirField.Name = "labelFieldDayCustomTheirField";
            this.labelFieldDayCustomTheirField.Size = new Size(199, 22);
            this.labelFieldDayCustomTheirField.TabIndex = 223;
            this.labelFieldDayCustomTheirField.Text = "Their Section field name:";
            //
            // xCheckBoxFieldDayCustomForMap
            //
            this.xCheckBoxFieldDayCustomForMap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxFieldDayCustomForMap.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxFieldDayCustomForMap.Location = new Point(9, 3);
            this.xCheckBoxFieldDayCustomForMap.Name = "xCheckBoxFieldDayCustomForMap";
            this.xCheckBoxFieldDayCustomForMap.Padding = new Padding(2);
            this.xCheckBoxFieldDayCustomForMap.Size = new Size(289, 27);
            this.xCheckBoxFieldDayCustomForMap.TabIndex = 227;
            this.xCheckBoxFieldDayCustomForMap.Text = "Use custom information for map**";
            this.xCheckBoxFieldDayCustomForMap.UseVisualStyleBackColor = false;
            //
            // xCheckBoxFieldDayCustomForAutoComplete
            //
            this.xCheckBoxFieldDayCustomForAutoComplete.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxFieldDayCustomForAutoComplete.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxFieldDayCustomForAutoComplete.Location = new Point(9, 44);
            this.xCheckBoxFieldDayCustomForAutoComplete.Name = "xCheckBoxFieldDayCustomForAutoComplete";
            this.xCheckBoxFieldDayCustomForAutoComplete.Padding = new Padding(2);
            this.xCheckBoxFieldDayCustomForAutoComplete.Size = new Size(357, 27);
            this.xCheckBoxFieldDayCustomForAutoComplete.TabIndex = 228;
            this.xCheckBoxFieldDayCustomForAutoComplete.Text = "Use custom information for autocomplete**";
            this.xCheckBoxFieldDayCustomForAutoComplete.UseVisualStyleBackColor = false;
            //
            // xTextFieldDayCustomMyField
            //
            this.xTextFieldDayCustomMyField.BorderStyle = BorderStyle.FixedSingle;
            this.xTextFieldDayCustomMyField.Location = new Point(9, 131);
            this.xTextFieldDayCustomMyField.Name = "xTextFieldDayCustomMyField";
            this.xTextFieldDayCustomMyField.Size = new Size(305, 27);
            this.xTextFieldDayCustomMyField.TabIndex = 224;
            //
            // xTextFieldDayCustomTheirField
            //
            this.xTextFieldDayCustomTheirField.BorderStyle = BorderStyle.FixedSingle;
            this.xTextFieldDayCustomTheirField.Location = new Point(335, 131);
            this.xTextFieldDayCustomTheirField.Name = "xTextFieldDayCustomTheirField";
            this.xTextFieldDayCustomTheirField.Size = new Size(305, 27);
            this.xTextFieldDayCustomTheirField.TabIndex = 225;
            //
            // xRadioButtonFieldDayDefault
            //
            this.xRadioButtonFieldDayDefault.Checked = true;
            this.xRadioButtonFieldDayDefault.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xRadioButtonFieldDayDefault.Location = new Point(15, 7);
            this.xRadioButtonFieldDayDefault.Name = "xRadioButtonFieldDayDefault";
            this.xRadioButtonFieldDayDefault.Size = new Size(212, 27);
            this.xRadioButtonFieldDayDefault.TabIndex = 236;
            this.xRadioButtonFieldDayDefault.TabStop = true;
            this.xRadioButtonFieldDayDefault.Text = "Default FieldDay Fields";
            this.xRadioButtonFieldDayDefault.UseVisualStyleBackColor = true;
            this.xRadioButtonFieldDayDefault.CheckedChanged += new EventHandler(this.xRadioButtonFieldDayDefault_CheckedChanged);
            //
            // xRadioButtonFieldDayCustom
            //
            this.xRadioButtonFieldDayCustom.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xRadioButtonFieldDayCustom.Location = new Point(526, 7);
            this.xRadioButtonFieldDayCustom.Name = "xRadioButtonFieldDayCustom";
            this.xRadioButtonFieldDayCustom.Size = new Size(221, 27);
            this.xRadioButtonFieldDayCustom.TabIndex = 237;
            this.xRadioButtonFieldDayCustom.Text = "Custom  FieldDay Fields";
            this.xRadioButtonFieldDayCustom.UseVisualStyleBackColor = true;
            //
            // tabPageSchedule
            //
            this.tabPageSchedule.BackColor = Color.FromArgb(32, 32, 32);
            this.tabPageSchedule.Controls.Add(this.labelScheduleLast48h);
            this.tabPageSchedule.Controls.Add(this.groupBoxSheduleServices);
            this.tabPageSchedule.Controls.Add(this.groupBoxOnExit);
            this.tabPageSchedule.Controls.Add(this.checkBoxUpdates2);
            this.tabPageSchedule.Controls.Add(this.groupBoxClusterRefresh);
            this.tabPageSchedule.Controls.Add(this.panel5);
            this.tabPageSchedule.Controls.Add(this.groupBoxBackup);
            this.tabPageSchedule.Controls.Add(this.labelSchedInfo);
            this.tabPageSchedule.Controls.Add(this.labelWine);
            this.tabPageSchedule.Controls.Add(this.labelQRZPaid2);
            this.tabPageSchedule.Location = new Point(4, 29);
            this.tabPageSchedule.Name = "tabPageSchedule";
            this.tabPageSchedule.Padding = new Padding(3);
            this.tabPageSchedule.Size = new Size(1248, 552);
            this.tabPageSchedule.TabIndex = 5;
            this.tabPageSchedule.Text = "Schedule";
            //
            // labelScheduleLast48h
            //
            this.labelScheduleLast48h.AutoSize = true;
            this.labelScheduleLast48h.ForeColor = Color.FromArgb(255, 224, 192);
            this.labelScheduleLast48h.Location = new Point(34, 438);
            this.labelScheduleLast48h.Name = "labelScheduleLast48h";
            this.labelScheduleLast48h.Size = new Size(537, 40);
            this.labelScheduleLast48h.TabIndex = 708;
            this.labelScheduleLast48h.Text = "Background operations process only log entries from the last 48 hours.\r\nTo sen" +
                "d a wider range of data, start the upload manually.\r\n";
            //
            // groupBoxSheduleServices
            //
            this.groupBoxSheduleServices.Controls.Add(this.xCheckBoxShedule);
            this.groupBoxSheduleServices.Controls.Add(this.labelScheduleTime);
            this.groupBoxSheduleServices.Controls.Add(this.xCheckBoxClubLoginBackground);
            this.groupBoxSheduleServices.Controls.Add(this.numericUpDownCheckEvery);
            this.groupBoxSheduleServices.Controls.Add(this.xCheckBoxHRDLoginBackground);
            this.groupBoxSheduleServices.Controls.Add(this.labelMin);
            this.groupBoxSheduleServices.Controls.Add(this.xCheckBoxLoTWinBackground);
            this.groupBoxSheduleServices.Controls.Add(this.xCheckBoxQRZinBackground);
            this.groupBoxSheduleServices.ForeColor = Color.FromArgb(224, 224, 225);
            this.groupBoxSheduleServices.Location = new Point(38, 40);
            this.groupBoxSheduleServices.Name = "groupBoxSheduleServices";
            this.groupBoxSheduleServices.Size = new Size(541, 197);
            this.groupBoxSheduleServices.TabIndex = 707;
            this.groupBoxSheduleServices.TabStop = false;
            this.groupBoxSheduleServices.Text = "Services schedule";
            //
            // xCheckBoxShedule
            //
            this.xCheckBoxShedule.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxShedule.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxShedule.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xCheckBoxShedule.ForeColor = Color.FromArgb(255, 224, 192);
            this.xCheckBoxShedule.Location = new Point(15, 34);
            this.xCheckBoxShedule.Name = "xCheckBoxShedule";
            this.xCheckBoxShedule.Padding = new Padding(2);
            this.xCheckBoxShedule.Size = new Size(151, 27);
            this.xCheckBoxShedule.TabIndex = 700;
            this.xCheckBoxShedule.Text = "Use schedule";
            this.xCheckBoxShedule.UseVisualStyleBackColor = false;
            //
            // labelScheduleTime
            //
            this.labelScheduleTime.AutoSize = true;
            this.labelScheduleTime.Location = new Point(60, 75);
            this.labelScheduleTime.Name = "labelScheduleTime";
            this.labelScheduleTime.Size = new Size(106, 20);
            this.labelScheduleTime.TabIndex = 701;
            this.labelScheduleTime.Text = "Check every:";
            //
            // xCheckBoxClubLoginBackground
            //
            this.xCheckBoxClubLoginBackground.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxClubLoginBackground.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxClubLoginBackground.Location = new Point(285, 146);
            this.xCheckBoxClubLoginBackground.Name = "xCheckBoxClubLoginBackground";
            this.xCheckBoxClubLoginBackground.Padding = new Padding(2);
            this.xCheckBoxClubLoginBackground.Size = new Size(99, 27);
            this.xCheckBoxClubLoginBackground.TabIndex = 705;
            this.xCheckBoxClubLoginBackground.Text = "ClubLog";
            this.xCheckBoxClubLoginBackground.UseVisualStyleBackColor = false;
            //
            // numericUpDownCheckEvery
            //
            this.numericUpDownCheckEvery.Location = new Point(192, 65);
            this.numericUpDownCheckEvery.Maximum = new decimal(new int[] {
                30,
                0,
                0,
                0});
            this.numericUpDownCheckEvery.Minimum = new decimal(new int[] {
                4,
                0,
                0,
                0});
            this.numericUpDownCheckEvery.Name = "numericUpDownCheckEvery";
            this.numericUpDownCheckEvery.Size = new Size(120, 27);
            this.numericUpDownCheckEvery.TabIndex = 1;
            this.numericUpDownCheckEvery.Value = new decimal(new int[] {
                10,
                0,
                0,
                0});
            //
            // xCheckBoxHRDLoginBackground
            //
            this.xCheckBoxHRDLoginBackground.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxHRDLoginBackground.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxHRDLoginBackground.Location = new Point(285, 111);
            this.xCheckBoxHRDLoginBackground.Name = "xCheckBoxHRDLoginBackground";
            this.xCheckBoxHRDLoginBackground.Padding = new Padding(2);
            this.xCheckBoxHRDLoginBackground.Size = new Size(93, 27);
            this.xCheckBoxHRDLoginBackground.TabIndex = 704;
            this.xCheckBoxHRDLoginBackground.Text = "HrdLog";
            this.xCheckBoxHRDLoginBackground.UseVisualStyleBackColor = false;
            //
            // labelMin
            //
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new Point(337, 72);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new Size(100, 20);
            this.labelMin.TabIndex = 2;
            this.labelMin.Text = "min +/- 10%";
            //
            // xCheckBoxLoTWinBackground
            //
            this.xCheckBoxLoTWinBackground.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxLoTWinBackground.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxLoTWinBackground.Location = new Point(64, 146);
            this.xCheckBoxLoTWinBackground.Name = "xCheckBoxLoTWinBackground";
            this.xCheckBoxLoTWinBackground.Padding = new Padding(2);
            this.xCheckBoxLoTWinBackground.Size = new Size(82, 27);
            this.xCheckBoxLoTWinBackground.TabIndex = 703;
            this.xCheckBoxLoTWinBackground.Text = "LoTW";
            this.xCheckBoxLoTWinBackground.UseVisualStyleBackColor = false;
            //
            // xCheckBoxQRZinBackground
            //
            this.xCheckBoxQRZinBackground.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxQRZinBackground.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxQRZinBackground.Location = new Point(64, 111);
            this.xCheckBoxQRZinBackground.Name = "xCheckBoxQRZinBackground";
            this.xCheckBoxQRZinBackground.Padding = new Padding(2);
            this.xCheckBoxQRZinBackground.Size = new Size(71, 27);
            this.xCheckBoxQRZinBackground.TabIndex = 702;
            this.xCheckBoxQRZinBackground.Text = "QRZ";
            this.xCheckBoxQRZinBackground.UseVisualStyleBackColor = false;
            //
            // groupBoxOnExit
            //
            this.groupBoxOnExit.Controls.Add(this.xCheckBoxClubLogOnExit);
            this.groupBoxOnExit.Controls.Add(this.xCheckBoxHrdLogOnExit);
            this.groupBoxOnExit.Controls.Add(this.xCheckBoxLoTWOnExit);
            this.groupBoxOnExit.Controls.Add(this.xCheckBoxQRZOnExit);
            this.groupBoxOnExit.Controls.Add(this.xCheckBoxCheckOnExit);
            this.groupBoxOnExit.ForeColor = Color.FromArgb(224, 224, 225);
            this.groupBoxOnExit.Location = new Point(38, 257);
            this.groupBoxOnExit.Name = "groupBoxOnExit";
            this.groupBoxOnExit.Size = new Size(541, 170);
            this.groupBoxOnExit.TabIndex = 706;
            this.groupBoxOnExit.TabStop = false;
            this.groupBoxOnExit.Text = "Check on LogBook closing";
            //
            // xCheckBoxClubLogOnExit
            //
            this.xCheckBoxClubLogOnExit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxClubLogOnExit.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxClubLogOnExit.Location = new Point(285, 115);
            this.xCheckBoxClubLogOnExit.Name = "xCheckBoxClubLogOnExit";
            this.xCheckBoxClubLogOnExit.Padding = new Padding(2);
            this.xCheckBoxClubLogOnExit.Size = new Size(99, 27);
            this.xCheckBoxClubLogOnExit.TabIndex = 709;
            this.xCheckBoxClubLogOnExit.Text = "ClubLog";
            this.xCheckBoxClubLogOnExit.UseVisualStyleBackColor = false;
            //
            // xCheckBoxHrdLogOnExit
            //
            this.xCheckBoxHrdLogOnExit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxHrdLogOnExit.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxHrdLogOnExit.Location = new Point(285, 80);
            this.xCheckBoxHrdLogOnExit.Name = "xCheckBoxHrdLogOnExit";
            this.xCheckBoxHrdLogOnExit.Padding = new Padding(2);
            this.xCheckBoxHrdLogOnExit.Size = new Size(93, 27);
            this.xCheckBoxHrdLogOnExit.TabIndex = 708;
            this.xCheckBoxHrdLogOnExit.Text = "HrdLog";
            this.xCheckBoxHrdLogOnExit.UseVisualStyleBackColor = false;
            //
            // xCheckBoxLoTWOnExit
            //
            this.xCheckBoxLoTWOnExit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxLoTWOnExit.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxLoTWOnExit.Location = new Point(64, 115);
            this.xCheckBoxLoTWOnExit.Name = "xCheckBoxLoTWOnExit";
            this.xCheckBoxLoTWOnExit.Padding = new Padding(2);
            this.xCheckBoxLoTWOnExit.Size = new Size(82, 27);
            this.xCheckBoxLoTWOnExit.TabIndex = 707;
            this.xCheckBoxLoTWOnExit.Text = "LoTW";
            this.xCheckBoxLoTWOnExit.UseVisualStyleBackColor = false;
            //
            // xCheckBoxQRZOnExit
            //
            this.xCheckBoxQRZOnExit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxQRZOnExit.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxQRZOnExit.Location = new Point(64, 80);
            this.xCheckBoxQRZOnExit.Name = "xCheckBoxQRZOnExit";
            this.xCheckBoxQRZOnExit.Padding = new Padding(2);
            this.xCheckBoxQRZOnExit.Size = new Size(71, 27);
            this.xCheckBoxQRZOnExit.TabIndex = 706;
            this.xCheckBoxQRZOnExit.Text = "QRZ";
            this.xCheckBoxQRZOnExit.UseVisualStyleBackColor = false;
            //
            // xCheckBoxCheckOnExit
            //
            this.xCheckBoxCheckOnExit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxCheckOnExit.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxCheckOnExit.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xCheckBoxCheckOnExit.ForeColor = Color.FromArgb(255, 224, 192);
            this.xCheckBoxCheckOnExit.Location = new Point(15, 37);
            this.xCheckBoxCheckOnExit.Name = "xCheckBoxCheckOnExit";
            this.xCheckBoxCheckOnExit.Padding = new Padding(2);
            this.xCheckBoxCheckOnExit.Size = new Size(184, 27);
            this.xCheckBoxCheckOnExit.TabIndex = 701;
            this.xCheckBoxCheckOnExit.Text = "Check on Closing";
            this.xCheckBoxCheckOnExit.UseVisualStyleBackColor = false;
            //
            // checkBoxUpdates2
            //
            this.checkBoxUpdates2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.checkBoxUpdates2.DisabledColor = Color.FromArgb(100, 100, 100);
            this.checkBoxUpdates2.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxUpdates2.ForeColor = Color.FromArgb(255, 224, 192);
            this.checkBoxUpdates2.Location = new Point(686, 449);
            this.checkBoxUpdates2.Name = "checkBoxUpdates2";
            this.checkBoxUpdates2.Padding = new Padding(2);
            this.checkBoxUpdates2.Size = new Size(190, 27);
            this.checkBoxUpdates2.TabIndex = 697;
            this.checkBoxUpdates2.Text = "Check for updates";
            this.checkBoxUpdates2.UseVisualStyleBackColor = false;
            this.checkBoxUpdates2.CheckedChanged += new EventHandler(this.checkBoxUpdates2_CheckedChanged);
            //
            // groupBoxClusterRefresh
            //
            this.groupBoxClusterRefresh.Controls.Add(this.numericUpDownClustersAutorefresh);
            this.groupBoxClusterRefresh.Controls.Add(this.labelClusterAutoRef2);
            this.groupBoxClusterRefresh.Controls.Add(this.labelSec);
            this.groupBoxClusterRefresh.Controls.Add(this.labelClusterAutoRef1);
            this.groupBoxClusterRefresh.ForeColor = Color.FromArgb(224, 224, 225);
            this.groupBoxClusterRefresh.Location = new Point(670, 223);
            this.groupBoxClusterRefresh.Name = "groupBoxClusterRefresh";
            this.groupBoxClusterRefresh.Size = new Size(532, 203);
            this.groupBoxClusterRefresh.TabIndex = 690;
            this.groupBoxClusterRefresh.TabStop = false;
            this.groupBoxClusterRefresh.Text = "Clusters autorefresh";
            //
            // numericUpDownClustersAutorefresh
            //
            this.numericUpDownClustersAutorefresh.Location = new Point(157, 76);
            this.numericUpDownClustersAutorefresh.Maximum = new decimal(new int[] {
                180,
                0,
                0,
                0});
            this.numericUpDownClustersAutorefresh.Minimum = new decimal(new int[] {
                15,
                0,
                0,
                0});
            this.numericUpDownClustersAutorefresh.Name = "numericUpDownClustersAutorefresh";
            this.numericUpDownClustersAutorefresh.Size = new Size(120, 27);
            this.numericUpDownClustersAutorefresh.TabIndex = 3;
            this.numericUpDownClustersAutorefresh.Value = new decimal(new int[] {
                90,
                0,
                0,
                0});
            //
            // labelClusterAutoRef2
            //
            this.labelClusterAutoRef2.AutoSize = true;
            this.labelClusterAutoRef2.Location = new Point(23, 122);
            this.labelClusterAutoRef2.Name = "labelClusterAutoRef2";
            this.labelClusterAutoRef2.Size = new Size(308, 40);
            this.labelClusterAutoRef2.TabIndex = 5;
            this.labelClusterAutoRef2.Text = "With telnet cluster fast refresh enabled, \r\nthe time will be divided by two.";
            //
            // labelSec
            //
            this.labelSec.AutoSize = true;
            this.labelSec.Location = new Point(291, 83);
            this.labelSec.Name = "labelSec";
            this.labelSec.Size = new Size(40, 20);
            this.labelSec.TabIndex = 4;
            this.labelSec.Text = "sec.";
            //
            // labelClusterAutoRef1
            //
            this.labelClusterAutoRef1.AutoSize = true;
            this.labelClusterAutoRef1.Location = new Point(23, 34);
            this.labelClusterAutoRef1.Name = "labelClusterAutoRef1";
            this.labelClusterAutoRef1.Size = new Size(316, 40);
            this.labelClusterAutoRef1.TabIndex = 2;
            this.labelClusterAutoRef1.Text = "When automatic cluster refresh enabled, \r\nrefresh every:";
            //
            // panel5
            //
            this.panel5.BackColor = Color.FromArgb(224, 224, 224);
            this.panel5.Location = new Point(623, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(2, 472);
            this.panel5.TabIndex = 689;
            //
            // groupBoxBackup
            //
            this.groupBoxBackup.Controls.Add(this.numericUpDownBackup);
            this.groupBoxBackup.Controls.Add(this.labelDays);
            this.groupBoxBackup.Controls.Add(this.checkBoxBackup);
            this.groupBoxBackup.ForeColor = Color.FromArgb(224, 224, 225);
            this.groupBoxBackup.Location = new Point(670, 40);
            this.groupBoxBackup.Name = "groupBoxBackup";
            this.groupBoxBackup.Size = new Size(532, 148);
            this.groupBoxBackup.TabIndex = 149;
            this.groupBoxBackup.TabStop = false;
            this.groupBoxBackup.Text = "Backup";
            //
            // numericUpDownBackup
            //
            this.numericUpDownBackup.Location = new Point(157, 91);
            this.numericUpDownBackup.Maximum = new decimal(new int[] {
                180,
                0,
                0,
                0});
            this.numericUpDownBackup.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
            this.numericUpDownBackup.Name = "numericUpDownBackup";
            this.numericUpDownBackup.Size = new Size(120, 27);
            this.numericUpDownBackup.TabIndex = 3;
            this.numericUpDownBackup.Value = new decimal(new int[] {
                30,
                0,
                0,
                0});
            //
            // labelDays
            //
            this.labelDays.Location = new Point(27, 91);
            this.labelDays.Name = "labelDays";
            this.labelDays.Size = new Size(118, 27);
            this.labelDays.TabIndex = 2;
            this.labelDays.Text = "Days:";
            this.labelDays.TextAlign = ContentAlignment.MiddleRight;
            //
            // checkBoxBackup
            //
            this.checkBoxBackup.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.checkBoxBackup.DisabledColor = Color.FromArgb(100, 100, 100);
            this.checkBoxBackup.Location = new Point(23, 35);
            this.checkBoxBackup.Name = "checkBoxBackup";
            this.checkBoxBackup.Padding = new Padding(2);
            this.checkBoxBackup.Size = new Size(413, 27);
            this.checkBoxBackup.TabIndex = 1;
            this.checkBoxBackup.Text = "Remind to make a copy when closing the program.";
            this.checkBoxBackup.UseVisualStyleBackColor = false;
            //
            // labelSchedInfo
            //
            this.labelSchedInfo.AutoSize = true;
            this.labelSchedInfo.ForeColor = Color.FromArgb(255, 224, 192);
            this.labelSchedInfo.Location = new Point(34, 498);
            this.labelSchedInfo.Name = "labelSchedInfo";
            this.labelSchedInfo.Size = new Size(441, 20);
            this.labelSchedInfo.TabIndex = 148;
            this.labelSchedInfo.Text = "Remember to configure QRZ, LoTW, HrdLog and ClubLog";
            //
            // labelWine
            //
            this.labelWine.ForeColor = Color.FromArgb(255, 192, 192);
            this.labelWine.Location = new Point(220, 17);
            this.labelWine.Name = "labelWine";
            this.labelWine.Size = new Size(359, 20);
            this.labelWine.TabIndex = 694;
            this.labelWine.Text = "Use is not recommended in Wine/Linux";
            this.labelWine.TextAlign = ContentAlignment.TopRight;
            this.labelWine.Visible = false;
            //
            // labelQRZPaid2
            //
            this.labelQRZPaid2.AutoSize = true;
            this.labelQRZPaid2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.labelQRZPaid2.ForeColor = Color.FromArgb(255, 192, 192);
            this.labelQRZPaid2.Location = new Point(16, 531);
            this.labelQRZPaid2.Name = "labelQRZPaid2";
            this.labelQRZPaid2.Size = new Size(770, 18);
            this.labelQRZPaid2.TabIndex = 688;
            this.labelQRZPaid2.Tag = "IgnoreFontSize";
            this.labelQRZPaid2.Text = "Downloading and sending data from QRZ requires a paid subscription from QRZ.com, e." +
                "g. QRZ XML Logbook Data";
            //
            // tabPageMisc
            //
            this.tabPageMisc.BackColor = Color.FromArgb(32, 32, 32);
            this.tabPageMisc.Controls.Add(this.xButtonContactForm);
            this.tabPageMisc.Controls.Add(this.xButtonResourceEditor);
            this.tabPageMisc.Controls.Add(this.checkBoxUpdates);
            this.tabPageMisc.Controls.Add(this.xCheckBoxAllowMultipleRuns);
            this.tabPageMisc.Controls.Add(this.labelAdiStatus);
            this.tabPageMisc.Controls.Add(this.label7);
            this.tabPageMisc.Controls.Add(this.xButtonAssociate);
            this.tabPageMisc.Controls.Add(this.xButtonImportFromLog4OM);
            this.tabPageMisc.Controls.Add(this.xButtonLog4OM);
            this.tabPageMisc.Controls.Add(this.xButtonUpdateLog);
            this.tabPageMisc.Controls.Add(this.xButtonClearWebCache);
            this.tabPageMisc.Controls.Add(this.xButtonExportTemplates);
            this.tabPageMisc.Controls.Add(this.xButtonNet);
            this.tabPageMisc.Controls.Add(this.xButtonNoNet);
            this.tabPageMisc.Controls.Add(this.xButtonMakeBackup);
            this.tabPageMisc.Controls.Add(this.xButtonLanguage);
            this.tabPageMisc.Location = new Point(4, 29);
            this.tabPageMisc.Name = "tabPageMisc";
            this.tabPageMisc.Padding = new Padding(3);
            this.tabPageMisc.Size = new Size(1248, 552);
            this.tabPageMisc.TabIndex = 4;
            this.tabPageMisc.Text = "Misc";
            //
            // xButtonContactForm
            //
            this.xButtonContactForm.ForeColor = Color.FromArgb(255, 224, 192);
            this.xButtonContactForm.IgnoreForeColorChange = true;
            this.xButtonContactForm.Location = new Point(841, 198);
            this.xButtonContactForm.Name = "xButtonContactForm";
            this.xButtonContactForm.NoDrawSelection = true;
            this.xButtonContactForm.Size = new Size(346, 52);
            this.xButtonContactForm.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonContactForm.TabIndex = 698;
            this.xButtonContactForm.Text = "Contact Form\r\nSend a Message to the Author";
            this.xButtonContactForm.TextLarge = "Contact Form";
            this.xButtonContactForm.TextSmall = "Send a Message to the Author";
            this.xButtonContactForm.UseVisualStyleBackColor = true;
            this.xButtonContactForm.Click += new EventHandler(this.xButtonContactForm_Click);
            //
            // xButtonResourceEditor
            //
            this.xButtonResourceEditor.ForeColor = Color.FromArgb(224, 224, 224);
            this.xButtonResourceEditor.Location = new Point(841, 100);
            this.xButtonResourceEditor.Name = "xButtonResourceEditor";
            this.xButtonResourceEditor.Size = new Size(346, 52);
            this.xButtonResourceEditor.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonResourceEditor.TabIndex = 697;
            this.xButtonResourceEditor.Text = "Resource editor";
            this.xButtonResourceEditor.TextLarge = "Resource editor";
            this.xButtonResourceEditor.TextSmall = "";
            this.xButtonResourceEditor.UseVisualStyleBackColor = true;
            this.xButtonResourceEditor.Click += new EventHandler(this.xButtonResourceEditor_Click);
            //
            // checkBoxUpdates
            //
            this.checkBoxUpdates.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.checkBoxUpdates.DisabledColor = Color.FromArgb(100, 100, 100);
            this.checkBoxUpdates.ForeColor = Color.FromArgb(255, 224, 192);
            this.checkBoxUpdates.Location = new Point(661, 372);
            this.checkBoxUpdates.Name = "checkBoxUpdates";
            this.checkBoxUpdates.Padding = new Padding(2);
            this.checkBoxUpdates.Size = new Size(173, 27);
            this.checkBoxUpdates.TabIndex = 696;
            this.checkBoxUpdates.Text = "Check for updates";
            this.checkBoxUpdates.UseVisualStyleBackColor = false;
            this.checkBoxUpdates.CheckedChanged += new EventHandler(this.checkBoxUpdates_CheckedChanged);
            //
            // xCheckBoxAllowMultipleRuns
            //
            this.xCheckBoxAllowMultipleRuns.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.xCheckBoxAllowMultipleRuns.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxAllowMultipleRuns.Location = new Point(661, 337);
            this.xCheckBoxAllowMultipleRuns.Name = "xCheckBoxAllowMultipleRuns";
            this.xCheckBoxAllowMultipleRuns.Size = new Size(513, 27);
            this.xCheckBoxAllowMultipleRuns.TabIndex = 170;
            this.xCheckBoxAllowMultipleRuns.Text = "Allow the program to run from different locations simultaneously";
            this.xCheckBoxAllowMultipleRuns.UseVisualStyleBackColor = true;
            //
            // labelAdiStatus
            //
            this.labelAdiStatus.AutoEllipsis = true;
            this.labelAdiStatus.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.labelAdiStatus.Location = new Point(41, 482);
            this.labelAdiStatus.Name = "labelAdiStatus";
            this.labelAdiStatus.Size = new Size(582, 61);
            this.labelAdiStatus.TabIndex = 167;
            this.labelAdiStatus.Tag = "IgnoreFontSize";
            this.labelAdiStatus.Text = "-";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new Point(545, 353);
            this.label7.Name = "label7";
            this.label7.Size = new Size(33, 20);
            this.label7.TabIndex = 152;
            this.label7.Text = "OK";
            this.label7.Visible = false;
            //
            // xButtonAssociate
            //
            this.xButtonAssociate.ForeColor = Color.FromArgb(224, 224, 224);
            this.xButtonAssociate.Location = new Point(44, 426);
            this.xButtonAssociate.Name = "xButtonAssociate";
            this.xButtonAssociate.Size = new Size(500, 52);
            this.xButtonAssociate.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonAssociate.TabIndex = 166;
            this.xButtonAssociate.Text = "Enable the association of adi and adif files to this program.\r\nClicking on the f" +
                "ile in the explorer will open LogBook with the import option";
            this.xButtonAssociate.TextLarge = "Enable the association of adi and adif files to this program.";
            this.xButtonAssociate.TextSmall = "Clicking on the file in the explorer will open LogBook with the import option";
            this.xButtonAssociate.UseVisualStyleBackColor = true;
            this.xButtonAssociate.Click += new EventHandler(this.xButtonAssociate_Click);
            //
            // xButtonImportFromLog4OM
            //
            this.xButtonImportFromLog4OM.ForeColor = Color.FromArgb(224, 224, 224);
            this.xButtonImportFromLog4OM.Location = new Point(449, 100);
            this.xButtonImportFromLog4OM.Name = "xButtonImportFromLog4OM";
            this.xButtonImportFromLog4OM.Size = new Size(346, 52);
            this.xButtonImportFromLog4OM.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonImportFromLog4OM.TabIndex = 165;
            this.xButtonImportFromLog4OM.Text = "Import all logs\r\ndirectly from  Log4OM database";
            this.xButtonImportFromLog4OM.TextLarge = "Import all logs";
            this.xButtonImportFromLog4OM.TextSmall = "directly from  Log4OM database";
            this.xButtonImportFromLog4OM.UseVisualStyleBackColor = true;
            this.xButtonImportFromLog4OM.Click += new EventHandler(this.xButtonFromLog4OM_Click);
            //
            // xButtonLog4OM
            //
            this.xButtonLog4OM.ForeColor = Color.FromArgb(224, 224, 224);
            this.xButtonLog4OM.Location = new Point(449, 26);
            this.xButtonLog4OM.Name = "xButtonLog4OM";
            this.xButtonLog4OM.Size = new Size(346, 52);
            this.xButtonLog4OM.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonLog4OM.TabIndex = 164;
            this.xButtonLog4OM.Text = "Export all logs and logboks\r\ndirectly to  Log4OM database";
            this.xButtonLog4OM.TextLarge = "Export all logs and logboks";
            this.xButtonLog4OM.TextSmall = "directly to  Log4OM database";
            this.xButtonLog4OM.UseVisualStyleBackColor = true;
            this.xButtonLog4OM.Click += new EventHandler(this.xButtonLog4OM_Click);
            //
            // xButtonUpdateLog
            //
            this.xButtonUpdateLog.Location = new Point(36, 338);
            this.xButtonUpdateLog.Name = "xButtonUpdateLog";
            this.xButtonUpdateLog.Size = new Size(500, 52);
            this.xButtonUpdateLog.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonUpdateLog.TabIndex = 151;
            this.xButtonUpdateLog.Text = "Update data from older versions of the logbook\r\nRST reports and frequency appea" +
                "rance";
            this.xButtonUpdateLog.TextLarge = "Update data from older versions of the logbook";
            this.xButtonUpdateLog.TextSmall = "RST reports and frequency appearance";
            this.xButtonUpdateLog.UseVisualStyleBackColor = true;
            this.xButtonUpdateLog.Click += new EventHandler(this.xButtonUpdateLog_Click);
            //
            // xButtonClearWebCache
            //
            this.xButtonClearWebCache.Location = new Point(661, 426);
            this.xButtonClearWebCache.Name = "xButtonClearWebCache";
            this.xButtonClearWebCache.Size = new Size(526, 52);
            this.xButtonClearWebCache.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonClearWebCache.TabIndex = 145;
            this.xButtonClearWebCache.Text = "Clear Web Browser cache\r\nWorks only if browser was not used in this session";
            this.xButtonClearWebCache.TextLarge = "Clear Web Browser cache";
            this.xButtonClearWebCache.TextSmall = "Works only if browser was not used in this session";
            this.xButtonClearWebCache.UseVisualStyleBackColor = true;
            this.xButtonClearWebCache.Click += new EventHandler(this.xButtonClearWebCache_Click);
            //
            // xButtonExportTemplates
            //
            this.xButtonExportTemplates.Location = new Point(36, 198);
            this.xButtonExportTemplates.Name = "xButtonExportTemplates";
            this.xButtonExportTemplates.Size = new Size(346, 52);
            this.xButtonExportTemplates.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonExportTemplates.TabIndex = 143;
            this.xButtonExportTemplates.Text = "Configure export templates";
            this.xButtonExportTemplates.TextLarge = "Configure export templates";
            this.xButtonExportTemplates.TextSmall = "";
            this.xButtonExportTemplates.UseVisualStyleBackColor = true;
            this.xButtonExportTemplates.Click += new EventHandler(this.xButtonExport_Click);
            //
            // xButtonNet
            //
            this.xButtonNet.Location = new Point(36, 100);
            this.xButtonNet.Name = "xButtonNet";
            this.xButtonNet.Size = new Size(346, 52);
            this.xButtonNet.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonNet.TabIndex = 138;
            this.xButtonNet.Text = "Enable Internet features\r\nclusters, qrz, email, LoTW";
            this.xButtonNet.TextLarge = "Enable Internet features";
            this.xButtonNet.TextSmall = "clusters, qrz, email, LoTW";
            this.xButtonNet.UseVisualStyleBackColor = true;
            this.xButtonNet.Click += new EventHandler(this.xButtonNet_Click);
            //
            // xButtonNoNet
            //
            this.xButtonNoNet.Location = new Point(36, 26);
            this.xButtonNoNet.Name = "xButtonNoNet";
            this.xButtonNoNet.Size = new Size(346, 52);
            this.xButtonNoNet.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonNoNet.TabIndex = 137;
            this.xButtonNoNet.Text = "Disable Internet features\r\nclusters, qrz, email, LoTW, WSJTX";
            this.xButtonNoNet.TextLarge = "Disable Internet features";
            this.xButtonNoNet.TextSmall = "clusters, qrz, email, LoTW, WSJTX";
            this.xButtonNoNet.UseVisualStyleBackColor = true;
            this.xButtonNoNet.Click += new EventHandler(this.xButtonNoNet_Click);
            //
            // xButtonMakeBackup
            //
            this.xButtonMakeBackup.ForeColor = Color.FromArgb(224, 224, 224);
            this.xButtonMakeBackup.Location = new Point(841, 26);
            this.xButtonMakeBackup.Name = "xButtonMakeBackup";
            this.xButtonMakeBackup.Size = new Size(346, 52);
            this.xButtonMakeBackup.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonMakeBackup.TabIndex = 134;
            this.xButtonMakeBackup.Text = "Make Backup";
            this.xButtonMakeBackup.TextLarge = "Make Backup";
            this.xButtonMakeBackup.TextSmall = "";
            this.xButtonMakeBackup.UseVisualStyleBackColor = true;
            this.xButtonMakeBackup.Click += new EventHandler(this.xButtonMakeBackup_Click);
            //
            // xButtonLanguage
            //
            this.xButtonLanguage.Location = new Point(449, 198);
            this.xButtonLanguage.Name = "xButtonLanguage";
            this.xButtonLanguage.Size = new Size(346, 52);
            this.xButtonLanguage.SmallFont = new Font("Microsoft Sans Serif", 7.8F);
            this.xButtonLanguage.TabIndex = 131;
            this.xButtonLanguage.Text = "Select language / Wybierz język";
            this.xButtonLanguage.TextLarge = "Select language / Wybierz język";
            this.xButtonLanguage.TextSmall = "";
            this.xButtonLanguage.UseVisualStyleBackColor = true;
            this.xButtonLanguage.Click += new EventHandler(this.xButtonLanguage_Click);
            //
            // tabPageApperance
            //
            this.tabPageApperance.BackColor = Color.FromArgb(32, 32, 32);
            this.tabPageApperance.Controls.Add(this.labelSplashFaster);
            this.tabPageApperance.Controls.Add(this.xCheckBoxSplashScreen);
            this.tabPageApperance.Controls.Add(this.labelFontInfo);
            this.tabPageApperance.Controls.Add(this.panel9);
            this.tabPageApperance.Controls.Add(this.xRadioButtonCustomFonts);
            this.tabPageApperance.Controls.Add(this.xRadioButtonDefaultFonts);
            this.tabPageApperance.Controls.Add(this.labelFontSizes);
            this.tabPageApperance.Controls.Add(this.label5);
            this.tabPageApperance.Controls.Add(this.numericUpDownTextBoxesSizes);
            this.tabPageApperance.Controls.Add(this.labelDarkModeInfo);
            this.tabPageApperance.Controls.Add(this.labelTextBoxesSizes);
            this.tabPageApperance.Controls.Add(this.xCheckBoxDarkScheme);
            this.tabPageApperance.Controls.Add(this.xButtonDefaults125);
            this.tabPageApperance.Controls.Add(this.xButtonDefaults100);
            this.tabPageApperance.Controls.Add(this.labelVisualStyles);
            this.tabPageApperance.Controls.Add(this.label4);
            this.tabPageApperance.Controls.Add(this.xCheckBoxVisualStyles);
            this.tabPageApperance.Controls.Add(this.numericUpDownListRowHeight);
            this.tabPageApperance.Controls.Add(this.labelTextSize);
            this.tabPageApperance.Controls.Add(this.labelListRowHeight);
            this.tabPageApperance.Controls.Add(this.labelLogListTextSize);
            this.tabPageApperance.Controls.Add(this.label11);
            this.tabPageApperance.Controls.Add(this.labelLogButtonsTextSize);
            this.tabPageApperance.Controls.Add(this.label10);
            this.tabPageApperance.Controls.Add(this.numericUpDownLogTextSize);
            this.tabPageApperance.Controls.Add(this.label9);
            this.tabPageApperance.Controls.Add(this.numericUpDownLogListsSize);
            this.tabPageApperance.Controls.Add(this.numericUpDownLogButtonsTextSize);
            this.tabPageApperance.Location = new Point(4, 29);
            this.tabPageApperance.Name = "tabPageApperance";
            this.tabPageApperance.Padding = new Padding(3);
            this.tabPageApperance.Size = new Size(1248, 552);
            this.tabPageApperance.TabIndex = 11;
            this.tabPageApperance.Text = "Apperance";
            //
            // labelSplashFaster
            //
            this.labelSplashFaster.AutoSize = true;
            this.labelSplashFaster.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.labelSplashFaster.ForeColor = Color.Silver;
        }
    }
}
