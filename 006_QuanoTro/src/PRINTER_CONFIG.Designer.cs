namespace QuanoTro
{
    partial class PRINTER_CONFIG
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrinter = new System.Windows.Forms.Panel();
            this.checkBoxDefaultPrinter = new XCheckBox();
            this.labelPrinter = new System.Windows.Forms.Label();
            this.comboBoxPrinter = new System.Windows.Forms.ComboBox();
            this.labelPaper = new System.Windows.Forms.Label();
            this.comboBoxPaper = new System.Windows.Forms.ComboBox();
            this.panelOrientation = new System.Windows.Forms.Panel();
            this.labelOrientation = new System.Windows.Forms.Label();
            this.radioPortrait = new XRadioButton();
            this.radioLandscape = new XRadioButton();
            this.panelMargins = new System.Windows.Forms.Panel();
            this.labelMargins = new System.Windows.Forms.Label();
            this.numericMargins = new System.Windows.Forms.NumericUpDown();
            this.panelCopies = new System.Windows.Forms.Panel();
            this.labelCopies = new System.Windows.Forms.Label();
            this.numericCopies = new System.Windows.Forms.NumericUpDown();
            this.panelFit = new System.Windows.Forms.Panel();
            this.checkBoxFit = new XCheckBox();
            this.checkBoxVertical = new XCheckBox();
            this.checkBoxHorizontal = new XCheckBox();
            this.panelDPI = new System.Windows.Forms.Panel();
            this.labelDPI = new System.Windows.Forms.Label();
            this.numericDPI = new System.Windows.Forms.NumericUpDown();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.checkBoxColors = new XCheckBox();
            this.checkBoxHorizontalLines = new XCheckBox();
            this.numericHorizontalLineWidth = new System.Windows.Forms.NumericUpDown();
            this.checkBoxVerticalLines = new XCheckBox();
            this.numericVerticalLineWidth = new System.Windows.Forms.NumericUpDown();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonOK = new XButton();
            this.buttonCancel = new XButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.WrapContents = false;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Controls.Add(this.panelPrinter);
            this.flowLayoutPanel1.Controls.Add(this.panelOrientation);
            this.flowLayoutPanel1.Controls.Add(this.panelMargins);
            this.flowLayoutPanel1.Controls.Add(this.panelCopies);
            this.flowLayoutPanel1.Controls.Add(this.panelFit);
            this.flowLayoutPanel1.Controls.Add(this.panelDPI);
            this.flowLayoutPanel1.Controls.Add(this.panelGrid);
            this.flowLayoutPanel1.Controls.Add(this.panelButtons);
            // 
            // panelPrinter
            // 
            this.panelPrinter.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrinter.Name = "panelPrinter";
            this.panelPrinter.Size = new System.Drawing.Size(420, 110);
            this.panelPrinter.TabIndex = 0;
            this.panelPrinter.Controls.Add(this.checkBoxDefaultPrinter);
            this.panelPrinter.Controls.Add(this.labelPrinter);
            this.panelPrinter.Controls.Add(this.comboBoxPrinter);
            this.panelPrinter.Controls.Add(this.labelPaper);
            this.panelPrinter.Controls.Add(this.comboBoxPaper);
            // 
            // checkBoxDefaultPrinter
            // 
            this.checkBoxDefaultPrinter.Location = new System.Drawing.Point(10, 5);
            this.checkBoxDefaultPrinter.Name = "checkBoxDefaultPrinter";
            this.checkBoxDefaultPrinter.Size = new System.Drawing.Size(300, 27);
            this.checkBoxDefaultPrinter.TabIndex = 0;
            this.checkBoxDefaultPrinter.Text = "Use the default printer";
            this.checkBoxDefaultPrinter.UseVisualStyleBackColor = true;
            this.checkBoxDefaultPrinter.CheckedChanged += new System.EventHandler(this.checkBoxDefaultPrinter_CheckedChanged);
            // 
            // labelPrinter
            // 
            this.labelPrinter.Location = new System.Drawing.Point(10, 40);
            this.labelPrinter.Name = "labelPrinter";
            this.labelPrinter.Size = new System.Drawing.Size(115, 26);
            this.labelPrinter.TabIndex = 1;
            this.labelPrinter.Text = "Printer:";
            this.labelPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPrinter
            // 
            this.comboBoxPrinter.Location = new System.Drawing.Point(130, 37);
            this.comboBoxPrinter.Name = "comboBoxPrinter";
            this.comboBoxPrinter.Size = new System.Drawing.Size(280, 28);
            this.comboBoxPrinter.TabIndex = 2;
            this.comboBoxPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrinter.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrinter_SelectedIndexChanged);
            // 
            // labelPaper
            // 
            this.labelPaper.Location = new System.Drawing.Point(10, 75);
            this.labelPaper.Name = "labelPaper";
            this.labelPaper.Size = new System.Drawing.Size(115, 26);
            this.labelPaper.TabIndex = 3;
            this.labelPaper.Text = "Paper:";
            this.labelPaper.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPaper
            // 
            this.comboBoxPaper.Location = new System.Drawing.Point(130, 72);
            this.comboBoxPaper.Name = "comboBoxPaper";
            this.comboBoxPaper.Size = new System.Drawing.Size(280, 28);
            this.comboBoxPaper.TabIndex = 4;
            this.comboBoxPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // panelOrientation
            // 
            this.panelOrientation.Margin = new System.Windows.Forms.Padding(0);
            this.panelOrientation.Name = "panelOrientation";
            this.panelOrientation.Size = new System.Drawing.Size(420, 35);
            this.panelOrientation.TabIndex = 1;
            this.panelOrientation.Controls.Add(this.labelOrientation);
            this.panelOrientation.Controls.Add(this.radioPortrait);
            this.panelOrientation.Controls.Add(this.radioLandscape);
            // 
            // labelOrientation
            // 
            this.labelOrientation.Location = new System.Drawing.Point(10, 8);
            this.labelOrientation.Name = "labelOrientation";
            this.labelOrientation.Size = new System.Drawing.Size(115, 26);
            this.labelOrientation.TabIndex = 0;
            this.labelOrientation.Text = "Orientation:";
            this.labelOrientation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioPortrait
            // 
            this.radioPortrait.Location = new System.Drawing.Point(130, 5);
            this.radioPortrait.Name = "radioPortrait";
            this.radioPortrait.Size = new System.Drawing.Size(120, 27);
            this.radioPortrait.TabIndex = 1;
            this.radioPortrait.Text = "Portrait";
            this.radioPortrait.UseVisualStyleBackColor = true;
            // 
            // radioLandscape
            // 
            this.radioLandscape.Location = new System.Drawing.Point(260, 5);
            this.radioLandscape.Name = "radioLandscape";
            this.radioLandscape.Size = new System.Drawing.Size(150, 27);
            this.radioLandscape.TabIndex = 2;
            this.radioLandscape.Text = "Landscape";
            this.radioLandscape.UseVisualStyleBackColor = true;
            // 
            // panelMargins
            // 
            this.panelMargins.Margin = new System.Windows.Forms.Padding(0);
            this.panelMargins.Name = "panelMargins";
            this.panelMargins.Size = new System.Drawing.Size(420, 35);
            this.panelMargins.TabIndex = 2;
            this.panelMargins.Controls.Add(this.labelMargins);
            this.panelMargins.Controls.Add(this.numericMargins);
            // 
            // labelMargins
            // 
            this.labelMargins.Location = new System.Drawing.Point(10, 8);
            this.labelMargins.Name = "labelMargins";
            this.labelMargins.Size = new System.Drawing.Size(115, 26);
            this.labelMargins.TabIndex = 0;
            this.labelMargins.Text = "Margins:";
            this.labelMargins.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericMargins
            // 
            this.numericMargins.Location = new System.Drawing.Point(130, 5);
            this.numericMargins.Name = "numericMargins";
            this.numericMargins.Size = new System.Drawing.Size(80, 27);
            this.numericMargins.TabIndex = 1;
            this.numericMargins.Minimum = 0;
            this.numericMargins.Maximum = 300;
            // 
            // panelCopies
            // 
            this.panelCopies.Margin = new System.Windows.Forms.Padding(0);
            this.panelCopies.Name = "panelCopies";
            this.panelCopies.Size = new System.Drawing.Size(420, 35);
            this.panelCopies.TabIndex = 3;
            this.panelCopies.Controls.Add(this.labelCopies);
            this.panelCopies.Controls.Add(this.numericCopies);
            // 
            // labelCopies
            // 
            this.labelCopies.Location = new System.Drawing.Point(10, 8);
            this.labelCopies.Name = "labelCopies";
            this.labelCopies.Size = new System.Drawing.Size(115, 26);
            this.labelCopies.TabIndex = 0;
            this.labelCopies.Text = "Copies:";
            this.labelCopies.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericCopies
            // 
            this.numericCopies.Location = new System.Drawing.Point(130, 5);
            this.numericCopies.Name = "numericCopies";
            this.numericCopies.Size = new System.Drawing.Size(80, 27);
            this.numericCopies.TabIndex = 1;
            this.numericCopies.Minimum = 1;
            this.numericCopies.Maximum = 99;
            // 
            // panelFit
            // 
            this.panelFit.Margin = new System.Windows.Forms.Padding(0);
            this.panelFit.Name = "panelFit";
            this.panelFit.Size = new System.Drawing.Size(420, 35);
            this.panelFit.TabIndex = 4;
            this.panelFit.Controls.Add(this.checkBoxFit);
            this.panelFit.Controls.Add(this.checkBoxVertical);
            this.panelFit.Controls.Add(this.checkBoxHorizontal);
            // 
            // checkBoxFit
            // 
            this.checkBoxFit.Location = new System.Drawing.Point(10, 5);
            this.checkBoxFit.Name = "checkBoxFit";
            this.checkBoxFit.Size = new System.Drawing.Size(150, 27);
            this.checkBoxFit.TabIndex = 0;
            this.checkBoxFit.Text = "Fit to page";
            this.checkBoxFit.UseVisualStyleBackColor = true;
            // 
            // checkBoxVertical
            // 
            this.checkBoxVertical.Location = new System.Drawing.Point(170, 5);
            this.checkBoxVertical.Name = "checkBoxVertical";
            this.checkBoxVertical.Size = new System.Drawing.Size(115, 27);
            this.checkBoxVertical.TabIndex = 1;
            this.checkBoxVertical.Text = "vertically";
            this.checkBoxVertical.UseVisualStyleBackColor = true;
            // 
            // checkBoxHorizontal
            // 
            this.checkBoxHorizontal.Location = new System.Drawing.Point(290, 5);
            this.checkBoxHorizontal.Name = "checkBoxHorizontal";
            this.checkBoxHorizontal.Size = new System.Drawing.Size(125, 27);
            this.checkBoxHorizontal.TabIndex = 2;
            this.checkBoxHorizontal.Text = "horizontally";
            this.checkBoxHorizontal.UseVisualStyleBackColor = true;
            // 
            // panelDPI
            // 
            this.panelDPI.Margin = new System.Windows.Forms.Padding(0);
            this.panelDPI.Name = "panelDPI";
            this.panelDPI.Size = new System.Drawing.Size(420, 35);
            this.panelDPI.TabIndex = 5;
            this.panelDPI.Controls.Add(this.labelDPI);
            this.panelDPI.Controls.Add(this.numericDPI);
            // 
            // labelDPI
            // 
            this.labelDPI.Location = new System.Drawing.Point(10, 8);
            this.labelDPI.Name = "labelDPI";
            this.labelDPI.Size = new System.Drawing.Size(115, 26);
            this.labelDPI.TabIndex = 0;
            this.labelDPI.Text = "DPI:";
            this.labelDPI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericDPI
            // 
            this.numericDPI.Location = new System.Drawing.Point(130, 5);
            this.numericDPI.Name = "numericDPI";
            this.numericDPI.Size = new System.Drawing.Size(80, 27);
            this.numericDPI.TabIndex = 1;
            this.numericDPI.Minimum = 72;
            this.numericDPI.Maximum = 2400;
            // 
            // panelGrid
            // 
            this.panelGrid.Margin = new System.Windows.Forms.Padding(0);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(420, 105);
            this.panelGrid.TabIndex = 6;
            this.panelGrid.Controls.Add(this.checkBoxColors);
            this.panelGrid.Controls.Add(this.checkBoxHorizontalLines);
            this.panelGrid.Controls.Add(this.numericHorizontalLineWidth);
            this.panelGrid.Controls.Add(this.checkBoxVerticalLines);
            this.panelGrid.Controls.Add(this.numericVerticalLineWidth);
            // 
            // checkBoxColors
            // 
            this.checkBoxColors.Location = new System.Drawing.Point(10, 5);
            this.checkBoxColors.Name = "checkBoxColors";
            this.checkBoxColors.Size = new System.Drawing.Size(300, 27);
            this.checkBoxColors.TabIndex = 0;
            this.checkBoxColors.Text = "Print the grid in colour";
            this.checkBoxColors.UseVisualStyleBackColor = true;
            // 
            // checkBoxHorizontalLines
            // 
            this.checkBoxHorizontalLines.Location = new System.Drawing.Point(10, 38);
            this.checkBoxHorizontalLines.Name = "checkBoxHorizontalLines";
            this.checkBoxHorizontalLines.Size = new System.Drawing.Size(230, 27);
            this.checkBoxHorizontalLines.TabIndex = 1;
            this.checkBoxHorizontalLines.Text = "Horizontal lines, width:";
            this.checkBoxHorizontalLines.UseVisualStyleBackColor = true;
            this.checkBoxHorizontalLines.CheckedChanged += new System.EventHandler(this.checkBoxLines_CheckedChanged);
            // 
            // numericHorizontalLineWidth
            // 
            this.numericHorizontalLineWidth.Location = new System.Drawing.Point(250, 37);
            this.numericHorizontalLineWidth.Name = "numericHorizontalLineWidth";
            this.numericHorizontalLineWidth.Size = new System.Drawing.Size(80, 27);
            this.numericHorizontalLineWidth.TabIndex = 2;
            this.numericHorizontalLineWidth.DecimalPlaces = 1;
            this.numericHorizontalLineWidth.Minimum = 0.1M;
            this.numericHorizontalLineWidth.Maximum = 5;
            this.numericHorizontalLineWidth.Increment = 0.1M;
            // 
            // checkBoxVerticalLines
            // 
            this.checkBoxVerticalLines.Location = new System.Drawing.Point(10, 71);
            this.checkBoxVerticalLines.Name = "checkBoxVerticalLines";
            this.checkBoxVerticalLines.Size = new System.Drawing.Size(230, 27);
            this.checkBoxVerticalLines.TabIndex = 3;
            this.checkBoxVerticalLines.Text = "Vertical lines, width:";
            this.checkBoxVerticalLines.UseVisualStyleBackColor = true;
            this.checkBoxVerticalLines.CheckedChanged += new System.EventHandler(this.checkBoxLines_CheckedChanged);
            // 
            // numericVerticalLineWidth
            // 
            this.numericVerticalLineWidth.Location = new System.Drawing.Point(250, 70);
            this.numericVerticalLineWidth.Name = "numericVerticalLineWidth";
            this.numericVerticalLineWidth.Size = new System.Drawing.Size(80, 27);
            this.numericVerticalLineWidth.TabIndex = 4;
            this.numericVerticalLineWidth.DecimalPlaces = 1;
            this.numericVerticalLineWidth.Minimum = 0.1M;
            this.numericVerticalLineWidth.Maximum = 5;
            this.numericVerticalLineWidth.Increment = 0.1M;
            // 
            // panelButtons
            // 
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(420, 55);
            this.panelButtons.TabIndex = 7;
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.buttonCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(190, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 40);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonOK.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonOK.Text = "OK";
            this.buttonOK.TextLarge = "OK";
            this.buttonOK.TextSmall = "";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(305, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TextLarge = "Cancel";
            this.buttonCancel.TextSmall = "";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // PRINTER_CONFIG
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PRINTER_CONFIG";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Printer settings";
            this.Load += new System.EventHandler(this.PRINTER_CONFIG_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelPrinter;
        private XCheckBox checkBoxDefaultPrinter;
        private System.Windows.Forms.Label labelPrinter;
        private System.Windows.Forms.ComboBox comboBoxPrinter;
        private System.Windows.Forms.Label labelPaper;
        private System.Windows.Forms.ComboBox comboBoxPaper;
        private System.Windows.Forms.Panel panelOrientation;
        private System.Windows.Forms.Label labelOrientation;
        private XRadioButton radioPortrait;
        private XRadioButton radioLandscape;
        private System.Windows.Forms.Panel panelMargins;
        private System.Windows.Forms.Label labelMargins;
        private System.Windows.Forms.NumericUpDown numericMargins;
        private System.Windows.Forms.Panel panelCopies;
        private System.Windows.Forms.Label labelCopies;
        private System.Windows.Forms.NumericUpDown numericCopies;
        private System.Windows.Forms.Panel panelFit;
        private XCheckBox checkBoxFit;
        private XCheckBox checkBoxVertical;
        private XCheckBox checkBoxHorizontal;
        private System.Windows.Forms.Panel panelDPI;
        private System.Windows.Forms.Label labelDPI;
        private System.Windows.Forms.NumericUpDown numericDPI;
        private System.Windows.Forms.Panel panelGrid;
        private XCheckBox checkBoxColors;
        private XCheckBox checkBoxHorizontalLines;
        private System.Windows.Forms.NumericUpDown numericHorizontalLineWidth;
        private XCheckBox checkBoxVerticalLines;
        private System.Windows.Forms.NumericUpDown numericVerticalLineWidth;
        private System.Windows.Forms.Panel panelButtons;
        private XButton buttonOK;
        private XButton buttonCancel;
    }
}
