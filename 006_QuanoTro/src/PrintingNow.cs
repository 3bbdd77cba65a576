/*
 * Shows print progress in a small top-most window. UpdatePrinting rewrites the label text, the
 * cancel button only raises the public canceled flag, and closing is refused while the public
 * working flag is true.
 */
using System;
using System.Windows.Forms;
using static Log;
using LANG;

namespace QuanoTro
{
    public partial class PrintingNow : BaseForm
    {
        public PrintingNow()
        {
            InitializeComponent();
        }

        internal void UpdatePrinting(int curr_page, int pages = -1)
        {
            // The two-number message is built first and replaced below when the total is below
            // two; e.g. UpdatePrinting(3) leaves pages at -1 and shows only the current page, 3.
            string title = Lang.translateFormated("PRINTER", "Printing", "Printing page: {0} of {1}", "Drukuję stronę: {0} z {1}",
                curr_page.ToString(), pages.ToString());

            if (pages < 2)
            {
                title = Lang.translateFormated("PRINTER", "Printing1", "Printing page: {0} ", "Drukuję stronę: {0} ",
                curr_page.ToString());
            }
            this.labelPrintingNow.Text = title;
        }

        public bool canceled = false;
        public bool working = true;

        private void PrintingNow_Load(object sender, EventArgs e)
        {
            // The minimum is taken from the designed size before the saved size is loaded, so a
            // restored size cannot go below it.
            this.MinimumSize = new System.Drawing.Size(base.Width, base.Height);
            miniWidth = base.Width;
            miniHeight = base.Height;
            PROCKI.loadFormSizeAndLog(this, Event.OPEN_WINDOW);
            FontSizes.setFormFontSize(this, components);

            Lang.translate("PRINTER", this, "Printing ...", "Drukuję ...");
            Lang.translate("PRINTER", this.labelPrintingNow, "Start printing...", "Rozpoczynam drukowanie ...");
            this.buttonCancel.Text = Lang.CANCEL;
        }

        private void PrintingNow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close, including the user's, is cancelled while working is true; the size is
            // saved only when a close goes through.
            if (this.working)
            {
                e.Cancel = true;
            }
            else
            {
                PROCKI.saveFormSizeAndLog(this, Event.CLOSE_WINDOW);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only sets the flag; the window stays open.
            canceled = true;
        }
    }
}
