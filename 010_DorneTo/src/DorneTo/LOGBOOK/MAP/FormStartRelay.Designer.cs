namespace DorneTo.LOGBOOK.MAP
{
    partial class FormStartRelay
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStartRelay));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();

            this.textBox1.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(533, 459);
            this.textBox1.TabIndex = 0;
            this.textBox1.WordWrap = false;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.ClientSize = new System.Drawing.Size(533, 459);
            this.Controls.Add(this.textBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormStartRelay";
            this.Text = "Start Relay";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStartRelay_FormClosing);
            this.Load += new System.EventHandler(this.FormStartRelay_Load);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
