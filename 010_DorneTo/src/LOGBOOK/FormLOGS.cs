/*
 * Rebuilds the FormLOGS grid from whichever source clusterList selects. Index 0 reads the logbook
 * entries, index 7 reads a locked snapshot of the telnet cluster spots, and indices 1 to 6 parse
 * the text last stored in html for the POTA, SOTA, WWFF and three DX spot feeds. Each item passes
 * through the shared filter object fil and any source-specific exclusions, becomes a gridItems row
 * in dgh.rows, and can feed duplicate colouring and the worked-before lookup. Afterwards the
 * headers are set to match the source, the rows are sorted, the grid's row count is set and the
 * earlier selection is restored. Helper methods pick a flag and country for a callsign, cache the
 * first logged date per callsign, merge comments and choose between frequency and band.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorneTo.LOGBOOK;
using IMPORT_EXPORT = DorneTo.LOGBOOK.IMPORT_EXPORT;
using DorneTo.LOGBOOK.TELNET;

namespace LOGBOOK
{
    public partial class FormLOGS : BaseForm
    {
        #region Fill Grid
        /// <summary>
        /// Wypełnia grid danymi
        /// </summary>
        private void fillGrid(bool setLabelLoadingLogbook = false)
        {
            // Returns at once while the loading flag is set, so no rebuild happens then. Otherwise
            // the method clears and refills dgh.rows, sets headers, sorts, sizes the grid and
            // restores the selection. Every exception inside is caught, logged and shown through
            // fillGridError rather than passed to the caller.
            if (loading) return;
            try
            {
                // The loading label stays up until the rows are built and is hidden near the end.
                // The not-loaded label is hidden now and shown again only if no rows come out.
                labelLoading.Visible = true;
                labelNotLoaded.Visible = false;


                // The current selection is remembered before the rows are cleared. For the
                // logbook, the scroll row and the selected row are kept as indices. For every
                // other source, the callsign in column c0 is kept along with the selected row's
                // distance from the top visible row, so the row can be found again after sorting.
                // Example: selected row 12 with row 8 at the top gives selRowPos 4.
                string selectedCall = "";
                int firstRow = -1, selRow = -1, selRowPos = -1;
                if (dgh.rows != null && dgh.rows.Count > 0)
                {
                    // A selection is remembered only when exactly one row is selected and the list
                    // type is the same as at the previous fill, so switching sources never carries
                    // a selection across.
                    if (dataGridView1.SelectedRows.Count == 1 && clusterList.SelectedIndex == prevComboBoxSelectListTypeIndex)
                    {
                        //gdy wybrano logbook zapanietaj ID
                        if (clusterList.SelectedIndex == 0)
                        {
                            firstRow = dataGridView1.FirstDisplayedScrollingRowIndex;
                            selRow = dataGridView1.SelectedRows[0].Index;
                        }
                        else
                        {
                            selectedCall = dataGridView1.SelectedRows[0].Cells["c0"].Value?.ToString();
                            selRowPos = dataGridView1.SelectedRows[0].Index - dataGridView1.FirstDisplayedScrollingRowIndex;
                        }

                    }
                }


                // The optional label text names the logbook for index 0 and telnet clusters for
                // any other index, including the web spot feeds.
                if (setLabelLoadingLogbook)
                {
                    if (clusterList.SelectedIndex == 0)
                        labelLoading.Text = LANG.Lang.getText(this, "labelLoading", "Loading", "") + " LogBook";
                    else labelLoading.Text = LANG.Lang.getText(this, "labelLoading", "Loading", "") + " Telnet Clusters";
                }
                // Rows and the duplicate record are emptied before the rebuild, so each fill
                // starts from nothing.
                dgh.rows.Clear();
                czyDuplikat.Clear();

                loadGridWidthsAndVisiblility(false);
                labelGridCounter.Text = "-";
                // DoEvents lets the loading label and the '-' counter paint before the possibly
                // long loops below keep the UI thread busy.
                System.Windows.Forms.Application.DoEvents();

                #region Filtrowanie
                // The filter object is created on first use. Its filters are prepared only when
                // filtering is switched on, and each source below asks isON before calling
                // isFiltered.
                if (fil == null) fil = new filtered();

                if (fil.filterON)
                    fil.prepareFilters();

                #endregion

                // Flag lookup by callsign is allowed for every source except the logbook. Logbook
                // rows therefore take their flag only from the stored country, and getFlagName
                // leaves el.theirCountry unchanged for them.
                findFlagByCall = clusterList.SelectedIndex != 0;
                if (clusterList.SelectedIndex == 0)
                {
                    int ile = book.log.Count;
                    if (ile > 0)
                    {
                        for (int i = 0; i < ile; i++)
                        {
                            bool dodaj = true;
                            var el = book.log[i];

                            // The filter receives nine fields in a fixed order: callsign,
                            // frequency, band, mode, two source-specific fields, name, country and
                            // date. For the logbook the fifth and sixth are their and my park,
                            // their and my summit, or reference joined with section. The standard
                            // log passes null for both. A log type not listed gets no filter check
                            // and is always added.
                            if (fil.isON())
                            {
                                switch (book.currentLogType)
                                {
                                    case LogBook.logType.POTA:
                                        if (!fil.isFiltered(el.theirCallSign, el.frequency, el.band, el.mode, el.theirPark, el.myPark, el.theirName, el.theirCountry, el.dateString))
                                            dodaj = false;
                                        break;
                                    case LogBook.logType.SOTA:
                                        if (!fil.isFiltered(el.theirCallSign, el.frequency, el.band, el.mode, el.theirSummit, el.mySummit, el.theirName, el.theirCountry, el.dateString))
                                            dodaj = false;
                                        break;
                                    case LogBook.logType.WWFF:
                                        if (!fil.isFiltered(el.theirCallSign, el.frequency, el.band, el.mode, el.theirRef + el.theirSect, el.myRef + el.mySection, el.theirName, el.theirCountry, el.dateString))
                                            dodaj = false;
                                        break;
                                    case LogBook.logType.STANDARD:
                                        if (!fil.isFiltered(el.theirCallSign, el.frequency, el.band, el.mode, null, null, el.theirName, el.theirCountry, el.dateString))
                                            dodaj = false;
                                        break;
                                    default:
                                        break;
                                }
                            }


                            if (dodaj)
                            {
                                gridItems gi = new gridItems();

                                // The last three values differ by log type and match the headers
                                // set in setDataGridColumns. POTA and SOTA merge both comments
                                // into one cell through selCommnt and then show the park or
                                // summit. WWFF shows reference and section. The standard log keeps
                                // my and their comments apart. The frequency cell falls back to
                                // the band through freqBand.
                                switch (book.currentLogType)
                                {
                                    case LogBook.logType.POTA:
                                        gi.fill(el.ID.ToString(), el.dateString, el.theirCallSign, el.rstSend, el.rstRec, freqBand(el.frequency, el.band), el.mode, getFlagName(el.theirCallSign, ref el.theirCountry), el.theirCountry, el.theirName,
                                           el.email, selCommnt(el.myComments, el.theirComments), el.theirPark, el.theirGrid);
                                        break;
                                    case LogBook.logType.SOTA:
                                        gi.fill(el.ID.ToString(), el.dateString, el.theirCallSign, el.rstSend, el.rstRec, freqBand(el.frequency, el.band), el.mode, getFlagName(el.theirCallSign, ref el.theirCountry), el.theirCountry, el.theirName,
                                           el.email, selCommnt(el.myComments, el.theirComments), el.theirSummit, el.theirGrid);
                                        break;
                                    case LogBook.logType.WWFF:
                                        gi.fill(el.ID.ToString(), el.dateString, el.theirCallSign, el.rstSend, el.rstRec, freqBand(el.frequency, el.band), el.mode, getFlagName(el.theirCallSign, ref el.theirCountry), el.theirCountry, el.theirName,
                                           el.email, el.theirRef, el.theirSect, el.theirGrid);
                                        break;
                                    default:
                                        gi.fill(el.ID.ToString(), el.dateString, el.theirCallSign, el.rstSend, el.rstRec, freqBand(el.frequency, el.band), el.mode, getFlagName(el.theirCallSign, ref el.theirCountry), el.theirCountry, el.theirName,
                                           el.email, el.myComments, el.theirComments, el.theirGrid);
                                        break;
                                }

                                dgh.rows.Add(gi);

                                if (colorizeDuplicates)
                                    addCallSignDuplikat(el.theirCallSign);
                            }
                        }
                    }
                }
                else if (clusterList.SelectedIndex == 7)
                {

                    // The telnet spot list is copied while dxLock is held. The loop below reads
                    // this fixed snapshot and does not hold the lock while it builds rows.
                    List<ClusterElement> dx2 = new List<ClusterElement>();
                    lock (dxLock)
                    {
                        dx2 = new List<ClusterElement>(klastry.dx);
                    }

                    // Each spot first gets its countries, flag and band, then passes the shared
                    // filter, then the worked-country and already-logged exclusions.
                    int ile = dx2.Count;
                    if (ile > 0)
                    {
                        for (int i = 0; i < ile; i++)
                        {
                            bool dodaj = true;

                            var el = dx2[i];

                            // Both countries come from callsign lookup. The flag uses the cleaned
                            // callsign. The band is derived from the numeric frequency, and that
                            // same band string drives the filter, the already-logged check and the
                            // Band column.
                            string theirCountry = Countries.getCountryNameByCallSign(el.DXCallSign);
                            string spotterCountry = Countries.getCountryNameByCallSign(el.spotter);
                            string flag = getFlagName(Countries.cleanCallSign(el.DXCallSign));
                            string band = IMPORT_EXPORT.template.frequencyToBand(PROCKI.setToDouble(el.frequency));

                            if (fil.isON())
                            {
                                // Telnet spots put the description and spotter in the two
                                // source-specific filter slots and the spotter's country in the
                                // name slot.
                                if (!fil.isFiltered(el.DXCallSign, el.frequency, band, el.Mode, el.description, el.spotter, spotterCountry, theirCountry, el.dateTime))
                                    dodaj = false;
                            }

                            // With removeWorkedCountry on, a spot is dropped when its country is
                            // already in the logbook's country set.
                            if (dodaj && klastry.removeWorkedCountry && Countries.countriesInBook.Contains(theirCountry)) dodaj = false;
                            // With spotsFiltering on, spots for calls already in the logbook are
                            // dropped. An entry number above -1 means the call was found, matched
                            // either by callsign and the derived band or by callsign alone,
                            // depending on spotsFilteringByCallAndBand.
                            if (dodaj && klastry.spotsFiltering)
                            {
                                if (klastry.spotsFilteringByCallAndBand)
                                {
                                    if (book.getLogNrByCallsignAndBand(el.DXCallSign, band) > -1) dodaj = false;
                                }
                                else
                                {
                                    if (book.getLogNrByCallsign(el.DXCallSign) > -1) dodaj = false;
                                }
                            }


                            if (dodaj)
                            {
                                gridItems gi = new gridItems();
                                // The first value is empty because spots have no logbook ID. The
                                // last value is the worked-before date from getWorkingBefore,
                                // which is empty when that feature is off or the call is not
                                // cached.
                                gi.fill("", el.DXCallSign, "", "", band, el.frequency, el.Mode, flag, theirCountry, el.spotter, spotterCountry, el.description, el.dateTime, getWorkingBefore(el.DXCallSign));

                                dgh.rows.Add(gi);
                                if (colorizeDuplicates)
                                    addCallSignDuplikat(el.DXCallSign);
                            }
                        }
                    }
                }
                else
                {
                    #region IF 1-6
                    // An empty html means no web source has delivered text yet. The not-loaded
                    // label is shown, the counter is set to 0, and the method returns before any
                    // of the grid steps below run.
                    if (html == null || html == "")
                    {//gdy nietknieto żadnego klastra

                        labelNotLoadedSetVisible();

                        labelGridCounter.Text = "0";
                        return;
                    }
                    string json;
                    json = html;
                    if (json != null && json != "")
                    {
                        try
                        {
                            // Every web source except WWFF is reflowed so each object and most
                            // string fields start on a new line before deserializing. Example:
                            // {"a":"x","b":1}, {"c":2} becomes {"a":"x",CRLF"b":1},CRLF{"c":2}.
                            // WWFF data is HTML and is parsed from the raw html instead.
                            if (clusterList.SelectedIndex != 3)
                            {
                                json = html.Replace(", {", ",{").Replace("},{", "},\r\n{");
                                json = json.Replace("\",", "\",\r\n");
                                json = json.Replace(", \"", ", \r\n\"");
                                json = json.Trim();
                            }

                            switch (clusterList.SelectedIndex)
                            {
                                case 1://POTA 
                                    // The spots radio button chooses between live spots and
                                    // activations for POTA, and between spots and alerts for SOTA.
                                    // setDataGridColumns makes the same choice for the headers.
                                    if (radioButtonSpots.Checked)
                                    {//spots
                                        // The deserializer reports success and leaves its items in
                                        // the static spotList read below. When it returns false,
                                        // no POTA rows are added.
                                        if (SpotPOTA.DeserializeSPOT_JSON(json))
                                        {
                                            foreach (SpotPOTA.spotJson sj in SpotPOTA.spotList)
                                            { //dodaje elementy do grid

                                                bool dodaj = true;

                                                // The band is derived from the spot frequency only
                                                // for the filter. The grid shows the raw frequency.
                                                string band = IMPORT_EXPORT.template.frequencyToBand(sj.frequency);
                                                if (fil.isON())
                                                {
                                                    if (!fil.isFiltered(sj.activator, sj.frequency, band, sj.mode, sj.comments, sj.spotter, sj.name, sj.getCountryName, sj.spotTime))
                                                        dodaj = false;
                                                }


                                                if (dodaj)
                                                {
                                                    var gi = new gridItems();
                                                    // The country is copied to a local so getFlagName
                                                    // can fill it from the callsign without writing back
                                                    // into the spot. That happens when the flag lookup
                                                    // by country fails and the country is empty.
                                                    string country = sj.getCountryName;
                                                    gi.fill("", sj.activator, sj.reference, sj.name, sj.locationDesc, sj.frequency, sj.mode, getFlagName(sj.activator, ref country), country, SpotPOTA.getLocation(sj), sj.spotter, sj.comments, sj.spotTime
                                                        , getWorkingBefore(sj.activator));

                                                    dgh.rows.Add(gi);

                                                    if (colorizeDuplicates)
                                                        addCallSignDuplikat(sj.activator);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {//activation
                                        if (ActivationPOTA.DeserializeACTIVATION_JSON(json))
                                        {
                                            foreach (ActivationPOTA.activationJson sj in ActivationPOTA.activationList)
                                            { //dodaje elementy do grid

                                                bool dodaj = true;
                                                if (fil.isON())
                                                {
                                                    // Activations have no band or mode, so both go to
                                                    // the filter as null, and the end date stands in the
                                                    // date slot.
                                                    if (!fil.isFiltered(sj.activator, sj.frequencies, null, null, sj.comments, null, sj.name, sj.getCountryName, sj.endDate))
                                                        dodaj = false;
                                                }


                                                if (dodaj)
                                                {
                                                    var gi = new gridItems();
                                                    string country = sj.getCountryName;
                                                    // The date cell joins start date and time, a slash,
                                                    // and end date and time, giving the form 'D1 T1 / D2
                                                    // T2'.
                                                    gi.fill("", sj.activator, sj.reference, sj.name, sj.locationDesc, sj.frequencies, "", getFlagName(sj.activator, ref country), country, "", "", sj.comments, sj.startDate + " " + sj.startTime + " / " + sj.endDate + " " + sj.endTime
                                                        , getWorkingBefore(sj.activator));

                                                    dgh.rows.Add(gi);

                                                    if (colorizeDuplicates)
                                                        addCallSignDuplikat(sj.activator);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case 2://SOTA 
                                    // Both SOTA views get this extra rewrite of every comma
                                    // followed by a quote, on top of the common reflow above.
                                    json = json.Replace(",\"", "\",\r\n");
                                    json = json.Trim();

                                    if (radioButtonSpots.Checked)
                                    {//spots 
                                        if (SpotSOTA.DeserializeSPOT_JSON(json))
                                        {
                                            foreach (SpotSOTA.spotJson spotjson in SpotSOTA.spotList)
                                            { //dodaje elementy do grid

                                                // For SOTA, the variable named band holds the
                                                // association code, a slash and the summit code, and
                                                // is shown in the reference column. The real band
                                                // for the filter is bandDesc.
                                                string band = spotjson.associationCode + "/" + spotjson.summitCode;
                                                bool dodaj = true;
                                                // Line breaks are removed from the callsign before
                                                // it is used for filtering, flags and the
                                                // worked-before lookup. A foreach variable can be
                                                // assigned through only when it is a reference, so
                                                // the cleaned value also stays in SpotSOTA.spotList.
                                                spotjson.activatorCallsign = spotjson.activatorCallsign.Replace("\r\n", "");// takie coś czasem pojawia się dziwnego lewego xD 


                                                string bandDesc = IMPORT_EXPORT.template.frequencyToBand(spotjson.frequency);
                                                if (fil.isON())
                                                {
                                                    // SOTA spots put comments and summit details in the
                                                    // two source-specific filter slots and the spotter's
                                                    // callsign in the name slot.
                                                    if (!fil.isFiltered(spotjson.activatorCallsign, spotjson.frequency, bandDesc, spotjson.mode, spotjson.comments, spotjson.summitDetails, spotjson.callsign, spotjson.getCountryName, spotjson.timeStamp))
                                                        dodaj = false;
                                                }


                                                if (dodaj)
                                                {
                                                    var gi = new gridItems();
                                                    string country = spotjson.getCountryName;
                                                    gi.fill("", spotjson.activatorCallsign, band, spotjson.summitDetails, spotjson.summitCode, spotjson.frequency, spotjson.mode, getFlagName(spotjson.activatorCallsign, ref country), country, "", spotjson.callsign, spotjson.comments, spotjson.timeStamp
                                                        , getWorkingBefore(spotjson.activatorCallsign));

                                                    dgh.rows.Add(gi);

                                                    if (colorizeDuplicates)
                                                        addCallSignDuplikat(spotjson.activatorCallsign);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {//activation
                                        // Alerts are read from AlertSOTA.alertList after a
                                        // successful parse. They carry no mode, so the mode cell
                                        // stays empty, and the poster's callsign goes into the
                                        // spotter column.
                                        if (AlertSOTA.DeserializeACTIVATION_JSON(json))
                                        {
                                            foreach (AlertSOTA.alertJson sj in AlertSOTA.alertList)
                                            { //dodaje elementy do grid
                                                string band = sj.associationCode + "/" + sj.summitCode;
                                                bool dodaj = true;
                                                if (fil.isON())
                                                {
                                                    // Alerts pass no band or mode to the filter. Summit
                                                    // details go in the name slot and the alert time
                                                    // stamp in the date slot.
                                                    if (!fil.isFiltered(sj.activatingCallsign, sj.frequency, null, null, sj.comments, null, sj.summitDetails, sj.getCountryName, sj.timeStamp))
                                                        dodaj = false;
                                                }


                                                if (dodaj)
                                                {
                                                    var gi = new gridItems();

                                                    string country = sj.getCountryName;
                                                    gi.fill("", sj.activatingCallsign, band, sj.summitDetails, "", sj.frequency, "", getFlagName(sj.activatingCallsign, ref country), country, "", sj.posterCallsign, sj.comments, sj.timeStamp
                                                        , getWorkingBefore(sj.activatingCallsign));

                                                    dgh.rows.Add(gi);

                                                    if (colorizeDuplicates)
                                                        addCallSignDuplikat(sj.activatingCallsign);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case 3://WWFF

                                    // Everything before the first spot cell marker is cut off, and
                                    // the rest goes to the HTML parser. Without the marker, no
                                    // WWFF rows are added.
                                    int start = html.IndexOf("<td class=spot_lt");
                                    if (start > -1)
                                    {
                                        json = html.Substring(start);
                                        if (WWFF.DeserializeWWFF_html(json))
                                        {
                                            foreach (WWFF.spotWWFF wwffJson in WWFF.spotList)
                                            { //dodaje elementy do grid
                                                bool dodaj = true;
                                                string modeResolved = null;
                                                string band = IMPORT_EXPORT.template.frequencyToBand(wwffJson.frequency);
                                                // Mode is known only when resolveModeFromData is on,
                                                // in which case it is guessed from the notes and the
                                                // frequency. Otherwise it stays null for both the
                                                // filter and the Mode column.
                                                if (klastry.resolveModeFromData)
                                                    modeResolved = ClusterModeResolver.tryGetModeFromDescriptionOrFrequency(wwffJson.Notes, wwffJson.frequency);
                                                if (fil.isON())
                                                {
                                                    // WWFF spots pass the reference in the sixth filter
                                                    // slot and the title in the name slot.
                                                    if (!fil.isFiltered(wwffJson.callSign, wwffJson.frequency, band, modeResolved, wwffJson.comments, wwffJson.WWFF, wwffJson.TITLE, wwffJson.getCountryName, wwffJson.dateTime))
                                                        dodaj = false;
                                                }


                                                if (dodaj)
                                                {
                                                    var gi = new gridItems();
                                                    string country = wwffJson.getCountryName;
                                                    gi.fill("", wwffJson.callSign, wwffJson.Notes, wwffJson.WWFF, wwffJson.TITLE, wwffJson.frequency, modeResolved, getFlagName(wwffJson.callSign, ref country), country, wwffJson.spotter, wwffJson.Locator, wwffJson.comments, wwffJson.dateTime
                                                    , getWorkingBefore(wwffJson.callSign));

                                                    dgh.rows.Add(gi);

                                                    if (colorizeDuplicates)
                                                        addCallSignDuplikat(wwffJson.callSign);
                                                }
                                            }
                                        }
                                    }

                                    break;
                                case 4://dxFI
                                    if (dxClusterFI.DeserializeDX_FI_JSON(json, klastry))
                                    {

                                        foreach (dxClusterFI.dxJson sj in dxClusterFI.dxList)
                                        { //dodaje elementy do grid

                                            string mode = null;
                                            // The band is derived from the frequency because this
                                            // feed's rows use it both in the filter and in the
                                            // Band column. The DX and spotter positions are each
                                            // shown as a coordinate pair joined by a slash.
                                            string band = IMPORT_EXPORT.template.frequencyToBand(sj.frequency);
                                            if (klastry.resolveModeFromData)
                                                mode = ClusterModeResolver.tryGetModeFromDescriptionOrFrequency(sj.info, sj.frequency);
                                            bool dodaj = true;
                                            if (fil.isON())
                                            {
                                                // This feed has no value for the sixth filter slot,
                                                // so null is passed there, and the spotter's
                                                // callsign goes to the name slot.
                                                if (!fil.isFiltered(sj.dx_call, sj.frequency, band, mode, sj.info, null, sj.de_call, sj.dx_country, sj.time))
                                                    dodaj = false;
                                            }


                                            if (dodaj)
                                            {
                                                var gi = new gridItems();
                                                string country = sj.dx_country;
                                                gi.fill("", sj.dx_call, "", sj.dx_longitude + "/" + sj.dx_latitude, band, sj.frequency, mode, getFlagName(sj.dx_call, ref country), country,
                                                    sj.de_call, sj.de_latitude + "/" + sj.de_longitude, sj.info, sj.time
                                                    , getWorkingBefore(sj.dx_call));

                                                dgh.rows.Add(gi);

                                                if (colorizeDuplicates)
                                                    addCallSignDuplikat(sj.dx_call);
                                            }
                                        }
                                    }

                                    break;


                                case 5:// dxIT
                                    if (dxClusterIT.DeserializeDX_IT_JSON(json, klastry))
                                    {
                                        foreach (dxClusterIT.dxJson sj in dxClusterIT.dxList)
                                        {


                                            string mode = null;
                                            // This feed supplies its own band and country names,
                                            // so only the mode may need resolving.
                                            if (klastry.resolveModeFromData)
                                                mode = ClusterModeResolver.tryGetModeFromDescriptionOrFrequency(sj.spotter_comment, sj.frequency);
                                            bool dodaj = true;
                                            if (fil.isON())
                                            {
                                                // The feed's own band and the spotter's DXCC field
                                                // go to the filter.
                                                if (!fil.isFiltered(sj.spotted, sj.frequency, sj.band, mode, sj.spotter_comment, sj.spotter_dxcc, sj.spotter, sj.spotted_country, sj.spot_datetime))
                                                    dodaj = false;
                                            }


                                            if (dodaj)
                                            {
                                                var gi = new gridItems();
                                                string country = sj.spotted_country;
                                                gi.fill("", sj.spotted, "", sj.spotter_dxcc, sj.band, sj.frequency, mode, getFlagName(sj.spotted, ref country), country,
                                                    sj.spotter, sj.spotter_country, sj.spotter_comment, sj.spot_datetime
                                                    , getWorkingBefore(sj.spotted));

                                                dgh.rows.Add(gi);

                                                if (colorizeDuplicates)
                                                    addCallSignDuplikat(sj.spotted);
                                            }
                                        }
                                    }


                                    break;


                                case 6:
                                    if (dxHeat.DeserializeDX_heat_JSON(json, klastry))
                                    {

                                        foreach (dxHeat.dxJson sj in dxHeat.dxList)
                                        {


                                            bool dodaj = true;
                                            // Countries for this feed come from callsign lookup.
                                            // The flag is taken from the spot's own Flag value
                                            // instead of getFlagName, so the useFlags setting does
                                            // not change it.
                                            string theirCountry = Countries.getCountryNameByCallSign(sj.DXCall);
                                            string spotterCountry = Countries.getCountryNameByCallSign(sj.Spotter);
                                            string mode = null;
                                            if (klastry.resolveModeFromData)
                                                mode = ClusterModeResolver.tryGetModeFromDescriptionOrFrequency(sj.Comment, sj.Frequency);
                                            // A resolved mode takes priority. Otherwise the spot's
                                            // own mode is used, and an empty string becomes null
                                            // so the filter and the column see no mode. Example:
                                            // the resolver returns null and Mode is empty, so mode
                                            // ends as null.
                                            if (mode == null) mode = sj.Mode;
                                            if (string.IsNullOrEmpty(mode)) mode = null;

                                            if (fil.isON())
                                            {
                                                // The DX locator fills the sixth filter slot.
                                                if (!fil.isFiltered(sj.DXCall, sj.Frequency, sj.Band, mode, sj.Comment, sj.DXLocator, sj.Spotter, theirCountry, sj.spotDateTime))
                                                    dodaj = false;
                                            }


                                            if (dodaj)
                                            {
                                                var gi = new gridItems();
                                                gi.fill("", sj.DXCall, "", sj.DXLocator, sj.Band, sj.Frequency, mode, sj.Flag, theirCountry, sj.Spotter, spotterCountry, sj.Comment, sj.spotDateTime
                                                    , getWorkingBefore(sj.DXCall));

                                                dgh.rows.Add(gi);

                                                if (colorizeDuplicates)
                                                    addCallSignDuplikat(sj.DXCall);
                                            }
                                        }
                                    }
                                    break;


                                default:

                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A parse or row error is logged and flagged, but rows added before
                            // the failure are kept and still shown by the steps below.
                            Log.AddException(ex);
                            labelFillError.Visible = true;
                            fillGridErr = ex;
                        }
                    }

                    #endregion
                }


                // From here on the rebuilt rows are attached to the grid: first the headers for
                // the current source, then column widths and visibility, then the sort and the row
                // count.
                clearRows();

                setDataGridColumns();
                loadGridWidthsAndVisiblility(false);


                if (dgh.rows != null && dgh.rows.Count > 0)
                {
                    // dgh.updateSort receives the source index and the grid. RowCount is then set
                    // to the number of rows built. WM_SETREDRAW with true re-enables painting of
                    // the grid before Refresh redraws it.
                    dgh.updateSort(clusterList.SelectedIndex, dataGridView1);
                    dataGridView1.RowCount = dgh.rows.Count;
                    SendMessage(dataGridView1.Handle, WM_SETREDRAW, true, 0);
                    dataGridView1.Refresh();

                    if (clusterList.SelectedIndex == 0)
                    {
                        try
                        {
                            // The logbook selection is restored by index, not by entry, so after a
                            // filter change the same position may hold a different QSO. Each index
                            // is checked against the row count and row visibility first.
                            if (firstRow != -1 && dataGridView1.Rows.Count > firstRow && dataGridView1.Rows[firstRow].Visible)
                                dataGridView1.FirstDisplayedScrollingRowIndex = firstRow;
                            if (selRow != -1 && dataGridView1.Rows.Count > selRow && dataGridView1.Rows[selRow].Visible)
                            {
                                // CurrentCell must be a visible cell, so the search starts at
                                // column 1 and steps right until a visible cell is found, stopping
                                // at the last column. Example: with columns 1 and 2 hidden and 3
                                // visible, cell ends at 3. If all are hidden, it ends on the last
                                // column and the check below skips the assignment.
                                int cell = 1;
                                while (!dataGridView1.Rows[selRow].Cells[cell].Visible && cell < dataGridView1.Rows[selRow].Cells.Count)
                                {
                                    cell++;
                                    if (!(cell < dataGridView1.Rows[selRow].Cells.Count)) { cell--; break; }
                                }
                                if (dataGridView1.Rows[selRow].Cells[cell].Visible)
                                    dataGridView1.CurrentCell = dataGridView1.Rows[selRow].Cells[cell];
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.AddException(ex);
                        }
                    }
                    else if (!string.IsNullOrEmpty(selectedCall) && !klastry.stayOnTelnetFirst)
                    {
                        // Every other source restores the selection by callsign unless
                        // stayOnTelnetFirst is set. The first visible row whose c0 matches,
                        // ignoring case, becomes current. The top row is then chosen so that row
                        // keeps its old distance from the top. Example: a match at row 20 with
                        // selRowPos 4 makes row 16 the first displayed. A negative or too large
                        // result falls back to row 0.
                        try
                        {
                            for (int y = 0; y < dataGridView1.Rows.Count; y++)
                            {
                                if (dataGridView1.Rows[y].Visible && dataGridView1.Rows[y].Cells["c0"].Value != null && dataGridView1.Rows[y].Cells["c0"].Value.ToString().Equals(selectedCall, StringComparison.OrdinalIgnoreCase))
                                {
                                    dataGridView1.CurrentCell = dataGridView1.Rows[y].Cells[1];
                                    if (selRowPos > -1)
                                    {
                                        int rowPos = dataGridView1.SelectedRows[0].Index - selRowPos;

                                        if (rowPos < 0) rowPos = 0;
                                        if (rowPos >= dataGridView1.Rows.Count) rowPos = 0;
                                        if (dataGridView1.Rows[rowPos].Visible)
                                            dataGridView1.FirstDisplayedScrollingRowIndex = rowPos;
                                    }
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.AddException(ex);
                        }
                    }
                }
                else
                {
                    // With no rows, the message explains why. For telnet, any cluster marked for
                    // use means data may still be arriving, none marked means no active cluster,
                    // and an empty or missing list means none are configured. Other sources show a
                    // plain no-data text.
                    labelNotLoadedSetVisible();

                    //jesli nie aktywowano żadnego klastra w settings
                    if (clusterList.SelectedIndex == 7)
                    {
                        if (klastry != null && klastry.listaKlastrow != null && klastry.listaKlastrow.Count > 0)
                        {
                            bool czyZyktywny = false;
                            foreach (cluster kf in klastry.listaKlastrow)
                            {
                                if (kf.useThisTelnetCluster)
                                {
                                    czyZyktywny = true;
                                    break;
                                }
                            }
                            if (czyZyktywny)
                                labelNotLoaded.Text = LANG.Lang.getText(this, "TelnetNotLoaded", "No data. Maybe still collect data...", "");
                            else
                                labelNotLoaded.Text = LANG.Lang.getText(this, "TelnetNoActive", "No active clusters ...", "");
                        }
                        else
                            labelNotLoaded.Text = LANG.Lang.getText(this, "TelnetNoClusters", "No clusters ...", "");
                    }
                    else
                        labelNotLoaded.Text = LANG.Lang.getText(this, "labelNotLoaded", "No data ...", "");
                }

                // The counter uses spaces as group separators, so 1234567 shows as 1 234 567.
                if (dgh.rows != null) labelGridCounter.Text = dgh.rows.Count.ToString("### ### ##0");
                labelLoading.Visible = false;


                // A filter error is reported only when the error label is not already visible, so
                // the same failure is not raised again on each refill while the label is up.
                if (fil.haveError && !labelGridErrors.Visible)
                {
                    fillGridErr = fil.lastError;//error
                    fillGridError(fillGridErr.ToString());
                    Log.Add("Bład w fillGrid / filtered: " + fil.lastError.Message);
                    Log.AddException(fil.lastError);
                }

            }
            catch (Exception ex)
            {
                // Any other failure during the fill is logged and its message shown through
                // fillGridError.
                Log.AddException(ex);
                fillGridError(ex.Message);
            }
        }
        #endregion Filtr
        #region Spot&Alert

        /// <summary>
        /// Returns '-' when flags are off. Otherwise the flag is looked up by country name, which
        /// gives an empty result for a null or unknown country. Only when findFlagByCall is set and
        /// that lookup found nothing is the flag taken from the callsign; an empty country is then
        /// filled from the callsign through the ref parameter. Example: a spot with an empty
        /// country gets both flag and country from its callsign, while a logbook entry with an
        /// unknown country gets an empty flag.
        /// </summary>
        private string getFlagName(string theirCallSign, ref string theirCountry)
        {
            if (useFlags)
            {
                string result, t;
                result = theirCountry != null && Countries.flags.TryGetValue(theirCountry, out t) ? t : "";

                if (findFlagByCall && string.IsNullOrEmpty(result))
                {
                    result = Countries.getFastCountryFlagByCallSign(theirCallSign);
                    if (string.IsNullOrEmpty(theirCountry))
                        theirCountry = Countries.getCountryNameByCallSign(theirCallSign);
                }

                return result;
            }
            else
                return "-";
        }


        /// <summary>
        /// Looks up the flag by callsign only. It is used for telnet spots, whose callsign is
        /// cleaned first; it ignores findFlagByCall and returns '-' when flags are off.
        /// </summary>
        private string getFlagName(string theirCallSign)
        {
            if (useFlags)
            {
                return Countries.getFastCountryFlagByCallSign(theirCallSign);
            }
            else
                return "-";
        }

        #endregion

        #region CheckLastQsoDateAndTime - Colors QSO callsign when worked before on selected band and period of time
        /// <summary>
        /// Returns the cached logged date for the callsign when the worked-before check is on, and
        /// an empty string otherwise or when the call is absent. The cache is built from the
        /// logbook on first use and rebuilt here only while it is empty, so later calls read the
        /// same contents.
        /// </summary>
        private string getWorkingBefore(string znak)
        {
            if (checkLastQSODateAndTime)
            {
                if (workingBefore.Count < 1) fillWorkingBefore();
                if (workingBefore.ContainsKey(znak)) return workingBefore[znak];
            }
            return "";
        }

        /// <summary>
        /// Adds each logbook callsign with its date string. When a callsign appears more than once,
        /// the first entry in log order is kept. Example: entries for the same call at log
        /// positions 3 and 9 leave the date from position 3.
        /// </summary>
        private void fillWorkingBefore()
        {
            int ile = book.log.Count;
            for (int i = 0; i < ile; i++)
            {
                var item = book.log[i];
                if (!workingBefore.ContainsKey(item.theirCallSign))
                    workingBefore.Add(item.theirCallSign, item.dateString);
            }
        }
        #endregion CheckLastQsoDateAndTime - Colors QSO callsign when worked before on selected band and period of time

        #region Grid - ustawienia kolumn
        /// <summary>
        /// Sets the thirteen header names for the current source. They follow the order of the
        /// values passed to gridItems.fill after its first value, so adding a column means changing
        /// both calls together; for example, the logbook's Date time lines up with dateString. A
        /// log type not listed leaves the headers as they were. The last name for each spot source
        /// is the worked-before header text.
        /// </summary>
        private void setDataGridColumns()
        {
            switch (clusterList.SelectedIndex)
            {
                case 0://LogBook
                    switch (book.currentLogType)
                    {

                        case LogBook.logType.STANDARD:
                            setColumnsNames("Date time", "Callsign", "rstSend", "rstRecv", "Freq. Band", "Mode", "Flag", "Country", "Name", "Email", "My Comments", " Comments", "Grid");
                            break;
                        case LogBook.logType.WWFF:
                            setColumnsNames("Date time", "Callsign", "rstSend", "rstRecv", "Freq. Band", "Mode", "Flag", "Country", "Name", "Email", " Ref", " Sect", "Grid");
                            break;
                        case LogBook.logType.POTA:
                            setColumnsNames("Date time", "Callsign", "rstSend", "rstRecv", "Freq. Band", "Mode", "Flag", "Country", "Name", "Email", "Comments", " Park", "Grid");
                            break;
                        case LogBook.logType.SOTA:
                            setColumnsNames("Date time", "Callsign", "rstSend", "rstRecv", "Freq. Band", "Mode", "Flag", "Country", "Name", "Email", "Comments", " Summit", "Grid");
                            break;

                        default:
                            break;
                    }
                    break;
                case 1://POTA 
                    if (radioButtonSpots.Checked)
                    {//spots  
                        setColumnsNames("Callsign", "Refference", "Park Name", "Location Description", "Frequency", "Mode", "Flag", "Country", "Locator", "Spotter", "Comments", "Date Time", checkLastQSODateAndTimeString);
                    }
                    else
                    {//activation
                        setColumnsNames("Callsign", "Refference", "Park Name", "Location Description", "Frequency", "", "Flag", "Country", "", "", "Comments", "Date Time", checkLastQSODateAndTimeString);
                    }
                    break;
                case 2://SOTA 
                    if (radioButtonSpots.Checked)
                    {//spots 
                        setColumnsNames("Callsign", "Refferer", "Summit", "S. code", "Frequency", "Mode", "Flag", "Country", "", "Spotter", "Comments", "Date Time", checkLastQSODateAndTimeString);
                    }
                    else
                    {//activation
                        setColumnsNames("Callsign", "Refferer", "Summit", "", "Frequency", "", "Flag", "Country", "", "Spotter", "Comments", "Date Time", checkLastQSODateAndTimeString);
                    }
                    break;
                case 3://WWFF
                    setColumnsNames("Callsign", "Notes", "WWFF", "Code", "Frequency", "Mode", "Flag", "Country", "Spotter", "Locator", "Comments", "Date Time", checkLastQSODateAndTimeString);
                    break;
                case 4://"fi"
                    setColumnsNames("Callsign", "", "Callsign Location", "Band", "Frequency", "Mode", "Flag", "Country", "Spotter", "Spotter Location", "Comments", "Date Time", checkLastQSODateAndTimeString);
                    break;
                case 5://"it"
                    setColumnsNames("Callsign", "", "DXCC", "Band", "Frequency", "Mode", "Flag", "Country", "Spotter", "Spotter country", "Comments", "Date Time", checkLastQSODateAndTimeString);
                    break;
                case 6://"heat"
                    setColumnsNames("Callsign", "", "DX Locator", "Band", "Frequency", "Mode", "Flag", "Country", "Spotter", "Spotter country", "Comments", "Date Time", checkLastQSODateAndTimeString);
                    break;


                case 7://Telnet
                    setColumnsNames("Callsign", "", "", "Band", "Frequency", "Mode", "Flag", "Country", "Spotter", "Spotter country", "Comments", "Date Time", checkLastQSODateAndTimeString);
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region Grid - reorder items - komentarze 
        /// <summary>
        /// Merges comments for POTA and SOTA logbook rows. Either comment alone is returned as it
        /// is, and both are joined with a slash, so ('a', 'b') gives 'a/b'. Two empty or null
        /// values give an empty string.
        /// </summary>
        private string selCommnt(string myComments, string theirComments)
        {
            if (!string.IsNullOrEmpty(myComments) && string.IsNullOrEmpty(theirComments))
                return myComments;
            else if (string.IsNullOrEmpty(myComments) && !string.IsNullOrEmpty(theirComments))
                return theirComments;
            else if (!string.IsNullOrEmpty(myComments) && !string.IsNullOrEmpty(theirComments))
                return myComments + "/" + theirComments;

            return "";
        }

        /// <summary>
        /// Prefers the frequency and falls back to the band, or to '-' when both are empty.
        /// Example: ('', '20m') gives '20m'.
        /// </summary>
        private string freqBand(string frequency, string band)
        {
            if (string.IsNullOrEmpty(frequency))
            {
                if (string.IsNullOrEmpty(band))
                    return "-";
                else return band;
            }
            else
            {
                return frequency;
            }
        }
        #endregion
    }
}
