using System;
partial class CriticalException {
    System.ComponentModel.IContainer components;

    System.Windows.Forms.Panel panel1;
    System.Windows.Forms.Panel panel2;
    System.Windows.Forms.Panel panel3;
    XButton xButtonCloseProgram;
    XButton xButtonIgnore;
    XButton xButtonSendErrorInfo;
    public System.Windows.Forms.TextBox textBoxErr;
    private System.Windows.Forms.ContextMenuStrip LogContextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem saveToFileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        panel1 = new System.Windows.Forms.Panel();
        xButtonCloseProgram = new XButton();
        xButtonSendErrorInfo = new XButton();
        xButtonIgnore = new XButton();
        panel3 = new System.Windows.Forms.Panel();
        textBoxErr = new System.Windows.Forms.TextBox();
        LogContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        saveToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        panel2 = new System.Windows.Forms.Panel();
        panel1.SuspendLayout();
        panel3.SuspendLayout();
        LogContextMenuStrip.SuspendLayout();
        SuspendLayout();
        // 
        // panel1
        // 
        panel1.BackColor = System.Drawing.Color.FromArgb(32, 0, 0);
        panel1.Controls.Add(xButtonCloseProgram);
        panel1.Controls.Add(xButtonSendErrorInfo);
        panel1.Controls.Add(xButtonIgnore);
        panel1.Controls.Add(panel3);
        panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        panel1.Location = new System.Drawing.Point(2, 0);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(898, 466);
        panel1.TabIndex = 0;
        // 
        // xButtonCloseProgram
        // 
        xButtonCloseProgram.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        xButtonCloseProgram.Location = new System.Drawing.Point(23, 398);
        xButtonCloseProgram.Name = "xButtonCloseProgram";
        xButtonCloseProgram.NoDrawSelection = true;
        xButtonCloseProgram.Size = new System.Drawing.Size(259, 50);
        xButtonCloseProgram.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
        xButtonCloseProgram.TabIndex = 1;
        xButtonCloseProgram.Text = "Close program\r\nrecommended";
        xButtonCloseProgram.TextLarge = "Close program";
        xButtonCloseProgram.TextSmall = "recommended";
        xButtonCloseProgram.UseVisualStyleBackColor = true;
        xButtonCloseProgram.Click += new System.EventHandler(xButtonCloseProgram_Click);

        xButtonSendErrorInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        xButtonSendErrorInfo.Location = new System.Drawing.Point(615, 398);
        xButtonSendErrorInfo.Name = "xButtonSendErrorInfo";
        xButtonSendErrorInfo.NoDrawSelection = true;
        xButtonSendErrorInfo.Size = new System.Drawing.Size(259, 50);
        xButtonSendErrorInfo.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
        xButtonSendErrorInfo.TabIndex = 29;
        xButtonSendErrorInfo.Text = "Contact Form\r\nSend a Message to the Author";
        xButtonSendErrorInfo.TextLarge = "Contact Form";
        xButtonSendErrorInfo.TextSmall = "Send a Message to the Author";
        xButtonSendErrorInfo.UseVisualStyleBackColor = true;
        xButtonSendErrorInfo.Click += new System.EventHandler(xButtonSendErrorInfo_Click);

        xButtonIgnore.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        xButtonIgnore.ForeColor = System.Drawing.Color.White;
        xButtonIgnore.Location = new System.Drawing.Point(319, 398);
        xButtonIgnore.Name = "xButtonIgnore";
        xButtonIgnore.NoDrawSelection = true;
        xButtonIgnore.Size = new System.Drawing.Size(259, 50);
        xButtonIgnore.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
        xButtonIgnore.TabIndex = 28;
        xButtonIgnore.Text = "Ignore and continue\r\nnot recommended";
        xButtonIgnore.TextLarge = "Ignore and continue";
        xButtonIgnore.TextSmall = "not recommended";
        xButtonIgnore.UseVisualStyleBackColor = true;
        xButtonIgnore.Click += new System.EventHandler(xButtonIgnore_Click);

        panel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        panel3.BackColor = System.Drawing.Color.FromArgb(32, 0, 0);
        panel3.Controls.Add(textBoxErr);
        panel3.Controls.Add(panel2);
        panel3.Location = new System.Drawing.Point(22, 22);
        panel3.Name = "panel3";
        panel3.Size = new System.Drawing.Size(852, 353);
        panel3.TabIndex = 25;
        // 
        // textBoxErr
        // 
        textBoxErr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        textBoxErr.BackColor = System.Drawing.Color.FromArgb(32, 0, 0);
        textBoxErr.BorderStyle = System.Windows.Forms.BorderStyle.None;
        textBoxErr.ContextMenuStrip = LogContextMenuStrip;
        textBoxErr.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
        textBoxErr.Location = new System.Drawing.Point(87, 3);
        textBoxErr.Multiline = true;
        textBoxErr.Name = "textBoxErr";
        textBoxErr.ReadOnly = true;
        textBoxErr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        textBoxErr.Size = new System.Drawing.Size(762, 347);
        textBoxErr.TabIndex = 25;
        textBoxErr.Text = @"Critical program error:
{0}

It is recommended to close the application.
What would you like to do?";
        // 
        // LogContextMenuStrip
        // 
        LogContextMenuStrip.Font = new System.Drawing.Font("Segoe UI", 10F);
        LogContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
        LogContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { saveToFileToolStripMenuItem, copyToClipboardToolStripMenuItem });
        LogContextMenuStrip.Name = "LogContextMenuStrip";
        LogContextMenuStrip.Size = new System.Drawing.Size(220, 60);
        // 
        // saveToFileToolStripMenuItem
        // 
        saveToFileToolStripMenuItem.Name = "saveToFileToolStripMenuItem";
        saveToFileToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
        saveToFileToolStripMenuItem.Text = "Save to file";
        saveToFileToolStripMenuItem.Click += new System.EventHandler(saveToFileToolStripMenuItem_Click);
        // 
        // copyToClipboardToolStripMenuItem
        // 
        copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
        copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
        copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
        copyToClipboardToolStripMenuItem.Click += new System.EventHandler(kopiujDoSchowkaToolStripMenuItem_Click);
        // 
        // panel2
        // 
        panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        panel2.Location = new System.Drawing.Point(1, 1);
        panel2.Name = "panel2";
        panel2.Size = new System.Drawing.Size(80, 80);
        panel2.TabIndex = 24;
        // 
        // CriticalException
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        ClientSize = new System.Drawing.Size(902, 468);
        Controls.Add(panel1);
        Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
        Margin = new System.Windows.Forms.Padding(4);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "CriticalException";
        Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
        ShowIcon = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "Critical program error";
        Load += new System.EventHandler(FormBIG_ERROR_Load);
        panel1.ResumeLayout(false);
        panel3.ResumeLayout(false);
        panel3.PerformLayout();
        LogContextMenuStrip.ResumeLayout(false);
        ResumeLayout(false);
    }
}
