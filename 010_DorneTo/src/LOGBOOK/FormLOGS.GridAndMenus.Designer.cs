using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System.IO.Ports;
using SelvaRa;
using System;
using System.Drawing;
using NAudio.Wave;
using System.Management;
using static System.Collections.Specialized.BitVector32;
using System.Net.Http.Headers;
using System.Net.Http;
using NAudio.CoreAudioApi;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using CyneRel;
using System.Drawing.Drawing2D;
using NAudio.Dsp;

namespace LOGBOOK
{
    public partial class FormLOGS : BaseForm
    {
        private void InitializeComponentPart4()
        {
buttonDateNowAndTicks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
buttonDateNowAndTicks.Location = new System.Drawing.Point(7, 64);
buttonDateNowAndTicks.Margin = new System.Windows.Forms.Padding(2);
buttonDateNowAndTicks.Name = "buttonDateNowAndTicks";
buttonDateNowAndTicks.Size = new System.Drawing.Size(32, 32);
buttonDateNowAndTicks.TabIndex = 628;
buttonDateNowAndTicks.Tag = "Ignore";
toolTipSmall.SetToolTip(this.buttonDateNowAndTicks, "Start/Stop date & time autorefresh");
buttonDateNowAndTicks.UseVisualStyleBackColor = false;
buttonDateNowAndTicks.Click += new System.EventHandler(this.xButtonDateNowAndTicks_Click);
// 
// buttonRec
// 
buttonRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            buttonRec.BackgroundImage = DorneTo.Properties.Resources.settings_icon_14970;
            buttonRec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
buttonRec.ContextMenuStrip = this.contextMenuStripRecord;
buttonRec.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
buttonRec.Location = new System.Drawing.Point(323, 33);
buttonRec.Margin = new System.Windows.Forms.Padding(2);
buttonRec.Name = "buttonRec";
buttonRec.Padding = new System.Windows.Forms.Padding(2);
buttonRec.Size = new System.Drawing.Size(30, 30);
buttonRec.TabIndex = 627;
buttonRec.Tag = "Ignore";
toolTipSmall.SetToolTip(this.buttonRec, "Status: Stopped");
buttonRec.UseVisualStyleBackColor = true;
buttonRec.Click += new System.EventHandler(this.buttonRec_Click);
// 
// textBoxCallSign
// 
textBoxCallSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
textBoxCallSign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
textBoxCallSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
textBoxCallSign.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textBoxCallSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
textBoxCallSign.ForeColor = System.Drawing.Color.Black;
textBoxCallSign.isRequired = true;
textBoxCallSign.Location = new System.Drawing.Point(149, 32);
textBoxCallSign.Margin = new System.Windows.Forms.Padding(2);
textBoxCallSign.MaxLength = 50;
textBoxCallSign.Name = "textBoxCallSign";
textBoxCallSign.Size = new System.Drawing.Size(167, 27);
textBoxCallSign.TabIndex = 101;
textBoxCallSign.TextChanged += new System.EventHandler(this.textBoxCallSign_TextChanged);
textBoxCallSign.Enter += new System.EventHandler(this.textBoxCallSign_Enter);
textBoxCallSign.KeyDown += new System.Windows.Forms.KeyEventHandler(this.goToNextTabControlOnEnter);
textBoxCallSign.Leave += new System.EventHandler(this.textBoxCallSign_Leave);
textBoxCallSign.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBoxCallSign_PreviewKeyDown);
// 
// textBoxDateTime
// 
textBoxDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
textBoxDateTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
textBoxDateTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
textBoxDateTime.ForeColor = System.Drawing.Color.Black;
textBoxDateTime.Location = new System.Drawing.Point(149, 64);
textBoxDateTime.Margin = new System.Windows.Forms.Padding(2);
textBoxDateTime.MaxLength = 30;
textBoxDateTime.Name = "textBoxDateTime";
textBoxDateTime.Size = new System.Drawing.Size(167, 27);
textBoxDateTime.TabIndex = 105;
textBoxDateTime.Enter += new System.EventHandler(this.textBoxDateTime_Enter);
textBoxDateTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxDateTime_KeyDown);
textBoxDateTime.Leave += new System.EventHandler(this.textBoxDateTime_Leave);
// 
// labelDateTime
// 
labelDateTime.Location = new System.Drawing.Point(48, 64);
labelDateTime.Margin = new System.Windows.Forms.Padding(0);
labelDateTime.Name = "labelDateTime";
labelDateTime.Size = new System.Drawing.Size(103, 27);
labelDateTime.TabIndex = 75;
labelDateTime.Text = "Date Time:";
labelDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// labelQRZLoading
// 
labelQRZLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
labelQRZLoading.BackColor = System.Drawing.Color.Olive;
labelQRZLoading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
labelQRZLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
labelQRZLoading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
labelQRZLoading.Location = new System.Drawing.Point(224, 130);
labelQRZLoading.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
labelQRZLoading.Name = "labelQRZLoading";
labelQRZLoading.Size = new System.Drawing.Size(133, 27);
labelQRZLoading.TabIndex = 65;
labelQRZLoading.Text = "Loading ...";
labelQRZLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
labelQRZLoading.Visible = false;
labelQRZLoading.Click += new System.EventHandler(this.labelQRZLoading_Click);
// 
// labelNoQRZdata
// 
labelNoQRZdata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
labelNoQRZdata.BackColor = System.Drawing.Color.Yellow;
labelNoQRZdata.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
labelNoQRZdata.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
labelNoQRZdata.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
labelNoQRZdata.Location = new System.Drawing.Point(224, 97);
labelNoQRZdata.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
labelNoQRZdata.Name = "labelNoQRZdata";
labelNoQRZdata.Size = new System.Drawing.Size(133, 27);
labelNoQRZdata.TabIndex = 134;
labelNoQRZdata.Text = "No QRZ data";
labelNoQRZdata.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
labelNoQRZdata.Visible = false;
labelNoQRZdata.Click += new System.EventHandler(this.labelNoQRZ_Click);
// 
// xTextEmail
// 
xTextEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
xTextEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
xTextEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
xTextEmail.ForeColor = System.Drawing.Color.Black;
xTextEmail.Location = new System.Drawing.Point(149, 97);
xTextEmail.Margin = new System.Windows.Forms.Padding(2);
xTextEmail.MaxLength = 512;
xTextEmail.Name = "xTextEmail";
xTextEmail.Size = new System.Drawing.Size(204, 27);
xTextEmail.TabIndex = 141;
// 
// textBoxQRZName
// 
textBoxQRZName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
textBoxQRZName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
textBoxQRZName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
textBoxQRZName.ForeColor = System.Drawing.Color.Black;
textBoxQRZName.Location = new System.Drawing.Point(149, 130);
textBoxQRZName.Margin = new System.Windows.Forms.Padding(2);
textBoxQRZName.MaxLength = 512;
textBoxQRZName.Name = "textBoxQRZName";
textBoxQRZName.Size = new System.Drawing.Size(204, 27);
textBoxQRZName.TabIndex = 151;
// 
// textBoxTComments
// 
textBoxTComments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
textBoxTComments.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
textBoxTComments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
textBoxTComments.ForeColor = System.Drawing.Color.Black;
textBoxTComments.Location = new System.Drawing.Point(149, 197);
textBoxTComments.Margin = new System.Windows.Forms.Padding(2);
textBoxTComments.MaxLength = 512;
textBoxTComments.Name = "textBoxTComments";
textBoxTComments.Size = new System.Drawing.Size(167, 27);
textBoxTComments.TabIndex = 153;
// 
// textBoxQRZCountry
// 
textBoxQRZCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
textBoxQRZCountry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
textBoxQRZCountry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
textBoxQRZCountry.ForeColor = System.Drawing.Color.Black;
textBoxQRZCountry.Location = new System.Drawing.Point(149, 163);
textBoxQRZCountry.Margin = new System.Windows.Forms.Padding(2);
textBoxQRZCountry.MaxLength = 512;
textBoxQRZCountry.Name = "textBoxQRZCountry";
textBoxQRZCountry.Size = new System.Drawing.Size(167, 27);
textBoxQRZCountry.TabIndex = 152;
// 
// labelEmail
// 
labelEmail.Location = new System.Drawing.Point(23, 97);
labelEmail.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
labelEmail.Name = "labelEmail";
labelEmail.Size = new System.Drawing.Size(128, 27);
labelEmail.TabIndex = 142;
labelEmail.Text = "email:";
labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// labelTheirComments
// 
labelTheirComments.Location = new System.Drawing.Point(29, 196);
labelTheirComments.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
labelTheirComments.Name = "labelTheirComments";
labelTheirComments.Size = new System.Drawing.Size(122, 27);
labelTheirComments.TabIndex = 83;
labelTheirComments.Text = "Comment:";
labelTheirComments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// labelCountry
// 
labelCountry.Location = new System.Drawing.Point(26, 163);
labelCountry.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
labelCountry.Name = "labelCountry";
labelCountry.Size = new System.Drawing.Size(125, 27);
labelCountry.TabIndex = 60;
labelCountry.Text = "Country:";
labelCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// labelName
// 
labelName.Location = new System.Drawing.Point(26, 130);
labelName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
labelName.Name = "labelName";
labelName.Size = new System.Drawing.Size(125, 27);
labelName.TabIndex = 58;
labelName.Text = "Name:";
labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// labelUTC
// 
labelUTC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            labelUTC.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
labelUTC.Location = new System.Drawing.Point(316, 64);
labelUTC.Margin = new System.Windows.Forms.Padding(0);
labelUTC.Name = "labelUTC";
labelUTC.Size = new System.Drawing.Size(40, 27);
labelUTC.TabIndex = 631;
labelUTC.Tag = "IgnoreFontSize";
labelUTC.Text = "UTC";
labelUTC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// panelQRZflag
// 
panelQRZflag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
panelQRZflag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
panelQRZflag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
panelQRZflag.Location = new System.Drawing.Point(319, 163);
panelQRZflag.Margin = new System.Windows.Forms.Padding(0);
panelQRZflag.Name = "panelQRZflag";
panelQRZflag.Size = new System.Drawing.Size(37, 30);
panelQRZflag.TabIndex = 62;
// 
// panelQRZNowFlag
// 
panelQRZNowFlag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
panelQRZNowFlag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
panelQRZNowFlag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
panelQRZNowFlag.Location = new System.Drawing.Point(319, 197);
panelQRZNowFlag.Margin = new System.Windows.Forms.Padding(0);
panelQRZNowFlag.Name = "panelQRZNowFlag";
panelQRZNowFlag.Size = new System.Drawing.Size(37, 32);
panelQRZNowFlag.TabIndex = 71;
panelQRZNowFlag.Visible = false;
// 
// labelLogBookName
// 
labelLogBookName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
labelLogBookName.AutoEllipsis = true;
            labelLogBookName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
labelLogBookName.Location = new System.Drawing.Point(0, 2);
labelLogBookName.Name = "labelLogBookName";
labelLogBookName.Size = new System.Drawing.Size(354, 27);
labelLogBookName.TabIndex = 633;
labelLogBookName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// 
// labelTheirCallsign
// 
labelTheirCallsign.Location = new System.Drawing.Point(48, 32);
labelTheirCallsign.Margin = new System.Windows.Forms.Padding(0);
labelTheirCallsign.Name = "labelTheirCallsign";
labelTheirCallsign.Size = new System.Drawing.Size(103, 27);
labelTheirCallsign.TabIndex = 63;
labelTheirCallsign.Text = "Callsign:";
labelTheirCallsign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
// 
// buttonQueryQRZ1
// 
buttonQueryQRZ1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
buttonQueryQRZ1.Location = new System.Drawing.Point(524, 236);
buttonQueryQRZ1.Margin = new System.Windows.Forms.Padding(2);
buttonQueryQRZ1.Name = "buttonQueryQRZ1";
buttonQueryQRZ1.Size = new System.Drawing.Size(130, 27);
buttonQueryQRZ1.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
buttonQueryQRZ1.TabIndex = 57;
buttonQueryQRZ1.TabStop = false;
buttonQueryQRZ1.Text = "Query QRZ";
buttonQueryQRZ1.TextLarge = "Query QRZ";
buttonQueryQRZ1.TextSmall = "";
buttonQueryQRZ1.UseVisualStyleBackColor = true;
buttonQueryQRZ1.Click += new System.EventHandler(this.buttonQueryQRZ_Click);
// 
// buttonDist
// 
buttonDist.Location = new System.Drawing.Point(324, 236);
buttonDist.Name = "buttonDist";
buttonDist.Size = new System.Drawing.Size(194, 27);
buttonDist.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
buttonDist.TabIndex = 629;
buttonDist.Text = "-";
buttonDist.TextLarge = "-";
buttonDist.TextSmall = "";
buttonDist.UseVisualStyleBackColor = true;
buttonDist.Visible = false;
buttonDist.Click += new System.EventHandler(this.Distance_Click);
// 
// dataGridView1
// 
dataGridView1.AllowUserToAddRows = false;
dataGridView1.AllowUserToDeleteRows = false;
dataGridView1.AllowUserToOrderColumns = true;
            dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.c0,
            this.c1,
            this.c2,
            this.c3,
            this.c4,
            this.c5,
            this.c6,
            this.c7,
            this.c8,
            this.c9,
            this.c10,
            this.c11,
            this.C12});
dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
dataGridView1.EnableHeadersVisualStyles = false;
dataGridView1.Location = new System.Drawing.Point(2, 307);
dataGridView1.Margin = new System.Windows.Forms.Padding(2);
dataGridView1.Name = "dataGridView1";
dataGridView1.ReadOnly = true;
dataGridView1.VirtualMode = true;
dataGridView1.RowHeadersVisible = false;
dataGridView1.RowHeadersWidth = 51;
dataGridView1.RowTemplate.Height = 28;
dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
dataGridView1.ShowCellToolTips = false;
dataGridView1.ShowEditingIcon = false;
dataGridView1.ShowRowErrors = false;
dataGridView1.Size = new System.Drawing.Size(1246, 265);
dataGridView1.TabIndex = 600;
dataGridView1.TabStop = false;
dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
dataGridView1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseUp);
dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
dataGridView1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
// 
// ID
// 
this.ID.HeaderText = "ID";
this.ID.MinimumWidth = 6;
this.ID.Name = "ID";
this.ID.ReadOnly = true;
this.ID.Visible = false;
this.ID.Width = 50;
// 
// c0
// 
this.c0.HeaderText = "DateTime";
this.c0.MinimumWidth = 6;
this.c0.Name = "c0";
this.c0.ReadOnly = true;
this.c0.Width = 175;
// 
// c1
// 
this.c1.HeaderText = "CallSign";
this.c1.MinimumWidth = 6;
this.c1.Name = "c1";
this.c1.ReadOnly = true;
this.c1.Width = 90;
// 
// c2
// 
this.c2.HeaderText = "rstSend";
this.c2.MinimumWidth = 6;
this.c2.Name = "c2";
this.c2.ReadOnly = true;
this.c2.Width = 60;
// 
// c3
// 
this.c3.HeaderText = "rstRec";
this.c3.MinimumWidth = 6;
this.c3.Name = "c3";
this.c3.ReadOnly = true;
this.c3.Width = 60;
// 
// c4
// 
this.c4.HeaderText = "Frequency";
this.c4.MinimumWidth = 6;
this.c4.Name = "c4";
this.c4.ReadOnly = true;
this.c4.Width = 125;
// 
// c5
// 
this.c5.HeaderText = "Mode";
this.c5.MinimumWidth = 6;
this.c5.Name = "c5";
this.c5.ReadOnly = true;
this.c5.Width = 90;
// 
// c6
// 
this.c6.HeaderText = "Flag";
this.c6.MinimumWidth = 6;
this.c6.Name = "c6";
this.c6.ReadOnly = true;
this.c6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
this.c6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
this.c6.Width = 70;
// 
// c7
// 
this.c7.HeaderText = "Country";
this.c7.MinimumWidth = 6;
this.c7.Name = "c7";
this.c7.ReadOnly = true;
this.c7.Width = 125;
// 
// c8
// 
this.c8.HeaderText = "Name";
this.c8.MinimumWidth = 6;
this.c8.Name = "c8";
this.c8.ReadOnly = true;
this.c8.Width = 125;
// 
// c9
// 
this.c9.HeaderText = "Email";
this.c9.MinimumWidth = 6;
this.c9.Name = "c9";
this.c9.ReadOnly = true;
this.c9.Width = 125;
// 
// c10
// 
this.c10.HeaderText = "MyComments";
this.c10.MinimumWidth = 6;
this.c10.Name = "c10";
this.c10.ReadOnly = true;
this.c10.Width = 125;
// 
// c11
// 
this.c11.HeaderText = "TheirComments";
this.c11.MinimumWidth = 6;
this.c11.Name = "c11";
this.c11.ReadOnly = true;
this.c11.Visible = false;
this.c11.Width = 125;
// 
// C12
// 
this.C12.HeaderText = "Previous";
this.C12.MinimumWidth = 6;
this.C12.Name = "C12";
this.C12.ReadOnly = true;
this.C12.Width = 125;
// 
// contextMenuStripQRZ
// 
contextMenuStripQRZ.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
contextMenuStripQRZ.ImageScalingSize = new System.Drawing.Size(20, 20);
contextMenuStripQRZ.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripQueryQRZ,
            this.getDataFromQRZWebPageforFreeAccountsToolStripMenuItem,
            this.toolStripMoreQrzInfo,
            this.toolStripAutoQRZ,
            this.toolStripMenuItem3,
            this.configureToolStripMenuItem});
