/*
 * Handles the SOTA, POTA and WWFF reference boxes of the log form. TextChanged handlers turn
 * semicolons into commas, build tooltip text describing each recognised reference, and fill the
 * shared autocomplete list box. Right-click MouseDown handlers look references up and show them
 * either on the map or in a modal FormShortPotaInfo or formPotaInfo dialog. When a program is set
 * to use custom data, both paths go through checkCustomAutocomplete and customFieldsInfo instead.
 * ShowSuggestions stores the target box in txtCurrent for AcceptSelection to use later.
 * haveChildern is set to true while a dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelvaRa;
using DorneTo.LOGBOOK;
using DorneTo.LOGBOOK.CLASSES;
using DorneTo.LOGBOOK.MAP;
using DorneTo.LOGBOOK.MAP.CLASSES;

namespace LOGBOOK
{
    public partial class FormLOGS : BaseForm
    {
        /// <summary>
        /// Builds the tooltip text in speel. It holds the spelled-out text when helpSpeeling is on,
        /// followed by one detail line for each comma-separated summit code that is found. The last
        /// typed code also drives the autocomplete list.
        /// </summary>
        private void textBoxSummits_TextChanged(object sender, EventArgs e)
        {
            // While the form is loading, the handler returns at once, so values filled in by code
            // start no lookups and open no suggestion list.
            if (loading || sender == null || !(sender is XText)) return;

            string speel = "";
            XText textBox = (XText)sender;

            if(myFields.helpSpeeling) speel = speeling.fieldToSpeling(textBox.Text, "");

            try
            {
                // After this step, splitting on commas alone covers both separators the user may
                // type.
                textBox.Text = textBox.Text.Replace(";", ",");
                    
                // The default summit list is used only when the field is set to DEFAULT with
                // default autocomplete and sSummits exists. In every other case the custom-field
                // path below handles both the tooltip and the suggestions.
                if (myFields.fields[1].fieldType == ProgramFieldType.DEFAULT && myFields.fields[1].useDefaultForAutocomplete && myFields.sSummits != null)
                {
                    string section = "FormSotaInfo";
                    // Example: " ab-1; cd-2," becomes "ab-1, cd-2," after the earlier replace,
                    // then "AB-1,CD-2," after spaces are removed and the text is upper-cased.
                    // Split gives ["AB-1","CD-2"], because RemoveEmptyEntries drops the empty part
                    // after the trailing comma.
                    string[] szVals = textBox.Text.Replace(" ", "").Trim().ToUpper().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    if (szVals != null && szVals.Length > 0)
                    {
                        // Adds a blank line between the spelled-out text and the summit details
                        // that follow.
                        if(myFields.helpSpeeling) speel += "\r\n";

                        foreach (string sz in szVals)
                        {
                            sotaSummit tpc;

                            // A code that is not found adds nothing, so partly typed codes do not
                            // show in the tooltip.
                            if (myFields.sSummits.TryFindSummit(sz.Trim(), out tpc))
                            {
                                speel += "\r\n" + tpc.SummitCode + " " + tpc.SummitName +  " ";
                                speel += tpc.AssociationName + ". / ";
                                speel += LANG.Lang.getText(section,"Region Name") + ": " + tpc.RegionName + ". ";
                                speel += LANG.Lang.getText(section,"Alt") + ": " + tpc.AltM.ToString() + "m. ";
                                speel += LANG.Lang.getText(section,"Activation Count") + ": " + tpc.ActivationCount.ToString() + ". ";
                                // emptyToKreska puts "-" in place of a missing activation date or
                                // call, so each label is still followed by a value.
                                speel += LANG.Lang.getText(section,"Activation Date") + ": " + emptyToKreska(map.niceDateString(tpc.ActivationDate)) + ". ";
                                speel += LANG.Lang.getText(section, "Activation Call") + ": " + emptyToKreska(tpc.ActivationCall);
                            }
                        }
                        // Trimming removes the leading line breaks when spelling help is off and
                        // speel began empty.
                        speel = speel.Trim();
                    }

                    // ── Autocomplete ──────────────────────────────────────────────
                    if (!loadingProgramsData_isInit && ActiveControl == (Control)textBox)
                    {
                        // Only the last entry is completed. For "AB-1,CD/EF" dlast is "CD/EF",
                        // which is 5 characters and inside the 3 to 9 range, so suggestions
                        // appear. Split never returns null, so an empty array simply gives "".
                        string dlast = szVals.Length > 0 ? szVals[szVals.Length - 1].Trim() : "";
                        if (dlast.Length < 3 || dlast.Length > 9)
                        {
                            listBoxAutoComplete.Visible = false;
                        }
                        else
                            ShowSuggestions(dlast, textBox,
                                ProgramFieldName.SOTA);
                    }
                }
                else
                {
                    // checkCustomAutocomplete takes the current speel and returns it with any
                    // custom match appended.
                    speel = checkCustomAutocomplete(ProgramFieldName.SOTA, textBox, myFields.customSota, speel);
                }
            }
            catch (Exception ex)
            {
                // If an exception is thrown, it is logged and the tooltip below still gets
                // whatever text was built before the failure.
                Log.AddException(ex);
            }

            setToolTip(textBox, speel);
        }
        /// <summary>
        /// Returns "-" for null or empty input and the input unchanged otherwise. It is applied to
        /// both dates and calls.
        /// </summary>
        private string emptyToKreska(string activationDate)
        {
            if (string.IsNullOrEmpty(activationDate))
                return "-";
            else
                return activationDate;
        }
        // SOTA
        public void showShortSotaInfo(sotaSummit ss, bool isMy)
        {
            // Closes any open map first, then calls checkMapa and shows the summit. "2" marks my
            // own reference and "1" the other station's, the same pairing used for parks, WWFF and
            // custom fields.
            string summits = showPotaSotaInfo.showShortSotaString(ss, isMy);
            if (mapa != null) mapa.closeFmap(6);

            checkMapa(this);
            if (isMy) mapa.showSummit(this,ss, "2");
            else mapa.showSummit(this,ss, "1");
        }
        /// <summary>
        /// Shows two summits side by side in the modal dialog. Empty custom and WWFF objects fill
        /// the dialog's unused slots. haveChildern is reset after the dialog closes, and also after
        /// a logged exception.
        /// </summary>
        private void showShortSotaInfo(string myP, string tP, sotaSummit s1, sotaSummit s2)
        {
            haveChildern = true;
            try
            {
                customField r1 = new customField();
                customField r2 = new customField();
                wwFloraFaunaField ww1 = new wwFloraFaunaField();
                wwFloraFaunaField ww2 = new wwFloraFaunaField();

                // ShowDialog blocks until the dialog closes, so haveChildern stays true for the
                // whole time the dialog is open.
                new FormShortPotaInfo(this, myP, tP, ProgramFieldName.SOTA, false, s1, s2, r1,r2,ww1,ww2).ShowDialog(this);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            haveChildern = false;
        }

        /// <summary>
        /// Picks the index list for the program. Any other program returns without touching the
        /// list box. Entries whose code starts with text, ignoring case, are listed as "code  name"
        /// with " / city" added when a city is present. At most MAX_RESULTS entries are shown, and
        /// the box is placed under txt.
        /// </summary>
        void ShowSuggestions(string text, XText txt, ProgramFieldName fieldType)
        {
            List<(string code, string name, string city)> index = null;

            switch (fieldType)
            {
                case ProgramFieldName.POTA:
                    index = myFields.potaIndex;
                    break;
                case ProgramFieldName.SOTA:
                    index = myFields.sotaIndex;
                    break;
                case ProgramFieldName.WWFF:
                    index = myFields.wwffIndex;
                    break;
                case ProgramFieldName.FIELD_DAY:
                    index = myFields.fieldDayIndex;
                    break;
                default:
                    return;
            }

            // With a missing or empty index the list box is left as it was, neither cleared nor
            // hidden.
            if (index == null || index.Count == 0) return;

            // BeginUpdate and EndUpdate stop the list box redrawing for each item added in the
            // loop.
            listBoxAutoComplete.BeginUpdate();
            listBoxAutoComplete.Items.Clear();
            // Remembers which box the suggestions belong to, because one list box serves all
            // reference fields.
            txtCurrent = txt;

            foreach (var item in index)
            {
                // Filtr po kodzie (pierwsze znaki ciągu)
                if (!item.code.StartsWith(text, StringComparison.OrdinalIgnoreCase)) continue;

                // Example: code "AB-001", name "Peak" and city "Town" give "AB-001  Peak / Town".
                // The two spaces after the code are the separator AcceptSelection searches for.
                if (!string.IsNullOrEmpty(item.city))
                    listBoxAutoComplete.Items.Add(item.code + "  " + item.name + " / " + item.city);
                else
                    listBoxAutoComplete.Items.Add(item.code + "  " + item.name);

                // Stop po osiągnięciu limitu wyników
                if (listBoxAutoComplete.Items.Count >= MAX_RESULTS) break;
            }

            listBoxAutoComplete.EndUpdate();

            // With no matches the list is hidden, not left empty on screen.
            if (listBoxAutoComplete.Items.Count == 0)
            {
                listBoxAutoComplete.Visible = false;
                return;
            }

            Control ctrl = txt.Parent;
            // The position is the parent's offset plus the box's own position. This places the
            // list just below the box, in the coordinates of the parent's container, with its
            // right edge lined up with the box's right edge.
            listBoxAutoComplete.Top = ctrl.Top + txt.Top + txt.Height;
            listBoxAutoComplete.Left = ctrl.Left + txt.Right - listBoxAutoComplete.Width;
            listBoxAutoComplete.Height = 450;
            listBoxAutoComplete.Visible = true;
        }

        /// <summary>
        /// A double-click accepts the item under the selection, the same as pressing Enter.
        /// </summary>
        private void listBoxAutoComplete_DoubleClick(object sender, EventArgs e)
        {
            AcceptSelection();
        }

        private void listBoxAutoComplete_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter accepts and Escape only hides the list. Setting Handled keeps the key from
            // being processed further.
            if (e.KeyCode == Keys.Return)
            {
                AcceptSelection();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                listBoxAutoComplete.Visible = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Takes the code from the selected item and writes it into txtCurrent, replacing only the
        /// last comma-separated entry. Example: the text "AB-1,CD" with the selection "CD-22  Name
        /// / City" gives sepIdx 5, code "CD-22" and prefix "AB-1,", so the box becomes
        /// "AB-1,CD-22".
        /// </summary>
        void AcceptSelection()
        {
            // With nothing selected, or before ShowSuggestions has set a target box, nothing is
            // changed.
            if (listBoxAutoComplete.SelectedItem == null || txtCurrent == null) return;

            string selected = listBoxAutoComplete.SelectedItem.ToString();
            int sepIdx = selected.IndexOf("  ");
            string code;
            // sepIdx must be greater than 0. When there is no double space (-1) or it comes first
            // (0), the whole item text is used as the code.
            if (sepIdx > 0)
                code = selected.Substring(0, sepIdx);
            else
                code = selected;

            if (txtCurrent.Text.IndexOf(",") > -1)
            {
                string prefix = txtCurrent.Text.Substring(0, txtCurrent.Text.LastIndexOf(",") + 1);
                txtCurrent.Text = prefix + code;
            }
            else
            {
                // Without a comma the whole box is replaced by the chosen code.
                txtCurrent.Text = code;
            }

            listBoxAutoComplete.Visible = false;
        }

        /// <summary>
        /// When both boxes have text, the map is closed and both values are looked up. Two matches
        /// open the dual dialog and one match shows that reference alone. Afterwards focus moves on
        /// and, if the map had been visible, the distance is recalculated. Otherwise only the box
        /// that raised the event is looked up and shown, on the map when checkMapa returns true or
        /// in a dialog if not. Exceptions are ignored without logging.
        /// </summary>
        private void customFieldsInfo(object sender, ProgramFieldName program, customFields field, XText textBoxMy, XText textBoxTh)
        {
            try
            {
                // The trimmed values are written back into the boxes, so the lookups below and
                // later reads see them without spaces.
                textBoxMy.Text = textBoxMy.Text.Trim();
                textBoxTh.Text = textBoxTh.Text.Trim();
                bool my = !string.IsNullOrEmpty(textBoxMy.Text);
                bool th = !string.IsNullOrEmpty(textBoxTh.Text);

                if (my && th)
                {
                    bool mm = false;
                    if (mapa != null)
                    {
                        mm = mapa.isMyMapVisible;
                        mapa.closeFmap(8);
                    }
                    // zeby nie wyswietlalo kilka razy panelu
                    haveChildern = true; 

                    // Here TryFindField is called with true as its third argument. The
                    // autocomplete path calls it with false.
                    bool b1 = field.TryFindField(textBoxMy.Text, out customField r1, true);
                    bool b2 = field.TryFindField(textBoxTh.Text, out customField r2, true);

                    // If neither value matches, nothing is shown, but focus still moves and the
                    // distance is still recalculated below.
                    if (b1 && b2)
                    {
                        string myRef = showPotaSotaInfo.showShortCustomString(r1, myFields.fields[(int)program].customMyFieldName);
                        string thRef = showPotaSotaInfo.showShortCustomString(r2, myFields.fields[(int)program].customTheirFieldName);
                        new FormShortPotaInfo(this, myRef, thRef, 
                            program,true, new sotaSummit(), new sotaSummit(), 
                            r1,r2, new wwFloraFaunaField(), new wwFloraFaunaField()).ShowDialog(this);
                    }
                    else if (b1 && !b2)
                        showShortCustomInfo(r1, program, true);
                    else if (!b1 && b2)
                        showShortCustomInfo(r2, program, false);

                    changeFocus(8);
                    // mm records whether the map was visible before it was closed above. Only in
                    // that case is Distance_Click run again.
                    if (mm) Distance_Click(buttonDist, null);
                }
                else
                {
                    // Comparing sender with the box ensures only the clicked box is shown, even
                    // when the other one also holds text.
                    if (my && sender == textBoxMy && field.TryFindField(textBoxMy.Text, out customField r1, true))
                    {
                        if(checkMapa(this)) mapa.showCustomField(this,r1, "2");
                        else showShortCustomInfo(r1, program, true);
                        changeFocus(9);
                    }
                    if (th && sender == textBoxTh && field.TryFindField(textBoxTh.Text, out customField r2, true))
                    {
                        if (checkMapa(this)) mapa.showCustomField(this, r2, "1");
                        else showShortCustomInfo(r2, program, false);
                        changeFocus(10);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Turns one custom field into display text labelled with customMyFieldName. isMy puts it
        /// in the left (my) or right (their) slot of the dialog.
        /// </summary>
        private void showShortCustomInfo(customField pp, ProgramFieldName program, bool isMy)
        {
            string isti = showPotaSotaInfo.showShortCustomString(pp, myFields.fields[(int)program].customMyFieldName);
            if (isMy)
                showShortCustomInfo(program, isti, "");
            else
                showShortCustomInfo(program, "", isti);
        }
        /// <summary>
        /// Opens the dialog for custom-field text, with empty summit, custom and WWFF objects in
        /// the unused slots. Distance_Click runs only when the map was visible before the dialog
        /// and mapa is null once the dialog closes.
        /// </summary>
        public void showShortCustomInfo(ProgramFieldName program, string myP, string tP)
        {
            haveChildern = true;
            try
            {
                bool mm = false;
                if (mapa != null)
                {
                    mm = mapa.isMyMapVisible;
                }

                new FormShortPotaInfo(this, myP, tP, program,true, 
                    new sotaSummit(), new sotaSummit(), new customField(), new customField(), 
                    new wwFloraFaunaField(), new wwFloraFaunaField()).ShowDialog(this);
                
                // nie odswiezamy, bo i tak zmieni sie dystans i odswiezy się
                if (mm && mapa==null) Distance_Click(buttonDist, null);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            haveChildern = false;
        }

        /// <summary>
        /// Takes the tooltip text s and returns it, adding one line when the whole trimmed box text
        /// matches a custom field. Suggestions are also based on the whole text, not on the last
        /// comma entry as in the default path. If custom autocomplete is off or the field list is
        /// empty, the list is hidden and s is returned unchanged.
        /// </summary>
        private string checkCustomAutocomplete(ProgramFieldName program, XText txt, customFields field, string s)
        {
            // The enum value is used directly as the index into myFields.fields.
            int idx = (int)program;

                string val = txt.Text.Trim();

                if (
                    myFields.fields[idx].fieldType == ProgramFieldType.CUSTOM &&
                    myFields.fields[idx].useCustomForAutocomplete &&
                    field != null &&
                    field.Fields != null &&
                    field.Fields.Count > 0)
                {
                    if(myFields.helpSpeeling) s += "\r\n";
                    if (field.TryFindField(val, out customField r, false))
                    {
                        // Example: Code "X1", Name "Lake" and Description "d" add the line "X1
                        // ->Lake. / d".
                        s += "\r\n" + r.Code + " ->" + r.Name + ". / " + r.Description;
                        s = s.Trim();
                    }


                    // Any non-empty text gets suggestions. Unlike the default path, there is no
                    // 3-character minimum and no upper length limit.
                    if (val.Length < 1)
                    {
                        listBoxAutoComplete.Visible = false;
                        return s;
                    }
                    ShowSuggestions(val, txt, program);
                }
                else
                    listBoxAutoComplete.Visible = false;
            return s;
        }

        // POTA
        private void textBoxParks_MouseDown(object sender, MouseEventArgs e)
        {
            // Acts only on a right click, and not while program data is being set up, in contest
            // mode or while programs are hidden.
            if (!loadingProgramsData_isInit && !book.isContestMode && !hidePrograms && e.Button == MouseButtons.Right && e.Button != MouseButtons.Left)
            {
                try
                {
                    if (myFields.fields[(int)ProgramFieldName.POTA].useDefOrCustom)
                    { 

                    programField fld = myFields.fields[(int)ProgramFieldName.POTA];
                    // The default path needs default map use turned on and the park data loaded.
                    // Otherwise the custom branch below is tried.
                    if (fld.fieldType == ProgramFieldType.DEFAULT && fld.useDefaultForMap && myFields.pParksLoaded())
                    {
                        bool my = book.checkPotaIdentifiers(textBoxMyPark.Text);
                        bool th = book.checkPotaIdentifiers(textBoxTPark.Text);

                        // The multi-park formPotaInfo dialog opens when my park is valid and
                        // either the other park is valid too or my box lists several parks.
                        if (my && (th || textBoxMyPark.Text.IndexOf(",") > -1 || textBoxMyPark.Text.IndexOf(";") > -1))
                        {
                            bool mm = false;
                            if (mapa != null)
                            {
                                mm = mapa.isMyMapVisible;
                                mapa.closeFmap(7);
                            }
                            haveChildern = true;
                            new formPotaInfo(this, textBoxMyPark.Text, textBoxTPark.Text).ShowDialog(this);
                            // nie odswiezamy, bo i tak zmieni sie dystans i odswiezy się
                            if (mm) Distance_Click(buttonDist, null);
                        }
                        else
                        {
                            // A single park is shown on the map when checkMapa returns true, or in
                            // the short dialog if not. The matching changeFocus call follows
                            // either way.
                            if (my && sender == textBoxMyPark && myFields.pParks.TryFindPark(textBoxMyPark.Text, out potaPark r1))
                            {
                                if(checkMapa(this)) mapa.showPark(this,r1, "2");
                                else showShortPotaInfo(r1, true);
                                changeFocus(11);
                            }
                            if (th && sender == textBoxTPark && myFields.pParks.TryFindPark(textBoxTPark.Text, out potaPark r2))
                            {
                                if (checkMapa(this)) mapa.showPark(this, r2, "1");
                                else showShortPotaInfo(r2, false);
                                changeFocus(12);
                            }
                        }
                    }
                    else if (
                        fld.fieldType == ProgramFieldType.CUSTOM &&
                        fld.useCustomForMap && 
                        myFields.pCustomLoaded())
                    {
                            customFieldsInfo(sender, ProgramFieldName.POTA, myFields.customPota, textBoxMyPark, textBoxTPark);
                    }
                    }
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }
            }
            // haveChildern is reset after every MouseDown, including clicks that opened nothing.
            haveChildern = false;
        }
        /// <summary>
        /// Works like the summit handler, but adds park attempt, activation and QSO counts to the
        /// tooltip. Suggestions need the last entry to be 3 to 7 characters long, not 3 to 9.
        /// </summary>
        private void textBoxParks_TextChanged(object sender, EventArgs e)
        {
            if (loading || sender == null || !(sender is XText)) return;

            string speel = "";
            XText textBox= (XText)sender;

            // The text is read before the replace, so the spelled-out tooltip shows it as typed,
            // with any semicolons.
            string text = textBox.Text;

            if (myFields.helpSpeeling) speel = speeling.fieldToSpeling(text,"");

            try
            {
                textBox.Text = text.Replace(";", ",");
                if (myFields.fields[(int)ProgramFieldName.POTA].fieldType == ProgramFieldType.DEFAULT && 
                    myFields.fields[(int)ProgramFieldName.POTA].useDefaultForAutocomplete && myFields.pParks != null)
                {
                    string section = "FormPotaInfo";

                    string[] szVals = textBox.Text.Replace(" ", "").Trim().ToUpper().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    if (szVals != null && szVals.Length > 0)
                    {
                        if (myFields.helpSpeeling) speel += "\r\n";
                        foreach (string sz in szVals)
                        {
                            if (myFields.pParks.TryFindPark(sz.Trim(), out potaPark tpc))
                            {
                                // Example: code "X-1", name "Lake" and the counts 2, 1 and 40 add
                                // "X-1 ->Lake. / Attemps: 2. Activations: 1. QSOs: 40", with the
                                // labels taken from the "FormPotaInfo" language section.
                                speel += "\r\n" + tpc.parkCode + " ->" + tpc.parkName + ". / " + LANG.Lang.getText(section, "Attemps") + ": " + tpc.attemps.ToString() + ". " +
                                    LANG.Lang.getText(section, "Activations") + ": " + tpc.activations.ToString() + ". " + LANG.Lang.getText(section, "QSOs") + ": " + tpc.qsos.ToString();
                            }
                        }
                        speel = speel.Trim();
                    }
                    if (!loadingProgramsData_isInit && ActiveControl == (Control)textBox)
                    {
                        string dlast = szVals.Length > 0 ? szVals[szVals.Length - 1].Trim() : "";

                        if (dlast.Length < 3 || dlast.Length > 7)
                        {
                            listBoxAutoComplete.Visible = false;
                        }
                        else
                            ShowSuggestions(dlast, textBox, ProgramFieldName.POTA);
                    }
                }
                else
                {
                    // This is the same custom path as for summits, but uses the POTA custom data.
                    speel = checkCustomAutocomplete( ProgramFieldName.POTA, textBox, myFields.customPota, speel);
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            setToolTip(textBox, speel);
        }
        /// <summary>
        /// Opens the short dialog for POTA text, with empty summit, custom and WWFF objects in the
        /// unused slots. haveChildern is true while the dialog is open and is reset afterwards,
        /// also after a logged exception.
        /// </summary>
        public void showShortPotaInfo(string myP, string tP)
        {
            haveChildern = true;
            try
            {
                bool mm = false;
                if (mapa != null)
                {
                    mm = mapa.isMyMapVisible;
                }
                new FormShortPotaInfo(this, myP, tP, 
                    ProgramFieldName.POTA,false, 
                    new sotaSummit(), new sotaSummit(), 
                    new customField(), new customField(), 
                    new wwFloraFaunaField(), new wwFloraFaunaField()).ShowDialog(this);

                // nie odswiezamy, bo i tak zmieni sie dystans i odswiezy się
                if (mm && mapa == null) Distance_Click(buttonDist, null);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            haveChildern = false;
        }
        public void showShortPotaInfo(potaPark pp, bool isMy)
        {
            // The country name is looked up through pParks from the park's country code. All other
            // values come straight from the park record.
            string isti = showPotaSotaInfo.showShortPotaString(myFields.pParks.GetCountryName(pp.countryCode), pp.parkCode, pp.parkName, pp.regionCodes, pp.lat, pp.lon, pp.attemps, pp.activations, pp.qsos, isMy);
            if (isMy)
                showShortPotaInfo(isti, "");
            else
                showShortPotaInfo("", isti);
        }
        public void showShortPotaInfo(DataGridViewRow d, bool isMy)
        {
            // The text is built from a grid row instead of a park record, then placed in the slot
            // chosen by isMy.
            string isti = showPotaSotaInfo.showShortPotaInfoStringFromGrid(d, isMy);
            if (isMy)
                showShortPotaInfo(isti, "");
            else
                showShortPotaInfo("", isti);
        }
        /// <summary>
        /// d1 is always shown as my reference and d2 as the other station's.
        /// </summary>
        public void showShortPotaInfo(DataGridViewRow d1, DataGridViewRow d2)
        {
            string isti1 = showPotaSotaInfo.showShortPotaInfoStringFromGrid(d1, true);
            string isti2 = showPotaSotaInfo.showShortPotaInfoStringFromGrid(d2, false);
            showShortPotaInfo(isti1, isti2);
        }

        // WWFF
        private void textBoxRefferences_MouseDown(object sender, MouseEventArgs e)
        {
            // Has the same right-click gate as parks. In a FIELD_DAY log it also requires the
            // FIELD_DAY field's useCustom flag.
            if (!loadingProgramsData_isInit && !book.isContestMode && !hidePrograms && e.Button == MouseButtons.Right && e.Button != MouseButtons.Left)
            {
                try
                {
                    if (myFields.fields[(int)ProgramFieldName.WWFF].useDefOrCustom &&
                        (book.currentLogType != LogBook.logType.FIELD_DAY || myFields.fields[(int)ProgramFieldName.FIELD_DAY].useCustom))
                    {
                        programField fld = myFields.fields[(int)ProgramFieldName.WWFF];
                    if (fld.fieldType == ProgramFieldType.DEFAULT && fld.useDefaultForMap && myFields.wwFFLoaded())
                    {

                        bool my = book.checkWWFFIdentifier(textBoxMyRef.Text);
                        bool th = book.checkWWFFIdentifier(textBoxTRef.Text);
                        // When both identifiers are valid, the map is closed and both are looked
                        // up. Two matches open the dual dialog and a single match goes to the map.
                        // Focus moves and the distance is recalculated whatever was found.
                        if (my && th)
                        {
                            bool mm = false;
                            if (mapa != null)
                            {
                                mm = mapa.isMyMapVisible;
                                mapa.closeFmap(41);
                            }
                            haveChildern = true;

                            bool b1 = myFields.wwFloraF.TryFindReff(textBoxMyRef.Text, out wwFloraFaunaField r1);
                            bool b2 = myFields.wwFloraF.TryFindReff(textBoxTRef.Text, out wwFloraFaunaField r2);

                            if (b1 && b2)
                            {
                                string myRef = showPotaSotaInfo.showShortWWFFString(r1, true);
                                string thRef = showPotaSotaInfo.showShortWWFFString(r2, false);
                                showShortWWFFInfo(myRef, thRef, r1, r2);
                            }
                            else if (b1 && !b2)
                                showShortWWFFInfo(r1, true);
                            else if (!b1 && b2)
                                showShortWWFFInfo(r2, false);

                            changeFocus(13);

                            // nie odswiezamy, bo i tak zmieni sie dystans i odswiezy się
                            if (mm) Distance_Click(buttonDist, null);
                        }
                        else
                        {
                            // Unlike parks and custom fields, a single WWFF reference is always
                            // sent to the map through showShortWWFFInfo, with no dialog fallback
                            // here.
                            if (my && sender == textBoxMyRef && myFields.wwFloraF.TryFindReff(textBoxMyRef.Text, out wwFloraFaunaField r1))
                            {
                                showShortWWFFInfo(r1, true);
                                changeFocus(14);
                            }
                            if (th && sender == textBoxTRef && myFields.wwFloraF.TryFindReff(textBoxTRef.Text, out wwFloraFaunaField r2))
                            {
                                showShortWWFFInfo(r2, false);
                                changeFocus(15);
                            }
                        }
                    }
                    else if (fld.fieldType == ProgramFieldType.CUSTOM 
                        && fld.useCustomForMap &&
                        myFields.wwFFCustomLoaded())
                        {
                            // Custom WWFF data uses the shared custom lookup, with the WWFF
                            // reference boxes as my and their inputs.
                            customFieldsInfo(sender, ProgramFieldName.WWFF, myFields.customWWFF, textBoxMyRef, textBoxTRef);
                    }
                    }
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }
            }
            haveChildern = false;
        }
        /// <summary>
        /// Closes any open map, calls checkMapa, then shows the reference with marker "2" for mine
        /// or "1" for the other station's.
        /// </summary>
        private void showShortWWFFInfo(wwFloraFaunaField ss, bool isMy)
        {
            string summits = showPotaSotaInfo.showShortWWFFString(ss, isMy);
            if (mapa != null) mapa.closeFmap(61);

            checkMapa(this);
            if (isMy) mapa.showWWFF(this, ss, "2");
            else mapa.showWWFF(this, ss, "1");
        }
        /// <summary>
        /// Shows two WWFF references in the modal dialog. f1 and f2 fill its WWFF slots, and empty
        /// summit and custom objects fill the rest. haveChildern covers the time the dialog is
        /// open.
        /// </summary>
        private void showShortWWFFInfo(string myP, string tP, wwFloraFaunaField f1, wwFloraFaunaField f2)
        {
            haveChildern = true;
            try
            {
                customField r1 = new customField();
                customField r2 = new customField();
                sotaSummit ss1 = new sotaSummit();
                sotaSummit ss2 = new sotaSummit();

                new FormShortPotaInfo(this, myP, tP, ProgramFieldName.WWFF, false, ss1, ss2, r1, r2, f1, f2).ShowDialog(this);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            haveChildern = false;
        }
    }
}
