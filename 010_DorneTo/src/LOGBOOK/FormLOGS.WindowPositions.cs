/*
 * Handles the log window's menu and button events: configuration items open a settings tab, a
 * call-sign info window opens for the selected grid row or the typed call sign, and a layout
 * command arranges this form and its companion windows on the current screen. The info window is
 * created only when needed, shown once, and then refreshed with each new call sign. The layout
 * steps first fix this form's top, height and width, and later steps read Right, Top and Height to
 * place the other windows, so the order of these steps matters. Disposal releases the cached
 * paths, brushes, pens and tooltip resources, and it ignores any failure so that base disposal
 * still runs.
 */
using CyneRel;
using CydeVo;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using DorneTo;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.STATS;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Timers;
using System.Windows.Forms;

namespace LOGBOOK
{
    public partial class FormLOGS : BaseForm
    {
        private void configureWSJTXJTDXUDPClientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cfg(CFG_TABS.WSJTX);
        }

        #region FormInfo
        private void contextMenuStripUDP_Opening(object sender, CancelEventArgs e)
        {
            // Both items are enabled or disabled together from Form1_RIG.lockClusters, and this is
            // checked again each time the menu opens.
            openOpenHamClockWindowToolStripMenuItem.Enabled = moreInfoAboutUDPHubwebPageToolStripMenuItem.Enabled = !Form1_RIG.lockClusters;   
        }

        private void moreInfoAboutUDPHubwebPageToolStripMenuItem_Click(object sender, EventArgs e)
        {

            WineHelper.showInWebBrowser(LANG.Lang.getText("FormLogsCFG", "aboutUdpHub", "https://hamsuite.example/en/logbook-2/telnet-clusters-wsjt-x-ntp-scheduler/#udpHub"));
        }