contextMenuStripQRZ.Name = "contextMenuStripQRZ";
contextMenuStripQRZ.Size = new System.Drawing.Size(448, 150);
contextMenuStripQRZ.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripQRZ_Opening);
// 
// toolStripQueryQRZ
// 
this.toolStripQueryQRZ.Name = "toolStripQueryQRZ";
this.toolStripQueryQRZ.Size = new System.Drawing.Size(447, 28);
this.toolStripQueryQRZ.Text = "Query QRZ (best for paid accounts))";
this.toolStripQueryQRZ.Click += new System.EventHandler(this.buttonQueryQRZ_Click);
// 
// getDataFromQRZWebPageforFreeAccountsToolStripMenuItem
// 
this.getDataFromQRZWebPageforFreeAccountsToolStripMenuItem.Name = "getDataFromQRZWebPageforFreeAccountsToolStripMenuItem";
this.getDataFromQRZWebPageforFreeAccountsToolStripMenuItem.Size = new System.Drawing.Size(447, 28);
this.getDataFromQRZWebPageforFreeAccountsToolStripMenuItem.Text = "Get data from QRZ web page (for free accounts)";
this.getDataFromQRZWebPageforFreeAccountsToolStripMenuItem.Click += new System.EventHandler(this.xButtonQRZWWW_Click);
// 
// toolStripMoreQrzInfo
// 
this.toolStripMoreQrzInfo.Name = "toolStripMoreQrzInfo";
this.toolStripMoreQrzInfo.Size = new System.Drawing.Size(447, 28);
this.toolStripMoreQrzInfo.Text = "More QRZ info";
this.toolStripMoreQrzInfo.Click += new System.EventHandler(this.buttonMoreQRZInfo_Click);
// 
// toolStripAutoQRZ
// 
this.toolStripAutoQRZ.CheckOnClick = true;
this.toolStripAutoQRZ.Name = "toolStripAutoQRZ";
this.toolStripAutoQRZ.Size = new System.Drawing.Size(447, 28);
this.toolStripAutoQRZ.Text = "Auto QRZ Info";
this.toolStripAutoQRZ.Click += new System.EventHandler(this.toolStripAutoQRZ_Click);
// 
// toolStripMenuItem3
// 
this.toolStripMenuItem3.Name = "toolStripMenuItem3";
this.toolStripMenuItem3.Size = new System.Drawing.Size(444, 6);
// 
// configureToolStripMenuItem
// 
this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
this.configureToolStripMenuItem.Size = new System.Drawing.Size(447, 28);
this.configureToolStripMenuItem.Text = "Configure";
this.configureToolStripMenuItem.Click += new System.EventHandler(this.configQRZ_Click);
// 
// contextMenuStrip1
// 
contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.openCallSignInfoToolStripMenuItem,
            this.toolStripMenuItem6,
            this.shareASpotOnTelnetClusterToolStripMenuItem,
            this.shareASpotToolStripMenuItem,
            this.toolStripMenuItemPrzerwa,
            this.copyCallSignToClipboardToolStripMenuItem,
            this.copyFrequencyToClipboardToolStripMenuItem,
            this.sendEmailsWithQSLToolStripMenuItem2,
            this.toolStripMenuItem1,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripMenuItemCopyPaste,
            this.copyCellcurrentValueToClipboardToolStripMenuItem,
            this.copyRowToClipboardcsvToolStripMenuItem,
            this.copyAllRowsToClipboardToolStripMenuItem,
            this.copyAllRowsToClipboardcsvToolStripMenuItem,
            this.toolStripMenuItem2,
            this.workingBeforeToolStripMenuItem,
            this.showInQRZcomToolStripMenuItem,
            this.toolStripMenuItem8,
            this.printLogBookToolStripMenuItem});
