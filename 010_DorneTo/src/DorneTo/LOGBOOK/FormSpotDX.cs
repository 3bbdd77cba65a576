/*
 * Shows a WebView2 window that loads a given URL and, after each completed navigation, runs a
 * supplied script in the page and keeps its result as text. Load starts the asynchronous WebView2
 * setup. The completion handler either hooks certificate errors and sets Source, or logs the
 * failure and shows the error label. NavigationCompleted starts a one-shot timer whose tick runs
 * the script.
 */
using DorneTo;
using System;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace DorneTo.LOGBOOK
{
    public class FormSpotDX : Form
    {
        string myScript;
        string url;
        string html;

        bool error = false;

        private System.Windows.Forms.Label labelError;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView21;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        public FormSpotDX(string name , string _url, string script)
        {
            InitializeComponent();
            Text = name;
            myScript = script;
            url = _url;
        }

        private void FormSpotDX_Load(object sender, EventArgs e)
        {
            FontSizes.setFormFontSize(this, components);
            PROCKI.loadFormSizeAndLog(this);
            LANG.Lang.setLanguage(this, components, "FormPotaOnMap");
            // Not awaited: the outcome arrives through CoreWebView2InitializationCompleted, and
            // navigation starts only there.
            webView21.EnsureCoreWebView2Async(null);
        }

        private void WebView_SSLERROR(object sender, CoreWebView2ServerCertificateErrorDetectedEventArgs e)
        {
            // Leaves WebView2's default handling of the certificate error in place.
            e.Action = CoreWebView2ServerCertificateErrorAction.Default;
        }

        private void webView21_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (e.IsSuccess)
            {
                webView21.CoreWebView2.ServerCertificateErrorDetected += new EventHandler<CoreWebView2ServerCertificateErrorDetectedEventArgs>(WebView_SSLERROR);
                webView21.Source = new Uri(url);
            }
            else
            {
                if (e.InitializationException != null) Log.Add("FormSpotDX-Excepiton:" + e.InitializationException.Message);
                else Log.Add("FormSpotDX - WebView2.CoreWebView2 init error");
                labelError.Visible = true;
            }
        }

        private void FormSpotDX_FormClosing(object sender, FormClosingEventArgs e)
        {
            PROCKI.saveFormSizeAndLog(this, Log.Event.Close);
        }

        /// <summary>
        /// ExecuteScriptAsync returns the result JSON-encoded, and the literal "null" when the
        /// script yields nothing; only other results are unescaped into html. Exceptions are
        /// swallowed because an async void method has no caller to receive them.
        /// </summary>
        private async void wykonajSkrypt(string v = "document.body.outerHTML")
        {
            try
            {
                string html1 = await webView21.CoreWebView2.ExecuteScriptAsync(v);
                if (!string.IsNullOrEmpty(html1) && html1 != "null") html = System.Text.RegularExpressions.Regex.Unescape(html1);
            }
            catch { }
        }

        private void webView21_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // Fires on every navigation, so the script runs once per page load, one timer interval
            // later; no Interval is set, so it is the 100 ms default.
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            wykonajSkrypt(myScript);
        }

        protected override void Dispose(bool disposing)
        {
            // This also disposes timer1, which was created inside components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelError = new System.Windows.Forms.Label();
            this.webView21 = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.webView21)).BeginInit();
            this.SuspendLayout();
            // 
            // labelError
            // 
            this.labelError.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.labelError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelError.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelError.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.labelError.Location = new System.Drawing.Point(29, 37);
            this.labelError.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(377, 95);
            this.labelError.TabIndex = 209;
            this.labelError.Text = "WebView2 Initialization Error ...\r\nYou probably have an outdated system";
            this.labelError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelError.Visible = false;
            // 
            // webView21
            // 
            this.webView21.AllowExternalDrop = true;
            this.webView21.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.webView21.CreationProperties = null;
            this.webView21.DefaultBackgroundColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.webView21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webView21.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.webView21.Location = new System.Drawing.Point(2, 2);
            this.webView21.Margin = new System.Windows.Forms.Padding(4);
            this.webView21.Name = "webView21";
            this.webView21.Size = new System.Drawing.Size(1258, 629);
            this.webView21.TabIndex = 208;
            this.webView21.ZoomFactor = 1D;
            this.webView21.CoreWebView2InitializationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs>(this.webView21_CoreWebView2InitializationCompleted);
            this.webView21.NavigationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs>(this.webView21_NavigationCompleted);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormSpotDX
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1262, 633);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.webView21);
            this.Name = "FormSpotDX";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Share a spot";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSpotDX_FormClosing);
            this.Load += new System.EventHandler(this.FormSpotDX_Load);
            ((System.ComponentModel.ISupportInitialize)(this.webView21)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
