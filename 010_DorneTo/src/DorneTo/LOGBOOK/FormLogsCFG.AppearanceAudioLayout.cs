/*
 * Lays out the settings form's font, map, audio recorder and Wine controls, setting their
 * positions, texts, value ranges and event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Media;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SelvaRa;

namespace DorneTo.LOGBOOK
{
    public partial class FormLogsCFG : BaseForm
    {
        /// <summary>
        /// All five size spinners, including row height, share one ValueChanged handler, and the
        /// three font combo boxes share one owner-draw handler.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogsCFG));
            this.labelSplashFaster.Location = new System.Drawing.Point(79, 220);
            this.labelSplashFaster.Name = "labelSplashFaster";
            this.labelSplashFaster.Size = new System.Drawing.Size(184, 18);
            this.labelSplashFaster.TabIndex = 191;
            this.labelSplashFaster.Tag = "IgnoreFontSize";
            this.labelSplashFaster.Text = "A little faster program start.";
            this.xCheckBoxSplashScreen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxSplashScreen.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxSplashScreen.Location = new System.Drawing.Point(38, 190);
            this.xCheckBoxSplashScreen.Name = "xCheckBoxSplashScreen";
            this.xCheckBoxSplashScreen.Size = new System.Drawing.Size(204, 27);
            this.xCheckBoxSplashScreen.TabIndex = 190;
            this.xCheckBoxSplashScreen.Text = "Disable splash screen";
            this.xCheckBoxSplashScreen.UseVisualStyleBackColor = true;
            this.labelFontInfo.AutoSize = true;
            this.labelFontInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelFontInfo.ForeColor = Color.FromArgb(255, 192, 192);
            this.labelFontInfo.Location = new System.Drawing.Point(329, 509);
            this.labelFontInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFontInfo.Name = "labelFontInfo";
            this.labelFontInfo.Size = new System.Drawing.Size(549, 18);
            this.labelFontInfo.TabIndex = 189;
            this.labelFontInfo.Tag = "FontSize-1";
            this.labelFontInfo.Text = "Changing the font typeface as well as its size may require restarting the applica" +
    "tion.";
            this.panel9.Controls.Add(this.labelBaseFont);
            this.panel9.Controls.Add(this.comboBoxMenusFont);
            this.panel9.Controls.Add(this.labelGridsFont);
            this.panel9.Controls.Add(this.comboBoxGridsFont);
            this.panel9.Controls.Add(this.labelMenusFont);
            this.panel9.Controls.Add(this.comboBoxBaseFont);
            this.panel9.Location = new System.Drawing.Point(3, 357);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(625, 144);
            this.panel9.TabIndex = 188;
            this.labelBaseFont.DisabledColor = Color.FromArgb(120, 120, 120);
            this.labelBaseFont.Location = new System.Drawing.Point(13, 9);
            this.labelBaseFont.Name = "labelBaseFont";
            this.labelBaseFont.Size = new System.Drawing.Size(213, 34);
            this.labelBaseFont.TabIndex = 182;
            this.labelBaseFont.Text = "Base Font:";
            this.labelBaseFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.comboBoxMenusFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxMenusFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMenusFont.FormattingEnabled = true;
            this.comboBoxMenusFont.ItemHeight = 24;
            this.comboBoxMenusFont.Location = new System.Drawing.Point(232, 107);
            this.comboBoxMenusFont.Name = "comboBoxMenusFont";
            this.comboBoxMenusFont.Size = new System.Drawing.Size(324, 30);
            this.comboBoxMenusFont.TabIndex = 187;
            this.comboBoxMenusFont.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxBaseFont_DrawItem);
            this.labelGridsFont.DisabledColor = Color.FromArgb(120, 120, 120);
            this.labelGridsFont.Location = new System.Drawing.Point(13, 56);
            this.labelGridsFont.Name = "labelGridsFont";
            this.labelGridsFont.Size = new System.Drawing.Size(213, 34);
            this.labelGridsFont.TabIndex = 183;
            this.labelGridsFont.Text = "Grids Font:";
            this.labelGridsFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.comboBoxGridsFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxGridsFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGridsFont.FormattingEnabled = true;
            this.comboBoxGridsFont.ItemHeight = 24;
            this.comboBoxGridsFont.Location = new System.Drawing.Point(232, 60);
            this.comboBoxGridsFont.Name = "comboBoxGridsFont";
            this.comboBoxGridsFont.Size = new System.Drawing.Size(324, 30);
            this.comboBoxGridsFont.TabIndex = 186;
            this.comboBoxGridsFont.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxBaseFont_DrawItem);
            this.labelMenusFont.DisabledColor = Color.FromArgb(120, 120, 120);
            this.labelMenusFont.Location = new System.Drawing.Point(13, 103);
            this.labelMenusFont.Name = "labelMenusFont";
            this.labelMenusFont.Size = new System.Drawing.Size(213, 34);
            this.labelMenusFont.TabIndex = 184;
            this.labelMenusFont.Text = "Menus Font:";
            this.labelMenusFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.comboBoxBaseFont.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxBaseFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaseFont.FormattingEnabled = true;
            this.comboBoxBaseFont.ItemHeight = 24;
            this.comboBoxBaseFont.Location = new System.Drawing.Point(232, 13);
            this.comboBoxBaseFont.Name = "comboBoxBaseFont";
            this.comboBoxBaseFont.Size = new System.Drawing.Size(324, 30);
            this.comboBoxBaseFont.TabIndex = 185;
            this.comboBoxBaseFont.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxBaseFont_DrawItem);
            this.xRadioButtonCustomFonts.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xRadioButtonCustomFonts.Location = new System.Drawing.Point(40, 322);
            this.xRadioButtonCustomFonts.Name = "xRadioButtonCustomFonts";
            this.xRadioButtonCustomFonts.Size = new System.Drawing.Size(174, 27);
            this.xRadioButtonCustomFonts.TabIndex = 181;
            this.xRadioButtonCustomFonts.Text = "Use custom Fonts";
            this.xRadioButtonCustomFonts.UseVisualStyleBackColor = true;
            this.xRadioButtonCustomFonts.CheckedChanged += new System.EventHandler(this.xRadioButtonCustomFonts_CheckedChanged);
            this.xRadioButtonDefaultFonts.Checked = true;
            this.xRadioButtonDefaultFonts.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xRadioButtonDefaultFonts.Location = new System.Drawing.Point(40, 280);
            this.xRadioButtonDefaultFonts.Name = "xRadioButtonDefaultFonts";
            this.xRadioButtonDefaultFonts.Size = new System.Drawing.Size(169, 27);
            this.xRadioButtonDefaultFonts.TabIndex = 180;
            this.xRadioButtonDefaultFonts.TabStop = true;
            this.xRadioButtonDefaultFonts.Text = "Use default Fonts";
            this.xRadioButtonDefaultFonts.UseVisualStyleBackColor = true;
            this.labelFontSizes.AutoSize = true;
            this.labelFontSizes.ForeColor = Color.FromArgb(255, 224, 192);
            this.labelFontSizes.Location = new System.Drawing.Point(708, 21);
            this.labelFontSizes.Name = "labelFontSizes";
            this.labelFontSizes.Size = new System.Drawing.Size(87, 20);
            this.labelFontSizes.TabIndex = 179;
            this.labelFontSizes.Text = "Font sizes";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(1055, 175);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 20);
            this.label5.TabIndex = 163;
            this.label5.Text = "pt";
            this.numericUpDownTextBoxesSizes.Location = new System.Drawing.Point(929, 170);
            this.numericUpDownTextBoxesSizes.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDownTextBoxesSizes.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDownTextBoxesSizes.Name = "numericUpDownTextBoxesSizes";
            this.numericUpDownTextBoxesSizes.Size = new System.Drawing.Size(120, 27);
            this.numericUpDownTextBoxesSizes.TabIndex = 162;
            this.numericUpDownTextBoxesSizes.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownTextBoxesSizes.ValueChanged += new System.EventHandler(this.numericUpDownLogTextSize_ValueChanged);
            this.labelDarkModeInfo.AutoSize = true;
            this.labelDarkModeInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelDarkModeInfo.ForeColor = System.Drawing.Color.Silver;
            this.labelDarkModeInfo.Location = new System.Drawing.Point(79, 52);
            this.labelDarkModeInfo.Name = "labelDarkModeInfo";
            this.labelDarkModeInfo.Size = new System.Drawing.Size(394, 18);
            this.labelDarkModeInfo.TabIndex = 178;
            this.labelDarkModeInfo.Tag = "IgnoreFontSize";
            this.labelDarkModeInfo.Text = "Data tables, text input, and title bars in a dark color scheme";
            this.labelTextBoxesSizes.Location = new System.Drawing.Point(635, 167);
            this.labelTextBoxesSizes.Name = "labelTextBoxesSizes";
            this.labelTextBoxesSizes.Size = new System.Drawing.Size(288, 32);
            this.labelTextBoxesSizes.TabIndex = 161;
            this.labelTextBoxesSizes.Text = "Text Boxes and Lists Size:";
            this.labelTextBoxesSizes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.xCheckBoxDarkScheme.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxDarkScheme.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxDarkScheme.Location = new System.Drawing.Point(38, 21);
            this.xCheckBoxDarkScheme.Name = "xCheckBoxDarkScheme";
            this.xCheckBoxDarkScheme.Size = new System.Drawing.Size(137, 27);
            this.xCheckBoxDarkScheme.TabIndex = 177;
            this.xCheckBoxDarkScheme.Text = "Dark scheme";
            this.xCheckBoxDarkScheme.UseVisualStyleBackColor = true;
            this.xCheckBoxDarkScheme.CheckedChanged += new System.EventHandler(this.xCheckBoxDarkScheme_Click);
            this.xButtonDefaults125.Location = new System.Drawing.Point(727, 388);
            this.xButtonDefaults125.Name = "xButtonDefaults125";
            this.xButtonDefaults125.Size = new System.Drawing.Size(369, 40);
            this.xButtonDefaults125.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonDefaults125.TabIndex = 160;
            this.xButtonDefaults125.Text = "Default values for 125% font scaling";
            this.xButtonDefaults125.TextLarge = "Default values for 125% font scaling";
            this.xButtonDefaults125.TextSmall = "";
            this.xButtonDefaults125.UseVisualStyleBackColor = true;
            this.xButtonDefaults125.Click += new System.EventHandler(this.xButtonDefaults125_Click);
            this.xButtonDefaults100.Location = new System.Drawing.Point(727, 326);
            this.xButtonDefaults100.Name = "xButtonDefaults100";
            this.xButtonDefaults100.Size = new System.Drawing.Size(369, 40);
            this.xButtonDefaults100.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonDefaults100.TabIndex = 159;
            this.xButtonDefaults100.Text = "Default values for 100% font scaling";
            this.xButtonDefaults100.TextLarge = "Default values for 100% font scaling";
            this.xButtonDefaults100.TextSmall = "";
            this.xButtonDefaults100.UseVisualStyleBackColor = true;
            this.xButtonDefaults100.Click += new System.EventHandler(this.xButtonDefaults100_Click);
            this.labelVisualStyles.AutoSize = true;
            this.labelVisualStyles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelVisualStyles.ForeColor = System.Drawing.Color.Silver;
            this.labelVisualStyles.Location = new System.Drawing.Point(79, 134);
            this.labelVisualStyles.Name = "labelVisualStyles";
            this.labelVisualStyles.Size = new System.Drawing.Size(358, 36);
            this.labelVisualStyles.TabIndex = 176;
            this.labelVisualStyles.Tag = "IgnoreFontSize";
            this.labelVisualStyles.Text = "Unchecking is recommended for low-end computers,\r\nvirtual machines and remote des" +
    "ktops";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1055, 279);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 20);
            this.label4.TabIndex = 158;
            this.label4.Text = "px";
            this.xCheckBoxVisualStyles.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxVisualStyles.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxVisualStyles.Location = new System.Drawing.Point(38, 104);
            this.xCheckBoxVisualStyles.Name = "xCheckBoxVisualStyles";
            this.xCheckBoxVisualStyles.Size = new System.Drawing.Size(190, 27);
            this.xCheckBoxVisualStyles.TabIndex = 175;
            this.xCheckBoxVisualStyles.Text = "Enable Visual Styles";
            this.xCheckBoxVisualStyles.UseVisualStyleBackColor = true;
            this.xCheckBoxVisualStyles.CheckedChanged += new System.EventHandler(this.xCheckBoxVisualStyles_CheckedChanged);
            this.numericUpDownListRowHeight.Location = new System.Drawing.Point(929, 274);
            this.numericUpDownListRowHeight.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDownListRowHeight.Name = "numericUpDownListRowHeight";
            this.numericUpDownListRowHeight.Size = new System.Drawing.Size(120, 27);
            this.numericUpDownListRowHeight.TabIndex = 157;
            this.numericUpDownListRowHeight.Value = new decimal(new int[] {
            28,
            0,
            0,
            0});
            this.numericUpDownListRowHeight.ValueChanged += new System.EventHandler(this.numericUpDownLogTextSize_ValueChanged);
            this.labelTextSize.Location = new System.Drawing.Point(635, 67);
            this.labelTextSize.Name = "labelTextSize";
            this.labelTextSize.Size = new System.Drawing.Size(288, 24);
            this.labelTextSize.TabIndex = 147;
            this.labelTextSize.Text = "Texts Size:";
            this.labelTextSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelListRowHeight.Location = new System.Drawing.Point(635, 271);
            this.labelListRowHeight.Name = "labelListRowHeight";
            this.labelListRowHeight.Size = new System.Drawing.Size(288, 32);
            this.labelListRowHeight.TabIndex = 156;
            this.labelListRowHeight.Text = "LogBook List Row Height:";
            this.labelListRowHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelLogListTextSize.Location = new System.Drawing.Point(635, 219);
            this.labelLogListTextSize.Name = "labelLogListTextSize";
            this.labelLogListTextSize.Size = new System.Drawing.Size(288, 32);
            this.labelLogListTextSize.TabIndex = 148;
            this.labelLogListTextSize.Text = "LogBook List  Text Size:";
            this.labelLogListTextSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1055, 123);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 20);
            this.label11.TabIndex = 155;
            this.label11.Text = "pt";
            this.labelLogButtonsTextSize.Location = new System.Drawing.Point(635, 115);
            this.labelLogButtonsTextSize.Name = "labelLogButtonsTextSize";
            this.labelLogButtonsTextSize.Size = new System.Drawing.Size(288, 32);
            this.labelLogButtonsTextSize.TabIndex = 149;
            this.labelLogButtonsTextSize.Text = "Buttons Text Size:";
            this.labelLogButtonsTextSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1055, 227);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 20);
            this.label10.TabIndex = 154;
            this.label10.Text = "pt";
            this.numericUpDownLogTextSize.Location = new System.Drawing.Point(929, 66);
            this.numericUpDownLogTextSize.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDownLogTextSize.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDownLogTextSize.Name = "numericUpDownLogTextSize";
            this.numericUpDownLogTextSize.Size = new System.Drawing.Size(120, 27);
            this.numericUpDownLogTextSize.TabIndex = 150;
            this.numericUpDownLogTextSize.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownLogTextSize.ValueChanged += new System.EventHandler(this.numericUpDownLogTextSize_ValueChanged);
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1055, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 20);
            this.label9.TabIndex = 153;
            this.label9.Text = "pt";
            this.numericUpDownLogListsSize.Location = new System.Drawing.Point(929, 222);
            this.numericUpDownLogListsSize.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDownLogListsSize.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDownLogListsSize.Name = "numericUpDownLogListsSize";
            this.numericUpDownLogListsSize.Size = new System.Drawing.Size(120, 27);
            this.numericUpDownLogListsSize.TabIndex = 151;
            this.numericUpDownLogListsSize.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDownLogListsSize.ValueChanged += new System.EventHandler(this.numericUpDownLogTextSize_ValueChanged);
            this.numericUpDownLogButtonsTextSize.Location = new System.Drawing.Point(929, 118);
            this.numericUpDownLogButtonsTextSize.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDownLogButtonsTextSize.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDownLogButtonsTextSize.Name = "numericUpDownLogButtonsTextSize";
            this.numericUpDownLogButtonsTextSize.Size = new System.Drawing.Size(120, 27);
            this.numericUpDownLogButtonsTextSize.TabIndex = 152;
            this.numericUpDownLogButtonsTextSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownLogButtonsTextSize.ValueChanged += new System.EventHandler(this.numericUpDownLogTextSize_ValueChanged);
            this.tabPagePOTAMap.BackColor = Color.FromArgb(32, 32, 32);
            this.tabPagePOTAMap.Controls.Add(this.panel4);
            this.tabPagePOTAMap.Controls.Add(this.xTextOpenHamClockUDPPort);
            this.tabPagePOTAMap.Controls.Add(this.xCheckBoxTryChangeUDPport);
            this.tabPagePOTAMap.Controls.Add(this.labelStartRelayInfo);
            this.tabPagePOTAMap.Controls.Add(this.xButtonFindStartRelayBat);
            this.tabPagePOTAMap.Controls.Add(this.textBoxStartRelayFileName);
            this.tabPagePOTAMap.Controls.Add(this.labelStartRelayPath);
            this.tabPagePOTAMap.Controls.Add(this.xCheckBoxOpenHamClockRunRelayBat);
            this.tabPagePOTAMap.Controls.Add(this.labelMapChromiumDownloadInfo);
            this.tabPagePOTAMap.Controls.Add(this.xCheckBoxOpenHamClockAutostart);
            this.tabPagePOTAMap.Controls.Add(this.xButtonDownload);
            this.tabPagePOTAMap.Controls.Add(this.xCheckBoxForceWin7);
            this.tabPagePOTAMap.Controls.Add(this.labelWineAndWin7);
            this.tabPagePOTAMap.Controls.Add(this.checkBoxMapSync);
            this.tabPagePOTAMap.Controls.Add(this.checkBoxMapEnable);
            this.tabPagePOTAMap.Controls.Add(this.checkBoxMapAutoDetails);
            this.tabPagePOTAMap.Controls.Add(this.checkBoxMapGrid);
            this.tabPagePOTAMap.Controls.Add(this.checkBoxAutoShowMap);
            this.tabPagePOTAMap.Location = new System.Drawing.Point(4, 29);
            this.tabPagePOTAMap.Name = "tabPagePOTAMap";
            this.tabPagePOTAMap.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePOTAMap.Size = new System.Drawing.Size(1248, 552);
            this.tabPagePOTAMap.TabIndex = 6;
            this.tabPagePOTAMap.Text = "Map";
            this.tabPagePOTAMap.Click += new System.EventHandler(this.tabPagePOTAMap_Click);
            this.panel4.BackColor = Color.Gray;
            this.panel4.Location = new System.Drawing.Point(49, 296);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(585, 2);
            this.panel4.TabIndex = 741;
            this.xTextOpenHamClockUDPPort.BackColor = Color.FromArgb(234, 234, 234);
            this.xTextOpenHamClockUDPPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextOpenHamClockUDPPort.ForeColor = Color.Black;
            this.xTextOpenHamClockUDPPort.Location = new System.Drawing.Point(446, 506);
            this.xTextOpenHamClockUDPPort.Margin = new System.Windows.Forms.Padding(4);
            this.xTextOpenHamClockUDPPort.Name = "xTextOpenHamClockUDPPort";
            this.xTextOpenHamClockUDPPort.Size = new System.Drawing.Size(108, 27);
            this.xTextOpenHamClockUDPPort.TabIndex = 740;
            this.xCheckBoxTryChangeUDPport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxTryChangeUDPport.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxTryChangeUDPport.Location = new System.Drawing.Point(97, 506);
            this.xCheckBoxTryChangeUDPport.Name = "xCheckBoxTryChangeUDPport";
            this.xCheckBoxTryChangeUDPport.Padding = new System.Windows.Forms.Padding(2);
            this.xCheckBoxTryChangeUDPport.Size = new System.Drawing.Size(297, 27);
            this.xCheckBoxTryChangeUDPport.TabIndex = 739;
            this.xCheckBoxTryChangeUDPport.Text = "In start-relay.bat try set UDP Port :";
            this.xCheckBoxTryChangeUDPport.UseVisualStyleBackColor = false;
            this.labelStartRelayInfo.AutoSize = true;
            this.labelStartRelayInfo.ForeColor = Color.Silver;
            this.labelStartRelayInfo.Location = new System.Drawing.Point(121, 472);
            this.labelStartRelayInfo.Name = "labelStartRelayInfo";
            this.labelStartRelayInfo.Size = new System.Drawing.Size(1008, 20);
            this.labelStartRelayInfo.TabIndex = 738;
            this.labelStartRelayInfo.Text = "Start-relay.bat is an additional module for OpenHamClock that enables adding data" +
    " from WSJTX/JTDX to the OpenHamClock window.";
            this.xButtonFindStartRelayBat.ForeColor = Color.FromArgb(224, 224, 224);
            this.xButtonFindStartRelayBat.Location = new System.Drawing.Point(1173, 442);
            this.xButtonFindStartRelayBat.Name = "xButtonFindStartRelayBat";
            this.xButtonFindStartRelayBat.Size = new System.Drawing.Size(47, 27);
            this.xButtonFindStartRelayBat.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonFindStartRelayBat.TabIndex = 737;
            this.xButtonFindStartRelayBat.Text = "...";
            this.xButtonFindStartRelayBat.TextLarge = "...";
            this.xButtonFindStartRelayBat.TextSmall = "";
            this.xButtonFindStartRelayBat.UseVisualStyleBackColor = true;
            this.xButtonFindStartRelayBat.Click += new System.EventHandler(this.xButtonFindStartRelayBat_Click);
            this.textBoxStartRelayFileName.Location = new System.Drawing.Point(125, 442);
            this.textBoxStartRelayFileName.Name = "textBoxStartRelayFileName";
            this.textBoxStartRelayFileName.Size = new System.Drawing.Size(1023, 27);
            this.textBoxStartRelayFileName.TabIndex = 736;
            this.labelStartRelayPath.AutoSize = true;
            this.labelStartRelayPath.Location = new System.Drawing.Point(121, 409);
            this.labelStartRelayPath.Name = "labelStartRelayPath";
            this.labelStartRelayPath.Size = new System.Drawing.Size(180, 20);
            this.labelStartRelayPath.TabIndex = 735;
            this.labelStartRelayPath.Text = "start-relay.bat location:";
            this.xCheckBoxOpenHamClockRunRelayBat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxOpenHamClockRunRelayBat.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxOpenHamClockRunRelayBat.Location = new System.Drawing.Point(97, 370);
            this.xCheckBoxOpenHamClockRunRelayBat.Name = "xCheckBoxOpenHamClockRunRelayBat";
            this.xCheckBoxOpenHamClockRunRelayBat.Padding = new System.Windows.Forms.Padding(2);
            this.xCheckBoxOpenHamClockRunRelayBat.Size = new System.Drawing.Size(513, 27);
            this.xCheckBoxOpenHamClockRunRelayBat.TabIndex = 734;
            this.xCheckBoxOpenHamClockRunRelayBat.Text = "Run and Close start-relay.bat with OpenHamClock.com Window";
            this.xCheckBoxOpenHamClockRunRelayBat.UseVisualStyleBackColor = false;
            this.labelMapChromiumDownloadInfo.Location = new System.Drawing.Point(799, 296);
            this.labelMapChromiumDownloadInfo.Name = "labelMapChromiumDownloadInfo";
            this.labelMapChromiumDownloadInfo.Size = new System.Drawing.Size(395, 119);
            this.labelMapChromiumDownloadInfo.TabIndex = 733;
            this.labelMapChromiumDownloadInfo.Text = "After clicking the button:\r\nThe target folder (where the add-on should be copied) " +
    "will open.\r\nYour web browser will open, allowing you to download the required p" +
    "ackage.\r\n";
            this.labelMapChromiumDownloadInfo.Visible = false;
            this.xCheckBoxOpenHamClockAutostart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxOpenHamClockAutostart.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxOpenHamClockAutostart.Location = new System.Drawing.Point(60, 327);
            this.xCheckBoxOpenHamClockAutostart.Name = "xCheckBoxOpenHamClockAutostart";
            this.xCheckBoxOpenHamClockAutostart.Padding = new System.Windows.Forms.Padding(2);
            this.xCheckBoxOpenHamClockAutostart.Size = new System.Drawing.Size(524, 27);
            this.xCheckBoxOpenHamClockAutostart.TabIndex = 732;
            this.xCheckBoxOpenHamClockAutostart.Text = "Run OpenHamClock.com in browser window on LogBook starting";
            this.xCheckBoxOpenHamClockAutostart.UseVisualStyleBackColor = false;
            this.xButtonDownload.Location = new System.Drawing.Point(803, 239);
            this.xButtonDownload.Name = "xButtonDownload";
            this.xButtonDownload.Size = new System.Drawing.Size(369, 40);
            this.xButtonDownload.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonDownload.TabIndex = 134;
            this.xButtonDownload.Text = "Download now";
            this.xButtonDownload.TextLarge = "Download now";
            this.xButtonDownload.TextSmall = "";
            this.xButtonDownload.UseVisualStyleBackColor = true;
            this.xButtonDownload.Visible = false;
            this.xButtonDownload.Click += new System.EventHandler(this.xButtonDownload_Click);
            this.xCheckBoxForceWin7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxForceWin7.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxForceWin7.Location = new System.Drawing.Point(803, 188);
            this.xCheckBoxForceWin7.Name = "xCheckBoxForceWin7";
            this.xCheckBoxForceWin7.Padding = new System.Windows.Forms.Padding(2);
            this.xCheckBoxForceWin7.Size = new System.Drawing.Size(258, 27);
            this.xCheckBoxForceWin7.TabIndex = 135;
            this.xCheckBoxForceWin7.Text = "Force Windows 7/Linux mode";
            this.xCheckBoxForceWin7.UseVisualStyleBackColor = false;
            this.xCheckBoxForceWin7.CheckedChanged += new System.EventHandler(this.xCheckBoxForceWin7_CheckedChanged);
            this.xCheckBoxForceWin7.Click += new System.EventHandler(this.xCheckBoxForceWin7_Click);
            this.labelWineAndWin7.ForeColor = Color.FromArgb(255, 192, 192);
            this.labelWineAndWin7.Location = new System.Drawing.Point(799, 97);
            this.labelWineAndWin7.Name = "labelWineAndWin7";
            this.labelWineAndWin7.Size = new System.Drawing.Size(421, 85);
            this.labelWineAndWin7.TabIndex = 133;
            this.labelWineAndWin7.Tag = "IgnoreFontSize";
            this.labelWineAndWin7.Text = "It looks like your system does not support WebView2 / Microsoft Edge.\r\nTo enable" +
    " full functionality, please download the additional libraries.";
            this.labelWineAndWin7.Visible = false;
            this.checkBoxMapSync.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxMapSync.DisabledColor = Color.FromArgb(100, 100, 100);
            this.checkBoxMapSync.Location = new System.Drawing.Point(60, 199);
            this.checkBoxMapSync.Name = "checkBoxMapSync";
            this.checkBoxMapSync.Padding = new System.Windows.Forms.Padding(2);
            this.checkBoxMapSync.Size = new System.Drawing.Size(395, 27);
            this.checkBoxMapSync.TabIndex = 132;
            this.checkBoxMapSync.Text = "Synchronize Map window position with LogBook";
            this.checkBoxMapSync.UseVisualStyleBackColor = false;
            this.checkBoxMapEnable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxMapEnable.DisabledColor = Color.FromArgb(100, 100, 100);
            this.checkBoxMapEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxMapEnable.ForeColor = Color.FromArgb(255, 224, 192);
            this.checkBoxMapEnable.Location = new System.Drawing.Point(20, 16);
            this.checkBoxMapEnable.Name = "checkBoxMapEnable";
            this.checkBoxMapEnable.Padding = new System.Windows.Forms.Padding(2);
            this.checkBoxMapEnable.Size = new System.Drawing.Size(732, 27);
            this.checkBoxMapEnable.TabIndex = 129;
            this.checkBoxMapEnable.Text = "Enable map. Click on the distance or select an option from the menu -> show map.";
            this.checkBoxMapEnable.UseVisualStyleBackColor = false;
            this.checkBoxMapAutoDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxMapAutoDetails.DisabledColor = Color.FromArgb(100, 100, 100);
            this.checkBoxMapAutoDetails.Location = new System.Drawing.Point(97, 100);
            this.checkBoxMapAutoDetails.Name = "checkBoxMapAutoDetails";
            this.checkBoxMapAutoDetails.Padding = new System.Windows.Forms.Padding(2);
            this.checkBoxMapAutoDetails.Size = new System.Drawing.Size(428, 27);
            this.checkBoxMapAutoDetails.TabIndex = 127;
            this.checkBoxMapAutoDetails.Text = "Automatically show map on QSO details opening too";
            this.checkBoxMapAutoDetails.UseVisualStyleBackColor = false;
            this.checkBoxMapGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxMapGrid.DisabledColor = Color.FromArgb(100, 100, 100);
            this.checkBoxMapGrid.Location = new System.Drawing.Point(60, 155);
            this.checkBoxMapGrid.Name = "checkBoxMapGrid";
            this.checkBoxMapGrid.Padding = new System.Windows.Forms.Padding(2);
            this.checkBoxMapGrid.Size = new System.Drawing.Size(465, 27);
            this.checkBoxMapGrid.TabIndex = 126;
            this.checkBoxMapGrid.Text = "Show grid location on map after right-clicking on grid field";
            this.checkBoxMapGrid.UseVisualStyleBackColor = false;
            this.checkBoxAutoShowMap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxAutoShowMap.DisabledColor = Color.FromArgb(100, 100, 100);
            this.checkBoxAutoShowMap.Location = new System.Drawing.Point(60, 67);
            this.checkBoxAutoShowMap.Name = "checkBoxAutoShowMap";
            this.checkBoxAutoShowMap.Padding = new System.Windows.Forms.Padding(2);
            this.checkBoxAutoShowMap.Size = new System.Drawing.Size(698, 27);
            this.checkBoxAutoShowMap.TabIndex = 124;
            this.checkBoxAutoShowMap.Text = "Automatically show map after calculating distance from grids. Works on WIN10 or b" +
    "etter.";
            this.checkBoxAutoShowMap.UseVisualStyleBackColor = false;
            this.tabPageAudio.BackColor = Color.FromArgb(32, 32, 32);
            this.tabPageAudio.Controls.Add(this.xButtonCleanAudioFolder);
            this.tabPageAudio.Controls.Add(this.xButtonDefaults);
            this.tabPageAudio.Controls.Add(this.comboBoxBitRate);
            this.tabPageAudio.Controls.Add(this.labelmp3);
            this.tabPageAudio.Controls.Add(this.label12);
            this.tabPageAudio.Controls.Add(this.numericUpDownAudioBuffer);
            this.tabPageAudio.Controls.Add(this.xLabelBuffer);
            this.tabPageAudio.Controls.Add(this.xCheckBoxRecordLoop);
            this.tabPageAudio.Controls.Add(this.xTextAudioFileName);
            this.tabPageAudio.Controls.Add(this.xLabelAudioFileName);
            this.tabPageAudio.Controls.Add(this.label8);
            this.tabPageAudio.Controls.Add(this.numericUpDownAudioLimit);
            this.tabPageAudio.Controls.Add(this.labelAudioDevErr);
            this.tabPageAudio.Controls.Add(this.comboBoxAudioSampleRate);
            this.tabPageAudio.Controls.Add(this.comboBoxAudioDev);
            this.tabPageAudio.Controls.Add(this.xLabelAudioLimit);
            this.tabPageAudio.Controls.Add(this.xButtonAudioFolder);
            this.tabPageAudio.Controls.Add(this.xLabelAudioFrequency);
            this.tabPageAudio.Controls.Add(this.xLabelAudioDevice);
            this.tabPageAudio.Controls.Add(this.xCheckBoxAudioButton);
            this.tabPageAudio.Controls.Add(this.xCheckBoxAudioEnter);
            this.tabPageAudio.Controls.Add(this.xCheckBoxAudioPTT);
            this.tabPageAudio.Controls.Add(this.xLabelAudioRecordOn);
            this.tabPageAudio.Controls.Add(this.xCheckBoxEnableAudio);
            this.tabPageAudio.Controls.Add(this.labelAudioInfo);
            this.tabPageAudio.Location = new System.Drawing.Point(4, 29);
            this.tabPageAudio.Name = "tabPageAudio";
            this.tabPageAudio.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAudio.Size = new System.Drawing.Size(1248, 552);
            this.tabPageAudio.TabIndex = 9;
            this.tabPageAudio.Text = "Audio Recorder";
            this.xButtonCleanAudioFolder.Location = new System.Drawing.Point(813, 37);
            this.xButtonCleanAudioFolder.Name = "xButtonCleanAudioFolder";
            this.xButtonCleanAudioFolder.Size = new System.Drawing.Size(408, 53);
            this.xButtonCleanAudioFolder.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonCleanAudioFolder.TabIndex = 155;
            this.xButtonCleanAudioFolder.Text = "Clean records folder from unused mp3 files\r\nThis operation cannot be undone";
            this.xButtonCleanAudioFolder.TextLarge = "Clean records folder from unused mp3 files";
            this.xButtonCleanAudioFolder.TextSmall = "This operation cannot be undone";
            this.xButtonCleanAudioFolder.UseVisualStyleBackColor = true;
            this.xButtonCleanAudioFolder.Click += new System.EventHandler(this.xButtonCleanAudioFolder_Click);
            this.xButtonDefaults.Location = new System.Drawing.Point(899, 380);
            this.xButtonDefaults.Name = "xButtonDefaults";
            this.xButtonDefaults.Size = new System.Drawing.Size(322, 40);
            this.xButtonDefaults.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonDefaults.TabIndex = 153;
            this.xButtonDefaults.Text = "Set defaults";
            this.xButtonDefaults.TextLarge = "Set defaults";
            this.xButtonDefaults.TextSmall = "";
            this.xButtonDefaults.UseVisualStyleBackColor = true;
            this.xButtonDefaults.Click += new System.EventHandler(this.xButtonDefaults_Click);
            this.comboBoxBitRate.BackColor = Color.FromArgb(200, 222, 255);
            this.comboBoxBitRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBitRate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBoxBitRate.FormattingEnabled = true;
            this.comboBoxBitRate.Items.AddRange(new object[] {
            "160",
            "128",
            "96",
            "64",
            "Voice Optimized (low bitrate low quality)"});
            this.comboBoxBitRate.Location = new System.Drawing.Point(849, 264);
            this.comboBoxBitRate.Name = "comboBoxBitRate";
            this.comboBoxBitRate.Size = new System.Drawing.Size(246, 28);
            this.comboBoxBitRate.TabIndex = 152;
            this.labelmp3.AutoSize = true;
            this.labelmp3.Location = new System.Drawing.Point(728, 268);
            this.labelmp3.Name = "labelmp3";
            this.labelmp3.Size = new System.Drawing.Size(98, 20);
            this.labelmp3.TabIndex = 151;
            this.labelmp3.Text = "mp3 bitrate:";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(508, 390);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(18, 20);
            this.label12.TabIndex = 150;
            this.label12.Text = "s";
            this.numericUpDownAudioBuffer.Location = new System.Drawing.Point(386, 388);
            this.numericUpDownAudioBuffer.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownAudioBuffer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAudioBuffer.Name = "numericUpDownAudioBuffer";
            this.numericUpDownAudioBuffer.Size = new System.Drawing.Size(115, 27);
            this.numericUpDownAudioBuffer.TabIndex = 149;
            this.numericUpDownAudioBuffer.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.xLabelBuffer.DisabledColor = Color.FromArgb(120, 120, 120);
            this.xLabelBuffer.Location = new System.Drawing.Point(55, 388);
            this.xLabelBuffer.Name = "xLabelBuffer";
            this.xLabelBuffer.Size = new System.Drawing.Size(325, 27);
            this.xLabelBuffer.TabIndex = 148;
            this.xLabelBuffer.Text = "Buffering time before:";
            this.xLabelBuffer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.xCheckBoxRecordLoop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxRecordLoop.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxRecordLoop.Location = new System.Drawing.Point(69, 190);
            this.xCheckBoxRecordLoop.Name = "xCheckBoxRecordLoop";
            this.xCheckBoxRecordLoop.Size = new System.Drawing.Size(305, 27);
            this.xCheckBoxRecordLoop.TabIndex = 147;
            this.xCheckBoxRecordLoop.Text = "After save QSO start next recording";
            this.xCheckBoxRecordLoop.UseVisualStyleBackColor = true;
            this.xTextAudioFileName.BackColor = Color.FromArgb(234, 234, 234);
            this.xTextAudioFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextAudioFileName.ForeColor = Color.Black;
            this.xTextAudioFileName.Location = new System.Drawing.Point(386, 347);
            this.xTextAudioFileName.Name = "xTextAudioFileName";
            this.xTextAudioFileName.Size = new System.Drawing.Size(487, 27);
            this.xTextAudioFileName.TabIndex = 146;
            this.xTextAudioFileName.Text = "#DATETIME#_#THEIR_CALLSIGN#_#FREQKHZ#kHz";
            this.xLabelAudioFileName.DisabledColor = Color.FromArgb(120, 120, 120);
            this.xLabelAudioFileName.Location = new System.Drawing.Point(54, 347);
            this.xLabelAudioFileName.Name = "xLabelAudioFileName";
            this.xLabelAudioFileName.Size = new System.Drawing.Size(325, 27);
            this.xLabelAudioFileName.TabIndex = 145;
            this.xLabelAudioFileName.Text = "File name template:";
            this.xLabelAudioFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(508, 309);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 20);
            this.label8.TabIndex = 144;
            this.label8.Text = "min";
            this.numericUpDownAudioLimit.Location = new System.Drawing.Point(387, 306);
            this.numericUpDownAudioLimit.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownAudioLimit.Name = "numericUpDownAudioLimit";
            this.numericUpDownAudioLimit.Size = new System.Drawing.Size(115, 27);
            this.numericUpDownAudioLimit.TabIndex = 143;
            this.numericUpDownAudioLimit.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.labelAudioDevErr.AutoSize = true;
            this.labelAudioDevErr.ForeColor = Color.FromArgb(255, 192, 192);
            this.labelAudioDevErr.Location = new System.Drawing.Point(851, 194);
            this.labelAudioDevErr.Name = "labelAudioDevErr";
            this.labelAudioDevErr.Size = new System.Drawing.Size(243, 20);
            this.labelAudioDevErr.TabIndex = 140;
            this.labelAudioDevErr.Text = "No devices found in the system";
            this.labelAudioDevErr.Visible = false;
            this.comboBoxAudioSampleRate.BackColor = Color.FromArgb(200, 222, 255);
            this.comboBoxAudioSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAudioSampleRate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBoxAudioSampleRate.FormattingEnabled = true;
            this.comboBoxAudioSampleRate.Items.AddRange(new object[] {
            "48 000 Hz",
            "44 100 Hz",
            "32 000 Hz",
            "22 050 Hz",
            "16 000 Hz",
            "11 025 Hz"});
            this.comboBoxAudioSampleRate.Location = new System.Drawing.Point(387, 264);
            this.comboBoxAudioSampleRate.Name = "comboBoxAudioSampleRate";
            this.comboBoxAudioSampleRate.Size = new System.Drawing.Size(246, 28);
            this.comboBoxAudioSampleRate.TabIndex = 138;
            this.comboBoxAudioDev.BackColor = Color.FromArgb(200, 222, 255);
            this.comboBoxAudioDev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAudioDev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBoxAudioDev.FormattingEnabled = true;
            this.comboBoxAudioDev.Location = new System.Drawing.Point(252, 222);
            this.comboBoxAudioDev.Name = "comboBoxAudioDev";
            this.comboBoxAudioDev.Size = new System.Drawing.Size(843, 28);
            this.comboBoxAudioDev.TabIndex = 136;
            this.comboBoxAudioDev.SelectedIndexChanged += new System.EventHandler(this.comboBoxAudioDev_SelectedIndexChanged);
            this.xLabelAudioLimit.DisabledColor = Color.FromArgb(120, 120, 120);
            this.xLabelAudioLimit.Location = new System.Drawing.Point(56, 306);
            this.xLabelAudioLimit.Name = "xLabelAudioLimit";
            this.xLabelAudioLimit.Size = new System.Drawing.Size(325, 27);
            this.xLabelAudioLimit.TabIndex = 142;
            this.xLabelAudioLimit.Text = "Limit records size to:";
            this.xLabelAudioLimit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.xButtonAudioFolder.Location = new System.Drawing.Point(813, 139);
            this.xButtonAudioFolder.Name = "xButtonAudioFolder";
            this.xButtonAudioFolder.Size = new System.Drawing.Size(408, 40);
            this.xButtonAudioFolder.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonAudioFolder.TabIndex = 141;
            this.xButtonAudioFolder.Text = "Show records folder";
            this.xButtonAudioFolder.TextLarge = "Show records folder";
            this.xButtonAudioFolder.TextSmall = "";
            this.xButtonAudioFolder.UseVisualStyleBackColor = true;
            this.xButtonAudioFolder.Click += new System.EventHandler(this.xButtonAudioFolder_Click);
            this.xLabelAudioFrequency.DisabledColor = Color.FromArgb(120, 120, 120);
            this.xLabelAudioFrequency.Location = new System.Drawing.Point(56, 264);
            this.xLabelAudioFrequency.Name = "xLabelAudioFrequency";
            this.xLabelAudioFrequency.Size = new System.Drawing.Size(325, 28);
            this.xLabelAudioFrequency.TabIndex = 139;
            this.xLabelAudioFrequency.Text = "Sampling rate:";
            this.xLabelAudioFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.xLabelAudioDevice.DisabledColor = Color.FromArgb(120, 120, 120);
            this.xLabelAudioDevice.Location = new System.Drawing.Point(38, 222);
            this.xLabelAudioDevice.Name = "xLabelAudioDevice";
            this.xLabelAudioDevice.Size = new System.Drawing.Size(208, 28);
            this.xLabelAudioDevice.TabIndex = 135;
            this.xLabelAudioDevice.Text = "Record from device:";
            this.xLabelAudioDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.xCheckBoxAudioButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxAudioButton.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxAudioButton.Location = new System.Drawing.Point(105, 152);
            this.xCheckBoxAudioButton.Name = "xCheckBoxAudioButton";
            this.xCheckBoxAudioButton.Size = new System.Drawing.Size(196, 27);
            this.xCheckBoxAudioButton.TabIndex = 134;
            this.xCheckBoxAudioButton.Text = "Clicked record button";
            this.xCheckBoxAudioButton.UseVisualStyleBackColor = true;
            this.xCheckBoxAudioEnter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxAudioEnter.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxAudioEnter.Location = new System.Drawing.Point(105, 116);
            this.xCheckBoxAudioEnter.Name = "xCheckBoxAudioEnter";
            this.xCheckBoxAudioEnter.Size = new System.Drawing.Size(269, 27);
            this.xCheckBoxAudioEnter.TabIndex = 133;
            this.xCheckBoxAudioEnter.Text = "Enter pressed on Their Calsign";
            this.xCheckBoxAudioEnter.UseVisualStyleBackColor = true;
            this.xCheckBoxAudioPTT.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxAudioPTT.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxAudioPTT.Location = new System.Drawing.Point(105, 80);
            this.xCheckBoxAudioPTT.Name = "xCheckBoxAudioPTT";
            this.xCheckBoxAudioPTT.Size = new System.Drawing.Size(486, 27);
            this.xCheckBoxAudioPTT.TabIndex = 132;
            this.xCheckBoxAudioPTT.Text = "PTT key pressed (software or hardware) omnirig is required.";
            this.xCheckBoxAudioPTT.UseVisualStyleBackColor = true;
            this.xLabelAudioRecordOn.AutoSize = true;
            this.xLabelAudioRecordOn.DisabledColor = Color.FromArgb(120, 120, 120);
            this.xLabelAudioRecordOn.Location = new System.Drawing.Point(56, 57);
            this.xLabelAudioRecordOn.Name = "xLabelAudioRecordOn";
            this.xLabelAudioRecordOn.Size = new System.Drawing.Size(156, 22);
            this.xLabelAudioRecordOn.TabIndex = 131;
            this.xLabelAudioRecordOn.Text = "Record audio after:";
            this.xCheckBoxEnableAudio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxEnableAudio.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxEnableAudio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xCheckBoxEnableAudio.ForeColor = Color.FromArgb(255, 224, 192);
            this.xCheckBoxEnableAudio.Location = new System.Drawing.Point(20, 16);
            this.xCheckBoxEnableAudio.Name = "xCheckBoxEnableAudio";
            this.xCheckBoxEnableAudio.Padding = new System.Windows.Forms.Padding(2);
            this.xCheckBoxEnableAudio.Size = new System.Drawing.Size(227, 27);
            this.xCheckBoxEnableAudio.TabIndex = 130;
            this.xCheckBoxEnableAudio.Text = "Enable audio recorder.";
            this.xCheckBoxEnableAudio.UseVisualStyleBackColor = false;
            this.labelAudioInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelAudioInfo.ForeColor = Color.Gray;
            this.labelAudioInfo.Location = new System.Drawing.Point(20, 426);
            this.labelAudioInfo.Name = "labelAudioInfo";
            this.labelAudioInfo.Size = new System.Drawing.Size(1201, 124);
            this.labelAudioInfo.TabIndex = 137;
            this.labelAudioInfo.Tag = "IgnoreFontSize";
            this.labelAudioInfo.Text = resources.GetString("labelAudioInfo.Text");
            this.labelAudioInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabPageWine.BackColor = Color.FromArgb(32, 32, 32);
            this.tabPageWine.Controls.Add(this.labelWineWindowBug);
            this.tabPageWine.Controls.Add(this.xCheckBoxWineMiniBug);
            this.tabPageWine.Controls.Add(this.xCheckBoxWineChinese);
            this.tabPageWine.Controls.Add(this.linkLabelOnlineHelp);
            this.tabPageWine.Controls.Add(this.label13);
            this.tabPageWine.Controls.Add(this.labelWineCfg);
            this.tabPageWine.Controls.Add(this.dataGridView1);
            this.tabPageWine.Controls.Add(this.labelBrowser);
            this.tabPageWine.Controls.Add(this.comboBoxBrowser);
            this.tabPageWine.Controls.Add(this.labelMap);
            this.tabPageWine.Controls.Add(this.textBoxWine);
            this.tabPageWine.Controls.Add(this.labelWinePath);
            this.tabPageWine.Controls.Add(this.labelWineErr);
            this.tabPageWine.Controls.Add(this.xButtonWine);
            this.tabPageWine.Controls.Add(this.xButtonRemove);
            this.tabPageWine.Controls.Add(this.xButtonEditWine);
            this.tabPageWine.Controls.Add(this.xButtonAddWine);
            this.tabPageWine.Controls.Add(this.xButtonTestLocalWebPageWQ);
            this.tabPageWine.Controls.Add(this.xButtonTestWineFile);
            this.tabPageWine.Controls.Add(this.xButtonTestWineFolder);
            this.tabPageWine.Controls.Add(this.xButtonTestInternetPage);
            this.tabPageWine.Controls.Add(this.xButtonTestLocalWebPage);
            this.tabPageWine.Location = new System.Drawing.Point(4, 29);
            this.tabPageWine.Name = "tabPageWine";
            this.tabPageWine.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWine.Size = new System.Drawing.Size(1248, 552);
            this.tabPageWine.TabIndex = 10;
            this.tabPageWine.Text = "Wine";
            this.labelWineWindowBug.AutoSize = true;
            this.labelWineWindowBug.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWineWindowBug.ForeColor = Color.Silver;
            this.labelWineWindowBug.Location = new System.Drawing.Point(373, 388);
            this.labelWineWindowBug.Name = "labelWineWindowBug";
            this.labelWineWindowBug.Size = new System.Drawing.Size(792, 54);
            this.labelWineWindowBug.TabIndex = 215;
            this.labelWineWindowBug.Tag = "FontSize-1";
            this.labelWineWindowBug.Text = resources.GetString("labelWineWindowBug.Text");
            this.xCheckBoxWineMiniBug.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxWineMiniBug.DisabledColor = Color.FromArgb(100, 100, 100);
            this.xCheckBoxWineMiniBug.Location = new System.Drawing.Point(373, 355);
        }
    }
}
