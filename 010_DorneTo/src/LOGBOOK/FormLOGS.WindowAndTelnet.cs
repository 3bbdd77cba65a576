/*
 * Event handlers and helpers for the logbook form: the entry fields, the spot/log grid, the map
 * window, the clock and the telnet cluster list. Many handlers read clusterList.SelectedIndex to
 * tell which source is active, and index 7 selects the telnet cluster path in shareSpot, the
 * auto-refresh period and timerTelnetHelper. The map object mapa is created lazily by checkMapa
 * and reused by the distance and grid handlers. myX/myY are shared between FormLOGS_Activated and
 * FormLOGS_LocationChanged so the map can follow the form. Grid errors are latched by rowsErrors
 * and gathered in labelGridErrors.Tag until the user clicks that label.
 */
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Drawing;
using System.Windows.Forms;
using SelvaRa;
using DorneTo;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.BAND_PLANS;
using DorneTo.LOGBOOK.MAP;
using LANG;
using DorneTo.LOGBOOK.TELNET;

using System.ComponentModel;
using System.Diagnostics;

namespace LOGBOOK
{
    public partial class FormLOGS : BaseForm
    {
        /// <summary>
        /// Opens a web page for the source picked in clusterList. Indexes with no case here, such
        /// as 0, leave url empty, so nothing is opened.
        /// </summary>
        private void shareSpot()
        {
            try
            {
                string url = "";
                switch (clusterList.SelectedIndex)
                {
                    // Index 1 picks one of two pages, depending on whether the spots radio button
                    // or the activations view is selected.
                    case 1://POTA
                        if (radioButtonSpots.Checked)
                        {
                            url = "https://pota.app/#/";
                        }
                        else
                        {
                            url = "https://pota.app/#/activations";
                        }
                        break;
                    case 2://SOTA
                        url = "https://sotawatch.sota.org.uk/en/";
                        break;
                    case 3://WWFF
                        url = "https://www.cqgma.org/wwff/ww1011.php";
                        break;
                    case 4://dxsummit
                        url = "http://www.dxsummit.fi/#/";
                        break;
                    case 5://dxIz3mez
                        url = "https://web.cluster.iz3mez.it/";
                        break;
                    case 6://dxHeat
                        url = "https://www.dxheat.com/dxc/";
                        break;
                    case 7://klastry
                        url = klastry.getDefaultHostWithoutPort();
                        if (!string.IsNullOrEmpty(url))
                        {
                            if (!url.StartsWith("http://") && !url.StartsWith("https://"))
                                url = "http://" + url;
                        }
                        break;
                }
                // Any exception from building the URL or launching the browser is logged and
                // swallowed, so a menu click never crashes the form.
                if (!string.IsNullOrEmpty(url))
                    WineHelper.showInWebBrowser(url);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        private void shareASpotToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            shareSpot();
            
        }
       
        /// <summary>
        /// Clicking the save confirmation label just hides it.
        /// </summary>
        private void labelSaveOk_Click(object sender, EventArgs e)
        {
            labelSaveOk.Visible = false;
        }
        /// <summary>
        /// The tooltip is cleared first, so a single working source (or none) shows no tooltip.
        /// With two or more, one line per index in workingIndexex is listed.
        /// </summary>
        private void labelLoading_MouseEnter(object sender, EventArgs e)
        {
            toolTipSmall.SetToolTip(labelLoading, "");
            if (workingIndexex.Count > 1)
            {
                string text = "";
                for (int i = 0; i < workingIndexex.Count; i++)
                {
                    string nazwa = "";
                    // Only indexes 0 to 5 have a name here. Any other index adds an empty line,
                    // which Trim removes only at the ends of the text.
                    switch (workingIndexex[i])
                    {
                        case 0:
                            nazwa = "LogBook";
                            break;
                        case 1:
                            nazwa = "POTA";
                            break;
                        case 2:
                            nazwa = "SOTA";
                            break;
                        case 3:
                            nazwa = "WWFF";
                            break;
                        case 4:
                            nazwa = "DX summit";
                            break;
                        case 5:
                            nazwa = "DX iz3mez";
                            break;
                    }
                    text += nazwa + Environment.NewLine;
                }
                toolTipSmall.SetToolTip(labelLoading, text.Trim());
            }
        }

        private void labelLoading_MouseLeave(object sender, EventArgs e)
        {
            toolTipSmall.SetToolTip(labelLoading, "");
        }
        /// <summary>
        /// ID 2 comes from Distance_Click and takes focus only when alwaysFocus is set. IDs 3 and 4
        /// come from the grid right-clicks and always refocus this form. Every call is logged with
        /// its outcome.
        /// </summary>
        private void changeFocus(int ID)
        {
            if ((ID!=2)||alwaysFocus)
            {
                Focus();
                Log.Add("change focus ID:" + ID.ToString() + "  FOCUSED");
            }
            else
                Log.Add("change focus ID:" + ID.ToString() + "  SKIPPED");
        }
        /// <summary>
        /// The spelling helper runs even while the form is loading. After that, nothing happens
        /// during loading or while a QRZ lookup or its background worker is running.
        /// </summary>
        public void Distance_Click(object? sender, EventArgs? e)
        {
            if (helpSpelling) speelingFields(sender);
            if (loading) return;
            try
            {
                if (qrzInProgress || backgroundWorkerQRZ.IsBusy) return;
                if (checkMapa(this))
                {
                    // Tag is emptied before distanceClick runs, so the tooltip below shows only
                    // what that call leaves in the button's Text and Tag.
                    buttonDist.Tag = "";
                    // The fifth argument is true only when the click came from a Label or XButton.
                    // labelDist_MouseDown passes a null sender, so it sends false.
                    if (!mapa.distanceClick(this, xTextMyGrid, xTextTGrid, buttonDist, (sender != null && (sender is Label || sender is XButton)), false, mapEnable, true))
                    {
                    }
                    // The tooltip text is Text followed by Tag, with each " / " turned into a line
                    // break, so each part sits on its own line.
                    toolTipBIG.SetToolTip(buttonDist, (buttonDist.Text + buttonDist.Tag?.ToString()).Replace(" / ", "\r\n"));
                    if (mapEnable) changeFocus(2);
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }

        }

        /// <summary>
        /// Returns false without touching the map when clusters are locked. Otherwise it creates
        /// the map once on first use and reassigns its owner on every call, so a later caller with
        /// a different form becomes the owner.
        /// </summary>
        public bool checkMapa(Form owner)
        {
            if (Form1_RIG.lockClusters == true) return false;
            if (mapa == null) mapa = new DorneTo.LOGBOOK.MAP.map(this);
            mapa.setOwner(owner);
            return true;
        }



        /// <summary>
        /// Order matters: contest values are checked first, then the RST fields are adjusted to the
        /// new mode. Only after that is the required-field colour applied and the
        /// frequency/band/mode consistency rechecked.
        /// </summary>
        private void comboBoxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkContestValues();
            setRST();
            if (comboBoxMode.SelectedIndex > -1)
            {
                comboBoxMode.BackColor = textBoxCallSign.BackColorRequired;
            }
            labelM1.Text = comboBoxMode.Text;
            checkFreqBandMode();

        }
        /// <summary>
        /// Switches RST reports between the two-digit and three-digit forms. For CW, "59+10dB"
        /// becomes "599+10dB"; for other modes, "599+10dB" becomes "59+10dB".
        /// </summary>
        private void setRST()
        {
            try
            {
                if (comboBoxMode.Text.Trim().StartsWith("CW", StringComparison.OrdinalIgnoreCase ))
                {
                    // The StartsWith guard stops "599" being expanded again to "5999" when the
                    // mode is re-selected.
                    if (!textBoxRstSend.Text.Trim().StartsWith("599", StringComparison.OrdinalIgnoreCase))
                        textBoxRstSend.Text = textBoxRstSend.Text.Replace("59", "599");
                    if (!textBoxRstRec.Text.Trim().StartsWith("599", StringComparison.OrdinalIgnoreCase))
                        textBoxRstRec.Text = textBoxRstRec.Text.Replace("59", "599");
                }
                else
                {
                    textBoxRstSend.Text = textBoxRstSend.Text.Replace("599", "59");
                    textBoxRstRec.Text = textBoxRstRec.Text.Replace("599", "59");
                }
            }
            catch { }

        }
        /// <summary>
        /// Passes buttonDist as the sender, so the Label/XButton test in Distance_Click depends on
        /// that button's type.
        /// </summary>
        private void showDistanceOnMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Distance_Click(buttonDist, null);
        }