contextMenuStrip1.Name = "contextMenuStrip1";
contextMenuStrip1.Size = new System.Drawing.Size(514, 544);
contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
// 
// editToolStripMenuItem
// 
this.editToolStripMenuItem.Name = "editToolStripMenuItem";
this.editToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.editToolStripMenuItem.Text = "Edit";
this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
// 
// deleteToolStripMenuItem
// 
this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
this.deleteToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.deleteToolStripMenuItem.Text = "Delete";
this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
// 
// searchToolStripMenuItem
// 
this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
this.searchToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
this.searchToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.searchToolStripMenuItem.Text = "Search";
this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
// 
// openCallSignInfoToolStripMenuItem
// 
this.openCallSignInfoToolStripMenuItem.Name = "openCallSignInfoToolStripMenuItem";
this.openCallSignInfoToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.openCallSignInfoToolStripMenuItem.Text = "Show previous QSO info in LogBook for selected CallSign";
this.openCallSignInfoToolStripMenuItem.Click += new System.EventHandler(this.openCallSignInfoToolStripMenuItem_Click);
// 
// toolStripMenuItem6
// 
this.toolStripMenuItem6.Name = "toolStripMenuItem6";
this.toolStripMenuItem6.Size = new System.Drawing.Size(510, 6);
// 
// shareASpotOnTelnetClusterToolStripMenuItem
// 
this.shareASpotOnTelnetClusterToolStripMenuItem.Name = "shareASpotOnTelnetClusterToolStripMenuItem";
this.shareASpotOnTelnetClusterToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.shareASpotOnTelnetClusterToolStripMenuItem.Text = "Share a spot on Telnet Cluster";
this.shareASpotOnTelnetClusterToolStripMenuItem.Click += new System.EventHandler(this.shareASpotOnTelnetClusterToolStripMenuItem1_Click);
// 
// shareASpotToolStripMenuItem
// 
this.shareASpotToolStripMenuItem.Name = "shareASpotToolStripMenuItem";
this.shareASpotToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.shareASpotToolStripMenuItem.Text = "Share a spot on cluster web page";
this.shareASpotToolStripMenuItem.Click += new System.EventHandler(this.shareASpotToolStripMenuItem1_Click);
// 
// toolStripMenuItemPrzerwa
// 
this.toolStripMenuItemPrzerwa.Name = "toolStripMenuItemPrzerwa";
this.toolStripMenuItemPrzerwa.Size = new System.Drawing.Size(510, 6);
// 
// copyCallSignToClipboardToolStripMenuItem
// 
this.copyCallSignToClipboardToolStripMenuItem.Name = "copyCallSignToClipboardToolStripMenuItem";
this.copyCallSignToClipboardToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.copyCallSignToClipboardToolStripMenuItem.Text = "Copy CallSign to Clipboard";
this.copyCallSignToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyCallSignToClipboardToolStripMenuItem_Click);
// 
// copyFrequencyToClipboardToolStripMenuItem
// 
this.copyFrequencyToClipboardToolStripMenuItem.Name = "copyFrequencyToClipboardToolStripMenuItem";
this.copyFrequencyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.copyFrequencyToClipboardToolStripMenuItem.Text = "Copy Frequency to Clipboard";
this.copyFrequencyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyFrequencyToClipboardToolStripMenuItem_Click);
// 
// sendEmailsWithQSLToolStripMenuItem2
// 
this.sendEmailsWithQSLToolStripMenuItem2.Name = "sendEmailsWithQSLToolStripMenuItem2";
this.sendEmailsWithQSLToolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
this.sendEmailsWithQSLToolStripMenuItem2.Size = new System.Drawing.Size(513, 28);
this.sendEmailsWithQSLToolStripMenuItem2.Text = "Send QSL via e-mail";
this.sendEmailsWithQSLToolStripMenuItem2.Click += new System.EventHandler(this.xButtonSendViaEmail_Click);
// 
// toolStripMenuItem1
// 
this.toolStripMenuItem1.Name = "toolStripMenuItem1";
this.toolStripMenuItem1.Size = new System.Drawing.Size(510, 6);
// 
// copyToolStripMenuItem
// 
this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
this.copyToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.copyToolStripMenuItem.Text = "Copy";
this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
// 
// pasteToolStripMenuItem
// 
this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
this.pasteToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.pasteToolStripMenuItem.Text = "Paste";
this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
// 
// toolStripMenuItemCopyPaste
// 
this.toolStripMenuItemCopyPaste.Name = "toolStripMenuItemCopyPaste";
this.toolStripMenuItemCopyPaste.Size = new System.Drawing.Size(510, 6);
// 
// copyCellcurrentValueToClipboardToolStripMenuItem
// 
this.copyCellcurrentValueToClipboardToolStripMenuItem.Name = "copyCellcurrentValueToClipboardToolStripMenuItem";
this.copyCellcurrentValueToClipboardToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.copyCellcurrentValueToClipboardToolStripMenuItem.Text = "Copy current Cell value to Clipboard";
this.copyCellcurrentValueToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyCellcurrentValueToClipboardToolStripMenuItem_Click);
// 
// copyRowToClipboardcsvToolStripMenuItem
// 
this.copyRowToClipboardcsvToolStripMenuItem.Name = "copyRowToClipboardcsvToolStripMenuItem";
this.copyRowToClipboardcsvToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.copyRowToClipboardcsvToolStripMenuItem.Text = "Copy selected row(s) to Clipboard (csv)";
this.copyRowToClipboardcsvToolStripMenuItem.Click += new System.EventHandler(this.copyRowToClipboardcsvToolStripMenuItem_Click);
// 
// copyAllRowsToClipboardToolStripMenuItem
// 
this.copyAllRowsToClipboardToolStripMenuItem.Name = "copyAllRowsToClipboardToolStripMenuItem";
this.copyAllRowsToClipboardToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.copyAllRowsToClipboardToolStripMenuItem.Text = "Copy all rows to Clipboard";
this.copyAllRowsToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyAllRowsToClipboardToolStripMenuItem_Click);
// 
// copyAllRowsToClipboardcsvToolStripMenuItem
// 
this.copyAllRowsToClipboardcsvToolStripMenuItem.Name = "copyAllRowsToClipboardcsvToolStripMenuItem";
this.copyAllRowsToClipboardcsvToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.copyAllRowsToClipboardcsvToolStripMenuItem.Text = "Copy all rows to Clipboard (csv)";
this.copyAllRowsToClipboardcsvToolStripMenuItem.Click += new System.EventHandler(this.copyAllRowsToClipboardcsvToolStripMenuItem_Click);
// 
// toolStripMenuItem2
// 
this.toolStripMenuItem2.Name = "toolStripMenuItem2";
this.toolStripMenuItem2.Size = new System.Drawing.Size(510, 6);
// 
// workingBeforeToolStripMenuItem
// 
this.workingBeforeToolStripMenuItem.Name = "workingBeforeToolStripMenuItem";
this.workingBeforeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
this.workingBeforeToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.workingBeforeToolStripMenuItem.Text = "Working before";
this.workingBeforeToolStripMenuItem.Click += new System.EventHandler(this.workingBeforeToolStripMenuItem_Click);
// 
// showInQRZcomToolStripMenuItem
// 
this.showInQRZcomToolStripMenuItem.Name = "showInQRZcomToolStripMenuItem";
this.showInQRZcomToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.showInQRZcomToolStripMenuItem.Text = "Show on QRZ.com";
this.showInQRZcomToolStripMenuItem.Click += new System.EventHandler(this.showInQRZcomToolStripMenuItem_Click);
// 
// toolStripMenuItem8
// 
this.toolStripMenuItem8.Name = "toolStripMenuItem8";
this.toolStripMenuItem8.Size = new System.Drawing.Size(510, 6);
// 
// printLogBookToolStripMenuItem
// 
this.printLogBookToolStripMenuItem.Name = "printLogBookToolStripMenuItem";
this.printLogBookToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
this.printLogBookToolStripMenuItem.Size = new System.Drawing.Size(513, 28);
this.printLogBookToolStripMenuItem.Text = "Print LogBook";
this.printLogBookToolStripMenuItem.Click += new System.EventHandler(this.PrintClick);
// 
// timerStart
// 
this.timerStart.Interval = 20;
this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
// 
// backgroundWorkerPOTA
// 
this.backgroundWorkerPOTA.WorkerSupportsCancellation = true;
this.backgroundWorkerPOTA.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPOTA_DoWork);
this.backgroundWorkerPOTA.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPOTA_RunWorkerCompleted);
// 
// backgroundWorkerQRZ
// 
this.backgroundWorkerQRZ.WorkerReportsProgress = true;
this.backgroundWorkerQRZ.WorkerSupportsCancellation = true;
this.backgroundWorkerQRZ.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerQRZ_DoWork);
this.backgroundWorkerQRZ.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerQRZ_ProgressChanged);
this.backgroundWorkerQRZ.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerQRZ_RunWorkerCompleted);
// 
// errorProvider1
// 
this.errorProvider1.ContainerControl = this;
// 
// timerHideSavedLabel
// 
this.timerHideSavedLabel.Interval = 1500;
this.timerHideSavedLabel.Tick += new System.EventHandler(this.timerHideSavedLabel_Tick);
// 
// contextMenuStripMenu
// 
contextMenuStripMenu.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
contextMenuStripMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
contextMenuStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importDataToolStripMenuItem,
            this.exportDataToolStripMenuItem,
            this.toolStripMenuItem10,
            this.cWToolStripMenuItem,
            this.toolStripMenuItem4,
            this.shareASpotOnTelnetClusterToolStripMenuItem1,
            this.shareASpotToolStripMenuItem1,
            this.sendEmailsWithQSLToolStripMenuItem,
            this.downloadQSOFromQRZToolStripMenuItem,
            this.toolStripMenuItem15,
            this.sendLogBookToolStripMenuItem,
            this.toolStripMenuItem5,
            this.showDistanceOnMapToolStripMenuItem,
            this.showOnMapToolStripMenuItem,
            this.showPSKToolStripMenuItem,
            this.propagationToolStripMenuItem,
            this.showBandTableToolStripMenuItem,
            this.openHamClockToolStripMenuItem,
            this.toolStripMenuItem7,
            this.automaticRefreshToolStripMenuItem,
            this.resetBackgroundTasksToolStripMenuItem,
            this.showPictureInNewWindowToolStripMenuItem,
            this.showQRZDataInNewWindowToolStripMenuItem,
            this.runNTPTimeSyncNowToolStripMenuItem1,
            this.toolStripMenuItem9,
            this.statisticsToolStripMenuItem,
            this.configureToolStripMenuItem1,
            this.windowToolStripMenuItem,
            this.OnlineHelpToolStripMenuItem});
