/*
 * Modal dialog that reports a TRX control error. Each button except Configure TRX closes it by
 * setting DialogResult, which the caller reads: Ignore, Cancel, Yes or Retry. Configure TRX opens
 * the owner's TRX configuration panel and leaves the dialog open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DorneTo
{
	public class FormBIG_ERROR : BaseForm
	{
		private string errMessage;

		private Form1_RIG f;

		private Label labelErr;

		private XButton xButtonIgnore;

		private XButton xButtonLogBook;

		private XButton xButtonCancel;

		private Label labelInfo;

		private Panel panel2;

		private Panel panel3;

		private XButton xButtonConfigTRX;

		private XButton xButtonRetry;

		private IContainer components = null;

		public FormBIG_ERROR(Form1_RIG f, string ErrMessage)
		{
			this.f = f;
			InitializeComponent();
			AfterInit(components, true, DarkStyle.darkStyle);
			errMessage = ErrMessage;
			xButtonCancel.Text = LANG.Lang.CANCEL;
			// This must run after InitializeComponent, because the designer text supplies the
			// "{0}" placeholder that receives the message.
			labelErr.Text = string.Format(labelErr.Text, errMessage);
			panel2.BackgroundImage = PelvaLio.Properties.Resources.Symbol_Error;
		}

		private void FormBIG_ERROR_Load(object sender, EventArgs e)
		{
			PROCKI.CenterMeOnScreen(this);
		}

		private void xButton2_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Ignore;
		}

		private void xButton5_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		private void xButton4_Click(object sender, EventArgs e)
		{
			// Calls the owner's menu handler directly with null arguments and sets no
			// DialogResult, so the dialog stays shown.
			f.TRXConfigPanelToolStripMenuItem_Click(null, null);
		}

		private void xButton1_Click(object sender, EventArgs e)
		{
			// Yes is the result of the LogBook-as-main-window button.
			base.DialogResult = DialogResult.Yes;
		}

		private void xButtonRetry_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Retry;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.xButtonConfigTRX = new XButton();
			this.xButtonRetry = new XButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.labelErr = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.labelInfo = new System.Windows.Forms.Label();
			this.xButtonCancel = new XButton();
			this.xButtonIgnore = new XButton();
			this.xButtonLogBook = new XButton();
			this.panel3.SuspendLayout();
			base.SuspendLayout();
			this.xButtonConfigTRX.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.xButtonConfigTRX.ForeColor = System.Drawing.Color.White;
			this.xButtonConfigTRX.Location = new System.Drawing.Point(11, 295);
			this.xButtonConfigTRX.Name = "xButtonConfigTRX";
			this.xButtonConfigTRX.Size = new System.Drawing.Size(389, 50);
			this.xButtonConfigTRX.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
			this.xButtonConfigTRX.TabIndex = 1;
			this.xButtonConfigTRX.Text = "Configure TRX";
			this.xButtonConfigTRX.TextLarge = "Configure TRX";
			this.xButtonConfigTRX.TextSmall = "";
			this.xButtonConfigTRX.UseVisualStyleBackColor = true;
			this.xButtonConfigTRX.Click += new System.EventHandler(xButton4_Click);
			this.xButtonRetry.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.xButtonRetry.ForeColor = System.Drawing.Color.White;
			this.xButtonRetry.Location = new System.Drawing.Point(11, 439);
			this.xButtonRetry.Name = "xButtonRetry";
			this.xButtonRetry.Size = new System.Drawing.Size(390, 50);
			this.xButtonRetry.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
			this.xButtonRetry.TabIndex = 26;
			this.xButtonRetry.Text = "Retry";
			this.xButtonRetry.TextLarge = "Retry";
			this.xButtonRetry.TextSmall = "";
			this.xButtonRetry.UseVisualStyleBackColor = true;
			this.xButtonRetry.Click += new System.EventHandler(xButtonRetry_Click);
			this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panel3.BackColor = System.Drawing.Color.FromArgb(32, 0, 0);
			this.panel3.Controls.Add(this.labelErr);
			this.panel3.Controls.Add(this.panel2);
			this.panel3.Location = new System.Drawing.Point(11, 10);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(802, 267);
			this.panel3.TabIndex = 25;
			this.labelErr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelErr.BackColor = System.Drawing.Color.FromArgb(32, 0, 0);
			this.labelErr.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
			this.labelErr.Location = new System.Drawing.Point(108, 3);
			this.labelErr.Name = "labelErr";
			this.labelErr.Size = new System.Drawing.Size(689, 263);
			this.labelErr.TabIndex = 0;
			this.labelErr.Text = "TRX control error:\r\n{0}\r\n\r";
			this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.panel2.Location = new System.Drawing.Point(1, 1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(99, 101);
			this.panel2.TabIndex = 24;
			this.labelInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.labelInfo.AutoSize = true;
			this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 238);
			this.labelInfo.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
			this.labelInfo.Location = new System.Drawing.Point(6, 501);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(351, 20);
			this.labelInfo.TabIndex = 23;
			this.labelInfo.Text = "Most options require restarting the application";
			this.xButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.xButtonCancel.ForeColor = System.Drawing.Color.White;
			this.xButtonCancel.Location = new System.Drawing.Point(422, 439);
			this.xButtonCancel.Name = "xButtonCancel";
			this.xButtonCancel.Size = new System.Drawing.Size(390, 50);
			this.xButtonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
			this.xButtonCancel.TabIndex = 22;
			this.xButtonCancel.Text = "Cancel";
			this.xButtonCancel.TextLarge = "Cancel";
			this.xButtonCancel.TextSmall = "";
			this.xButtonCancel.UseVisualStyleBackColor = true;
			this.xButtonCancel.Click += new System.EventHandler(xButton5_Click);
			this.xButtonIgnore.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.xButtonIgnore.ForeColor = System.Drawing.Color.White;
			this.xButtonIgnore.Location = new System.Drawing.Point(422, 295);
			this.xButtonIgnore.Name = "xButtonIgnore";
			this.xButtonIgnore.Size = new System.Drawing.Size(390, 50);
			this.xButtonIgnore.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
			this.xButtonIgnore.TabIndex = 19;
			this.xButtonIgnore.Text = "Ignore and remember my decision";
			this.xButtonIgnore.TextLarge = "Ignore and remember my decision";
			this.xButtonIgnore.TextSmall = "";
			this.xButtonIgnore.UseVisualStyleBackColor = true;
			this.xButtonIgnore.Click += new System.EventHandler(xButton2_Click);
			this.xButtonLogBook.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.xButtonLogBook.ForeColor = System.Drawing.Color.White;
			this.xButtonLogBook.Location = new System.Drawing.Point(10, 367);
			this.xButtonLogBook.Name = "xButtonLogBook";
			this.xButtonLogBook.Size = new System.Drawing.Size(802, 50);
			this.xButtonLogBook.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
			this.xButtonLogBook.TabIndex = 18;
			this.xButtonLogBook.Text = "Set LogBook as Main Window without TRX controller";
			this.xButtonLogBook.TextLarge = "Set LogBook as Main Window without TRX controller";
			this.xButtonLogBook.TextSmall = "";
			this.xButtonLogBook.UseVisualStyleBackColor = true;
			this.xButtonLogBook.Click += new System.EventHandler(xButton1_Click);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
			base.ClientSize = new System.Drawing.Size(826, 529);
			base.Controls.Add(this.xButtonConfigTRX);
			base.Controls.Add(this.xButtonRetry);
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.xButtonLogBook);
			base.Controls.Add(this.labelInfo);
			base.Controls.Add(this.xButtonIgnore);
			base.Controls.Add(this.xButtonCancel);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			base.Margin = new System.Windows.Forms.Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormBIG_ERROR";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ERROR";
			base.Load += new System.EventHandler(FormBIG_ERROR_Load);
			this.panel3.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
