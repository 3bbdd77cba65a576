/*
 * Prints the log entry's field panel, fetches free QRZ web data for the call sign, and handles a
 * few form events. printDocument1_PrintPage scales the panel to the printable width, draws a
 * title, and hands the panel to PrintControls, which walks it recursively and draws labels, text
 * fields and check boxes at scaled positions. Distance recalculation is gated by the shared
 * loading flag: the load timer computes it once and then clears the flag, and later grid edits
 * recompute it. downloadFreeQRZData throttles requests through state kept on fLogs before opening
 * the QRZ dialog, and it copies results only into empty fields.
 */
using System;
using System.Windows.Forms;
using SelvaRa;
using LANG;
using System.Drawing;
using System.Drawing.Printing;

namespace DorneTo.LOGBOOK
{
    public partial class FormEditLogRow : BaseForm
    {     

        #region printing 

        /// <summary>
        /// parentOffset collects container locations in form pixels, and the sum is scaled once.
        /// For example, a label at (10,5) inside a group box at (20,30) with scaleFactor 2 lands at
        /// marginBounds.Left+60 and yOffset+70.
        /// </summary>
        private void PrintControls(Control parent,Graphics g, Rectangle marginBounds,float scaleFactor,float yOffset,PointF parentOffset,Font font)
        {
            foreach (Control c in parent.Controls)
            {
                if (!c.Visible) continue;

                float childX = parentOffset.X + c.Location.X;
                float childY = parentOffset.Y + c.Location.Y;
                RectangleF controlBounds = new RectangleF(marginBounds.Left + childX * scaleFactor,yOffset + childY * scaleFactor,c.Width * scaleFactor,c.Height * scaleFactor);

                // Children are drawn before their container. A container that is not one of the
                // types below draws nothing of its own, so only its contents appear on the page.
                if (c.HasChildren)
                {
                    PrintControls(c, g, marginBounds, scaleFactor, yOffset,new PointF(childX, childY), font);
                }

                if (c is Label lb) // Label
                {
                    using (StringFormat sf = new StringFormat())
                    {
                        // Only MiddleRight and MiddleCenter are mapped. Every other TextAlign,
                        // including TopRight or BottomCenter, prints left-aligned and vertically
                        // centred.
                        if (lb.TextAlign == ContentAlignment.MiddleRight) sf.Alignment = StringAlignment.Far;
                        else if (lb.TextAlign == ContentAlignment.MiddleCenter) sf.Alignment = StringAlignment.Center;
                        else sf.Alignment = StringAlignment.Near;
                        sf.LineAlignment = StringAlignment.Center;
                        g.DrawString(lb.Text, font, Brushes.Black, controlBounds, sf);
                    }
                }
                else if (c is TextBox || c is XText || c is ComboBox)
                {
                    string txt = c.Text;
                    // Text controls print as a black box with their current text. The text is
                    // inset by 2 units on each side and is not scaled.
                    g.DrawRectangle(Pens.Black,controlBounds.X,controlBounds.Y,controlBounds.Width,controlBounds.Height);
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.Alignment = StringAlignment.Near;
                        sf.LineAlignment = StringAlignment.Center;
                        RectangleF textRect = new RectangleF(controlBounds.X + 2,controlBounds.Y,controlBounds.Width - 4,controlBounds.Height);
                        g.DrawString(txt, font, Brushes.Black, textRect, sf);
                    }
                }
                else if (c is XCheckBox cb)
                {
                    // The check box is a 16-pixel square scaled like the layout. The tick is two
                    // lines meeting at (7,14) inside it, and the caption starts boxSize+5 to the
                    // right, where the 5 is not scaled.
                    float boxSize = 16 * scaleFactor;
                    float x = controlBounds.X;
                    float y = controlBounds.Y;
                    g.DrawRectangle(Pens.Black, x, y, boxSize, boxSize);

                    if (cb.Checked)
                    {
                        g.DrawLine(Pens.Black,x + 4 * scaleFactor, y + 8 * scaleFactor,x + 7 * scaleFactor, y + 14 * scaleFactor );

                        g.DrawLine(Pens.Black,x + 14 * scaleFactor, y + 3 * scaleFactor, x + 7 * scaleFactor, y + 14 * scaleFactor );
                    }
                    float textOffset = boxSize + 5;
                    g.DrawString(cb.Text, font, Brushes.Black, controlBounds.X + textOffset, controlBounds.Y);
                }

            }
        }

        
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                float scaleFactor = (float)e.MarginBounds.Width / panelFields.Width;
                // The panel starts 100 units below the top margin, which leaves room for the title
                // drawn at Top+20.
                float panelFieldsOffset = e.MarginBounds.Top + 100;

                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                // Mono's printer draws text in points whatever the page unit, boxes in 1/100 inch
                // (as in QuanoTro's grid printing): in points scaled by 0.72 both meet.
                if (Type.GetType("Mono.Runtime") != null && !printDocument1.PrintController.IsPreview)
                {
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    e.Graphics.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0);
                }

                // The title uses the form's font family, 4 points larger and bold, and is filled
                // with the call sign and date text from the form.
                using (Font titleFont = new Font(Font.FontFamily, Font.Size + 4, FontStyle.Bold))
                {
                    e.Graphics.DrawString(Lang.formatText(this, "PrintHeader", "QSO with:{0} details. Date:{1}", this.textBoxCallSign.Text, this.textBoxDateTime.Text), titleFont, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + 20);
                }

                using (Font scaleFont = new Font(Font.FontFamily, Font.Size * scaleFactor, Font.Style))
                {
                    PrintControls(panelFields, e.Graphics, e.MarginBounds, scaleFactor,panelFieldsOffset,PointF.Empty,scaleFont);
                }
            }
            catch (Exception ex)
            {
                // Any failure while drawing is only logged, and the page is left as drawn so far.
                Log.AddException(ex);
            }
        }
        #endregion

        
        /// <summary>
        /// The timer is stopped first so the tick runs only once. labelDist_Click runs while
        /// loading is still true, and only afterwards are later grid edits allowed to recompute.
        /// </summary>
        private void timerDistanceOnLoad_Tick(object sender, EventArgs e)
        {
            timerDistanceOnLoad.Stop();
            labelDist_Click(null, null);
            loading = false;
        }

        private void xTextTGrid_TextChanged(object sender, EventArgs e)
        {
            // During load, filling the grid field in code does not trigger a recalculation; the
            // load timer does that once instead.
            if (!loading)
                labelDist_Click(sender, e);
        }
        
        private void FormEditLogRow_Shown(object sender, EventArgs e)
        {
            // Under Wine, Opacity is left as it was.
            if (!WineHelper.runInWine)
                Opacity = 1;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            downloadFreeQRZData();
        }

        public void downloadFreeQRZData()
        {
            try
            {
                // Returns silently, with no message, under Wine, under the forced Win7/Wine mode,
                // or when the visual-styles check fails.
                if (WineHelper.runInWine || !VisualStyles.BETER_THAN_7 || Form1_RIG.forceWin7Wine)
                    return; // QRZ web dont work under Win 7 and under wine

                if (!string.IsNullOrEmpty(textBoxCallSign.Text) && qrz != null)
                {                                      
                    // Thresholds on the count: below 10, automatic fetching is re-enabled once 20
                    // minutes have passed since it was disabled, and the warning flag is reset. At
                    // 10 or more, the warning is shown once per session. At 15 or more, with
                    // automation on, fetching is switched off and the time is stamped. For
                    // example, a count of 16 disables it, and a count of 5 twenty-five minutes
                    // later re-enables it.
                    int requests = fLogs.ShouldWarnUser();
                    if (qrz.freeDataWWWAutomation && !fLogs.autoFetchEnabled && requests < 10)
                    {
                        if ((DateTime.UtcNow - fLogs.autoFetchDisabledAt).TotalMinutes >= 20)
                        {
                            fLogs.autoFetchEnabled = true;
                            fLogs.warnedThisSession = false;
                        }
                    }
                    if (requests >= 10)
                    {
                        if (!fLogs.warnedThisSession)
                            MessageBox.ShowWarning(Lang.getText(this, "DataToFast", "Too many requests in a short period of time.\r\n\r\nAutomatic data retrieval may be temporarily disabled.\r\nTo continue, please use the “Get Data” button.\r\n\r\nFor bulk updates, consider using a paid QRZ account.\r\n"));
                        fLogs.warnedThisSession = true;
                        if (qrz.freeDataWWWAutomation && requests >= 15)
                        {
                            fLogs.autoFetchEnabled = false;
                            fLogs.autoFetchDisabledAt = DateTime.UtcNow;
                        }
                    }
                    // The call sign is cleaned before it goes to the dialog together with the
                    // stored credentials and the current auto-fetch state. The fetch still
                    // proceeds after a warning.
                    string callsign = LogBook.cleanCallSign(textBoxCallSign.Text);
                    FormQRZweb f = new FormQRZweb(qrz.userName, qrz.password, callsign, false, fLogs.autoFetchEnabled, qrz.freeDataWWWAutomation);
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        string txt = Lang.getText(this, "DataRetrivied", "Data for {0} was retrieved:\r\nName:{1}\r\nAdress:{2}\r\nGrid:{3}\r\nEmail:{4}\r\nWould you like to use it?\r\n\r\nOnly empty fields will be filled in.");
                        // The address line is city and country joined by ", ", so the comma
                        // appears even when both are empty.
                        txt = string.Format(txt, f.callsign, f.name, f.city + ", " + f.country, f.gridsquare, f.email);
                        if (MessageBox.ShowQuestion(txt) == DialogResult.Yes)
                        {
                            // Only empty fields are filled. Setting xTextTGrid raises
                            // xTextTGrid_TextChanged, which recomputes the distance when loading
                            // is false.
                            if (string.IsNullOrEmpty(xTextTQTH.Text)) 
                                xTextTQTH.Text = f.city;
                            if (string.IsNullOrEmpty(textBoxQRZName.Text)) 
                                textBoxQRZName.Text = f.name;
                            if (string.IsNullOrEmpty(textBoxQRZCountry.Text)) 
                                textBoxQRZCountry.Text = f.country;
                            if (string.IsNullOrEmpty(xTextTGrid.Text))
                                xTextTGrid.Text = f.gridsquare;                            
                            if (string.IsNullOrEmpty(xTextEmail.Text))
                                xTextEmail.Text = f.email;
                            
                        }
                    }
                    
                }
                else
                {
                    // Reached when the call sign is empty or qrz is null. If qrz is null and the
                    // call sign passes the test, nothing happens.
                    if (!LogBook.testCallSign(errorProvider1, textBoxCallSign))
                    {
                        this.ActiveControl = textBoxCallSign;
                        errorProvider1.SetIconAlignment(textBoxCallSign, ErrorIconAlignment.MiddleRight);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }
                
        private void xButtonChngSended_Click(object sender, EventArgs e)
        {
            try
            {
                // The three radio buttons pass the chosen scope to the dialog. bigChanges is set
                // only on a Yes result, but the check boxes are reloaded from le whatever the
                // result.
                FormChangeSended f = new FormChangeSended(this,xRadioButtonAll.Checked,xRadioButtonVisible.Checked,xRadioButtonSelected.Checked);
                if (f.ShowDialog(this) == DialogResult.Yes)
                    bigChanges = true;
                this.checkBoxViaEmail.Checked = le.sendedViaEmail;
                this.checkBoxSendedLOTW.Checked = le.sendedToLOTW;
                this.checkBoxSendedCLUB.Checked = le.sendedToClub;
                this.checkBoxSendedHRD.Checked = le.sendedToHRD; 
                this.checkBoxSendedToQRZ.Checked = le.sendedToQRZ;
            }
            catch (Exception ex) { Log.AddException(ex); }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components. They are disposed only on an explicit
            // Dispose, not when called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