contextMenuStripMenu.Name = "contextMenuStrip1";
contextMenuStripMenu.Size = new System.Drawing.Size(478, 684);
contextMenuStripMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripMenu_Opening);
// 
// importDataToolStripMenuItem
// 
this.importDataToolStripMenuItem.Name = "importDataToolStripMenuItem";
this.importDataToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
this.importDataToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.importDataToolStripMenuItem.Text = "Import data";
this.importDataToolStripMenuItem.Click += new System.EventHandler(this.xButtonImport_Click);
// 
// exportDataToolStripMenuItem
// 
this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
this.exportDataToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.exportDataToolStripMenuItem.Text = "Export data";
this.exportDataToolStripMenuItem.Click += new System.EventHandler(this.xButtonExport_Click);
// 
// toolStripMenuItem10
// 
this.toolStripMenuItem10.Name = "toolStripMenuItem10";
this.toolStripMenuItem10.Size = new System.Drawing.Size(474, 6);
// 
// cWToolStripMenuItem
// 
this.cWToolStripMenuItem.Name = "cWToolStripMenuItem";
this.cWToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.cWToolStripMenuItem.Text = "CW window";
this.cWToolStripMenuItem.Click += new System.EventHandler(this.cWToolStripMenuItem_Click);
// 
// toolStripMenuItem4
// 
this.toolStripMenuItem4.Name = "toolStripMenuItem4";
this.toolStripMenuItem4.Size = new System.Drawing.Size(474, 6);
// 
// shareASpotOnTelnetClusterToolStripMenuItem1
// 
this.shareASpotOnTelnetClusterToolStripMenuItem1.Name = "shareASpotOnTelnetClusterToolStripMenuItem1";
this.shareASpotOnTelnetClusterToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
this.shareASpotOnTelnetClusterToolStripMenuItem1.Size = new System.Drawing.Size(477, 28);
this.shareASpotOnTelnetClusterToolStripMenuItem1.Text = "Share a spot on Telnet Cluster";
this.shareASpotOnTelnetClusterToolStripMenuItem1.Click += new System.EventHandler(this.shareASpotOnTelnetClusterToolStripMenuItem_GreenDOT_Click);
// 
// shareASpotToolStripMenuItem1
// 
this.shareASpotToolStripMenuItem1.Name = "shareASpotToolStripMenuItem1";
this.shareASpotToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
this.shareASpotToolStripMenuItem1.Size = new System.Drawing.Size(477, 28);
this.shareASpotToolStripMenuItem1.Text = "Share a spot on cluster web page";
this.shareASpotToolStripMenuItem1.Click += new System.EventHandler(this.shareASpotToolStripMenuItem1_Click);
// 
// sendEmailsWithQSLToolStripMenuItem
// 
this.sendEmailsWithQSLToolStripMenuItem.Name = "sendEmailsWithQSLToolStripMenuItem";
this.sendEmailsWithQSLToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
this.sendEmailsWithQSLToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.sendEmailsWithQSLToolStripMenuItem.Text = "Send QSL via e-mail";
this.sendEmailsWithQSLToolStripMenuItem.Click += new System.EventHandler(this.xButtonSendViaEmail_Click);
// 
// downloadQSOFromQRZToolStripMenuItem
// 
this.downloadQSOFromQRZToolStripMenuItem.Name = "downloadQSOFromQRZToolStripMenuItem";
this.downloadQSOFromQRZToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.downloadQSOFromQRZToolStripMenuItem.Text = "Download QSOs from QRZ";
this.downloadQSOFromQRZToolStripMenuItem.Click += new System.EventHandler(this.downloadQSOFromQRZToolStripMenuItem_Click);
// 
// toolStripMenuItem15
// 
this.toolStripMenuItem15.Name = "toolStripMenuItem15";
this.toolStripMenuItem15.Size = new System.Drawing.Size(474, 6);
// 
// sendLogBookToolStripMenuItem
// 
this.sendLogBookToolStripMenuItem.Name = "sendLogBookToolStripMenuItem";
this.sendLogBookToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
this.sendLogBookToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.sendLogBookToolStripMenuItem.Text = "Send LogBook to external services (QRZ etc)";
this.sendLogBookToolStripMenuItem.Click += new System.EventHandler(this.sendLogBookToolStripMenuItem_Click);
// 
// toolStripMenuItem5
// 
this.toolStripMenuItem5.Name = "toolStripMenuItem5";
this.toolStripMenuItem5.Size = new System.Drawing.Size(474, 6);
// 
// showDistanceOnMapToolStripMenuItem
// 
this.showDistanceOnMapToolStripMenuItem.Name = "showDistanceOnMapToolStripMenuItem";
this.showDistanceOnMapToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Alt)));
this.showDistanceOnMapToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.showDistanceOnMapToolStripMenuItem.Text = "Show distance on map";
this.showDistanceOnMapToolStripMenuItem.Click += new System.EventHandler(this.showDistanceOnMapToolStripMenuItem_Click);
// 
// showOnMapToolStripMenuItem
// 
this.showOnMapToolStripMenuItem.Name = "showOnMapToolStripMenuItem";
this.showOnMapToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Alt)));
this.showOnMapToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.showOnMapToolStripMenuItem.Text = "Show LogBook on map";
this.showOnMapToolStripMenuItem.Click += new System.EventHandler(this.showOnMapToolStripMenuItem_Click);
// 
// showPSKToolStripMenuItem
// 
this.showPSKToolStripMenuItem.Name = "showPSKToolStripMenuItem";
this.showPSKToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Alt)));
this.showPSKToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.showPSKToolStripMenuItem.Text = "Show range (psk reporter)";
this.showPSKToolStripMenuItem.Click += new System.EventHandler(this.showPSKToolStripMenuItem_Click);
// 
// propagationToolStripMenuItem
// 
this.propagationToolStripMenuItem.Name = "propagationToolStripMenuItem";
this.propagationToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Alt)));
this.propagationToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.propagationToolStripMenuItem.Text = "Propagation and clock";
this.propagationToolStripMenuItem.Click += new System.EventHandler(this.propagationToolStripMenuItem_Click);
// 
// showBandTableToolStripMenuItem
// 
this.showBandTableToolStripMenuItem.Name = "showBandTableToolStripMenuItem";
this.showBandTableToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Alt)));
this.showBandTableToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.showBandTableToolStripMenuItem.Text = "Show Band Plan Table";
this.showBandTableToolStripMenuItem.Click += new System.EventHandler(this.showBandTableToolStripMenuItem_Click);
// 
// openHamClockToolStripMenuItem
// 
this.openHamClockToolStripMenuItem.Name = "openHamClockToolStripMenuItem";
this.openHamClockToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.openHamClockToolStripMenuItem.Text = "Open OpenHamClock.com window";
this.openHamClockToolStripMenuItem.Click += new System.EventHandler(this.openHamClockToolStripMenuItem_Click);
// 
// toolStripMenuItem7
// 
this.toolStripMenuItem7.Name = "toolStripMenuItem7";
this.toolStripMenuItem7.Size = new System.Drawing.Size(474, 6);
// 
// automaticRefreshToolStripMenuItem
// 
this.automaticRefreshToolStripMenuItem.CheckOnClick = true;
this.automaticRefreshToolStripMenuItem.Name = "automaticRefreshToolStripMenuItem";
this.automaticRefreshToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.automaticRefreshToolStripMenuItem.Text = "Automatic refresh cluster";
this.automaticRefreshToolStripMenuItem.Click += new System.EventHandler(this.automaticRefreshToolStripMenuItem_Click);
// 
// resetBackgroundTasksToolStripMenuItem
// 
this.resetBackgroundTasksToolStripMenuItem.Name = "resetBackgroundTasksToolStripMenuItem";
this.resetBackgroundTasksToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.resetBackgroundTasksToolStripMenuItem.Text = "Reset background tasks";
this.resetBackgroundTasksToolStripMenuItem.Click += new System.EventHandler(this.resetBackgroundTasksToolStripMenuItem_Click);
// 
// showPictureInNewWindowToolStripMenuItem
// 
this.showPictureInNewWindowToolStripMenuItem.Name = "showPictureInNewWindowToolStripMenuItem";
this.showPictureInNewWindowToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Alt)));
this.showPictureInNewWindowToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.showPictureInNewWindowToolStripMenuItem.Text = "Show picture in new window";
this.showPictureInNewWindowToolStripMenuItem.Click += new System.EventHandler(this.showPictureInNewWindowToolStripMenuItem_Click);
// 
// showQRZDataInNewWindowToolStripMenuItem
// 
this.showQRZDataInNewWindowToolStripMenuItem.Name = "showQRZDataInNewWindowToolStripMenuItem";
this.showQRZDataInNewWindowToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.F9)));
this.showQRZDataInNewWindowToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.showQRZDataInNewWindowToolStripMenuItem.Text = "Show QRZ data in new window";
this.showQRZDataInNewWindowToolStripMenuItem.Click += new System.EventHandler(this.buttonMoreQRZInfo_Click);
// 
// runNTPTimeSyncNowToolStripMenuItem1
// 
this.runNTPTimeSyncNowToolStripMenuItem1.Name = "runNTPTimeSyncNowToolStripMenuItem1";
this.runNTPTimeSyncNowToolStripMenuItem1.Size = new System.Drawing.Size(477, 28);
this.runNTPTimeSyncNowToolStripMenuItem1.Text = "Run NTP Time Sync now";
this.runNTPTimeSyncNowToolStripMenuItem1.Click += new System.EventHandler(this.runNTPTimeSyncNowToolStripMenuItem1_Click);
// 
// toolStripMenuItem9
// 
this.toolStripMenuItem9.Name = "toolStripMenuItem9";
this.toolStripMenuItem9.Size = new System.Drawing.Size(474, 6);
// 
// statisticsToolStripMenuItem
// 
this.statisticsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showCountriesStatisticsToolStripMenuItem,
            this.showStatisticsToolStripMenuItem,
            this.toolStripMenuItem24,
            this.showPreviousQSOInfoToolStripMenuItem});