        /// <summary>
        /// Starts the parks background worker only if it is not already running. It then sets
        /// shortcut handling for the four my/their program field pairs: park, summit, reference and
        /// section.
        /// </summary>
        internal void initProgramsInfo()
        {
            if (!backgroundWorkerINITParks.IsBusy) backgroundWorkerINITParks.RunWorkerAsync();
            // Program fields count only outside contest mode and when programs are not hidden. In
            // any other case, all eight boxes keep their shortcuts.
            bool usePrFields = !book.isContestMode && !hidePrograms;

            SetProgramShortcuts(usePrFields && myFields.fields[0].useDefOrCustom, textBoxMyPark, textBoxTPark);
            SetProgramShortcuts(usePrFields && myFields.fields[1].useDefOrCustom, textBoxMySummit, textBoxTSummit);
            SetProgramShortcuts(usePrFields && myFields.fields[2].useDefOrCustom, textBoxMyRef, textBoxTRef);
            SetProgramShortcuts(usePrFields && myFields.fields[3].useDefOrCustom, textBoxMySect, textBoxTSect);
        }
        /// <summary>
        /// Both boxes of a pair lose ShortcutsEnabled when the program field is in use, and get it
        /// back otherwise.
        /// </summary>
        private void SetProgramShortcuts(bool useProgramField, XText b1, XText b2)
        {
            b1.ShortcutsEnabled = !useProgramField;
            b2.ShortcutsEnabled = !useProgramField;
        }