        private void configureOpenHamClockParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cfg(CFG_TABS.MAP);

        }

        private void openOpenHamClockWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes null sender and arguments to the existing handler.
            openHamClockToolStripMenuItem_Click(null, null);
        }

        private void openCallSignInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                // The call sign comes from column c0 of the row at rowIndex, or from column c1
                // when the first cluster entry is selected. An empty cell gives a null call sign,
                // and any exception, such as rowIndex being out of range, is logged rather than
                // thrown.
                string callSign = dataGridView1.Rows[rowIndex].Cells["c0"].Value?.ToString();

                if (clusterList.SelectedIndex == 0) callSign = dataGridView1.Rows[rowIndex].Cells["c1"].Value?.ToString();

                // Only a call sign that LogBook.checkCallSign accepts is copied into the text box
                // and shown.
                if (LogBook.checkCallSign(callSign))
                {
                    textBoxCallSign.Text = callSign;
                    showFormInfo(callSign);
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }



        private void showFormInfo(string callSign)
        {
            // A new FormInfo is made only when none exists or the previous one was disposed, so
            // one instance is reused.
            if (fi == null || fi.IsDisposed)
                fi = new FormInfo(this); //form creation 

            // Show is called only when the form is hidden; UpdateData runs either way.
            if (!fi.Visible)
            {
                Program.ShowForm(fi, Program.formIDX.FormInfo, mapAlwaysOnTop, this);
            }
            fi.UpdateData(callSign);
        }
        #endregion FormInfo


        private void buttonInfo_Click(object sender, EventArgs e)
        {
            // Unlike the grid path, the text box contents are passed on without checking them
            // through LogBook.checkCallSign.
            showFormInfo(textBoxCallSign.Text);
        }

        private void suggestedWindowsPositionsFor1920ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // All positions are taken from the working area of the screen that holds this form.
            var screen = Screen.FromControl(this);
            int left = screen.WorkingArea.Left;
            int top = screen.WorkingArea.Top;
            int width = screen.WorkingArea.Width;
            int height = screen.WorkingArea.Height;

            //set form sizes and position
            if (bigImage != null && !bigImage.IsDisposed)
            {
                if (f.logIsMainWindow) bigImage.Height = bigImage.miniHeight;
                else bigImage.Height = f.Height;
            }

            // When f.logIsMainWindow is false, f is pinned to the top-left corner and this form
            // sits one pixel below it; otherwise this form starts below bigImage, if it exists.
            if (!f.logIsMainWindow)
            {
                f.Top = top; f.Left = left;
                this.Top = f.Top + f.Height + 1;
            }
            else
            {
                if (bigImage != null && !bigImage.IsDisposed) this.Top = top + bigImage.Height;
                else this.Top = top;
            }

            this.Left = left;
            // This stretches the form to the bottom of the working area, e.g. top 0, height 1040
            // and Top 200 give a height of 840.
            this.Height = top + height - this.Top;

            // A width of 2400 or more sets 1830 and closes and releases bigImage. A width from
            // 1920 to 2399 sets 1350, and anything narrower uses miniWidth.
            if (width >= 2400)
            {
                this.Width = 1830;
                if (bigImage != null && !bigImage.IsDisposed)
                {
                    bigImage.Close();
                    bigImage.Dispose();
                    bigImage = null;
                }

            }
            else
            {
                if (width >= 1920) this.Width = 1350;
                else this.Width = this.miniWidth;
            }


            // Below 1700 pixels, only this form and bigImage are arranged.
            if (width >= 1700)
            {

                if (bigImage != null && !bigImage.IsDisposed)
                {
                    // bigImage is 320 wide and ends at this form's right edge, and this form is
                    // then moved below it. The height has to be recomputed last because it depends
                    // on the new Top.
                    setPosition(bigImage, Right - 320, top, 320, bigImage.Height);
                    if (f.logIsMainWindow)
                        this.Top = bigImage.Top + bigImage.Height;
                    else this.Top = Math.Max(bigImage.Top + bigImage.Height, f.Top + f.Height + 1);
                    this.Height = top + height - this.Top;   //i musi być na końcu
                }

                // fi fills the top-right area down to this form's vertical middle, e.g. screen
                // 1920 and Width 1350 give w = min(584, 570) = 570.
                int w = Math.Min(584, width - this.Width);
                setPosition(fi, Right, top, w, this.Top + this.Height / 2 - top);


                if (width > 2400)
                {
                    // On very wide screens w becomes at least half the space right of this form.
                    w = Math.Max(w, (left + width - Right) / 2);
                }

                // The map window takes the lower half, right of this form.
                if (mapa != null) setPosition(mapa.fMap, Right, this.Top + this.Height / 2, w, this.Height / 2);

                if (fp != null && !fp.IsDisposed)
                {
                    // The Checked flags are set before each click handler is called, because those
                    // handlers size fp from the flags. Top is set again afterwards.
                    if (!f.logIsMainWindow && width < 2400)
                    {
                        fp.Top = top;
                        fp.pokazujGrafikęToolStripMenuItem.Checked = false;
                        fp.pokażMapęPropagacjiToolStripMenuItem.Checked = false;   //musi kuuwa być i powyżej żeby 'width' zostawać rozpoznane w koleinych linijkach
                        fp.pokażMapęPropagacjiToolStripMenuItem_Click(null, null); //sets width
                        fp.pokazujGrafikęToolStripMenuItem_Click(null, null); //sets width
                        fp.Top = top;
                        // In this branch f.logIsMainWindow is false, so fp lands at f's right
                        // edge.
                        if (f.logIsMainWindow) fp.Left = left;
                        else fp.Left = f.Bounds.Right;
                    }
                    else
                    {
                        fp.Top = this.Top + this.Height / 2;
                        fp.Left = Right + w;
                        fp.pokazujGrafikęToolStripMenuItem.Checked = true;
                        fp.pokażMapęPropagacjiToolStripMenuItem.Checked = true;   //musi kuuwa być i powyżej żeby 'width' zostawać rozpoznane w koleinych linijkach
                        fp.pokazujGrafikęToolStripMenuItem_Click(null, null); //sets width
                        fp.pokażMapęPropagacjiToolStripMenuItem_Click(null, null); //sets height
                        // Pending messages are processed before the final height and width are
                        // forced onto fp.
                        Application.DoEvents();
                        fp.Height = this.Height / 2;
                        fp.Width = w;
                    }
                }

                if (width >= 2400)
                {
                    // The stats windows split the space left after a 580-pixel column, e.g. screen
                    // 2560 and Right 1830 give (730 - 580) / 2 = 75 each.
                    int f1Width = ((left + width - Right) - 580) / 2;
                    setPosition(fbandStats, Right + 580, top, f1Width, this.Top + this.Height / 2 - top);
                    setPosition(fcountryStats, Right + 580 + f1Width, top, f1Width, this.Top + this.Height / 2 - top);
                }
            }
        }

        /// <summary>
        /// Bounds are applied only to a live form: null or disposed forms are skipped, and any
        /// exception raised while setting bounds is ignored.
        /// </summary>
        void setPosition(Form form, int left, int top, int width, int height)
        {
            try
            {
                if (form != null && !form.IsDisposed)
                {
                    form.Left = left;
                    form.Top = top;
                    form.Width = width;
                    form.Height = height;
                }
            }
            catch { }
        }

        /// <summary>
        /// Each resource is disposed in its own try block and its field is set to null, so one
        /// failure does not stop the rest and a repeated call finds nothing to dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    try { components.Dispose(); } catch { }
                }

                try { _pathTime?.Dispose(); } catch { }
                _pathTime = null;
                try { _pathCallsign?.Dispose(); } catch { }
                _pathCallsign = null;
                try { _brushTime?.Dispose(); } catch { }
                _brushTime = null;
                try { _brushCallsign?.Dispose(); } catch { }
                _brushCallsign = null;
                try { _brushLabelBg?.Dispose(); } catch { }
                _brushLabelBg = null;
                try { _penOutline?.Dispose(); } catch { }
                _penOutline = null;

                // Dispose C#-native tooltip resources
                try { toolTipFont?.Dispose(); } catch { }
                toolTipFont = null;
                try { toolTipTextBrush?.Dispose(); } catch { }
                toolTipTextBrush = null;
                try { toolTipBorderPen?.Dispose(); } catch { }
                toolTipBorderPen = null;
            }
            // Base disposal runs for both values of disposing.
            try { base.Dispose(disposing); } catch { }
        }
    }

}