this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
this.statisticsToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.statisticsToolStripMenuItem.Text = "Statistics";
// 
// showCountriesStatisticsToolStripMenuItem
// 
this.showCountriesStatisticsToolStripMenuItem.Name = "showCountriesStatisticsToolStripMenuItem";
this.showCountriesStatisticsToolStripMenuItem.Size = new System.Drawing.Size(368, 28);
this.showCountriesStatisticsToolStripMenuItem.Text = "Show Countries statistics";
this.showCountriesStatisticsToolStripMenuItem.Click += new System.EventHandler(this.showCountriesStatisticsToolStripMenuItem_Click);
// 
// showStatisticsToolStripMenuItem
// 
this.showStatisticsToolStripMenuItem.Name = "showStatisticsToolStripMenuItem";
this.showStatisticsToolStripMenuItem.Size = new System.Drawing.Size(368, 28);
this.showStatisticsToolStripMenuItem.Text = "Show Bands statistics";
this.showStatisticsToolStripMenuItem.Click += new System.EventHandler(this.showStatisticsToolStripMenuItem_Click);
// 
// toolStripMenuItem24
// 
this.toolStripMenuItem24.Name = "toolStripMenuItem24";
this.toolStripMenuItem24.Size = new System.Drawing.Size(365, 6);
// 
// showPreviousQSOInfoToolStripMenuItem
// 
this.showPreviousQSOInfoToolStripMenuItem.Name = "showPreviousQSOInfoToolStripMenuItem";
this.showPreviousQSOInfoToolStripMenuItem.Size = new System.Drawing.Size(368, 28);
this.showPreviousQSOInfoToolStripMenuItem.Text = "Show previous QSO info in LogBook";
this.showPreviousQSOInfoToolStripMenuItem.Click += new System.EventHandler(this.buttonInfo_Click);
// 
// configureToolStripMenuItem1
// 
this.configureToolStripMenuItem1.Name = "configureToolStripMenuItem1";
this.configureToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F11;
this.configureToolStripMenuItem1.Size = new System.Drawing.Size(477, 28);
this.configureToolStripMenuItem1.Text = "Configure";
this.configureToolStripMenuItem1.Click += new System.EventHandler(this.config_Click);
// 
// windowToolStripMenuItem
// 
this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeToolStripMenuItem,
            this.tileVerticalToolStripMenuItem,
            this.tileHorizontalToolStripMenuItem,
            this.centerAllToolStripMenuItem,
            this.restoreLastLocationToolStripMenuItem,
            this.findWindowToolStripMenuItem,
            this.toolStripSeparator1,
            this.alwaysOnTopToolStripMenuItem,
            this.showHideRigAndLogBookTogetherToolStripMenuItem,
            this.suggestedWindowsPositionsToolStripMenuItem});
