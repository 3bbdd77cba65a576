/*
 * Sets up controls, layout, menus and event handlers for three entry panels.
 */
using SelvaRa;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LOGBOOK
{
    public partial class FormLOGS : BaseForm
    {
        /// <summary>
        /// The save-result and duplicate labels all start hidden at the same spot.
        /// </summary>
        void InitializeComponentPart3()
        {
            this.panelA3.Controls.Add(this.labelDuplicated);
            this.panelA3.Controls.Add(this.labelM1);
            this.panelA3.Controls.Add(this.labelSaveOk);
            this.panelA3.Controls.Add(this.labelB1);
            this.panelA3.Controls.Add(this.labelF1);
            this.panelA3.Controls.Add(this.textBoxPower);
            this.panelA3.Controls.Add(this.textBoxMyCallSign);
            this.panelA3.Controls.Add(this.comboBoxBand);
            this.panelA3.Controls.Add(this.textBoxFrequency);
            this.panelA3.Controls.Add(this.comboBoxMode);
            this.panelA3.Controls.Add(this.xTextMyGrid);
            this.panelA3.Controls.Add(labelMyCallsign);
            this.panelA3.Controls.Add(labelBand);
            this.panelA3.Controls.Add(labelMode);
            this.panelA3.Controls.Add(labelFrequency);
            this.panelA3.Controls.Add(xButtonSave);
            this.panelA3.Controls.Add(labelPower);
            this.panelA3.Controls.Add(this.labelW);
            this.panelA3.Controls.Add(this.labelMyGrid);
            this.panelA3.Controls.Add(this.xButtonClearFreq);
            this.panelA3.Controls.Add(labelTkHz);
            this.panelA3.Location = new System.Drawing.Point(659, 2);
            this.panelA3.Name = "panelA3";
            this.panelA3.Size = new System.Drawing.Size(263, 264);
            this.panelA3.TabIndex = 3;
            // 
            // labelSaveErr
            // 
            this.labelSaveErr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelSaveErr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSaveErr.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelSaveErr.ForeColor = System.Drawing.Color.White;
            this.labelSaveErr.Location = new System.Drawing.Point(19, 182);
            this.labelSaveErr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSaveErr.Name = "labelSaveErr";
            this.labelSaveErr.Size = new System.Drawing.Size(178, 28);
            this.labelSaveErr.TabIndex = 118;
            this.labelSaveErr.Text = "Error";
            this.labelSaveErr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSaveErr.Visible = false;
            this.labelSaveErr.Click += new System.EventHandler(this.labelSaveErr_Click);
            // 
            // labelDuplicated
            // 
            this.labelDuplicated.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelDuplicated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDuplicated.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelDuplicated.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.labelDuplicated.Location = new System.Drawing.Point(19, 182);
            this.labelDuplicated.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDuplicated.Name = "labelDuplicated";
            this.labelDuplicated.Size = new System.Drawing.Size(178, 28);
            this.labelDuplicated.TabIndex = 140;
            this.labelDuplicated.Text = "Duplicated";
            this.labelDuplicated.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDuplicated.Visible = false;
            this.labelDuplicated.Click += new System.EventHandler(this.labelDuplicated_Click);
            // 
            // labelM1
            // 
            this.labelM1.Location = new System.Drawing.Point(104, 132);
            this.labelM1.Name = "labelM1";
            this.labelM1.Size = new System.Drawing.Size(62, 20);
            this.labelM1.TabIndex = 312;
            this.labelM1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelM1.Visible = false;
            // 
            // labelSaveOk
            // 
            this.labelSaveOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.labelSaveOk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSaveOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelSaveOk.ForeColor = System.Drawing.Color.White;
            this.labelSaveOk.Location = new System.Drawing.Point(19, 182);
            this.labelSaveOk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSaveOk.Name = "labelSaveOk";
            this.labelSaveOk.Size = new System.Drawing.Size(178, 28);
            this.labelSaveOk.TabIndex = 117;
            this.labelSaveOk.Text = "OK";
            this.labelSaveOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSaveOk.Visible = false;
            this.labelSaveOk.Click += new System.EventHandler(this.labelSaveOk_Click);
            // 
            // labelB1
            // 
            this.labelB1.Location = new System.Drawing.Point(104, 98);
            this.labelB1.Name = "labelB1";
            this.labelB1.Size = new System.Drawing.Size(62, 20);
            this.labelB1.TabIndex = 311;
            this.labelB1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelB1.Visible = false;
            // 
            // labelF1
            // 
            this.labelF1.Location = new System.Drawing.Point(104, 66);
            this.labelF1.Name = "labelF1";
            this.labelF1.Size = new System.Drawing.Size(51, 16);
            this.labelF1.TabIndex = 310;
            this.labelF1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelF1.Visible = false;
            // 
            // textBoxPower
            // 
            this.textBoxPower.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.textBoxPower.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPower.ForeColor = System.Drawing.Color.Black;
            this.textBoxPower.Location = new System.Drawing.Point(98, 167);
            this.textBoxPower.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPower.MaxLength = 9;
            this.textBoxPower.Name = "textBoxPower";
            this.textBoxPower.Size = new System.Drawing.Size(84, 27);
            this.textBoxPower.TabIndex = 206;
            // 
            // textBoxMyCallSign
            // 
            this.textBoxMyCallSign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMyCallSign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.textBoxMyCallSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMyCallSign.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxMyCallSign.ForeColor = System.Drawing.Color.Black;
            this.textBoxMyCallSign.isRequired = true;
            this.textBoxMyCallSign.Location = new System.Drawing.Point(98, 1);
            this.textBoxMyCallSign.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMyCallSign.MaxLength = 50;
            this.textBoxMyCallSign.Name = "textBoxMyCallSign";
            this.textBoxMyCallSign.Size = new System.Drawing.Size(160, 27);
            this.textBoxMyCallSign.TabIndex = 201;
            this.textBoxMyCallSign.TextChanged += new System.EventHandler(this.textBoxMyCallSign_TextChanged);
            this.textBoxMyCallSign.KeyUp += new System.Windows.Forms.KeyEventHandler(goToNextTabControlOnEnter);
            // 
            // comboBoxBand
            // 
            this.comboBoxBand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxBand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.comboBoxBand.BackColorHover = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(155)))));
            this.comboBoxBand.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxBand.ForeColor = System.Drawing.Color.Black;
            this.comboBoxBand.FormattingEnabled = true;
            this.comboBoxBand.Items.AddRange(new object[] {
            "160m",
            "80m",
            "60m",
            "40m",
            "30m",
            "20m",
            "17m",
            "15m",
            "12m",
            "10m",
            "6m",
            "4m",
            "2m",
            "70cm",
            "23cm"});
            this.comboBoxBand.Location = new System.Drawing.Point(98, 96);
            this.comboBoxBand.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxBand.MaxLength = 50;
            this.comboBoxBand.Name = "comboBoxBand";
            this.comboBoxBand.Size = new System.Drawing.Size(160, 28);
            this.comboBoxBand.TabIndex = 204;
            this.comboBoxBand.Tag = "Ignore";
            this.comboBoxBand.SelectedIndexChanged += new System.EventHandler(this.comboBoxBand_SelectedIndexChanged);
            this.comboBoxBand.Enter += new System.EventHandler(this.comboBoxBand_Enter);
            this.comboBoxBand.KeyDown += new System.Windows.Forms.KeyEventHandler(goToNextTabControlOnEnter);
            this.comboBoxBand.Leave += new System.EventHandler(textBoxRstSend_Leave);
            this.comboBoxBand.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(textBoxCallSign_PreviewKeyDown);
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFrequency.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.textBoxFrequency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFrequency.ForeColor = System.Drawing.Color.Black;
            this.textBoxFrequency.isRequired = true;
            this.textBoxFrequency.Location = new System.Drawing.Point(98, 64);
            this.textBoxFrequency.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxFrequency.MaxLength = 30;
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(123, 27);
            this.textBoxFrequency.TabIndex = 203;
            this.textBoxFrequency.KeyDown += new System.Windows.Forms.KeyEventHandler(goToNextTabControlOnEnter);
            this.textBoxFrequency.Leave += new System.EventHandler(this.textBoxFrequency_Leave);
            this.textBoxFrequency.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(textBoxCallSign_PreviewKeyDown);
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.comboBoxMode.BackColorHover = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(55)))), ((int)(((byte)(155)))));
            this.comboBoxMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxMode.ForeColor = System.Drawing.Color.Black;
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Items.AddRange(new object[] {
            "SSB",
            "CW",
            "AM",
            "FM",
            "RTTY",
            "FT8",
            "SSTV",
            "C4FM",
            "JS8",
            "FT4",
            "FT2",
            "PSK31",
            "Digital Voice",
            "DSTAR",
            "Other"});
            this.comboBoxMode.Location = new System.Drawing.Point(98, 129);
            this.comboBoxMode.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxMode.MaxLength = 50;
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(160, 28);
            this.comboBoxMode.TabIndex = 205;
            this.comboBoxMode.Tag = "Ignore";
            this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
            this.comboBoxMode.TextChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
            this.comboBoxMode.Enter += new System.EventHandler(this.comboBoxBand_Enter);
            this.comboBoxMode.KeyDown += new System.Windows.Forms.KeyEventHandler(goToNextTabControlOnEnter);
            this.comboBoxMode.Leave += new System.EventHandler(textBoxRstSend_Leave);
            this.comboBoxMode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(textBoxCallSign_PreviewKeyDown);
            // 
            // xTextMyGrid
            // 
            this.xTextMyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xTextMyGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextMyGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextMyGrid.ForeColor = System.Drawing.Color.Black;
            this.xTextMyGrid.Location = new System.Drawing.Point(98, 32);
            this.xTextMyGrid.Margin = new System.Windows.Forms.Padding(2);
            this.xTextMyGrid.MaxLength = 12;
            this.xTextMyGrid.Name = "xTextMyGrid";
            this.xTextMyGrid.ShortcutsEnabled = false;
            this.xTextMyGrid.Size = new System.Drawing.Size(84, 27);
            this.xTextMyGrid.TabIndex = 202;
            this.xTextMyGrid.TextChanged += new System.EventHandler(this.Distance_Click);
            this.xTextMyGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xTextMyGrid_MouseDown);
            this.xTextMyGrid.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxAll_PreviewKeyDown_GLOBAL);
            // 
            // labelMyCallsign
            // 
            labelMyCallsign.Location = new System.Drawing.Point(-18, 1);
            labelMyCallsign.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelMyCallsign.Name = "labelMyCallsign";
            labelMyCallsign.Size = new System.Drawing.Size(117, 27);
            labelMyCallsign.TabIndex = 65;
            labelMyCallsign.Text = "My Callsign:";
            labelMyCallsign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBand
            // 
            labelBand.Location = new System.Drawing.Point(-5, 97);
            labelBand.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBand.Name = "labelBand";
            labelBand.Size = new System.Drawing.Size(104, 27);
            labelBand.TabIndex = 71;
            labelBand.Text = "Band:";
            labelBand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMode
            // 
            labelMode.Location = new System.Drawing.Point(-5, 130);
            labelMode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelMode.Name = "labelMode";
            labelMode.Size = new System.Drawing.Size(104, 27);
            labelMode.TabIndex = 75;
            labelMode.Text = "Mode:";
            labelMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelFrequency
            // 
            labelFrequency.Location = new System.Drawing.Point(-5, 64);
            labelFrequency.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelFrequency.Name = "labelFrequency";
            labelFrequency.Size = new System.Drawing.Size(104, 27);
            labelFrequency.TabIndex = 69;
            labelFrequency.Text = "Frequency:";
            labelFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xButtonSave
            // 
            this.xButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xButtonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xButtonSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.xButtonSave.IgnoreForeColorChange = true;
            this.xButtonSave.Location = new System.Drawing.Point(20, 213);
            this.xButtonSave.Margin = new System.Windows.Forms.Padding(2);
            this.xButtonSave.Name = "xButtonSave";
            this.xButtonSave.Size = new System.Drawing.Size(178, 48);
            this.xButtonSave.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonSave.TabIndex = 207;
            this.xButtonSave.Text = "Save To Log";
            this.xButtonSave.TextLarge = "Save To Log";
            this.xButtonSave.TextSmall = "";
            this.toolTipSmall.SetToolTip(this.xButtonSave, "CTRL-S");
            this.xButtonSave.UseVisualStyleBackColor = true;
            this.xButtonSave.Click += new System.EventHandler(this.xButtonSave_Click);
            this.xButtonSave.KeyDown += new System.Windows.Forms.KeyEventHandler(goToNextTabControlOnEnter);
            this.xButtonSave.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(textBoxCallSign_PreviewKeyDown);
            // 
            // labelPower
            // 
            this.labelPower.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPower.Location = new System.Drawing.Point(17, 168);
            this.labelPower.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelPower.Name = "labelPower";
            this.labelPower.Size = new System.Drawing.Size(82, 24);
            this.labelPower.TabIndex = 73;
            this.labelPower.Text = "Power:";
            this.labelPower.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelW
            // 
            this.labelW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelW.Location = new System.Drawing.Point(181, 167);
            this.labelW.Margin = new System.Windows.Forms.Padding(0);
            this.labelW.Name = "labelW";
            this.labelW.Size = new System.Drawing.Size(23, 31);
            this.labelW.TabIndex = 309;
            this.labelW.Tag = "Ignore";
            this.labelW.Text = "W";
            this.labelW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMyGrid
            // 
            this.labelMyGrid.Location = new System.Drawing.Point(-5, 32);
            this.labelMyGrid.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMyGrid.Name = "labelMyGrid";
            this.labelMyGrid.Size = new System.Drawing.Size(104, 27);
            this.labelMyGrid.TabIndex = 124;
            this.labelMyGrid.Text = "My Grid:";
            this.labelMyGrid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelMyGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xTextMyGrid_MouseDown);
            // 
            // xButtonClearFreq
            // 
            this.xButtonClearFreq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonClearFreq.Location = new System.Drawing.Point(205, 30);
            this.xButtonClearFreq.Margin = new System.Windows.Forms.Padding(2);
            this.xButtonClearFreq.Name = "xButtonClearFreq";
            this.xButtonClearFreq.Size = new System.Drawing.Size(51, 27);
            this.xButtonClearFreq.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonClearFreq.TabIndex = 308;
            this.xButtonClearFreq.TabStop = false;
            this.xButtonClearFreq.Text = "Clr .";
            this.xButtonClearFreq.TextLarge = "Clr .";
            this.xButtonClearFreq.TextSmall = "";
            this.xButtonClearFreq.UseVisualStyleBackColor = true;
            this.xButtonClearFreq.Click += new System.EventHandler(this.xButtonClearFreq_Click);
            // 
            // labelTkHz
            // 
            this.labelTkHz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTkHz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTkHz.Location = new System.Drawing.Point(223, 64);
            this.labelTkHz.Margin = new System.Windows.Forms.Padding(0);
            this.labelTkHz.Name = "labelTkHz";
            this.labelTkHz.Size = new System.Drawing.Size(42, 27);
            this.labelTkHz.TabIndex = 78;
            this.labelTkHz.Tag = "Ignore";
            this.labelTkHz.Text = "kHz";
            this.labelTkHz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // xButtonClearAll
            // 
            this.xButtonClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xButtonClearAll.Location = new System.Drawing.Point(8, 236);
            this.xButtonClearAll.Margin = new System.Windows.Forms.Padding(2);
            this.xButtonClearAll.Name = "xButtonClearAll";
            this.xButtonClearAll.Size = new System.Drawing.Size(309, 27);
            this.xButtonClearAll.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonClearAll.TabIndex = 401;
            this.xButtonClearAll.TabStop = false;
            this.xButtonClearAll.Text = "Clear all their data";
            this.xButtonClearAll.TextLarge = "Clear all their data";
            this.xButtonClearAll.TextSmall = "";
            this.xButtonClearAll.UseVisualStyleBackColor = true;
            this.xButtonClearAll.Click += new System.EventHandler(this.xButtonClearAll_Click);
            // 
            // panelA2
            // 
            this.panelA2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelA2.Controls.Add(this.pictureBoxInfo);
            this.panelA2.Controls.Add(this.textBoxTRef);
            this.panelA2.Controls.Add(this.labelTheirReference);
            this.panelA2.Controls.Add(this.labelUDPError);
            this.panelA2.Controls.Add(this.numericUpDown1);
            this.panelA2.Controls.Add(this.xTextTQTH);
            this.panelA2.Controls.Add(this.buttonCfg);
            this.panelA2.Controls.Add(this.textBoxTPark);
            this.panelA2.Controls.Add(this.textBoxRstSend);
            this.panelA2.Controls.Add(this.textBoxTSummit);
            this.panelA2.Controls.Add(this.textBoxRstRec);
            this.panelA2.Controls.Add(this.labelTemplate);
            this.panelA2.Controls.Add(this.xTextTGrid);
            this.panelA2.Controls.Add(this.labelRstS);
            this.panelA2.Controls.Add(this.labelRstR);
            this.panelA2.Controls.Add(this.labelTheirGrid);
            this.panelA2.Controls.Add(this.labelRstSend);
            this.panelA2.Controls.Add(this.labelTheirPark);
            this.panelA2.Controls.Add(this.labelTheirSummit);
            this.panelA2.Controls.Add(this.textBoxTSect);
            this.panelA2.Controls.Add(this.labelTheirSection);
            this.panelA2.Location = new System.Drawing.Point(359, 2);
            this.panelA2.Name = "panelA2";
            this.panelA2.Size = new System.Drawing.Size(299, 229);
            this.panelA2.TabIndex = 2;
            //
            //pictureBoxInfo
            //
            this.pictureBoxInfo.ContextMenuStrip = this.contextMenuStripPictureInfo;
            this.pictureBoxInfo.Location = new System.Drawing.Point(216, 98);
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.Size = new System.Drawing.Size(78, 126);
            this.pictureBoxInfo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxInfo.TabIndex = 630;
            this.pictureBoxInfo.TabStop = false;
            this.pictureBoxInfo.Visible = false;
            this.pictureBoxInfo.Click += new System.EventHandler(this.pictureBoxInfo_Click);
            // 
            // contextMenuStripPictureInfo
            // 
            this.contextMenuStripPictureInfo.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripPictureInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem, this.logoToolStripMenuItem, this.setSolarActivityToolStripMenuItem,
            this.toolStripMenuItem22, this.refreshToolStripMenuItem, this.hideToolStripMenuItem});
            this.contextMenuStripPictureInfo.Name = "contextMenuStripPictureInfo";
            this.contextMenuStripPictureInfo.Size = new System.Drawing.Size(166, 130);
            this.contextMenuStripPictureInfo.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPictureInfo_Opening);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Enabled = false;
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(165, 24);
            this.viewToolStripMenuItem.Text = "View:";
            // 
            // logoToolStripMenuItem
            // 
            this.logoToolStripMenuItem.Name = "logoToolStripMenuItem";
            this.logoToolStripMenuItem.Size = new System.Drawing.Size(165, 24);
            this.logoToolStripMenuItem.Text = "Logo";
            this.logoToolStripMenuItem.Click += new System.EventHandler(this.logoToolStripMenuItem_Click);
            // 
            // setSolarActivityToolStripMenuItem
            // 
            this.setSolarActivityToolStripMenuItem.Name = "setSolarActivityToolStripMenuItem";
            this.setSolarActivityToolStripMenuItem.Size = new System.Drawing.Size(165, 24);
            this.setSolarActivityToolStripMenuItem.Text = "Solar Activity";
            this.setSolarActivityToolStripMenuItem.Click += new System.EventHandler(this.setSolarActivityToolStripMenuItem_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(162, 6);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(165, 24);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new System.Drawing.Size(165, 24);
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // textBoxTRef
            // 
            this.textBoxTRef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTRef.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.textBoxTRef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxTRef.ForeColor = System.Drawing.Color.Black;
            this.textBoxTRef.Location = new System.Drawing.Point(88, 162);
            this.textBoxTRef.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxTRef.MaxLength = 512;
            this.textBoxTRef.Name = "textBoxTRef";
            this.textBoxTRef.Size = new System.Drawing.Size(205, 27);
            this.textBoxTRef.TabIndex = 108;
            this.textBoxTRef.TextChanged += new System.EventHandler(this.textBoxRefferences_TextChanged);
            this.textBoxTRef.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFields_KeyDown_GLOBAL);
            this.textBoxTRef.Leave += new System.EventHandler(this.textBoxFields_Leave_GLOBAL);
            this.textBoxTRef.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxRefferences_MouseDown);
            this.textBoxTRef.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxAll_PreviewKeyDown_GLOBAL);
            // 
            // labelTheirReference
            // 
            this.labelTheirReference.Location = new System.Drawing.Point(-12, 162);
            this.labelTheirReference.Margin = new System.Windows.Forms.Padding(0);
            this.labelTheirReference.Name = "labelTheirReference";
            this.labelTheirReference.Size = new System.Drawing.Size(102, 27);
            this.labelTheirReference.TabIndex = 106;
            this.labelTheirReference.Tag = "";
            this.labelTheirReference.Text = "Reference:";
            this.labelTheirReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUDPError
            // 
            this.labelUDPError.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelUDPError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelUDPError.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelUDPError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.labelUDPError.Location = new System.Drawing.Point(162, 0);
            this.labelUDPError.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelUDPError.Name = "labelUDPError";
            this.labelUDPError.Size = new System.Drawing.Size(131, 26);
            this.labelUDPError.TabIndex = 125;
            this.labelUDPError.Text = "UDP Error";
            this.labelUDPError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelUDPError.Visible = false;
            this.labelUDPError.Click += new System.EventHandler(this.labelUDPError_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.numericUpDown1.Location = new System.Drawing.Point(87, 130);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(120, 27);
            this.numericUpDown1.TabIndex = 629;
            this.numericUpDown1.Visible = false;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // xTextTQTH
            // 
            this.xTextTQTH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xTextTQTH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextTQTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextTQTH.ForeColor = System.Drawing.Color.Black;
            this.xTextTQTH.Location = new System.Drawing.Point(183, 65);
            this.xTextTQTH.Margin = new System.Windows.Forms.Padding(2);
            this.xTextTQTH.MaxLength = 12;
            this.xTextTQTH.Name = "xTextTQTH";
            this.xTextTQTH.Size = new System.Drawing.Size(110, 27);
            this.xTextTQTH.TabIndex = 312;
            //
            // buttonCfg
            //
            this.buttonCfg.BackgroundImage = global::DorneTo.Properties.Resources.settings_icon_14970;
            this.buttonCfg.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonCfg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCfg.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonCfg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.buttonCfg.Location = new System.Drawing.Point(2, 2);
            this.buttonCfg.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCfg.Name = "buttonCfg";
            this.buttonCfg.Size = new System.Drawing.Size(30, 30);
            this.buttonCfg.TabIndex = 306;
            this.buttonCfg.Tag = "IgnoreFontSize";
            this.buttonCfg.UseVisualStyleBackColor = true;
            this.buttonCfg.Click += new System.EventHandler(this.config_Click);			
            // 
            // textBoxTPark
            // 
            this.textBoxTPark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTPark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.textBoxTPark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTPark.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxTPark.ForeColor = System.Drawing.Color.Black;
            this.textBoxTPark.Location = new System.Drawing.Point(88, 96);
            this.textBoxTPark.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxTPark.MaxLength = 512;
            this.textBoxTPark.Name = "textBoxTPark";
            this.textBoxTPark.Size = new System.Drawing.Size(205, 27);
            this.textBoxTPark.TabIndex = 106;
            this.textBoxTPark.TextChanged += new System.EventHandler(this.textBoxParks_TextChanged);
            this.textBoxTPark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFields_KeyDown_GLOBAL);
            this.textBoxTPark.Leave += new System.EventHandler(this.textBoxFields_Leave_GLOBAL);
            this.textBoxTPark.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxParks_MouseDown);
            this.textBoxTPark.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxAll_PreviewKeyDown_GLOBAL);
            // 
            // textBoxRstSend
            // 
            this.textBoxRstSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.textBoxRstSend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRstSend.ForeColor = System.Drawing.Color.Black;
            this.textBoxRstSend.isRequired = true;
            this.textBoxRstSend.Location = new System.Drawing.Point(88, 32);
            this.textBoxRstSend.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxRstSend.MaxLength = 12;
            this.textBoxRstSend.Name = "textBoxRstSend";
            this.textBoxRstSend.Size = new System.Drawing.Size(82, 27);
            this.textBoxRstSend.TabIndex = 118;
            this.textBoxRstSend.Tag = "Ignore";
            this.textBoxRstSend.Text = "59";
            this.textBoxRstSend.KeyDown += new System.Windows.Forms.KeyEventHandler(goToNextTabControlOnEnter);
            this.textBoxRstSend.Leave += new System.EventHandler(this.textBoxRstSend_Leave);
            this.textBoxRstSend.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(textBoxCallSign_PreviewKeyDown);
            // 
            // textBoxTSummit
            // 
            this.textBoxTSummit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTSummit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.textBoxTSummit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTSummit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxTSummit.ForeColor = System.Drawing.Color.Black;
            this.textBoxTSummit.Location = new System.Drawing.Point(88, 129);
            this.textBoxTSummit.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxTSummit.MaxLength = 512;
            this.textBoxTSummit.Name = "textBoxTSummit";
            this.textBoxTSummit.Size = new System.Drawing.Size(205, 27);
            this.textBoxTSummit.TabIndex = 107;
            this.textBoxTSummit.TextChanged += new System.EventHandler(this.textBoxSummits_TextChanged);
            this.textBoxTSummit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFields_KeyDown_GLOBAL);
            this.textBoxTSummit.Leave += new System.EventHandler(this.textBoxFields_Leave_GLOBAL);
            this.textBoxTSummit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxSummits_MouseDown);
            this.textBoxTSummit.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxAll_PreviewKeyDown_GLOBAL);
            // 
            // textBoxRstRec
            // 
            this.textBoxRstRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRstRec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.textBoxRstRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRstRec.ForeColor = System.Drawing.Color.Black;
            this.textBoxRstRec.isRequired = true;
            this.textBoxRstRec.Location = new System.Drawing.Point(192, 33);
            this.textBoxRstRec.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxRstRec.MaxLength = 12;
            this.textBoxRstRec.Name = "textBoxRstRec";
            this.textBoxRstRec.Size = new System.Drawing.Size(82, 27);
            this.textBoxRstRec.TabIndex = 119;
            this.textBoxRstRec.Tag = "Ignore";
            this.textBoxRstRec.Text = "59";
            this.textBoxRstRec.KeyDown += new System.Windows.Forms.KeyEventHandler(goToNextTabControlOnEnter);
            this.textBoxRstRec.Leave += new System.EventHandler(this.textBoxRstSend_Leave);
            this.textBoxRstRec.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(textBoxCallSign_PreviewKeyDown);
            // 
            // labelTemplate
            // 
            this.labelTemplate.AutoSize = true;
            this.labelTemplate.ContextMenuStrip = this.contextMenuStripProgram;
            this.labelTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelTemplate.Location = new System.Drawing.Point(40, 4);
            this.labelTemplate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTemplate.Name = "labelTemplate";
            this.labelTemplate.Padding = new System.Windows.Forms.Padding(2);
            this.labelTemplate.Size = new System.Drawing.Size(18, 21);
            this.labelTemplate.TabIndex = 119;
            this.labelTemplate.Tag = "Ignore";
            this.labelTemplate.Text = "-";
            this.labelTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelTemplate.DoubleClick += new System.EventHandler(this.labelTemplate_DoubleClick);
            // 
            // contextMenuStripProgram
            // 
            this.contextMenuStripProgram.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.contextMenuStripProgram.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripProgram.Name = "contextMenuStripProgram";
            this.contextMenuStripProgram.Size = new System.Drawing.Size(61, 4);
            // 
            // xTextTGrid
            // 
            this.xTextTGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextTGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextTGrid.ForeColor = System.Drawing.Color.Black;
            this.xTextTGrid.Location = new System.Drawing.Point(88, 64);
            this.xTextTGrid.Margin = new System.Windows.Forms.Padding(2);
            this.xTextTGrid.MaxLength = 12;
            this.xTextTGrid.Name = "xTextTGrid";
            this.xTextTGrid.ShortcutsEnabled = false;
            this.xTextTGrid.Size = new System.Drawing.Size(82, 27);
            this.xTextTGrid.TabIndex = 121;
            this.xTextTGrid.TextChanged += new System.EventHandler(this.Distance_Click);
            this.xTextTGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xTextTGrid_MouseDown);
            this.xTextTGrid.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(textBoxAll_PreviewKeyDown_GLOBAL);
            // 
            // labelRstS
            // 
            this.labelRstS.Image = global::DorneTo.Properties.Resources.arrowDown;
            this.labelRstS.Location = new System.Drawing.Point(169, 32);
            this.labelRstS.Margin = new System.Windows.Forms.Padding(0);
            this.labelRstS.Name = "labelRstS";
            this.labelRstS.Size = new System.Drawing.Size(21, 20);
            this.labelRstS.TabIndex = 627;
            this.labelRstS.Click += new System.EventHandler(this.labelRstS_Click);
            // 
            // labelRstR
            // 
            this.labelRstR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRstR.Image = global::DorneTo.Properties.Resources.arrowDown;
            this.labelRstR.Location = new System.Drawing.Point(276, 33);
            this.labelRstR.Margin = new System.Windows.Forms.Padding(0);
            this.labelRstR.Name = "labelRstR";
            this.labelRstR.Size = new System.Drawing.Size(21, 20);
            this.labelRstR.TabIndex = 628;
            this.labelRstR.Click += new System.EventHandler(this.labelRstR_Click);
            // 
            // labelTheirGrid
            // 
            this.labelTheirGrid.Location = new System.Drawing.Point(0, 66);
            this.labelTheirGrid.Margin = new System.Windows.Forms.Padding(0);
            this.labelTheirGrid.Name = "labelTheirGrid";
            this.labelTheirGrid.Size = new System.Drawing.Size(90, 22);
            this.labelTheirGrid.TabIndex = 122;
            this.labelTheirGrid.Text = "Grid/QTH:";
            this.labelTheirGrid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelTheirGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xTextTGrid_MouseDown);
            // 
            // labelRstSend
            // 
            this.labelRstSend.Location = new System.Drawing.Point(-3, 32);
            this.labelRstSend.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelRstSend.Name = "labelRstSend";
            this.labelRstSend.Size = new System.Drawing.Size(93, 27);
            this.labelRstSend.TabIndex = 79;
            this.labelRstSend.Text = "RST S/R:";
            this.labelRstSend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTheirPark
            // 
            this.labelTheirPark.Location = new System.Drawing.Point(-3, 96);
            this.labelTheirPark.Margin = new System.Windows.Forms.Padding(0);
            this.labelTheirPark.Name = "labelTheirPark";
            this.labelTheirPark.Size = new System.Drawing.Size(93, 27);
            this.labelTheirPark.TabIndex = 73;
            this.labelTheirPark.Tag = "";
            this.labelTheirPark.Text = "Parks:";
            this.labelTheirPark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTheirSummit
            // 
            this.labelTheirSummit.Location = new System.Drawing.Point(-3, 129);
            this.labelTheirSummit.Margin = new System.Windows.Forms.Padding(0);
            this.labelTheirSummit.Name = "labelTheirSummit";
            this.labelTheirSummit.Size = new System.Drawing.Size(93, 27);
            this.labelTheirSummit.TabIndex = 104;
            this.labelTheirSummit.Tag = "";
            this.labelTheirSummit.Text = "Summit:";
            this.labelTheirSummit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxTSect
            // 
            this.textBoxTSect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTSect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.textBoxTSect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTSect.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxTSect.ForeColor = System.Drawing.Color.Black;
            this.textBoxTSect.Location = new System.Drawing.Point(88, 195);
            this.textBoxTSect.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxTSect.MaxLength = 512;
            this.textBoxTSect.Name = "textBoxTSect";
            this.textBoxTSect.Size = new System.Drawing.Size(205, 27);
            this.textBoxTSect.TabIndex = 109;
            this.textBoxTSect.TextChanged += new System.EventHandler(this.textBoxSections_TextChanged);
            this.textBoxTSect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFields_KeyDown_GLOBAL);
            this.textBoxTSect.Leave += new System.EventHandler(this.textBoxFields_Leave_GLOBAL);
            this.textBoxTSect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxSections_MouseDown);
            this.textBoxTSect.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxAll_PreviewKeyDown_GLOBAL);
            // 
            // labelTheirSection
            // 
            this.labelTheirSection.Location = new System.Drawing.Point(-3, 195);
            this.labelTheirSection.Margin = new System.Windows.Forms.Padding(0);
            this.labelTheirSection.Name = "labelTheirSection";
            this.labelTheirSection.Size = new System.Drawing.Size(93, 27);
            this.labelTheirSection.TabIndex = 108;
            this.labelTheirSection.Tag = "";
            this.labelTheirSection.Text = "Section:";
            this.labelTheirSection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelA1
            // 
            this.panelA1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelA1.Controls.Add(this.buttonInfo);
            this.panelA1.Controls.Add(this.buttonWineRefresh); 
            this.panelA1.Controls.Add(this.buttonDateNow);
            this.panelA1.Controls.Add(this.xButtonQRZ);
            this.panelA1.Controls.Add(this.buttonDateNowAndTicks);
            this.panelA1.Controls.Add(this.buttonRec);
            this.panelA1.Controls.Add(this.textBoxCallSign);
            this.panelA1.Controls.Add(this.textBoxDateTime);
            this.panelA1.Controls.Add(this.labelDateTime);
            this.panelA1.Controls.Add(this.labelQRZLoading);
            this.panelA1.Controls.Add(this.labelNoQRZdata);
            this.panelA1.Controls.Add(this.xTextEmail);
            this.panelA1.Controls.Add(this.textBoxQRZName);
            this.panelA1.Controls.Add(this.textBoxTComments);
            this.panelA1.Controls.Add(this.textBoxQRZCountry);
            this.panelA1.Controls.Add(this.labelEmail);
            this.panelA1.Controls.Add(this.labelTheirComments);
            this.panelA1.Controls.Add(this.labelCountry);
            this.panelA1.Controls.Add(this.labelName);
            this.panelA1.Controls.Add(this.labelUTC);
            this.panelA1.Controls.Add(this.panelQRZflag);
            this.panelA1.Controls.Add(this.panelQRZNowFlag);
            this.panelA1.Controls.Add(this.labelLogBookName);
            this.panelA1.Controls.Add(this.labelTheirCallsign);
            this.panelA1.Location = new System.Drawing.Point(1, 2);
            this.panelA1.Name = "panelA1";
            this.panelA1.Size = new System.Drawing.Size(357, 229);
            this.panelA1.TabIndex = 1;
            //
            // buttonInfo
            //
            this.buttonInfo.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.buttonInfo.BackgroundImage = global::DorneTo.Properties.Resources.infoSmall;
            this.buttonInfo.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonInfo.ContextMenuStrip = this.contextMenuStripRecord;
            this.buttonInfo.FlatAppearance.BorderSize = 0;
            this.buttonInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInfo.Location = new System.Drawing.Point(298, 32);
            this.buttonInfo.Margin = new System.Windows.Forms.Padding(0);
            this.buttonInfo.Name = "buttonInfo";
            this.buttonInfo.Size = new System.Drawing.Size(18, 18);
            this.buttonInfo.TabIndex = 634;
            this.buttonInfo.Tag = "Ignore";
            this.buttonInfo.UseVisualStyleBackColor = false;
            this.buttonInfo.Click += new System.EventHandler(this.buttonInfo_Click);
            //
            // contextMenuStripRecord
            //
            this.contextMenuStripRecord.Font = new System.Drawing.Font("Segoe UI", 10.2F);
            this.contextMenuStripRecord.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripRecord.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startRecordToolStripMenuItem, this.stopRecordToolStripMenuItem, this.toolStripMenuItem16,
            this.offRecordingToolStripMenuItem, this.onRecordingToolStripMenuItem, this.toolStripMenuItem18,
            this.configureToolStripMenuItem2, this.toolStripMenuItem17, this.offRecordLoopToolStripMenuItem,
            this.showErrorToolStripMenuItem, this.turnOffRecToolStripMenuItem, this.statusToolStripMenuItem});
            this.contextMenuStripRecord.Name = "contextMenuStripRecord";
            this.contextMenuStripRecord.Size = new System.Drawing.Size(454, 274);
            this.contextMenuStripRecord.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRecord_Opening);
            // 
            // startRecordToolStripMenuItem
            // 
            this.startRecordToolStripMenuItem.Name = "startRecordToolStripMenuItem";
            this.startRecordToolStripMenuItem.Size = new System.Drawing.Size(453, 28);
            this.startRecordToolStripMenuItem.Text = "Start record";
            this.startRecordToolStripMenuItem.Click += new System.EventHandler(this.startRecordToolStripMenuItem_Click);
            // 
            // stopRecordToolStripMenuItem
            // 
            this.stopRecordToolStripMenuItem.Name = "stopRecordToolStripMenuItem";
            this.stopRecordToolStripMenuItem.Size = new System.Drawing.Size(453, 28);
            this.stopRecordToolStripMenuItem.Text = "Stop record";
            this.stopRecordToolStripMenuItem.Click += new System.EventHandler(this.stopRecordToolStripMenuItem_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(450, 6);
            // 
            // offRecordingToolStripMenuItem
            // 
            this.offRecordingToolStripMenuItem.Name = "offRecordingToolStripMenuItem";
            this.offRecordingToolStripMenuItem.Size = new System.Drawing.Size(453, 28);
            this.offRecordingToolStripMenuItem.Text = "Off recording functions";
            this.offRecordingToolStripMenuItem.Click += new System.EventHandler(this.offRecordingToolStripMenuItem_Click);
            // 
            // onRecordingToolStripMenuItem
            // 
            this.onRecordingToolStripMenuItem.Enabled = false;
            this.onRecordingToolStripMenuItem.Name = "onRecordingToolStripMenuItem";
            this.onRecordingToolStripMenuItem.Size = new System.Drawing.Size(453, 28);
            this.onRecordingToolStripMenuItem.Text = "On recording functions";
            this.onRecordingToolStripMenuItem.Click += new System.EventHandler(this.onRecordingToolStripMenuItem_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(450, 6);
            // 
            // configureToolStripMenuItem2
            // 
            this.configureToolStripMenuItem2.Name = "configureToolStripMenuItem2";
            this.configureToolStripMenuItem2.Size = new System.Drawing.Size(453, 28);
            this.configureToolStripMenuItem2.Text = "Stop and configure";
            this.configureToolStripMenuItem2.Click += new System.EventHandler(this.configureToolStripMenuItem2_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(450, 6);
            // 
            // offRecordLoopToolStripMenuItem
            // 
            this.offRecordLoopToolStripMenuItem.Enabled = false;
            this.offRecordLoopToolStripMenuItem.Name = "offRecordLoopToolStripMenuItem";
            this.offRecordLoopToolStripMenuItem.Size = new System.Drawing.Size(453, 28);
            this.offRecordLoopToolStripMenuItem.Text = "Turn off the loop for recording subsequent QSOs";
            this.offRecordLoopToolStripMenuItem.Click += new System.EventHandler(this.offRecordLoopToolStripMenuItem_Click);
            // 
            // showErrorToolStripMenuItem
            // 
            this.showErrorToolStripMenuItem.Enabled = false;
            this.showErrorToolStripMenuItem.Name = "showErrorToolStripMenuItem";
            this.showErrorToolStripMenuItem.Size = new System.Drawing.Size(453, 28);
            this.showErrorToolStripMenuItem.Text = "Show error";
            this.showErrorToolStripMenuItem.Click += new System.EventHandler(this.showErrorToolStripMenuItem_Click);
            // 
            // turnOffRecToolStripMenuItem
            // 
            this.turnOffRecToolStripMenuItem.Name = "turnOffRecToolStripMenuItem";
            this.turnOffRecToolStripMenuItem.Size = new System.Drawing.Size(453, 28);
            this.turnOffRecToolStripMenuItem.Text = "Turn off recording functions completely";
            this.turnOffRecToolStripMenuItem.Click += new System.EventHandler(this.turnOffRecToolStripMenuItem_Click);
            // 
            // statusToolStripMenuItem
            // 
            this.statusToolStripMenuItem.Name = "statusToolStripMenuItem";
            this.statusToolStripMenuItem.Size = new System.Drawing.Size(453, 28);
            this.statusToolStripMenuItem.Text = "Status:";
            //
            // buttonWineRefresh
            //
            this.buttonWineRefresh.BackColor = System.Drawing.Color.FromArgb(82, 82, 82);
            this.buttonWineRefresh.BackgroundImage = global::DorneTo.Properties.Resources.refreshWhite;
            this.buttonWineRefresh.BackgroundImageLayout = ImageLayout.Center;
            this.buttonWineRefresh.ContextMenuStrip = this.contextMenuStripRecord;
            this.buttonWineRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.buttonWineRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.buttonWineRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(97, 97, 97);
            this.buttonWineRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWineRefresh.Location = new System.Drawing.Point(7, 190);
            this.buttonWineRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.buttonWineRefresh.Name = "buttonWineRefresh";
            this.buttonWineRefresh.Size = new System.Drawing.Size(32, 32);
            this.buttonWineRefresh.TabIndex = 632;
            this.buttonWineRefresh.Tag = "Ignore";
            this.toolTipSmall.SetToolTip(this.buttonWineRefresh, "Refresh interface");
            this.buttonWineRefresh.UseVisualStyleBackColor = false;
            this.buttonWineRefresh.Click += new System.EventHandler(this.button1_Click);              
            //
            // buttonDateNow
            //
            this.buttonDateNow.BackColor = System.Drawing.Color.FromArgb(82, 82, 82);
            this.buttonDateNow.BackgroundImage = global::DorneTo.Properties.Resources.clockgray;
            this.buttonDateNow.BackgroundImageLayout = ImageLayout.Center;
            this.buttonDateNow.ContextMenuStrip = this.contextMenuStripRecord;
            this.buttonDateNow.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.buttonDateNow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.buttonDateNow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(97, 97, 97);
            this.buttonDateNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDateNow.Location = new System.Drawing.Point(7, 31);
            this.buttonDateNow.Margin = new System.Windows.Forms.Padding(2);
            this.buttonDateNow.Name = "buttonDateNow";
            this.buttonDateNow.Size = new System.Drawing.Size(32, 32);
            this.buttonDateNow.TabIndex = 630;
            this.buttonDateNow.Tag = "Ignore";
            this.toolTipSmall.SetToolTip(this.buttonDateNow, "Paste Current date & time (without autorefreshing)");
            this.buttonDateNow.UseVisualStyleBackColor = false;
            this.buttonDateNow.Visible = false;
            this.buttonDateNow.Click += new System.EventHandler(this.xButtonDateNow_Click);
            // 
            // xButtonQRZ
            // 
            this.xButtonQRZ.Location = new System.Drawing.Point(7, 126);
            this.xButtonQRZ.Margin = new System.Windows.Forms.Padding(2);
            this.xButtonQRZ.Name = "xButtonQRZ";
            this.xButtonQRZ.Size = new System.Drawing.Size(52, 27);
            this.xButtonQRZ.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonQRZ.TabIndex = 628;
            this.xButtonQRZ.TabStop = false;
            this.xButtonQRZ.Tag = "FontSize-1";
            this.xButtonQRZ.Text = "QRZ";
            this.xButtonQRZ.TextLarge = "QRZ";
            this.xButtonQRZ.TextSmall = "";
            this.xButtonQRZ.UseVisualStyleBackColor = true;
            this.xButtonQRZ.Click += new System.EventHandler(this.xButtonQRZ_Click);
            // 
            // buttonDateNowAndTicks
            // 
            this.buttonDateNowAndTicks.BackColor = System.Drawing.Color.FromArgb(82, 82, 82);
            this.buttonDateNowAndTicks.BackgroundImage = global::DorneTo.Properties.Resources.clock;
            this.buttonDateNowAndTicks.BackgroundImageLayout = ImageLayout.Center;
            this.buttonDateNowAndTicks.ContextMenuStrip = this.contextMenuStripRecord;
            this.buttonDateNowAndTicks.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.buttonDateNowAndTicks.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.buttonDateNowAndTicks.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(97, 97, 97);
        }
    }
}