        /// <summary>
        /// A right-click on the own grid field shows that locator on the map with marker "2". The
        /// target grid handler below uses marker "1". Both need mapOnGridClick and an unlocked map.
        /// </summary>
        private void xTextMyGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if ((mapOnGridClick) && (e.Button == MouseButtons.Right) && (e.Button != MouseButtons.Left))
            {
                if (checkMapa(this))
                {
                    mapa.showMapPoint(this, xTextMyGrid.Text, "2");
                    changeFocus(3);
                }
            }
        }

        private void xTextTGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if ((mapOnGridClick) && (e.Button == MouseButtons.Right) && (e.Button != MouseButtons.Left))
            {
                if (checkMapa(this))
                {
                    mapa.showMapPoint(this, xTextTGrid.Text, "1");
                    changeFocus(4);
                }
            }
        }

        /// <summary>
        /// A left click calls Distance_Click with a null sender, which it treats as a click that
        /// did not come from a Label or XButton.
        /// </summary>
        private void labelDist_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (e.Button != MouseButtons.Right))
                Distance_Click(null, null);
        }

        /// <summary>
        /// Each cleanup step has its own try block, so a failure restoring the other window does
        /// not skip the browser close or the image and grid disposal.
        /// </summary>
        private void FormLOGS_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // When f exists and its logIsMainWindow flag is off, it is restored from minimized
                // and activated. When the flag is on, ShowCoffeeInfo is called instead.
                if (f != null)
                {
                    if (!f.logIsMainWindow)
                    {
                        if (f.WindowState == FormWindowState.Minimized) f.WindowState = FormWindowState.Normal;
                        f.Activate();
                    }
                    else
                        f.ShowCoffeeInfo();
                }
                
            }
            catch { }
            try
            {
                WineHelper.SendClose();
                // pictureBox1's image is disposed only when loadedPICTURE is set. pictureBoxInfo's
                // image is disposed unconditionally.
                if (loadedPICTURE) Program.DisposePictureBoxImage(pictureBox1);
            }
            catch { }
            Program.DisposePictureBoxImage(pictureBoxInfo);
            try
            {
                // dgh is set to null after disposal, so later code that checks it with ?. sees no
                // object.
                dgh?.Dispose();
                dgh = null;
            }
            catch { }
        }

        private void showRIgControllToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Acts only when f exists and its logIsMainWindow flag is set. It then restores that
            // window to normal size and puts it back in the taskbar.
            if ((f == null) || !f.logIsMainWindow) return;
            f.WindowState = FormWindowState.Normal;
            f.ShowInTaskbar = true;

        }

        private void contextMenuStripQRZ_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Turning auto lookup off clears every field it fills: grid, QTH, e-mail, name, country
        /// and both flags.
        /// </summary>
        private void toolStripAutoQRZ_Click(object sender, EventArgs e)
        {
            book.autoQRZ = toolStripAutoQRZ.Checked;
            if (!book.autoQRZ)
            {
                xTextTGrid.Clear();
                xTextTQTH.Clear();
                xTextEmail.Clear();
                textBoxQRZName.Clear();
                textBoxQRZCountry.Clear();
                panelQRZflag.BackgroundImage = null;
                panelQRZNowFlag.BackgroundImage = null;
                // The comment box is cleared only when it starts with the localized "Now is: "
                // prefix, so comments the user typed are kept.
                if (textBoxTComments.Text.StartsWith(LANG.Lang.getText("GLOBAL", "Now_is", "Now is: "))) textBoxTComments.Text = "";
            }
       }

        /// <summary>
        /// headerColumIndex of -1 means no header column is selected. After hiding, the layout is
        /// saved at once.
        /// </summary>
        private void hideColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (headerColumIndex == -1) return;
            dataGridView1.Columns[headerColumIndex].Visible = false;
            saveGridWidthsAndVisiblility(true);
        }

        private void showAllCloumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts at 1, so column 0 is never touched. Columns with an empty header stay hidden,
            // because they are not meant to be shown.
            for (int i = 1; i < dataGridView1.Columns.Count; i++)
            {
                if (!string.IsNullOrEmpty(dataGridView1.Columns[i].HeaderText))
                    dataGridView1.Columns[i].Visible = true;
            }
            saveGridWidthsAndVisiblility(true);
        }

        /// <summary>
        /// Restores display order to the column index order for every column except 0.
        /// </summary>
        private void orderColumnsByDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < dataGridView1.Columns.Count; i++)
                dataGridView1.Columns[i].DisplayIndex = i;

        }
        /// <summary>
        /// Each string holds "columnIndex=width;" pairs for columns 0 to 13. For example, in the
        /// LogBook layout column 1 is 175 pixels wide. A grid type with no case returns an empty
        /// string.
        /// </summary>
        private string getDefWidths(currentGridType gridType)
        {
            switch (gridType)
            {
                case currentGridType.LogBook:
                    return "0=50;1=175;2=90;3=60;4=60;5=109;6=62;7=70;8=125;9=166;10=166;11=125;12=125;13=197;";
                case currentGridType.printLogbook:
                    return "0=50;1=130;2=90;3=55;4=55;5=65;6=52;7=35;8=95;9=150;10=190;11=110;12=110;13=65;";
                case currentGridType.potaSpot:
                    return "0=50;1=106;2=90;3=145;4=100;5=78;6=62;7=70;8=125;9=111;10=112;11=125;12=178;13=178;";
                case currentGridType.potaAct:
                    return "0=50;1=106;2=90;3=161;4=100;5=119;6=62;7=70;8=125;9=111;10=112;11=125;12=363;13=178;";
                case currentGridType.sotaSpot:
                    return "0=50;1=106;2=132;3=161;4=100;5=94;6=62;7=70;8=125;9=111;10=112;11=177;12=178;13=178;";
                case currentGridType.sotaAct:
                    return "0=50;1=106;2=132;3=161;4=100;5=196;6=62;7=70;8=125;9=111;10=112;11=177;12=178;13=178;";
                case currentGridType.WWFF:
                    return "0=50;1=106;2=132;3=161;4=100;5=94;6=62;7=70;8=125;9=111;10=112;11=177;12=151;13=178;";
                case currentGridType.dxsummit:
                    return "0=50;1=106;2=132;3=161;4=100;5=94;6=62;7=70;8=125;9=111;10=112;11=177;12=178;13=178;";
                case currentGridType.dxIz3mez:
                    return "0=50;1=106;2=132;3=76;4=100;5=94;6=62;7=70;8=125;9=111;10=112;11=177;12=178;13=178;";
                case currentGridType.DXCluster:
                    return "0=50;1=106;2=132;3=76;4=100;5=94;6=62;7=70;8=125;9=111;10=112;11=177;12=178;13=178;";
                case currentGridType.dxHeat:
                    return "0=50;1=106;2=132;3=76;4=100;5=94;6=62;7=70;8=125;9=111;10=112;11=177;12=178;13=178;";

            }

            return "";
        }
        /// <summary>
        /// Writes default widths to the GRIDS section under the key gridTypeName + form name, then
        /// reloads the layout. Only eight types are reset here; printLogbook, DXCluster and dxHeat
        /// are not written.
        /// </summary>
        private void resetColumnWidthsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sec = Config.machine("GRIDS");
            string form = "LOGBOOK_FormLOGS_dataGridView1";
            Config.WriteValue(sec, "LogBook" + form, getDefWidths(currentGridType.LogBook));
            Config.WriteValue(sec, "potaSpot" + form, getDefWidths(currentGridType.potaSpot));
            Config.WriteValue(sec, "potaAct" + form, getDefWidths(currentGridType.potaAct));
            Config.WriteValue(sec, "sotaSpot" + form, getDefWidths(currentGridType.sotaSpot));
            Config.WriteValue(sec, "sotaAct" + form, getDefWidths(currentGridType.sotaAct));
            Config.WriteValue(sec, "WWFF" + form, getDefWidths(currentGridType.WWFF));
            Config.WriteValue(sec, "dxsummit" + form, getDefWidths(currentGridType.dxsummit));
            Config.WriteValue(sec, "dxIz3mez" + form, getDefWidths(currentGridType.dxIz3mez));
            loadGridWidthsAndVisiblility(true);
        }
        /// <summary>
        /// Resets the stored sorts and reapplies the sort for the currently selected source to the
        /// grid.
        /// </summary>
        private void setDefaultSortsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dgh.setDefaultSorts();
            dgh.updateSort(clusterList.SelectedIndex, dataGridView1);
        }

        /// <summary>
        /// ThrowException is set to false so WinForms neither shows its default error dialog nor
        /// throws. The handler reports only the first error until labelGridErrors is clicked,
        /// because rowsErrors stays set until then.
        /// </summary>
        private void dataGridView1_DataError(object? sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            try
            {
                if (!rowsErrors)
                {
                    rowsErrors = true;
                    rowsErrorText = e.Exception.Message;
                    fillGridError(rowsErrorText);
                    Log.AddException(e.Exception);

                    // Row and column details, plus the active source index, are logged so the bad
                    // cell can be traced to a specific feed.
                    Log.Add("Błąd w: ROW:" + e.RowIndex.ToString() + " COLUMN:" + e.ColumnIndex.ToString() + " Column name: " + dataGridView1.Columns[e.ColumnIndex].Name);
                    object val = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    if (val != null) Log.Add("    Column value:" + val.ToString());
                    else Log.Add("    Column value: NULL");
                    Log.Add("clusterIndex:" + clusterList.SelectedIndex.ToString());
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }
        /// <summary>
        /// Appends the message to any text already in the label's Tag, separated by CRLF. It then
        /// aligns the label with the grid's top edge and shows it. The label itself is shown even
        /// if building the text fails.
        /// </summary>
        private void fillGridError(string errorText)
        {
            try
            {
                string oldErrors = "";
                if (labelGridErrors.Tag != null) oldErrors = labelGridErrors.Tag.ToString();
                if (string.IsNullOrEmpty(oldErrors))
                    labelGridErrors.Tag = errorText;
                else
                    labelGridErrors.Tag = oldErrors + "\r\n" + errorText;
            }
            catch { }
            labelGridErrors.Top = dataGridView1.Top;
            labelGridErrors.Visible = true;
        }

        /// <summary>
        /// Resets the error latch and hides the label. It prefers the gathered Tag text over
        /// rowsErrorText, and falls back to a localized "Unknown error" when both are empty.
        /// </summary>
        private void labelGridErrors_Click(object sender, EventArgs e)
        {
            rowsErrors = false;
            labelGridErrors.Visible = false;
            string errorText = rowsErrorText;
            if (labelGridErrors.Tag != null)
            {
                try
                {
                    errorText = labelGridErrors.Tag.ToString();
                }
                catch (Exception ex)
                {
                    errorText = ex.Message;
                    Log.AddException(ex);
                }
                // Tag is set to an empty string, not null. fillGridError treats an empty string as
                // "no earlier errors", so the next error starts a fresh list.
                labelGridErrors.Tag = "";
            }
            rowsErrorText = "";
            if (string.IsNullOrEmpty(errorText)) errorText = Lang.getText(this, "Unknown error");
            MessageBox.ShowError(errorText);
        }

        /// <summary>
        /// Moves the window to the top of the Z-order. NOSIZE and NOMOVE make the call ignore the
        /// zero position and size arguments, and NOACTIVATE changes the stacking without taking
        /// keyboard focus.
        /// </summary>
        public static void SetWindowPos(nint handle)
        {
            const uint SWP_NOSIZE = 0x0001;
            const uint SWP_NOMOVE = 0x0002;
            const uint SWP_NOACTIVATE = 0x0010;
            const uint SWP_SHOWWINDOW = 0x0040;
            SetWindowPos(handle, FormLOGS.HWND_TOP, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE | SWP_SHOWWINDOW);
        }

        /// <summary>
        /// inAct blocks a nested run while one is in progress. haveChildern is set while a modal
        /// child dialog is open, so the restacking is skipped then.
        /// </summary>
        private void FormLOGS_Activated(object sender, EventArgs e)
        {
            if (inAct) return;
            inAct = true;
            if ((this != null) && (!this.IsDisposed) && !haveChildern)
            {
                try
                {
                    if (fbandStats != null)
                    {
                        if (!fbandStats.IsDisposed)
                        {
                            const uint SWP_NOSIZE = 0x0001;
                            const uint SWP_NOMOVE = 0x0002;
                            const uint SWP_NOACTIVATE = 0x0010;
                            const uint SWP_SHOWWINDOW = 0x0040;
                            SetWindowPos(fbandStats.Handle, HWND_TOP, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE | SWP_SHOWWINDOW); //do góry podczas otwarcia
                        }
                    }
                    if (fcountryStats != null)
                    {
                        if (!fcountryStats.IsDisposed)
                        {
                            const uint SWP_NOSIZE = 0x0001;
                            const uint SWP_NOMOVE = 0x0002;
                            const uint SWP_NOACTIVATE = 0x0010;
                            const uint SWP_SHOWWINDOW = 0x0040;
                            SetWindowPos(fcountryStats.Handle, HWND_TOP, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE | SWP_SHOWWINDOW); //do góry podczas otwarcia
                        }
                    }
                    if (fwp != null)
                    {
                        if (!fwp.IsDisposed)
                        {
                            const uint SWP_NOSIZE = 0x0001;
                            const uint SWP_NOMOVE = 0x0002;
                            const uint SWP_NOACTIVATE = 0x0010;
                            const uint SWP_SHOWWINDOW = 0x0040;
                            SetWindowPos(fwp.Handle, HWND_TOP, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE | SWP_SHOWWINDOW); //do góry podczas otwarcia
                        }
                    }
                    if (bigImage != null)
                    {
                        if (!bigImage.IsDisposed)
                        {
                            const uint SWP_NOSIZE = 0x0001;
                            const uint SWP_NOMOVE = 0x0002;
                            const uint SWP_NOACTIVATE = 0x0010;
                            const uint SWP_SHOWWINDOW = 0x0040;
                            SetWindowPos(bigImage.Handle, HWND_TOP, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE | SWP_SHOWWINDOW); //do góry podczas otwarcia
                        }
                    }
                    // Each call to HWND_TOP puts that window above the ones before it. So the
                    // statistics and image windows are raised first and this form ends up above
                    // them.
                    const uint SWP_NOSIZE1 = 0x0001;
                    const uint SWP_NOMOVE1 = 0x0002;
                    const uint SWP_NOACTIVATE1 = 0x0010;
                    const uint SWP_SHOWWINDOW1 = 0x0040;
                    SetWindowPos(this.Handle, HWND_TOP, 0, 0, 0, 0, SWP_NOSIZE1 | SWP_NOMOVE1 | SWP_NOACTIVATE1 | SWP_SHOWWINDOW1); //do góry podczas otwarcia                
                    // When the other window is not the main window and the two are shown and
                    // hidden together, both are raised again. The other window is raised last, so
                    // it ends up on top, unless this form is minimized.
                    if (!f.logIsMainWindow) if (f.showHideTogether && this.WindowState != FormWindowState.Minimized)
                        {
                            SetWindowPos(this.Handle);
                            SetWindowPos(f.Handle);
                        }
                    // The current position becomes the baseline that FormLOGS_LocationChanged
                    // subtracts from, so an earlier move is not applied twice to the map.
                    myX = base.Left;
                    myY = base.Top;
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }
            }
            inAct = false;
        }

        private void contextMenuStripRST_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Both RST labels share one context menu. rstToControl records which text box the chosen
        /// item writes into.
        /// </summary>
        private void labelRstS_Click(object sender, EventArgs e)
        {
            rstToControl = textBoxRstSend;
            setTextes();
            Program.ShowContextSafe(contextMenuStripRST);
        }

        
        /// <summary>
        /// Builds the menu items from the current mode. CW uses 599 and others use 59, with +5dB to
        /// +30dB steps, for example "599+15dB".
        /// </summary>
        private void setTextes()
        {
            string val = "59";
            if (comboBoxMode.Text.StartsWith("CW", StringComparison.OrdinalIgnoreCase))
            {
                val = "599";
            }
            toolStripMenuItemR0.Text = val;
            toolStripMenuItemR1.Text = val+"+5dB";
            toolStripMenuItemR2.Text = val + "+10dB";
            toolStripMenuItemR3.Text = val + "+15dB";
            toolStripMenuItemR4.Text = val + "+20dB";
            toolStripMenuItemR5.Text = val + "+25dB";
            toolStripMenuItemR6.Text = val + "+30dB" ;
        }

        private void labelRstR_Click(object sender, EventArgs e)
        {
            rstToControl = textBoxRstRec;
            setTextes();
            Program.ShowContextSafe(contextMenuStripRST);
        }

        /// <summary>
        /// Copies the clicked item's caption straight into the box chosen by the last RST label
        /// click. Nothing happens if no label has been clicked yet.
        /// </summary>
        private void RST_Click(object? sender, EventArgs e)
        {
            if ((rstToControl != null) && (sender != null) && (sender is ToolStripMenuItem))
            {
                rstToControl.Text = ((ToolStripMenuItem)sender).Text;
            }
        }

        /// <summary>
        /// Reads the process's GDI and USER object counts through GetGuiResources and acts in three
        /// bands. Below 3000 it does nothing. From 3000 to 5999 it logs a warning once. At 6000 or
        /// more it logs a critical line on every call and shows the dialog only once, because of
        /// gdiAlertShown.
        /// </summary>
        public void CheckGDIResources()
        {
            try
            {
                var p = Process.GetCurrentProcess();

                int gdi = GetGuiResources(p.Handle, GR_GDIOBJECTS);
                int user = GetGuiResources(p.Handle, GR_USEROBJECTS);

                if (gdi < 3000)
                    return;

                if (gdi >= 3000 && gdi < 6000)
                {
                    if (!gdiWarnLogged)
                    {
                        gdiWarnLogged = true;

                        Log.Add(myLogText.XLine);
                        Log.Add(string.Format("WARNING: GDI usage high. GDI={0}, USER={1}",
                            gdi, user));
                        return;
                    }
                    return;
                }


                if (gdi >= 6000)
                {
                    Log.Add(myLogText.XLine);
                    Log.Add(string.Format("CRITICAL: GDI usage dangerous! GDI={0}, USER={1}",
                        gdi, user));

                    if (!gdiAlertShown)
                    {
                        gdiAlertShown = true;

                        string message = Lang.formatText(this, "GDI_ERROR",
                            "Warning!" + Environment.NewLine +
                            "The application is approaching the GDI graphics resource limit." + Environment.NewLine +
                            "GDI objects: {0}" + Environment.NewLine +
                            "USER objects: {1}" + Environment.NewLine +
                            "Drawing errors, image issues, or GDI+ failures may occur." + Environment.NewLine +
                            "Close or restart the application.",
                            gdi.ToString(), user.ToString());
                        // The clock timer calls this method, so it is stopped while the modal
                        // dialog loop runs, which prevents ticks from re-entering. It is turned
                        // back on after the loop.
                        timerClock.Enabled = false;
                        try
                        {
                            bool retview = true;
                            var form = new CriticalException(message,
                                Lang.getText(this, "GDI_ERR_TITLE",
                                "Critical GDI Graphics Object Limit"), true);
                            // The dialog is shown again after Retry, which opens the contact form,
                            // and after any result with no case here. Ignore, None, Cancel and
                            // Abort end the loop, and Abort first tries to exit the program.
                            do
                            {
                                var dr = form.ShowDialog();

                                Log.Add("Critical GDI Graphics Object Limit:");
                                switch (dr)
                                {

                                    case DialogResult.Ignore:
                                    case DialogResult.None:
                                    case DialogResult.Cancel:
                                        Log.Add("\t\t - IGNORED BY USER");
                                        retview = false;
                                        break;
                                    case DialogResult.Abort:
                                        Log.Add("\t\t - PROGRAM CLOSING BY USER");
                                        try
                                        {
                                            INIT.Exit(true);
                                        }
                                        catch { }
                                        retview = false;
                                        break;
                                    case DialogResult.Retry:
                                        try
                                        {
                                            Log.Add("\t\t - SEND FORM TO ADMIN");
                                            FormLogsCFG.ContactForm();
                                        }
                                        catch (Exception e)
                                        {
                                            Log.AddException(e);
                                        }
                                        break;
                                }
                            } while (retview);
                        }
                        catch { }
                        timerClock.Enabled = true;
                    }

                }
            }
            catch (Exception e)
            {
                // Logged once, like the warning: where user32 is absent it fails on every tick.
                if (!gdiWarnLogged) Log.AddException(e);
                // The flag is shared with the warning band, so after an exception the 3000 to 5999
                // warning is no longer logged either.
                gdiWarnLogged = true;
            }

        }

        /// <summary>
        /// Each tick first checks GDI usage and then shows the time, in UTC with a " UTC" suffix
        /// when the book uses UTC, otherwise in local time. The date box gets the time without the
        /// suffix.
        /// </summary>
        private void timerClock_Tick(object sender, EventArgs e)
        {
            try
            {

                CheckGDIResources();

                string czasString = "";
                if ((book != null) && (book.timeInUTC))
                {
                    DateTime dt = DateTime.UtcNow;
                    czasString = PROCKI.DateTimeToStr(dt);
                    if (updateTextBoxDateFromTimer) textBoxDateTime.Text = czasString;
                    czasString = czasString + " UTC";
                }
                else
                {
                    DateTime dt = DateTime.Now;
                    czasString = PROCKI.DateTimeToStr(dt);
                    if (updateTextBoxDateFromTimer) textBoxDateTime.Text = czasString;
                }

                // When the clock is drawn on the image, the text is fitted to pictureBox1's width
                // and the picture is invalidated so it is repainted. Otherwise it is fitted to
                // labelTime's own width.
                if (drawBackgroundOnImage.Checked)
                {

                    // The first shrink step drops the first 5 characters and adds "..".
                    if (!(TextRenderer.MeasureText(czasString, labelTime.Font).Width < pictureBox1.ClientSize.Width))
                    {
                        czasString = ".." + czasString.Substring(5);//DropFirst;
                    }

                    // The second step works on the already shortened text. Index 8 there falls at
                    // original index 11, because of the two-dot prefix, so the result is ".." plus
                    // the original text from its twelfth character on.
                    if (!(TextRenderer.MeasureText(czasString, labelTime.Font).Width < pictureBox1.ClientSize.Width))
                    {
                        czasString = ".." + czasString.Substring(8);//DropFirst;
                    }
                    // As a last resort, the " UTC" suffix is removed. This only applies in UTC
                    // mode, since local time has no suffix.
                    if ((TextRenderer.MeasureText(czasString, labelTime.Font).Width >= pictureBox1.ClientSize.Width) && (book != null) && (book.timeInUTC))
                        czasString = czasString.Replace(" UTC", "");
                    labelTime.Text = czasString;
                    pictureBox1.Invalidate();
                }
                else
                {

                    if (!(TextRenderer.MeasureText(czasString, labelTime.Font).Width < labelTime.ClientSize.Width))
                    {
                        czasString = ".." + czasString.Substring(5);//DropFirst;
                    }
                    if (!(TextRenderer.MeasureText(czasString, labelTime.Font).Width < labelTime.ClientSize.Width))
                    {
                        czasString = ".." + czasString.Substring(8);//DropFirst;
                    }
                    if ((TextRenderer.MeasureText(czasString, labelTime.Font).Width >= labelTime.ClientSize.Width) && (book != null) && (book.timeInUTC))
                        czasString = czasString.Replace(" UTC", "");
                    labelTime.Text = czasString;
                }

            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// haveChildern stays true while the modal band table is open, so FormLOGS_Activated does
        /// not restack windows over it. The flag is cleared even if the dialog throws, because the
        /// exception is caught first.
        /// </summary>
        private void showBandTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            haveChildern = true;
            try
            {
                new FormBandTable(comboBoxBand.Text, textBoxFrequency.Text).ShowDialog(this);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            haveChildern = false;
        }

        //***********************obsługa map

        private void FormLOGS_Move(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves the map window by the same amount as the form. For example, if Left goes from 100
        /// to 130, deltaX is 30. The stored position is then updated so the next move is measured
        /// from here.
        /// </summary>
        private void FormLOGS_LocationChanged(object sender, EventArgs e)
        {
            if (mapSync)
            {
                int deltaX, deltaY, deltaW = 0, deltaH = 0;
                deltaY = this.Top - myY;
                deltaX = this.Left - myX;
                // This branch is taken under Wine, on systems not above Windows 7, or when
                // forceWin7Wine is set; there the move is passed to WineHelper. Otherwise the map
                // form is shifted directly, but only if it is visible.
                if (!(!WineHelper.runInWine && VisualStyles.BETER_THAN_7) || Form1_RIG.forceWin7Wine)
                {
                    WineHelper.SendDeltaMove(deltaX, deltaY);
                }
                else
                {
                    if (mapa != null && mapa.isMyMapVisible)
                    {
                        mapa.fMap.Left = mapa.fMap.Left + deltaX;
                        mapa.fMap.Top = mapa.fMap.Top + deltaY;
                    }
                }
                myY = this.Top;
                myX = this.Left;
            }
        }
        //--------------TELNET CLUSTER FUNKCTIONS-------------------------------------------


        internal void updateTelnetString(string org)
        {
            // Passes the telnet text on to ftc while it is alive. Otherwise
            // klastry.updateToMainForm is cleared.
            if ((ftc != null) && (!ftc.IsDisposed))
                ftc.updateFromTelnet(org);
            else
                klastry.updateToMainForm = false;

        }

        private void panelCluster_Click(object? sender, EventArgs? e)
        {
            Program.ShowContextSafe(contextMenuStripTelnet);
        }

        /// <summary>
        /// While the telnet source (index 7) is selected and the grid is empty, the grid is
        /// refreshed on each tick. The timer stops once rows appear or after the fourth attempt,
        /// since the counter is incremented before the check. Leaving index 7 or finding rows stops
        /// it and resets the counter.
        /// </summary>
        private void timerTelnetHelper_Tick(object sender, EventArgs e)
        {
            if ((clusterList.SelectedIndex == 7) && (dataGridView1.Rows.Count < 1))
            {
                telnetHelperCntr++;
                buttonRefresh_Click(null, null);
                if ((dataGridView1.Rows.Count > 0) || (telnetHelperCntr > 3))
                {
                    timerTelnetHelper.Stop();
                    telnetHelperCntr = 0;
                }
            } else
            {
                timerTelnetHelper.Stop();
                telnetHelperCntr = 0;
            }
           
        }

        private void refreshStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            configPanelCluster();
        }

        /// <summary>
        /// The buffer is cleared before the refresh, so the grid is rebuilt from an empty list.
        /// </summary>
        private void clearDXListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            klastry.ClearBuffer();
            buttonRefresh_Click(null, null);
        }
        /// <summary>
        /// The handle and disposal guard comes first because Invoke needs a live window handle.
        /// Invoke then runs configPanelCluster on the UI thread and blocks the caller until it
        /// finishes.
        /// </summary>
        internal void Cluster_ConnectionChanged(ClusterConnections isConnected, int iD)
        {
            if (!IsHandleCreated || IsDisposed)
                return;

            Invoke(new Action(() =>
            {
                configPanelCluster();
            }));

        }


        /// <summary>
        /// The configured seconds are converted to milliseconds. Anything under 10 seconds is reset
        /// to 90 and saved back into the field. With faster refresh on the telnet source the period
        /// is halved, then raised to at least 10 seconds; for example, a setting of 15 gives 7500
        /// ms, which becomes 10000.
        /// </summary>
        private int timerAutorefreshValueMsec
        {
            get
            {
                int val = timerAutorefreshValue * 1000;
                if (val < 10000)
                {
                    val = 90000;
                    timerAutorefreshValue = 90;
                }
                if (klastry.useTelnetClusters && klastry.fasterAutoRefresh && clusterList.SelectedIndex == 7) val = val / 2;
                if (val < 10000) val = 10000;
                return val;
            }
        }

        /// <summary>
        /// Prefers the call sign from getCallSign and falls back to the trimmed call sign box. The
        /// caption always includes a call, even an empty one.
        /// </summary>
        private void checkTelnetClustersTexts(ToolStripMenuItem menuItem)
        {
            string txt = getCallSign();
            if (string.IsNullOrEmpty(txt)) txt = textBoxCallSign.Text.Trim();

             menuItem.Text = Lang.formatText(this, "shareASpotOnTelnetCluster", "Share a spot on telnet cluster for: {0}", txt);
        }
        /// <summary>
        /// With a call sign the first item names it and the second item is shown. With no call sign
        /// the first item gets a generic caption and the second is hidden.
        /// </summary>
        private void checkTelnetClustersTexts3(ToolStripMenuItem menuItem, ToolStripMenuItem menuItem2)
        {
            string txt = textBoxCallSign.Text.Trim();

            if (!string.IsNullOrEmpty(txt))
            {
                menuItem.Text = Lang.formatText(this, "shareASpotOnTelnetCluster", "Share a spot on telnet cluster for: {0}", txt);
                menuItem2.Visible = true;
            } else
            {
                menuItem.Text = Lang.getText(this, "shareASpotOnTelnetClusterToolStripMenuItem", "Share a spot on telnet cluster");
                menuItem2.Visible = false;
            }
        }
        private void checkTelnetClustersTexts2(ToolStripMenuItem menuItem)
        {
            string txt = textBoxCallSign.Text.Trim();

            if (!string.IsNullOrEmpty(txt))
                menuItem.Text = Lang.formatText(this, "shareASpotOnTelnetCluster", "Share a spot on telnet cluster for: {0}", txt);
            else
                menuItem.Text = Lang.getText(this, "shareASpotOnTelnetClusterToolStripMenuItem", "Share a spot on telnet cluster");
        }

        /// <summary>
        /// Returns the ID of the first cluster marked as default for spotting. If there is none, it
        /// returns the first cluster in use, and -1 if neither exists. List order decides ties.
        /// </summary>
        private int getClusterID()
        {
            int val = -1;
            foreach (cluster item in klastry.listaKlastrow)
            {

                if (item.isDefaultToSpot)
                {
                    val = item.ID;
                    break;
                }
            }
            if (val < 0)
                foreach (cluster item in klastry.listaKlastrow)
                {
                    if (item.useThisTelnetCluster)
                    {
                        val = item.ID;
                        break;
                    }
                }
            return val;
        }
    }
}