this.windowToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
this.windowToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.windowToolStripMenuItem.Text = "Window";
this.windowToolStripMenuItem.DropDownOpening += new System.EventHandler(this.findWindowToolStripMenuItem_DropDownOpening);
// 
// cascadeToolStripMenuItem
// 
this.cascadeToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
this.cascadeToolStripMenuItem.Text = "Cascade all program windows";
this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.cascadeToolStripMenuItem_Click);
// 
// tileVerticalToolStripMenuItem
// 
this.tileVerticalToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
this.tileVerticalToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
this.tileVerticalToolStripMenuItem.Text = "Tile windows vertical";
this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.tileVerticalToolStripMenuItem_Click);
// 
// tileHorizontalToolStripMenuItem
// 
this.tileHorizontalToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
this.tileHorizontalToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
this.tileHorizontalToolStripMenuItem.Text = "Tile windows horizontal";
this.tileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.tileHorizontalToolStripMenuItem_Click);
// 
// centerAllToolStripMenuItem
// 
this.centerAllToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
this.centerAllToolStripMenuItem.Name = "centerAllToolStripMenuItem";
this.centerAllToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
this.centerAllToolStripMenuItem.Text = "Center all windows";
this.centerAllToolStripMenuItem.Click += new System.EventHandler(this.centerAllToolStripMenuItem_Click);
// 
// restoreLastLocationToolStripMenuItem
// 
this.restoreLastLocationToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
this.restoreLastLocationToolStripMenuItem.Name = "restoreLastLocationToolStripMenuItem";
this.restoreLastLocationToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
this.restoreLastLocationToolStripMenuItem.Text = "Restore last windows location";
this.restoreLastLocationToolStripMenuItem.Click += new System.EventHandler(this.restoreLastLocationToolStripMenuItem_Click);
// 
// findWindowToolStripMenuItem
// 
this.findWindowToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
this.findWindowToolStripMenuItem.Name = "findWindowToolStripMenuItem";
this.findWindowToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
this.findWindowToolStripMenuItem.Text = "Find window";
// 
// toolStripSeparator1
// 
this.toolStripSeparator1.Name = "toolStripSeparator1";
this.toolStripSeparator1.Size = new System.Drawing.Size(342, 6);
// 
// alwaysOnTopToolStripMenuItem
// 
this.alwaysOnTopToolStripMenuItem.CheckOnClick = true;
this.alwaysOnTopToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
this.alwaysOnTopToolStripMenuItem.Text = "Always On Top";
this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
// 
// showHideRigAndLogBookTogetherToolStripMenuItem
// 
this.showHideRigAndLogBookTogetherToolStripMenuItem.CheckOnClick = true;
this.showHideRigAndLogBookTogetherToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F);
this.showHideRigAndLogBookTogetherToolStripMenuItem.Name = "showHideRigAndLogBookTogetherToolStripMenuItem";
this.showHideRigAndLogBookTogetherToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
this.showHideRigAndLogBookTogetherToolStripMenuItem.Text = "Show/Hide Rig and LogBook together";
this.showHideRigAndLogBookTogetherToolStripMenuItem.Click += new System.EventHandler(this.showHideRigAndLogBookTogetherToolStripMenuItem_Click);
// 
// suggestedWindowsPositionsToolStripMenuItem
// 
this.suggestedWindowsPositionsToolStripMenuItem.Name = "suggestedWindowsPositionsToolStripMenuItem";
this.suggestedWindowsPositionsToolStripMenuItem.Size = new System.Drawing.Size(345, 26);
this.suggestedWindowsPositionsToolStripMenuItem.Text = "Suggested window layout";
this.suggestedWindowsPositionsToolStripMenuItem.Click += new System.EventHandler(this.suggestedWindowsPositionsFor1920ToolStripMenuItem_Click);
// 
// OnlineHelpToolStripMenuItem
// 
this.OnlineHelpToolStripMenuItem.Name = "OnlineHelpToolStripMenuItem";
this.OnlineHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
this.OnlineHelpToolStripMenuItem.Size = new System.Drawing.Size(477, 28);
this.OnlineHelpToolStripMenuItem.Text = "Online Help";
this.OnlineHelpToolStripMenuItem.Click += new System.EventHandler(this.OnlineHelpToolStripMenuItem_Click);
// 
// timerQRZLOTW
// 
this.timerQRZLOTW.Interval = BaseIntervalMs;
this.timerQRZLOTW.Tick += new System.EventHandler(this.timerQRZLOTW_Tick);
// 
// timerAutoRefresh
// 
this.timerAutoRefresh.Interval = 90000;
this.timerAutoRefresh.Tick += new System.EventHandler(this.timerAutoRefresh_Tick);
// 
// backgroundWorkerSendToQRZ
// 
this.backgroundWorkerSendToQRZ.WorkerReportsProgress = true;
this.backgroundWorkerSendToQRZ.WorkerSupportsCancellation = true;
this.backgroundWorkerSendToQRZ.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSendToQRZ_DoWork);
this.backgroundWorkerSendToQRZ.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerSendToQRZ_ProgressChanged);
this.backgroundWorkerSendToQRZ.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSendToQRZ_RunWorkerCompleted);
// 
// backgroundWorkerCheckUpdates
// 
this.backgroundWorkerCheckUpdates.WorkerSupportsCancellation = true;
this.backgroundWorkerCheckUpdates.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCheckUpdates_DoWork);
this.backgroundWorkerCheckUpdates.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCheckUpdates_RunWorkerCompleted);
// 
// timerUpdates
// 
this.timerUpdates.Interval = 5000;
this.timerUpdates.Tick += new System.EventHandler(this.timerUpdates_Tick);
// 
// toolTipBIG
// 
this.toolTipBIG.AutomaticDelay = 100;
this.toolTipBIG.AutoPopDelay = 6001;
this.toolTipBIG.InitialDelay = 100;
this.toolTipBIG.OwnerDraw = true;
this.toolTipBIG.ReshowDelay = 1000;
this.toolTipBIG.Tag = "";
this.toolTipBIG.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
this.toolTipBIG.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
// 
// contextMenuStripListHeader
// 
contextMenuStripListHeader.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
contextMenuStripListHeader.ImageScalingSize = new System.Drawing.Size(20, 20);
contextMenuStripListHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editColumnsToolStripMenuItem,
            this.toolStripMenuItem12,
            this.hideColumnToolStripMenuItem,
            this.showAllCloumnsToolStripMenuItem,
            this.orderColumnsByDefaultToolStripMenuItem,
            this.resetColumnWidthsToolStripMenuItem,
            this.setDefaultSortsToolStripMenuItem});
