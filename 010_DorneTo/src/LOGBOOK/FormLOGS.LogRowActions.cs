/*
 * Event handlers and helpers of the logbook form that act on the QSO entry fields, the log grid
 * and its menus. Leaving the callsign box validates it, looks the call up online through QRZ or in
 * offline data, and shows when the station was last worked. The export, import, email and map
 * actions share one pattern: stop the auto-refresh timer, set haveChildern, show a modal dialog,
 * then call F2 and restart the timer. Transceiver sync copies frequency, band, mode and power from
 * the rig form `f`. findMode turns LSB/USB into SSB and adds unknown modes to the combo and
 * modes.txt. The short-lived status labels are all hidden by timerHideSavedLabel.
 */
using SelvaRa;
using DorneTo;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.CLASSES;
using DorneTo.LOGBOOK.EMAILS;
using DorneTo.LOGBOOK.IMPORT_EXPORT;
using DorneTo.LOGBOOK.MAP;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LOGBOOK
{
  public partial class FormLOGS : BaseForm
  {
    /// <summary>
    /// Passes false to clearRecord; the meaning of the flag is defined by clearRecord.
    /// </summary>
    private void xButtonClearAll_Click(object sender, EventArgs e)
    {
      clearRecord(false);
    }

    /// <summary>
    /// Works as a one-shot timer: it stops itself and hides every transient status label at once,
    /// whichever one started it.
    /// </summary>
    private void timerHideSavedLabel_Tick(object sender, EventArgs e)
    {
      timerHideSavedLabel.Stop();
      labelSaveOk.Visible = false;
      labelNoQRZdata.Visible = false;
      labelLoading.Visible = false;
      labelDuplicated.Visible = false;
      labelLogBookEmpty.Visible = false;
    }

    /// <summary>
    /// Runs the callsign lookup chain when focus leaves the callsign box; forceError is reset
    /// before validation.
    /// </summary>
    private void textBoxCallSign_Leave(object sender, EventArgs e)
    {
      textBoxCallSign.forceError = false;
      if (LogBook.testCallSign(errorProvider1, textBoxCallSign))
      {
        if (this.showButtonInfo && this.showButtonInfoAuto)
        {
          showFormInfo(textBoxCallSign.Text);
        }
        try
        {
          if (fi != null && !fi.IsDisposed && fi.Visible)
            fi.UpdateData(textBoxCallSign.Text);
        }
        catch { }
        if (helpSpelling)
          toolTipBIG.SetToolTip(textBoxCallSign, speeling.callsignToSpeling(textBoxCallSign.Text));

        // If the same call was already queried, only the contest values are rechecked; the early
        // return also skips the working-before check and checkFreqBandMode below.
        if (lastCallSignQuery == textBoxCallSign.Text)
        {
          checkContestValues();
          return;
        }
        errorProvider1.SetError(textBoxCallSign, null);
        lastCallSignQuery = textBoxCallSign.Text;

        textBoxCallSign.isError = false;
        // The online lookup runs only when QRZ info is enabled, auto-QRZ is on for this book and
        // clusters are not locked; otherwise the local offline data is used and contest values are
        // checked at once.
        if (qrz.getQRZInfo && this.book.autoQRZ && !DorneTo.Form1_RIG.lockClusters)
        {
          this.QQ_QRZ(false, this.textBoxCallSign.Text, null, true);
        }
        else
        {
          this.getOfflineData();
          checkContestValues();
        }
      }
      else
      {
        // An invalid call clears the spelling tooltip and resets lastCallSignQuery, so typing the
        // same call again later starts a fresh lookup.
        toolTipBIG.SetToolTip(textBoxCallSign, null);
        errorProvider1.SetIconAlignment(textBoxCallSign, ErrorIconAlignment.MiddleRight);
        lastCallSignQuery = "";
      }
      // The last-QSO hint is shown only for a call with no error flag; otherwise the label is
      // emptied.
      if (checkLastQSODateAndTime)
      {
        if (!textBoxCallSign.isError)
          checkWorkingBefore(textBoxCallSign.Text);
        else
          labelWorkingBefore.Text = "";
      }
      checkFreqBandMode();
    }

    /// <summary>
    /// Sets the label to the localized "Last" prefix plus the text from getWorkingBefore, or clears
    /// it when that text is null or empty.
    /// </summary>
    private void checkWorkingBefore(string znak)
    {
      string strLast = "";
      strLast = getWorkingBefore(znak);
      if (!string.IsNullOrEmpty(strLast))
      {
        labelWorkingBefore.Text = LANG.Lang.getText(this, "Last") + ": " + strLast;
      }
      else
        labelWorkingBefore.Text = "";
    }

    private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Telnet cluster menu texts are refreshed before the enabled check, so this runs even when
      // the menu is then cancelled.
      checkTelnetClustersTexts(shareASpotOnTelnetClusterToolStripMenuItem);
      if (!this.panelSP.Enabled)
      {
        e.Cancel = true;
        return;
      }

      // Edit and delete need the logbook view (list index 0) and at least one grid row; copy,
      // paste and print need only the logbook view.
      bool show = (clusterList.SelectedIndex == 0 && this.dataGridView1.Rows != null && this.dataGridView1.Rows.Count > 0);
      this.deleteToolStripMenuItem.Visible = this.editToolStripMenuItem.Visible = show;

      this.copyToolStripMenuItem.Visible = this.pasteToolStripMenuItem.Visible = this.toolStripMenuItemCopyPaste.Visible = clusterList.SelectedIndex == 0;

      this.pasteToolStripMenuItem.Enabled = !string.IsNullOrEmpty(copyPasteText);

      this.printLogBookToolStripMenuItem.Visible = clusterList.SelectedIndex == 0;
    }

    /// <summary>
    /// Sets menu visibility from the current list view and flags; lockClusters hides every entry
    /// that uses an external service.
    /// </summary>
    private void menusVisibility()
    {
      bool show = (clusterList.SelectedIndex == 0);
      this.editToolStripMenuItem.Visible = show;
      this.deleteToolStripMenuItem.Visible = show;
      this.toolStripMenuItemPrzerwa.Visible = show;
      this.showOnMapToolStripMenuItem.Visible = show && !DorneTo.Form1_RIG.lockClusters;
      this.showPSKToolStripMenuItem.Visible = !DorneTo.Form1_RIG.lockClusters;
      this.toolStripMenuItem8.Visible = toolStripMenuItem5.Visible = this.showInQRZcomToolStripMenuItem.Visible = !DorneTo.Form1_RIG.lockClusters;
      this.toolStripAutoQRZ.Visible = this.toolStripMoreQrzInfo.Visible = toolStripQueryQRZ.Visible = buttonQueryQRZ1.Visible = getDataFromQRZWebPageforFreeAccountsToolStripMenuItem.Visible = qrz.getQRZInfo && !DorneTo.Form1_RIG.lockClusters;

      // This overrides the value set on the line above with a stricter rule: not under Wine, a
      // newer visual style without forced Win7/Wine mode, QRZ info on and clusters unlocked. A
      // paid QRZ version hides it in any case.
      getDataFromQRZWebPageforFreeAccountsToolStripMenuItem.Visible = !WineHelper.runInWine && (VisualStyles.BETER_THAN_7 && !DorneTo.Form1_RIG.forceWin7Wine) && qrz.getQRZInfo && !DorneTo.Form1_RIG.lockClusters;
      if (qrz.havePaidVersion)
      {
        getDataFromQRZWebPageforFreeAccountsToolStripMenuItem.Visible = false;
      }

      this.sendEmailsWithQSLToolStripMenuItem2.Visible = sendEmailsWithQSLToolStripMenuItem.Visible = useEmails && !DorneTo.Form1_RIG.lockClusters;

      this.sendLogBookToolStripMenuItem.Visible = !DorneTo.Form1_RIG.lockClusters;
    }

    /// <summary>
    /// The same button either exports or opens the QSL email dialog: export runs when
    /// buttonExportAdif is set or the call comes from the export menu item.
    /// </summary>
    private void xButtonExport_Click(object sender, EventArgs e)
    {
      timerAutoRefresh.Stop();
      if (book.log.Count > 0)
      {
        try
        {
          if (buttonExportAdif || (sender != null && sender == exportDataToolStripMenuItem)) EXPORT();
          else xButtonSendViaEmail_Click(null, null);
        }
        catch (Exception ex)
        {
          Log.AddException(ex);
        }
      }
      else
      {
        // An empty log shows the empty-logbook label, and the hide timer removes it later; F2 and
        // the timer restart run in both cases.
        this.labelLogBookEmpty.Visible = true;
        timerHideSavedLabel.Start();
      }

      this.F2();
      startTimerAutoRefresh();
    }

    /// <summary>
    /// True whenever the logbook view is active and the grid has any row; the actual row selection
    /// is not checked.
    /// </summary>
    private bool haveSelectedRows
    {
      get { return clusterList.SelectedIndex == 0 && this.dataGridView1.Rows != null && this.dataGridView1.Rows.Count > 0; }
    }

    /// <summary>
    /// Saves the current definitions before opening the export dialog, which gets the negated
    /// haveSelectedRows flag. haveChildern is reset even when the dialog throws.
    /// </summary>
    public void EXPORT()
    {
      haveChildern = true;
      try
      {
        xButtonSaveDefs_Click(null, null);

        FormExport fd = new FormExport(this, !haveSelectedRows);
        fd.ShowDialog(this);
      }
      catch (Exception ex)
      {
        Log.AddException(ex);
      }
      haveChildern = false;
    }

    private void editToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.editLogBookRow(rowIndex);
    }

    /// <summary>
    /// Opens the row editor for a grid index. Grid column widths and visibility are saved first,
    /// and the edit is refused while the QRZ upload worker is busy, so the two cannot change the
    /// log at the same time.
    /// </summary>
    private void editLogBookRow(int rowIndex)
    {
      saveGridWidthsAndVisiblility(false);
      try
      {
        if (rowIndex > -1 && rowIndex < this.dataGridView1.Rows.Count && this.clusterList.SelectedIndex == 0)
        {
          if (this.backgroundWorkerSendToQRZ.IsBusy)
          {
            MessageBox.ShowInfo(LANG.Lang.getText(this, "backgroundWorks", "Data is currently being sent to external services in the background.\r\nPlease stop background opreations or try again later."));
            return;
          }

          bool wasMap = false;
          // The map is closed with closeFmap(3) before the modal editor opens. It is reopened
          // afterwards through Distance_Click only if it was visible.
          if (this.mapa != null)
          {
            wasMap = this.mapa.isMyMapVisible;
            this.mapa.closeFmap(3);
          }

          haveChildern = true;
          FormEditLogRow fel = new FormEditLogRow(this, rowIndex);
          fel.ShowDialog(this);

          // After the dialog, the entry fields, required texts, menus and grid are rebuilt from
          // the book; the catch block repeats the same refresh so the form is not left
          // half-updated.
          this.fillLogData();
          this.setRequredTexts();

          this.menusVisibility();
          this.fillGrid(false);
          this.F2();

          if (wasMap)
            this.Distance_Click(this.buttonDist, null);
        }
      }
      catch (Exception ex)
      {
        Log.AddException(ex);
        this.fillLogData();
        this.setRequredTexts();

        this.menusVisibility();
        this.fillGrid(false);
        this.F2();
      }
      haveChildern = false;
    }

    /// <summary>
    /// Hides the UDP error label and shows the stored udperr text in an error box.
    /// </summary>
    private void labelUDPError_Click(object sender, EventArgs e)
    {
      labelUDPError.Visible = false;
      MessageBox.ShowError(udperr);
    }

    /// <summary>
    /// Saves definitions, runs the import dialog, then rechecks the schedule and refills the grid.
    /// The timer is restarted and F2 runs even if the import throws.
    /// </summary>
    private void xButtonImport_Click(object sender, EventArgs e)
    {
      timerAutoRefresh.Stop();
      haveChildern = true;
      try
      {
        xButtonSaveDefs_Click(null, null);
        FormImport fi = new FormImport(this);
        fi.ShowDialog(this);
        checkHarmonogram();
        fillGrid(false);
      }
      catch (Exception ex)
      {
        Log.AddException(ex);
      }
      haveChildern = false;
      F2();
      startTimerAutoRefresh();
    }

    /// <summary>
    /// Applies the configured interval before starting, and starts only when automatic refresh is
    /// checked. Exceptions, such as a non-positive Interval, are swallowed and leave the timer
    /// stopped.
    /// </summary>
    private void startTimerAutoRefresh()
    {
      try
      {
        timerAutoRefresh.Interval = timerAutorefreshValueMsec;
        if (automaticRefreshToolStripMenuItem.Checked) timerAutoRefresh.Start();
      }
      catch { }
    }

    /// <summary>
    /// Deletes the selected rows by the log id held in cell 0. One row gets a confirmation showing
    /// its c0, c4 (kHz), c5, c1, c7, c8 and c9 cells; several rows get a count-only confirmation.
    /// </summary>
    private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.dataGridView1.SelectedRows != null && this.dataGridView1.SelectedRows.Count > 0)
        {
          if (this.dataGridView1.SelectedRows.Count == 1)
          {
            int id = -1;
            id = int.Parse(this.dataGridView1.SelectedRows[0].Cells[0].Value.ToString());
            if (id > -1)
            {
              string callFrqSpot = "\r\n" + this.dataGridView1.SelectedRows[0].Cells["c0"].Value?.ToString() + " -> " +
                                          this.dataGridView1.SelectedRows[0].Cells["c4"].Value?.ToString() + "kHz [" +
                                          this.dataGridView1.SelectedRows[0].Cells["c5"].Value?.ToString() + "]\r\n\r\n" +
                                          this.dataGridView1.SelectedRows[0].Cells["c1"].Value?.ToString() + " [" +
                                          this.dataGridView1.SelectedRows[0].Cells["c7"].Value?.ToString() + "]\r\n" +
                                          this.dataGridView1.SelectedRows[0].Cells["c8"].Value?.ToString() + " " +
                                          this.dataGridView1.SelectedRows[0].Cells["c9"].Value?.ToString() +
                                          "\r\n";

              // Only the first answer button (btn1) confirms; the book is saved with true before
              // the grid is refilled.
              if (LANG.Lang.ShowQuestionWarningAdds(this, "SureTodeleteRow", "Are You sure to delete this row:", "\r\n" + callFrqSpot) == FastQuestionResult.btn1)
              {
                book.RemoveId(id);
                book.saveBook(true);
                fillGrid(false);
                checkContestValues();
              }
            }
            else
            {
              // A negative id calls book.enumsID and refills the grid instead of deleting
              // anything.
              MessageBox.ShowWarning(LANG.Lang.getText(this, "delError", "Something wrong on list"));
              book.enumsID();
              fillGrid(false);
            }
          }
          else
          {
            if (LANG.Lang.ShowQuestionWarning3(this, "SureTodeleteRow2", "Are You sure to delete {0} rows", this.dataGridView1.SelectedRows.Count.ToString()) == FastQuestionResult.btn1)
            {
              // All ids are removed before the grid is refilled, so SelectedRows does not change
              // during the loop. This path does not call checkContestValues.
              for (int i = 0; i < this.dataGridView1.SelectedRows.Count; i++)
              {
                var id = int.Parse(this.dataGridView1.SelectedRows[i].Cells[0].Value.ToString());
                if (id > -1)
                  book.RemoveId(id);
              }
              book.saveBook(true);
              fillGrid(false);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // A parse failure or null cell lands here and gets the same enumsID-and-refill handling as
        // a negative id.
        Log.AddException(ex);
        MessageBox.ShowWarning(LANG.Lang.getText(this, "delError", "Something wrong on list"));
        book.enumsID();
        fillGrid(false);
      }
    }

    /// <summary>
    /// Shows the book's last save exception and hides the label.
    /// </summary>
    private void labelSaveErr_Click(object sender, EventArgs e)
    {
      MessageBox.ShowError(book.lastException);
      labelSaveErr.Visible = false;
    }

    private void labelNoQRZ_Click(object sender, EventArgs e)
    {
      labelNoQRZdata.Visible = false;
    }

    /// <summary>
    /// Readings containing "-" are ignored, and power is taken only while frequency follows the
    /// transceiver.
    /// </summary>
    internal void UpdatePower(string tRXpower)
    {
      if (tRXpower.IndexOf("-") < 0 && updateFreqFromTRX)
      {
        book.power = tRXpower;
        this.textBoxPower.Text = tRXpower;
      }
    }

    /// <summary>
    /// Normalizes a mode to upper case without sideband. "lsb" gives "SSB", "PKTUSB" gives "PKT",
    /// and a mode that is empty after removing LSB/USB falls back to "SSB".
    /// </summary>
    public static string removeModeLSB(string mode)
    {
      mode = mode.ToUpper().Trim();
      if (mode.Equals("LSB") || mode.Equals("USB"))
      {
        return "SSB";
      }
      else
      if (mode.Contains("LSB") || mode.Contains("USB"))
      {
        if (mode.IndexOf("LSB") > -1)
          mode = mode.Replace("LSB", "").Trim();
        if (mode.IndexOf("USB") > -1)
          mode = mode.Replace("USB", "").Trim();
        if (string.IsNullOrEmpty(mode))
          mode = "SSB";
      }
      return mode;
    }

    /// <summary>
    /// Copies rig values into the form only when the rig form exists and the log is not the main
    /// window. Either the follow flag or force is enough.
    /// </summary>
    public void updateValuesFromTRX(bool force = false)
    {
      try
      {
        if (this.f != null && !this.f.logIsMainWindow && (updateFreqFromTRX | force))
        {
          // The raw frequency is divided by 1000, and only results above 100 are used: 14074000
          // becomes 14074. A smaller value leaves the fields unchanged.
          double freq = (double)this.f.frequency / 1000;
          if (freq > 100)
          {
            this.labelF1.Text = this.textBoxFrequency.Text = frequencyToNiceString(freq);
            bandFromFrequency(freq);
            if (updateAlsoModeFromTRX)
            {
              // A custom mode on the rig form takes precedence over the mode of the current rig.
              if (string.IsNullOrEmpty(f.customMode))
              {
                if (this.f.currentRig != null)
                {
                  this.findMode(this.f.niceModeString(this.f.currentRig.Mode));
                }
              }
              else
                this.findMode(f.customMode);

              // Power is read only when the Icom or Yaesu group on the rig form is visible.
              if (this.f.groupBoxIcom.Visible || this.f.groupBoxYaesu.Visible)
                this.UpdatePower(this.f.TRXpower);
            }
            checkFreqBandMode();
          }
        }
      }
      catch (Exception ex)
      {
        Log.AddException(ex);
      }
    }

    /// <summary>
    /// Ignored while the form is loading or when the log is the main window; turning following on
    /// pulls values at once with force.
    /// </summary>
    private void checkBoxUpdateFrequencyFromTRX_CheckedChanged(object sender, EventArgs e)
    {
      if (this.f != null && !this.f.logIsMainWindow && !loading)
      {
        if (updateFreqFromTRX)
        {
          updateValuesFromTRX(true);
        }
        updateVisibleAutoFromTRX();
        checkFreqBandMode();
      }
    }

    /// <summary>
    /// In follow mode, read-only labels replace the frequency, band and mode inputs. The mode combo
    /// stays visible unless both frequency and mode follow the rig.
    /// </summary>
    private void updateVisibleAutoFromTRX()
    {
      this.comboBoxMode.Visible = (!updateFreqFromTRX || !updateAlsoModeFromTRX);
      this.textBoxFrequency.Visible = this.comboBoxBand.Visible = !updateFreqFromTRX;
      if (updateFreqFromTRX)
        updateLabelsFrequenciesSize();
      labelM1.Visible = updateFreqFromTRX && updateAlsoModeFromTRX;
      this.labelF1.Visible = this.labelB1.Visible = updateFreqFromTRX;
      if (updateFreqFromTRX)
      {
        // Labels take the required-field background and a grey text, lighter in dark mode: 180
        // versus 120 per channel.
        this.labelF1.BackColor = this.labelB1.BackColor = textBoxRstSend.BackColorRequired;
        if (VisualStyles.DARK_MODE)
          this.labelF1.ForeColor = this.labelB1.ForeColor = Color.FromArgb(180, 180, 180);
        else
          this.labelF1.ForeColor = this.labelB1.ForeColor = Color.FromArgb(120, 120, 120);
      }
      if (updateAlsoModeFromTRX)
      {
        labelM1.BackColor = textBoxRstSend.BackColorRequired;
        if (VisualStyles.DARK_MODE)
          this.labelM1.ForeColor = Color.FromArgb(180, 180, 180);
        else
          this.labelM1.ForeColor = Color.FromArgb(120, 120, 120);
      }
    }

    /// <summary>
    /// Gives each label the size and location of the input it replaces, so it sits exactly over
    /// that input.
    /// </summary>
    private void updateLabelsFrequenciesSize()
    {
      labelF1.Size = textBoxFrequency.Size;
      labelM1.Size = comboBoxMode.Size;
      labelB1.Size = comboBoxBand.Size;
      labelF1.Location = textBoxFrequency.Location;
      labelM1.Location = comboBoxMode.Location;
      labelB1.Location = comboBoxBand.Location;
    }

    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      ABOUT();
    }

    /// <summary>
    /// If the about box returns true, the main form is told to close fast and this form closes too.
    /// </summary>
    private void ABOUT()
    {
      try
      {
        if (f.showAboutBox(this, false, false))
        {
          f.updateMainFormFastClose();
          this.Close();
        }
      }
      catch (Exception ex)
      {
        Log.AddException(ex);
        AboutBox2.ERR();
      }
    }

    /// <summary>
    /// haveChildern is set before the empty-log check, so it is also set and cleared on the empty
    /// path.
    /// </summary>
    private void xButtonSendViaEmail_Click(object sender, EventArgs e)
    {
      timerAutoRefresh.Stop();
      haveChildern = true;

      if (book.log.Count > 0)
      {
        try
        {
          FormQSLEmail fmail = new FormQSLEmail(this);
          fmail.ShowDialog(this);
        }
        catch (Exception ex)
        {
          Log.AddException(ex);
        }
      }
      else
      {
        this.labelLogBookEmpty.Visible = true;
        timerHideSavedLabel.Start();
      }
      F2();
      haveChildern = false;
      startTimerAutoRefresh();
    }

    /// <summary>
    /// When the worked-before filter is on, it is cleared. If the logbook view is already selected,
    /// setting the same index raises no change event, so the grid is refilled directly with true.
    /// </summary>
    private void xButton2_Click(object sender, EventArgs e)
    {
      if (filterWorkingBefore)
      {
        clearFilter();
        if (clusterList.SelectedIndex != 0)
          clusterList.SelectedIndex = 0;
        else
        {
          fillGrid(true);
        }
      }
      else
        clusterList.SelectedIndex = 0;
    }

    /// <summary>
    /// The stored error is shown once and then cleared with its label.
    /// </summary>
    private void labelFillError_Click(object sender, EventArgs e)
    {
      MessageBox.ShowError(fillGridErr);
      fillGridErr = null;
      labelFillError.Visible = false;
    }

    private void labelQRZLoading_Click(object sender, EventArgs e)
    {
      labelQRZLoading.Visible = false;
    }

    private void labelLogBookEmpty_Click(object sender, EventArgs e)
    {
      labelLogBookEmpty.Visible = false;
    }

    /// <summary>
    /// Marks callsign and both RST fields as errors when empty. In contest mode the summit and
    /// reference fields are also marked, and contest values are checked.
    /// </summary>
    private void textBoxRstSend_Leave(object sender, EventArgs e)
    {
      textBoxCallSign.isError = textBoxCallSign.isTextEmpty;
      textBoxRstRec.isError = textBoxRstRec.isTextEmpty;
      textBoxRstSend.isError = textBoxRstSend.isTextEmpty;
      checkFreqBandMode();

      if (book.isContestMode)
      {
        textBoxTSummit.isError = textBoxTSummit.isTextEmpty;
        textBoxTRef.isError = textBoxTRef.isTextEmpty;
        checkContestValues();
      }
    }

    /// <summary>
    /// Clears frequency, mode, band and their labels, then reuses the RST leave handler to
    /// recompute error marks.
    /// </summary>
    private void xButtonClearFreq_Click(object sender, EventArgs e)
    {
      this.labelF1.Text = this.textBoxFrequency.Text = "";
      this.comboBoxMode.SelectedIndex = -1;
      this.comboBoxBand.SelectedIndex = -1;
      this.labelM1.Text = "";
      this.labelB1.Text = "";
      textBoxRstSend_Leave(null, null);
    }

    private void showOnMapToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The map dialog needs at least one QSO; an empty log only shows the empty-logbook label.
      if (this.book.log.Count > 0)
      {
        haveChildern = true;
        try
        {
          timerAutoRefresh.Stop();
          if (this.book.log.Count > 0)
          {
            FormQSOMap m = new FormQSOMap(this);
            m.ShowDialog(this);
          }
        }
        catch (Exception ex)
        {
          Log.AddException(ex);
        }
        startTimerAutoRefresh();
        this.F2();
        haveChildern = false;
      }
      else
      {
        this.labelLogBookEmpty.Visible = true;
        timerHideSavedLabel.Start();
      }
    }

    private void xButtonMenu_Click(object sender, EventArgs e)
    {
      // The download-from-QRZ entry is hidden in contest mode before the menu is shown.
      downloadQSOFromQRZToolStripMenuItem.Visible = !book.isContestMode;

      Program.ShowContextSafe(this.contextMenuStripMenu);
    }

    private void FormLOGS_ResizeBegin(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// inRes blocks re-entry, because resizing or mirroring the window state can raise Resize
    /// again.
    /// </summary>
    private void FormLOGS_Resize(object sender, EventArgs e)
    {
      if (inRes) return;
      inRes = true;
      // oldState keeps the last non-minimized state.
      if (WindowState != FormWindowState.Minimized) oldState = WindowState;

      RESIZE();
      // The main window follows this form's state when the two are set to show and hide together
      // and the log is not the main window.
      if (f.showHideTogether && !f.formLOGisMainWindow) f.WindowState = this.WindowState;

      inRes = false;
    }

    /// <summary>
    /// Layout is suspended during resize so the controls are rearranged in one pass.
    /// </summary>
    private void RESIZE()
    {
      this.SuspendLayout();
      resize();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private void panel1_Resize(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Selects a mode in the combo after normalizing it. An unknown mode shorter than 10 characters
    /// is added and selected. Otherwise the selection is cleared and the combo and label get the
    /// error background.
    /// </summary>
    public void findMode(string mode)
    {
      bool f = false;
      mode = removeModeLSB(mode);

      f = findInComboMode(mode);
      if (!f && !string.IsNullOrEmpty(mode) && mode.Length < 10)
      {
        addToModes(mode);
        f = findInComboMode(mode);
      }

      if (f)
        labelM1.Text = mode;
      else
      {
        this.comboBoxMode.SelectedIndex = -1;
        labelM1.Text = "";
      }

      if (!string.IsNullOrEmpty(labelM1.Text))
        this.comboBoxMode.BackColor = labelM1.BackColor = this.textBoxRstRec.BackColorRequired;
      else
        this.comboBoxMode.BackColor = labelM1.BackColor = this.textBoxRstRec.BackColorError;
    }

    /// <summary>
    /// Adds the mode to the combo and rewrites modes.txt with every item, one per line. A failed
    /// write is ignored, so the item stays in the combo without being saved.
    /// </summary>
    private void addToModes(string mode)
    {
      this.comboBoxMode.Items.Add(mode);
      try
      {
        string st = "";
        foreach (string s in this.comboBoxMode.Items)
          st += s + "\r\n";

        File.WriteAllText(LogBook.dataFolderB + "modes.txt", st);
      }
      catch { }
    }

    /// <summary>
    /// Exact, case-sensitive match on each item's text; the first match is selected. An empty mode
    /// never matches.
    /// </summary>
    private bool findInComboMode(string mode)
    {
      if (string.IsNullOrEmpty(mode)) return false;
      for (int i = 0; i < this.comboBoxMode.Items.Count; i++)
      {
        if (this.comboBoxMode.Items[i].ToString() == mode)
        {
          this.comboBoxMode.SelectedIndex = i;
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Clears only the other station's park, summit, reference and section texts, but resets the
    /// error flags of both own and other fields.
    /// </summary>
    private void clearParks()
    {
      textBoxTPark.Text = "";
      textBoxTSummit.Text = "";
      textBoxTRef.Text = "";
      textBoxTSect.Text = "";

      textBoxMyPark.isError = false;
      textBoxMySummit.isError = false;
      textBoxMyRef.isError = false;
      textBoxMySect.isError = false;
      textBoxTPark.isError = false;
      textBoxTSummit.isError = false;
      textBoxTRef.isError = false;
      textBoxTSect.isError = false;
    }
  }
}
