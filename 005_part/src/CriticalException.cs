/*
 * Shows a modal dialog for a critical error and reports the user's choice through DialogResult:
 * Abort to close the program, Ignore to continue, Retry for the contact form. Each constructor
 * runs InitializeComponent first and then texts, which sets the translated button captions,
 * replaces the designer's placeholder message and sets the title. The Load handler applies the red
 * colour scheme and images, then fixes the minimum size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
 

public partial class CriticalException : BaseForm {
    const string sect = nameof(CriticalException);
    /// <summary>
    /// Passing sendForm as false disables the contact button, so that button can no longer produce
    /// Retry.
    /// </summary>
    public CriticalException(Exception ex, bool sendForm = true) {
        InitializeComponent();
        LANG.Lang.setLanguage(this, this.components);
        xButtonSendErrorInfo.Enabled = sendForm;

        // The message and stack trace are joined with a newline and fill the {0} slot of the
        // translated template.
        var message = ex.Message + Environment.NewLine + ex.StackTrace;
        texts(
            string.Format(LANG.Lang.translate(sect, "CriticalExceptionMessage",
                @"Critical program error:
{0}

It is recommended to close the application.
What would you like to do?
",
                                              @"Krytyczny błąd programu:
{0}

Zaleca się zamkniecie aplikacji.
Co chesz zrobić ?
"), message),
            LANG.Lang.translate(sect, "CriticalExceptionTitle",
                                "Critical program error",
                                "Krytyczny błąd programu"));
    }

    /// <summary>
    /// The message and title are shown exactly as given, and setLanguage is not called here.
    /// </summary>
    public CriticalException(string message, string title, bool sendForm = true) {
        InitializeComponent();
        texts(message, title);
        xButtonSendErrorInfo.Enabled = sendForm;
    }

    void texts(string message, string title) {
        LANG.Lang.translate(sect, xButtonCloseProgram,
            "Close program\r\nrecommended",
            "Zamknij program\r\nzalecane");
        LANG.Lang.translate(sect, xButtonIgnore,
            "Ignore and continue\r\nnot recommended",
            "Ignoruj i kontynuuj\r\nniezalecane");
        LANG.Lang.translate(sect, xButtonSendErrorInfo,
            "Contact Form\r\nSend a Message to the Author",
            "Formularz kontaktowy\r\nWyślij wiadomość do autora");

        // This replaces the designer's placeholder text that still contains {0}.
        textBoxErr.Text = message;
        Text = title;

        copyToClipboardToolStripMenuItem.Text = LANG.Lang.translate("INIT", "Clipboard", "Copy to Clipboard", "Skopiuj do schowka");
        saveToFileToolStripMenuItem.Text = LANG.Lang.translate("INIT", "Save", "Save to file", "Zapisz do pliku");
    }


    private void FormBIG_ERROR_Load(object sender, EventArgs e) {
        SelvaRa.VisualStyles.setRedScheme(this);
        SelvaRa.VisualStyles.setXButtonGradients(xButtonCloseProgram, SelvaRa.VisualStyles.ColorScheme.red);
        SelvaRa.VisualStyles.setXButtonGradients(xButtonIgnore, SelvaRa.VisualStyles.ColorScheme.dark_red);

        this.panel2.BackgroundImage = PelvaLio.Properties.Resources.Symbol_Error;
        xButtonCloseProgram.Image = PelvaLio.Properties.Resources.Very_Small_Symbol_Check;
        xButtonIgnore.Image = PelvaLio.Properties.Resources.Very_Small_Symbol_Exclamati;

        // MinimumSize is taken from the current size both before and after CenterMeOnScreen, so
        // the form cannot be shrunk below its initial size.
        MinimumSize = new Size(Width, Height); miniWidth = Width; miniHeight = Height;
        PROCKI.CenterMeOnScreen(this);

        MinimumSize = new Size(Width, Height);
    }

    private void xButtonCloseProgram_Click(object sender, EventArgs e) {
        this.DialogResult = DialogResult.Abort;
    }

    private void linkLabelToClipboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        Clipboard.SetText(textBoxErr.Text);
    }

    private void xButtonIgnore_Click(object sender, EventArgs e) {
        this.DialogResult = DialogResult.Ignore;
    }

    private void xButtonSendErrorInfo_Click(object sender, EventArgs e) {
        this.DialogResult = DialogResult.Retry;
    }

    private void kopiujDoSchowkaToolStripMenuItem_Click(object sender, EventArgs e) {
        // The copied text is the window title on its own line, followed by the message box text.
        Clipboard.SetText(Text + Environment.NewLine + textBoxErr.Text);
    }

    private void saveToFileToolStripMenuItem_Click(object sender, EventArgs e) {
        // This saves the same title-plus-message text that the clipboard item copies.
        PROCKI.SaveToFile(this, this.Text + Environment.NewLine + textBoxErr.Text);
    }

}