contextMenuStripListHeader.Name = "contextMenuStripListHeader";
contextMenuStripListHeader.Size = new System.Drawing.Size(275, 178);
// 
// editColumnsToolStripMenuItem
// 
this.editColumnsToolStripMenuItem.Name = "editColumnsToolStripMenuItem";
this.editColumnsToolStripMenuItem.Size = new System.Drawing.Size(274, 28);
this.editColumnsToolStripMenuItem.Text = "Edit columns";
this.editColumnsToolStripMenuItem.Click += new System.EventHandler(this.editColumnsToolStripMenuItem_Click);
// 
// toolStripMenuItem12
// 
this.toolStripMenuItem12.Name = "toolStripMenuItem12";
this.toolStripMenuItem12.Size = new System.Drawing.Size(271, 6);
// 
// hideColumnToolStripMenuItem
// 
this.hideColumnToolStripMenuItem.Name = "hideColumnToolStripMenuItem";
this.hideColumnToolStripMenuItem.Size = new System.Drawing.Size(274, 28);
this.hideColumnToolStripMenuItem.Text = "Hide column";
this.hideColumnToolStripMenuItem.Click += new System.EventHandler(this.hideColumnToolStripMenuItem_Click);
// 
// showAllCloumnsToolStripMenuItem
// 
this.showAllCloumnsToolStripMenuItem.Name = "showAllCloumnsToolStripMenuItem";
this.showAllCloumnsToolStripMenuItem.Size = new System.Drawing.Size(274, 28);
this.showAllCloumnsToolStripMenuItem.Text = "Show all cloumns";
this.showAllCloumnsToolStripMenuItem.Click += new System.EventHandler(this.showAllCloumnsToolStripMenuItem_Click);
// 
// orderColumnsByDefaultToolStripMenuItem
// 
this.orderColumnsByDefaultToolStripMenuItem.Name = "orderColumnsByDefaultToolStripMenuItem";
this.orderColumnsByDefaultToolStripMenuItem.Size = new System.Drawing.Size(274, 28);
this.orderColumnsByDefaultToolStripMenuItem.Text = "Order columns by default";
this.orderColumnsByDefaultToolStripMenuItem.Click += new System.EventHandler(this.orderColumnsByDefaultToolStripMenuItem_Click);
// 
// resetColumnWidthsToolStripMenuItem
// 
this.resetColumnWidthsToolStripMenuItem.Name = "resetColumnWidthsToolStripMenuItem";
this.resetColumnWidthsToolStripMenuItem.Size = new System.Drawing.Size(274, 28);
this.resetColumnWidthsToolStripMenuItem.Text = "Reset columns widths";
this.resetColumnWidthsToolStripMenuItem.Click += new System.EventHandler(this.resetColumnWidthsToolStripMenuItem_Click);
// 
// setDefaultSortsToolStripMenuItem
// 
this.setDefaultSortsToolStripMenuItem.Name = "setDefaultSortsToolStripMenuItem";
this.setDefaultSortsToolStripMenuItem.Size = new System.Drawing.Size(274, 28);
this.setDefaultSortsToolStripMenuItem.Text = "Set default sorts";
this.setDefaultSortsToolStripMenuItem.Click += new System.EventHandler(this.setDefaultSortsToolStripMenuItem_Click);
// 
// contextMenuStripRST
// 
contextMenuStripRST.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
contextMenuStripRST.ImageScalingSize = new System.Drawing.Size(20, 20);
contextMenuStripRST.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemR0,
            this.toolStripMenuItemR1,
            this.toolStripMenuItemR2,
            this.toolStripMenuItemR3,
            this.toolStripMenuItemR4,
            this.toolStripMenuItemR5,
            this.toolStripMenuItemR6});
contextMenuStripRST.Name = "contextMenuStripRST";
contextMenuStripRST.ShowImageMargin = false;
contextMenuStripRST.Size = new System.Drawing.Size(124, 200);
contextMenuStripRST.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRST_Opening);
// 
// toolStripMenuItemR0
// 
this.toolStripMenuItemR0.Name = "toolStripMenuItemR0";
this.toolStripMenuItemR0.Size = new System.Drawing.Size(123, 28);
this.toolStripMenuItemR0.Text = "59";
this.toolStripMenuItemR0.Click += new System.EventHandler(this.RST_Click);
// 
// toolStripMenuItemR1
// 
this.toolStripMenuItemR1.Name = "toolStripMenuItemR1";
this.toolStripMenuItemR1.Size = new System.Drawing.Size(123, 28);
this.toolStripMenuItemR1.Text = "59+5dB";
this.toolStripMenuItemR1.Click += new System.EventHandler(this.RST_Click);
// 
// toolStripMenuItemR2
// 
this.toolStripMenuItemR2.Name = "toolStripMenuItemR2";
this.toolStripMenuItemR2.Size = new System.Drawing.Size(123, 28);
this.toolStripMenuItemR2.Text = "59+10dB";
this.toolStripMenuItemR2.Click += new System.EventHandler(this.RST_Click);
// 
// toolStripMenuItemR3
// 
this.toolStripMenuItemR3.Name = "toolStripMenuItemR3";
this.toolStripMenuItemR3.Size = new System.Drawing.Size(123, 28);
this.toolStripMenuItemR3.Text = "59+15dB";
        }
    }
}
