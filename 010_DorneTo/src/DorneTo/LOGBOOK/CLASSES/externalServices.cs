/*
 * Uploads the logbook's QSO records to four online logbook services: QRZ gets one HTTP POST per
 * QSO, LoTW gets one ADIF file handed to an external program, HRDLog gets one form POST per QSO,
 * and Club Log gets a multipart ADIF upload in chunks. Settings and credentials live in static
 * volatile fields, which LOAD and SAVE read from and write to one config section. Each background
 * sender runs on a BackgroundWorker and walks a snapshot of fLogs.book.log, skipping deleted
 * records and records already flagged for that service. It filters by age and by a duplicate key
 * kept in the shared SendedList, then sets the service's sent flag on the record once the upload
 * is accepted. SendedList is cleared at the start of every run, so two runs at the same time would
 * share keys. Negative progress values carry state rather than a count: -10 to -13 announce a
 * total, -150 carries text, -100 ends a run, and -200 and -300 report Club Log states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DorneTo.LOGBOOK.IMPORT_EXPORT;

namespace DorneTo.LOGBOOK.CLASSES
{
    internal class externalServices
    {
        // with volatile to synchronization with Settings -> backgroundworker
        public static volatile bool loaded = false;

        /// <summary>
        /// Outcome of one HRDLog upload. The background sender treats Success and DuplicateQso both
        /// as delivered and flags the record. Error and Exception end the run at once. AdiffEmpty
        /// and ResponseEmpty are neither counted nor stop the run, so the record stays unflagged
        /// for a later attempt.
        /// </summary>
        public enum HrdLogUploadResult
        {
            /// <summary>
            /// Values count up from 0 in declaration order, so DuplicateQso is 1 and Exception is
            /// 5; any code that compares or stores the integer depends on this order.
            /// </summary>
            Success = 0,
            DuplicateQso,
            Error,
            /// <summary>
            /// Returned by SendQsoToHRDLog before any network call when the ADIF text is null,
            /// empty or only whitespace.
            /// </summary>
            AdiffEmpty,
            /// <summary>
            /// Returned by ParseHrdLogResponse for a null or unreadable stream, or when the reply
            /// contains neither an error element nor an insert element holding an integer.
            /// </summary>
            ResponseEmpty,
            /// <summary>
            /// Covers both a request that threw inside SendQsoToHRDLog and XML that
            /// ParseHrdLogResponse could not read; only the first case also sets lastHRDException.
            /// </summary>
            Exception
        }
        /// <summary>
        /// Read and written by LOAD and SAVE under the useHRD key; the background uploaders in this
        /// class do not test it themselves.
        /// </summary>
        public static volatile bool useHRD = false;
        [PROCKI.ConditionalStringEncryption()]
        public volatile static string hrdUserName = "";
        [PROCKI.ConditionalStringEncryption()]
        public static volatile string hrdUploadCode = "";
        /// <summary>
        /// Set only in the catch block of SendQsoToHRDLog and read by sendToHrdLogBackground when
        /// it logs a failed upload; nothing in this class resets it to null.
        /// </summary>
        public static Exception lastHRDException;

        /// <summary>
        /// Duplicate filter switch for the HRDLog and Club Log runs. QRZ reads its own SendToQRZ
        /// setting and LoTW uses lotw.removeDuplicates, each into a local variable of the same name
        /// that hides this field.
        /// </summary>
        public static volatile bool removeDuplicates = true;

        /// <summary>
        /// These four flags are passed to LogBook.cleanCallSign by the HRDLog and Club Log senders.
        /// QRZ takes its flags from fLogs.qrz and LoTW from the lotw settings object.
        /// </summary>
        public static volatile bool cleanTheirCallSignPrefix = true;
        public static volatile bool cleanTheirCallSignSuffix = true;
        public static volatile bool cleanMyCallSignPrefix = true;
        public static volatile bool cleanMyCallSignSuffix = true;
        /// <summary>
        /// Config section holding every key that LOAD reads and SAVE writes.
        /// </summary>
        static string sect = "hrdAndClubLog";


        /// <summary>
        /// Duplicate keys seen in the current run. isOnSendedList fills it, and each background
        /// sender clears it before its loop. Lookup is a linear scan of the list.
        /// </summary>
        private static List<string> SendedList = new List<string>();


        /// <summary>
        /// Reads every setting from the sect section. useHRD and useClub fall back to their current
        /// values, credentials fall back to empty strings, and the duplicate and clean flags fall
        /// back to true.
        /// </summary>
        public static void LOAD()
        {
            useHRD = Config.ReadBoolValue(sect, "useHRD", useHRD);
            useClub = Config.ReadBoolValue(sect, "useClub", useClub);

            // with encryption
            hrdUserName = Config.ReadEncryptedValue(sect, "hrdUserName", "");
            hrdUploadCode = Config.ReadEncryptedValue(sect, "hrdUploadCode", "");
            clubEmail = Config.ReadEncryptedValue(sect, "clubEmail", "");
            clubPass = Config.ReadEncryptedValue(sect, "clubPass", "");
            clubCallSign = Config.ReadEncryptedValue(sect, "clubCallSign", "");

            removeDuplicates = Config.ReadBoolValue(sect, "removeDuplicates", true);

            cleanTheirCallSignPrefix = Config.ReadBoolValue(sect, "cleanTheirCallSignPrefix", true);
            cleanTheirCallSignSuffix = Config.ReadBoolValue(sect, "cleanTheirCallSignSuffix", true);
            cleanMyCallSignPrefix = Config.ReadBoolValue(sect, "cleanMyCallSignPrefix", true);
            cleanMyCallSignSuffix = Config.ReadBoolValue(sect, "cleanMyCallSignSuffix", true);
            // The Club Log error flag and its code are stored in plain form, so a suspension
            // survives a restart until it is cleared and saved.
            clubLogError = Config.ReadBoolValue(sect, "clubLogError", false);
            clubLogErrorCode = Config.ReadValue(sect, "clubLogErrorCode", "");

            // Assigned last, so a thread that reads loaded as true also sees every value written
            // before it.
            loaded = true;
        }
        /// <summary>
        /// Writes the same keys LOAD reads, with credentials going through the encrypted writer.
        /// clubLogLastSendingTime is not stored, so the one-minute gate starts over after a
        /// restart.
        /// </summary>
        public static void SAVE()
        {
            Config.WriteValue(sect, "useHRD", useHRD);
            Config.WriteValue(sect, "useClub", useClub);

            // with encryption
            Config.WriteEncryptedValue(sect, "hrdUserName", hrdUserName);
            Config.WriteEncryptedValue(sect, "hrdUploadCode", hrdUploadCode);
            Config.WriteEncryptedValue(sect, "clubEmail", clubEmail);
            Config.WriteEncryptedValue(sect, "clubPass", clubPass);
            Config.WriteEncryptedValue(sect, "clubCallSign", clubCallSign);

            Config.WriteValue(sect, "removeDuplicates",  removeDuplicates);
            Config.WriteValue(sect, "cleanTheirCallSignPrefix",  cleanTheirCallSignPrefix);
            Config.WriteValue(sect, "cleanTheirCallSignSuffix",  cleanTheirCallSignSuffix);
            Config.WriteValue(sect, "cleanMyCallSignPrefix",  cleanMyCallSignPrefix);
            Config.WriteValue(sect, "cleanMyCallSignSuffix",  cleanMyCallSignSuffix);
            // setClubLogError calls this whole method, so recording a Club Log error also rewrites
            // every other setting from the current fields.
            Config.WriteValue(sect, "clubLogError", clubLogError);
            Config.WriteValue(sect, "clubLogErrorCode", clubLogErrorCode);
        }


        /// <summary>
        /// Checks and records in one step. The first call with a key stores it and returns false; a
        /// later call with the same key returns true. For example, keys K, K, L give false, true,
        /// false. Null or empty keys are never stored and always return false.
        /// </summary>
        private static bool isOnSendedList(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            if (SendedList.Contains(text)) return true;
            SendedList.Add(text);
            return false;
        }

        /// <summary>
        /// Builds one command-line option for the LoTW program. Quotes are stripped, the value is
        /// trimmed, and a value containing a space is wrapped in quotes. For example, clean("-l", "
        /// Home QTH ") gives -l "Home QTH" followed by a space. An empty or quote-only value yields
        /// an empty string, so the option is left out.
        /// </summary>
        private static string clean(string l, string p)
        {
            if (string.IsNullOrEmpty(p)) return "";

            p = p.Replace("\"", "").Trim();
            if (p.IndexOf(" ") > -1) p = "\"" + p + "\"";

            // This second check catches values that became empty only after quotes and whitespace
            // were removed, such as a value made only of quote marks.
            if (string.IsNullOrEmpty(p)) return "";

            return l + " " + p + " ";
        }

        /// <summary>
        /// for sending my qsos to QRZ from database – background process
        /// </summary>
        public static bool sendToQRZBackground(global::LOGBOOK.FormLOGS fLogs, BackgroundWorker backgroundWorker1, int toSaveTicksQRZ, bool reportToLog, bool last48h)
        {

            // Counters for the final report; their sum is also the progress value sent while
            // records are prepared.
            int goodOnes = 0;
            int skippedOnes = 0;
            int failedOnes = 0;

            // Cancellation is checked before the start delay and at each of its five 20 ms steps.
            // A cancel arriving within about the first 100 ms therefore returns false without any
            // upload.
            if (backgroundWorker1.CancellationPending) return false;

            // sleep for little time to not send when sending is underworking
            for (int i = 0; i < 5; i++) { if (backgroundWorker1.CancellationPending) { return false; } System.Threading.Thread.Sleep(20); }

            Log.Add("QRZ SEND: " + toSaveTicksQRZ.ToString() + "QSO. Is Last48h=" + last48h.ToString() + ". Reporting to UI=" + reportToLog.ToString());


            // Code -10 passes the expected QRZ record total as user state. Later, -150 carries
            // message text and -100 the finish text.
            backgroundWorker1.ReportProgress(-10, toSaveTicksQRZ);

            // QRZ uploads use the adiffSTANDARD template; the LoTW, HRDLog and Club Log senders
            // use adiffMINI.
            IMPORT_EXPORT.template ta = new IMPORT_EXPORT.template();
            string tpl = ta.adiffSTANDARD;

            string apiKey = fLogs.qrz.apiKey.Trim();

            SendedList.Clear();
            bool thereIsAnySend = false;
            // This local hides the static removeDuplicates; QRZ takes the flag from the SendToQRZ
            // section, with true as the default.
            bool removeDuplicates = Config.ReadBoolValue("SendToQRZ", "removeDuplicates", true);

            // Sent with every QRZ POST; built from the application name, its version and the
            // logbook's call sign.
            string userAgent = Application.ProductName + "/" + Application.ProductVersion + " (" + fLogs.book.callSign + ")";

            try
            {
                // The reference time for the 48-hour filter matches how QSO dates are stored: UTC
                // when the book keeps UTC, local time otherwise.
                DateTime now = DateTime.UtcNow;
                if (!fLogs.book.timeInUTC) now = DateTime.Now;

                string contest = fLogs.book.getContestID();

                // The loop walks a copy of the collection, so records added to book.log during the
                // run are not visited. logElement is a class, since list[i].sendedToQRZ is
                // assigned, so flags set through list[i] land on the same objects the book holds.
                List<LogBook.logElement> list = new List<LogBook.logElement>(fLogs.book.log);

                for (int i = 0; i < list.Count; i++)
                {


                    if (backgroundWorker1.CancellationPending) // cancel
                    {
                        if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "cancelJob", "{0} canceled...", "QRZ"));
                        return thereIsAnySend;
                    }

                    // Deleted records and records already flagged for QRZ are passed over without
                    // counting, so they add nothing to the report totals.
                    if (list[i].isDeleted || list[i].sendedToQRZ) continue;

                    // The loop works on a copy, so the mode and call-sign cleaning below change
                    // only what is uploaded, not the stored record.
                    LogBook.logElement actualQso = new LogBook.logElement(list[i]);
                    actualQso.mode = global::LOGBOOK.FormLOGS.removeModeLSB(actualQso.mode);

                    // condition to skip/prepare or not
                    bool prepareIt = true;
                    string adif = "";


                    // not older than last 48h?
                    if (last48h && actualQso.dateIsValid)
                    {
                        // Example: a QSO logged 50 hours before now gives 50 > 48 and is skipped.
                        // It is not flagged, so a later run without last48h still sends it.
                        // Records with an invalid date bypass this filter.
                        if ((now - actualQso.date).TotalHours > 48.0)
                        {
                            prepareIt = false;
                            skippedOnes++;
                        }
                    }


                    // prepare only one time for one to/from call, band, mode, date and time
                    if (removeDuplicates)
                    {
                        // The key joins date, their call, band, mode and frequency with no
                        // separator. A repeat is flagged as sent to QRZ without an upload, and
                        // thereIsAnySend becomes true even though nothing went over the network.
                        // Unlike the other senders, the call sign here is not yet cleaned when the
                        // key is built.
                        if (isOnSendedList(actualQso.dateString + actualQso.theirCallSign + actualQso.band + actualQso.mode + actualQso.frequency))
                        {

                            list[i].sendedToQRZ = true;
                            thereIsAnySend = true;
                            prepareIt = false;

                            skippedOnes++;
                        }
                    }


                    if (prepareIt)
                    {
                        // delay time to mark as synced in database (for unfinished jobs)
                        if (toSaveTicksQRZ < 100) backgroundWorker1.ReportProgress(goodOnes + skippedOnes + failedOnes);
                        else { if (i % 2 == 0) backgroundWorker1.ReportProgress(goodOnes + skippedOnes + failedOnes); }


                        // Cleaning uses the QRZ settings held in fLogs.qrz, not this class's clean
                        // flags.
                        actualQso.theirCallSign = LogBook.cleanCallSign(actualQso.theirCallSign, fLogs.qrz.cleanTheirCallSignPrefix, fLogs.qrz.cleanTheirCallSignSuffix);
                        actualQso.myCallSign = LogBook.cleanCallSign(actualQso.myCallSign, fLogs.qrz.cleanMyCallSignPrefix, fLogs.qrz.cleanMyCallSignSuffix);

                        // Flattens the ADIF record to one line: CR is removed, LF becomes a space,
                        // and the result is trimmed. Frequency is written in MHz.
                        adif = ta.fillItem(tpl, actualQso, true, fLogs.book.timeInUTC, adiff.FrequencyType.MHz, contest).Replace("\r", "").Replace("\n", " ").Trim();

                        // Form body for the QRZ logbook API. The ADIF text is percent-escaped, so
                        // an & or = inside it cannot split the form fields; apiKey is inserted as
                        // it is.
                        string post = "KEY=" + apiKey + "&ACTION=INSERT&ADIF=" + Uri.EscapeDataString(adif.Trim());

                        // wait for a while...
                        System.Threading.Thread.Sleep(25);

                        // The endpoint can be overridden in the URLS config section. A null or
                        // empty reply goes to the else branch below.
                        string ret = FenviMex.HTTP.POST(Config.ReadValue("URLS", "qrzLogbook", "https://logbook.qrz.com/api"), post, userAgent);

                        if (!string.IsNullOrEmpty(ret))
                        {
                            string result = "";
                            string reason = "";
                            

                            // The reply is read as NAME=value fields split by PROCKI.splitterAnd,
                            // and only RESULT and REASON are kept. Matching on the prefix ignores
                            // case, but Replace removes only the upper-case name. For example, a
                            // field RESULT=OK gives result OK.
                            string[] spl = ret.Split(PROCKI.splitterAnd);
                            if (spl.Length > 0)
                            {
                                for (int y = 0; y < spl.Length; y++)
                                {
                                    if (backgroundWorker1.CancellationPending) // cancel
                                    {
                                        if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "cancelJob", "{0} canceled...", "QRZ"));
                                        return thereIsAnySend;
                                    }

                                    if (string.IsNullOrEmpty(spl[y])) continue;

                                    if (spl[y].StartsWith("RESULT", StringComparison.OrdinalIgnoreCase)) result = spl[y].Replace("RESULT=", "");

                                    if (spl[y].StartsWith("REASON", StringComparison.OrdinalIgnoreCase)) reason = spl[y].Replace("REASON=", "");

                                }

                            }

                            // OK flags the record. AUTH ends the whole run, because every later
                            // record would use the same key. FAIL whose reason ends in "duplicate"
                            // counts as good, since QRZ already holds that QSO; any other FAIL is
                            // counted as failed. Any other result leaves the record unflagged and
                            // uncounted.
                            switch(result)
                            {
                                case "OK":
                                    list[i].sendedToQRZ = true;
                                    thereIsAnySend = true;
                                    goodOnes++;
                                    break;
                                case "AUTH": // authentication failed
                                    string message = LANG.Lang.getText("FormSendOnClosing", "QRZErr", "Error. QRZ authentication failed");
                                    // no reporting in ui, but throw only info
                                    Log.Add(message);
                                    // Returns straight out of the try block, so neither the
                                    // summary nor the -100 finish report is sent.
                                    return thereIsAnySend;
                                case "FAIL":
                                    if (reason.EndsWith("duplicate", StringComparison.OrdinalIgnoreCase)) // send where dupliicate exists is great!
                                    {
                                        goodOnes++;
                                        list[i].sendedToQRZ = true;
                                        thereIsAnySend = true;
                                    }
                                    else failedOnes++;
                                    break;
                                default:
                                    break;


                            }


                           

                        }
                        else
                        {
                            // An empty reply counts as skipped, and continue also bypasses the
                            // pause and its cancellation checks below.
                            skippedOnes++;
                            // no reporting in ui, but throw only debug
                            Log.Add("QRZ BACKGROUND: empty response");
                            continue;
                        }



                    }


                    // wait for a while...
                    for (int y = 0; y < 5; y++) { System.Threading.Thread.Sleep(15); if (backgroundWorker1.CancellationPending) // cancel
                        {
                            // A cancel during the pause of about 75 ms between records (five 15 ms
                            // sleeps) ends the run; records flagged so far stay flagged.
                            if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "cancelJob", "{0} canceled...", "QRZ"));
                            return thereIsAnySend;
                        }
                    }



                } // end of loop

                // Total records is good plus skipped plus failed. Records passed over at the top
                // of the loop, because they were deleted or already flagged, are not included.
                if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "TotalAdifs", "{0} Number of records: {1}. ", "QRZ", (goodOnes + skippedOnes + failedOnes).ToString()) + LANG.Lang.formatText("FormSendOnClosing", "TotalAdifs2", "nSended: {0}. Skipped: {1}. Failed: {2}.", goodOnes.ToString(), skippedOnes.ToString(), failedOnes.ToString()));



            }
            catch (Exception ex)
            {
                // Any exception ends the loop but still reaches the -100 finish report; flags
                // already set stay set.
                Log.AddException(ex);
                if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.getText("FormSendOnClosing", "Exception", "Error has occured:") + ex.Message);
            }


            backgroundWorker1.ReportProgress(-100, LANG.Lang.formatText("FormSendOnClosing", "FinishJob", "Finish sending to {0}", "QRZ"));

            return thereIsAnySend;
        }

        /// <summary>
        /// for sending my qsos to LoTW from database – background process
        /// </summary>
        public static bool sendToLoTWBackground(global::LOGBOOK.FormLOGS fLogs, BackgroundWorker backgroundWorker1, int toSaveTicksLoTW, bool reportToLog, bool last48h)
        {
            if (backgroundWorker1.CancellationPending) return false;

            // sleep for little time to not send when sending is underworking
            for (int i = 0; i < 5; i++) { if (backgroundWorker1.CancellationPending) { return false; } System.Threading.Thread.Sleep(20); }

            Log.Add("LoTW SEND: " + toSaveTicksLoTW.ToString() + "QSO. Is Last48h=" + last48h.ToString() + ". Reporting to UI=" + reportToLog.ToString());


            // Code -11 passes the expected LoTW record total.
            backgroundWorker1.ReportProgress(-11, toSaveTicksLoTW);

            bool thereIsAnySend = false;
            SendedList.Clear();

            int goodOnes = 0;
            int skippedOnes = 0;

            LoTW.LOTW lotw = new LoTW.LOTW();

            try
            {
                // The duplicate filter, call-sign cleaning and own-call replacement all come from
                // the LoTW settings object, not from this class's fields.
                bool removeDuplicates = lotw.removeDuplicates;

                DateTime now = DateTime.UtcNow;
                if (!fLogs.book.timeInUTC) now = DateTime.Now;


                StringBuilder sl = new StringBuilder();
                // Indices into the snapshot that are flagged only once the external program exits
                // with code 0. The list holds both prepared records and duplicates.
                List<int> list_OK = new List<int>();

                IMPORT_EXPORT.template ta = new IMPORT_EXPORT.template();
                string contest = fLogs.book.getContestID();

                List<LogBook.logElement> list = new List<LogBook.logElement>(fLogs.book.log);

                for (int i = 0; i < list.Count; i++)
                {
                    if (backgroundWorker1.CancellationPending) // cancel
                    {
                        if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "cancelJob", "{0} canceled...", "LoTW"));
                        return thereIsAnySend;
                    }

                    if (list[i].isDeleted || list[i].sendedToLOTW) continue;

                    LogBook.logElement actualQso = new LogBook.logElement(list[i]);
                    actualQso.mode = global::LOGBOOK.FormLOGS.removeModeLSB(actualQso.mode);

                    // clean tocall just for lotw
                    actualQso.theirCallSign = LogBook.cleanCallSign(actualQso.theirCallSign, lotw.cleanCallSignCountry, lotw.cleanCallSignPortable);

                    // only for this QSO
                    if (lotw.replaceMyCallsign && !string.IsNullOrEmpty(lotw.MyCallsign)) actualQso.myCallSign = lotw.MyCallsign;

                    // condition to skip/prepare or not
                    bool prepareIt = true;



                    // not older than last 48h?
                    if (last48h && actualQso.dateIsValid)
                    {
                        // Same 48-hour rule as for QRZ: skipped records stay unflagged and are not
                        // added to list_OK.
                        if ((now - actualQso.date).TotalHours > 48.0)
                        {
                            prepareIt = false;
                            skippedOnes++;
                        }
                    }


                    // prepare only one time for one to/from call, band, mode, date and time
                    if (removeDuplicates)
                    {

                        // Duplicates join list_OK, so they are flagged only if the whole batch
                        // upload succeeds. QRZ and HRDLog, by contrast, flag duplicates at once.
                        if (isOnSendedList(actualQso.dateString + actualQso.theirCallSign + actualQso.band + actualQso.mode + actualQso.frequency))
                        {

                            list_OK.Add(i);

                            prepareIt = false;

                            skippedOnes++;
                        }
                    }


                    if (prepareIt)
                    {
                        // goodOnes counts records written into the batch before it is known
                        // whether the upload works, so the summary's "sent" figure means
                        // "prepared".
                        goodOnes++;
                        // Each record becomes one line of the batch file through AppendLine.
                        sl.AppendLine(ta.fillItem(ta.adiffMINI, actualQso, true, fLogs.book.timeInUTC, adiff.FrequencyType.MHz, contest).Replace("\r", "").Replace("\n", " ").Trim());
                        list_OK.Add(i);
                    }
                }


                string adiffUpload = sl.ToString();

                // With no prepared record there is no file and no program start; any duplicates
                // then stay unflagged.
                if (!string.IsNullOrEmpty(adiffUpload))
                {
                    // Example: 7 expected records give 3 as the halfway progress value; 1 record
                    // gives 0, which is raised to 1.
                    int halfOfCountSendToLoTWBackgroundRead = toSaveTicksLoTW / 2;
                    if (halfOfCountSendToLoTWBackgroundRead < 1) halfOfCountSendToLoTWBackgroundRead = 1;

                    // report 50% progress - created file
                    backgroundWorker1.ReportProgress(halfOfCountSendToLoTWBackgroundRead);


                    if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.getText("FormSendOnClosing", "LoTW_TQSL", "Please wait. Sending via TQSL program. This may take some time…"));

                    // save file
                    string temp = LogBook.dataFolderB + "LoTW.adi";
                    // The file in dataFolderB is overwritten on every run, so it holds only this
                    // batch.
                    File.WriteAllText(temp, adiffUpload);


                    // my process			
                    Process proces = new Process();

                    // Base options -d -u -a all are always passed. -q -x is added when the program
                    // is hidden or nothing is reported to the UI, and -f update is added when
                    // updated data is to be sent. Station, call sign and password follow when set,
                    // and the file path comes last.
                    proces.StartInfo.FileName = lotw.TQSL_ExeFile;
                    string args = "-d -u -a all ";

                    // silent mode?
                    if (lotw.hideLOTW || !reportToLog) args += "-q -x ";
                    if (lotw.sendUpdatedData) args += "-f update ";

                    args += clean("-l", lotw.StationID);
                    args += clean("-c", lotw.MyCallsign);
                    args += clean("-p", lotw.PrivatePass);

                    // The file path is quoted only when it contains a space.
                    if (temp.IndexOf(" ") > -1) temp = "\"" + temp + "\"";
                    args += temp;


                    proces.StartInfo.Arguments = args;
                    // UseShellExecute must be false for the output and error redirection below to
                    // be allowed.
                    proces.StartInfo.UseShellExecute = false;
                    proces.StartInfo.RedirectStandardError = true;
                    proces.StartInfo.RedirectStandardOutput = true;

                    if (proces.Start())
                    {
                        // Both pipes are drained, so TQSL's messages on a large batch cannot fill
                        // them and block it.
                        proces.BeginOutputReadLine();
                        proces.BeginErrorReadLine();

                        // Polls every 200 ms so a cancel request is seen while the external
                        // program is still running.
                        while (!proces.WaitForExit(200))
                        {
                            if (backgroundWorker1.CancellationPending) // cancel
                            {
                                // kill background process
                                try
                                {
                                    if (!proces.HasExited)
                                    {
                                        // Asks for a normal close first, waits up to 2 s, then
                                        // kills the program. Errors here are swallowed, so the
                                        // cancel path always reports and returns.
                                        proces.CloseMainWindow();
                                        if (!proces.WaitForExit(2000))
                                        {
                                            proces.Kill();
                                            proces.WaitForExit();
                                        }
                                    }
                                }
                                catch { }

                                if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "cancelJob", "{0} canceled...", "LoTW"));
                                return thereIsAnySend;
                            }
                        }



                        // Exit code 0 flags every index in list_OK. Any other code leaves all of
                        // them unflagged, so the whole batch is sent again on a later run.
                        if (proces.ExitCode == 0)
                        {

                            for (int i = 0; i < list_OK.Count; i++)
                            {
                                list[list_OK[i]].sendedToLOTW = true;
                                thereIsAnySend = true;
                            }
                        }
                        else
                        {
                            string ex = LANG.Lang.formatText("FormSendOnClosing", "LoTWExit1", "Error. LoTW exit code: {0}", proces.ExitCode.ToString());
                            Log.Add(ex);
                            if (reportToLog) backgroundWorker1.ReportProgress(-150, ex);
                        }

                    }
                    else
                    {
                        string ex = LANG.Lang.formatText("FormSendOnClosing", "LoTWExit2", "Error. LoTW background process no starting exit code: {0}", proces.ExitCode.ToString());
                        Log.Add(ex);
                        if (reportToLog) backgroundWorker1.ReportProgress(-150, ex);
                    }



                }


                // Total records is good plus skipped; the numbers describe the prepared batch, not
                // the program's result.
                if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "TotalAdifs", "{0} Number of records: {1}.\r\nSended: {2}. Skipped: {3} ", "LoTW", (goodOnes + skippedOnes).ToString(), goodOnes.ToString(), skippedOnes.ToString()));

            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.getText("FormSendOnClosing", "Exception", "Error has occured:") + ex.Message);
            }

            // Sent in every case that reaches this line, including after an exception or a
            // non-zero exit code.
            backgroundWorker1.ReportProgress(-100, LANG.Lang.formatText("FormSendOnClosing", "FinishJob", "Finish sending to {0}", "LoTW"));

            return thereIsAnySend;
        }




        #region HRDLOG HELPERS

        /// <summary>
        /// Keeps only characters from 0x20 (space) through 0xAF and drops the rest. CR, LF, tab and
        /// characters above that range, such as é, disappear. For example, "A\tB" becomes "AB".
        /// Null or empty input is returned as it is.
        /// </summary>
        public static string CleanToASCII(string input)
        {
            if (string.IsNullOrEmpty(input)) return input;

            var sb = new StringBuilder(input.Length);

            foreach (char c in input)
            {
                if (c >= 0x20 && c <= 0xAF)
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        //  HRDLog allows only ASCII, no CR/LF, no HTML-breaking chars
        public static string HRDclean(string s)
        {
            // Order matters: CR and LF are removed and the value trimmed before filtering, then
            // the result is percent-escaped so it can go straight into a form body. For example, "
            // A B\r\n" becomes "A%20B".
            if (string.IsNullOrEmpty(s))
                return s;

            return Uri.EscapeDataString(CleanToASCII(s.Replace("\r", "").Replace("\n", "").Trim()));
        }

        /// <summary>
        /// Escaped copies filled by prepareHRDuserAndCode. SendQsoToHRDLog reads them directly, so
        /// prepareHRDuserAndCode must succeed first; otherwise the Callsign and Code fields go out
        /// empty.
        /// </summary>
        static string _HRDcall = null;
        static string _HRDuCode = null;
        /// <summary>
        /// Read again from the URLS config section on each access, so a changed setting takes
        /// effect on the next request.
        /// </summary>
        static string _HRDurl => Config.ReadValue("URLS", "hrdLog", "https://robot.hrdlog.net/NewEntry.aspx");

        /// <summary>
        /// Returns 0 when both values are present, -1 for a missing user name, -2 for a missing
        /// code and -3 when both are missing. Example: name set, code only spaces → HRDclean trims
        /// the code to empty → -2.
        /// </summary>
        public static int prepareHRDuserAndCode()
        {
            _HRDcall = HRDclean(hrdUserName);
            _HRDuCode = HRDclean(hrdUploadCode);

            if (string.IsNullOrWhiteSpace(_HRDcall) && string.IsNullOrWhiteSpace(_HRDuCode)) return -3;
            if (string.IsNullOrWhiteSpace(_HRDcall)) return -1;
            if (string.IsNullOrWhiteSpace(_HRDuCode)) return -2;
            return 0;
        }


        /// <summary>
        /// Reads the XML reply element by element and stops at the first decisive one. An element
        /// named error gives Error. An element named insert whose text parses as an integer gives
        /// Success above 0 and DuplicateQso at 0 or below. For example,
        /// &lt;insert&gt;1&lt;/insert&gt; gives Success. Names are matched by local name, so
        /// namespace prefixes do not matter; malformed XML yields Exception.
        /// </summary>
        public static HrdLogUploadResult ParseHrdLogResponse(Stream responseStream)
        {
            if (responseStream == null || !responseStream.CanRead)
                return HrdLogUploadResult.ResponseEmpty;

            try
            {
                using (var reader = XmlReader.Create(
                    responseStream,
                    new XmlReaderSettings
                    {
                        IgnoreComments = true,
                        IgnoreWhitespace = true
                    }))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType != XmlNodeType.Element)
                            continue;

                        switch (reader.LocalName)
                        {
                            case "error":
                                return HrdLogUploadResult.Error;

                            case "insert":
                                // ReadElementContentAsString moves the reader past the element. A
                                // value that is not an integer, such as empty text, makes the scan
                                // go on to later elements.
                                string val = reader.ReadElementContentAsString();
                                if (!int.TryParse(val, out int res))
                                    continue;

                                return (res > 0)
                                    ? HrdLogUploadResult.Success
                                    : HrdLogUploadResult.DuplicateQso;
                        }
                    }
                }

                // The whole reply was read without a decisive element.
                return HrdLogUploadResult.ResponseEmpty;
            }
            catch
            {
                return HrdLogUploadResult.Exception;
            }
        }


        /// <summary>
        /// Posts a single ADIF record as a URL-encoded form and maps the reply through
        /// ParseHrdLogResponse. Any network or HTTP failure is logged, kept in lastHRDException and
        /// returned as Exception. This includes an error status raised by GetResponse.
        /// </summary>
        public static HrdLogUploadResult SendQsoToHRDLog(string adif)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(adif))
                {
                    return HrdLogUploadResult.AdiffEmpty;
                }

                string sAppName = "RigAndLog";
                string postData = "Callsign=" + _HRDcall +
                                  "&Code=" + _HRDuCode +
                                  "&App=" + HRDclean(sAppName) +
                                  "&ADIFData=" + HRDclean(adif);

                // Every value was percent-escaped or is plain text, so the body is pure ASCII and
                // the ASCII encoding loses nothing.
                byte[] data = Encoding.ASCII.GetBytes(postData);

                var request = (HttpWebRequest)WebRequest.Create(_HRDurl);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;

                // to prevent app from hang
                request.Timeout = 5000;  // 5 s connect/read
                request.ReadWriteTimeout = 20000; // max 20s stream operation

                request.UserAgent = $"{sAppName}/1.0";
                // Each upload opens and closes its own connection instead of reusing one.
                request.KeepAlive = false;

                // The body must be fully written and the stream closed before GetResponse sends
                // the request.
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }

                using (var response = (HttpWebResponse)request.GetResponse())
                using (Stream echoStream = response.GetResponseStream())
                {
                    return ParseHrdLogResponse(echoStream);
                }
            }
            catch (Exception e)
            {
                Log.AddException(e);
                lastHRDException = e;
                return HrdLogUploadResult.Exception;
            }
        }
        #endregion


        /// <summary>
        /// Uploads unflagged QSOs to HRDLog, one record per request, pausing about 25 ms before and
        /// 75 ms after each. Credentials are prepared once before the loop; if that fails, nothing
        /// is sent and an error message is reported. Success or DuplicateQso flags the record,
        /// Error or Exception ends the run at once, and other outcomes leave the record unflagged
        /// for a later run.
        /// </summary>
        public static bool sendToHrdLogBackground(global::LOGBOOK.FormLOGS fLogs, BackgroundWorker backgroundWorker1, int toSaveTicksHRD, bool reportToLog, bool last48h)
        {
            if (backgroundWorker1.CancellationPending) return false;

            // sleep for little time to not send when sending is underworking
            for (int i = 0; i < 5; i++) { if (backgroundWorker1.CancellationPending) { return false; } System.Threading.Thread.Sleep(20); }

            Log.Add("HRDLOG SEND: " + toSaveTicksHRD.ToString() + "QSO. Is Last48h=" + last48h.ToString() + ". Reporting to UI=" + reportToLog.ToString());

            // Code -12 passes the expected HRDLog record total.
            backgroundWorker1.ReportProgress(-12, toSaveTicksHRD);

            bool thereIsAnySend = false;
            SendedList.Clear();

            int goodOnes = 0;
            int skippedOnes = 0;

            try
            {
                // Uses this class's removeDuplicates setting, which is shared with Club Log.
                bool removeDuplicates = externalServices.removeDuplicates;

                DateTime now = DateTime.UtcNow;
                if (!fLogs.book.timeInUTC) now = DateTime.Now;


                IMPORT_EXPORT.template ta = new IMPORT_EXPORT.template();
                string contest = fLogs.book.getContestID();

                List<LogBook.logElement> list = new List<LogBook.logElement>(fLogs.book.log);

               

                if (prepareHRDuserAndCode() == 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (backgroundWorker1.CancellationPending) // cancel
                        {
                            if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "cancelJob", "{0} canceled...", "HrdLog"));
                            return thereIsAnySend;
                        }

                        if (list[i].isDeleted || list[i].sendedToHRD) continue;

                        LogBook.logElement actualQso = new LogBook.logElement(list[i]);
                        actualQso.mode = global::LOGBOOK.FormLOGS.removeModeLSB(actualQso.mode);

                        // Call signs are cleaned before the duplicate key is built, so records
                        // that become equal after cleaning count as duplicates.
                        actualQso.theirCallSign = LogBook.cleanCallSign(actualQso.theirCallSign, cleanTheirCallSignPrefix, cleanTheirCallSignSuffix);
                        actualQso.myCallSign = LogBook.cleanCallSign(actualQso.myCallSign, cleanMyCallSignPrefix, cleanMyCallSignSuffix);


                        // condition to skip/prepare or not
                        bool prepareIt = true;



                        // not older than last 48h?
                        if (last48h && actualQso.dateIsValid)
                        {
                            if ((now - actualQso.date).TotalHours > 48.0)
                            {
                                prepareIt = false;
                                skippedOnes++;
                            }
                        }


                        // prepare only one time for one to/from call, band, mode, date and time
                        if (removeDuplicates)
                        {
                            // Repeats are flagged as sent to HRDLog at once, without an upload.
                            if (isOnSendedList(actualQso.dateString + actualQso.theirCallSign + actualQso.band + actualQso.mode + actualQso.frequency))
                            {

                                list[i].sendedToHRD = true;
                                thereIsAnySend = true;
                                prepareIt = false;

                                skippedOnes++;
                            }
                        }

                        if (prepareIt)
                        {
                            if (backgroundWorker1.CancellationPending) // cancel
                            {
                                if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "cancelJob", "{0} canceled...", "HrdLog"));
                                return thereIsAnySend;
                            }

                            // One adiffMINI line ending in CRLF is sent per request.
                            string adif = ta.fillItem(ta.adiffMINI, actualQso, true, fLogs.book.timeInUTC, adiff.FrequencyType.MHz, contest).Replace("\r", "").Replace("\n", " ").Trim() + "\r\n";



                            // wait for a while...
                            System.Threading.Thread.Sleep(25);

                            var uploadResault = SendQsoToHRDLog(adif);
                            if (uploadResault == HrdLogUploadResult.Success || uploadResault == HrdLogUploadResult.DuplicateQso)
                            {                              
                                    list[i].sendedToHRD = true;
                                    thereIsAnySend = true;
                                    goodOnes++;
                                
                                        
                            }
                            else
                            {
                                switch (uploadResault)
                                {
                                    case HrdLogUploadResult.Exception:
                                                                                
                                        string text = LANG.Lang.formatText("FormSendOnClosing", "Error1", "Error sending data to {0}.", "HrdLog");
                                        Log.Add(text);
                                        if (reportToLog) backgroundWorker1.ReportProgress(-150, text);
                                        Log.AddException(externalServices.lastHRDException);
                                        return thereIsAnySend;

                                    // An error element in the reply stops the run with the message
                                    // about invalid user or code, and every later record stays
                                    // unflagged.
                                    case HrdLogUploadResult.Error:
                                        string ex = LANG.Lang.formatText("FormSendOnClosing", "Error2", "Error. Invalid {0} data (user/code, etc.).", "HrdLog");
                                        Log.Add(ex);
                                        if (reportToLog) backgroundWorker1.ReportProgress(-150, ex);
                                        if (externalServices.lastHRDException != null) Log.AddException(externalServices.lastHRDException);
                                        return thereIsAnySend;
                                        

                                    default: break;

                                }
                            }

                            // delay time to mark as synced in database (for unfinished jobs)
                            if (toSaveTicksHRD < 100) backgroundWorker1.ReportProgress(goodOnes + skippedOnes);
                            else { if (i % 2 == 0) backgroundWorker1.ReportProgress(goodOnes + skippedOnes); }

                        }


                        // wait for a while...
                        for (int y = 0; y < 5; y++) { System.Threading.Thread.Sleep(15); if (backgroundWorker1.CancellationPending) // cancel
                            {
                                if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "cancelJob", "{0} canceled...", "HrdLog"));
                                return thereIsAnySend;
                            }
                        }

                    } // end of loop

                    if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "TotalAdifs", "{0} Number of records: {1}.\r\nSended: {2}. Skipped: {3} ", "HrdLog", (goodOnes + skippedOnes).ToString(), goodOnes.ToString(), skippedOnes.ToString()));
                }
                else
                {
                    // No request is made when prepareHRDuserAndCode returns anything other than 0.
                    string ex = LANG.Lang.formatText("FormSendOnClosing", "Error3", "Error preparing {0} data – invalid user/code, etc.", "HrdLog");
                    Log.Add(ex);
                    if (reportToLog) backgroundWorker1.ReportProgress(-150, ex);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged here; unlike the QRZ and LoTW senders, no text goes
                // to the UI, but the finish report still follows.
                Log.AddException(ex);
            }


            backgroundWorker1.ReportProgress(-100, LANG.Lang.formatText("FormSendOnClosing", "FinishJob", "Finish sending to {0}", "HrdLog"));

            return thereIsAnySend;
        }





        #region CLUB_LOG

        // club log
        public static volatile bool useClub = false;

        /// <summary>
        /// Club Log credentials, trimmed in place by prepareClubLogCredentials before each upload
        /// run and sent as form fields.
        /// </summary>
        [PROCKI.ConditionalStringEncryption()]
        public static volatile string clubEmail = "";
        [PROCKI.ConditionalStringEncryption()]
        public static volatile string clubPass = "";
        [PROCKI.ConditionalStringEncryption()]
        public static volatile string clubCallSign = "";


        /// <summary>
        /// Sent as the api form field with every upload.
        /// </summary>
        public static readonly string clubLogApiKey = "YOUR_CLUBLOG_API_KEY";
        /// <summary>
        /// Read from the URLS config section on each access.
        /// </summary>
        public static string clubLogUrl => Config.ReadValue("URLS", "clubLog", "https://clublog.org/putlogs.php");

        /// <summary>
        /// While true, sendToClubLogBackground refuses to run. It is set by setClubLogError on any
        /// failed upload and stored by SAVE.
        /// </summary>
        public static bool clubLogError = false;
        public static string clubLogErrorCode = "";
        public static DateTime? clubLogLastSendingTime = null; // uploads cannot be more often than once per minute - from ClubLog Auto Submission Programs: Live Upload documentation


        /// <summary>
        /// Suspends uploads and saves at once, so the suspension comes back through LOAD after a
        /// restart.
        /// </summary>
        public static void setClubLogError(string errorCode)
        {
            clubLogError = true;
            clubLogErrorCode = errorCode;
            SAVE();
        }


        /// <summary>
        /// The stored code is inserted into the localized text, for example "HTTP 403" or an
        /// exception type name.
        /// </summary>
        public static string clubLogErrorText()
        {
            return LANG.Lang.formatText("FormSendOnClosing", "ClubLogError", "Club Log reported an error: {0}\r\nTo prevent your IP address from being blocked, uploading has been suspended.\r\nPlease open the configuration, verify your credentials, and re-enable Club Log uploads.", clubLogErrorCode); 
        }

        /// <summary>
        /// Resets only the in-memory fields; SAVE must follow, or the next LOAD restores the stored
        /// error.
        /// </summary>
        public static void clearClubLogError()
        {
            clubLogError = false;
            clubLogErrorCode = "";
        }




        /// <summary>
        /// Null or whitespace-only input becomes empty. Otherwise the value is trimmed, then CR and
        /// LF are removed anywhere in it, so " x\r\ny" becomes "xy".
        /// </summary>
        private static string CleanClubLogField(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return string.Empty;

            return s
                .Trim()
                .Replace("\r", "")
                .Replace("\n", ""); // remove hiddens
        }


        /// <summary>
        /// Overwrites the three static fields with cleaned values. Returns 0 if all are set and -3
        /// if all are empty; otherwise it returns the code for the first missing one: -1 email, -2
        /// password, -4 call sign. Example: email and call sign set, password empty → -2.
        /// </summary>
        public static int prepareClubLogCredentials()
        {
            clubEmail = CleanClubLogField(clubEmail);
            clubPass = CleanClubLogField(clubPass);
            clubCallSign = CleanClubLogField(clubCallSign);

            if (string.IsNullOrWhiteSpace(clubEmail) && string.IsNullOrWhiteSpace(clubPass) && string.IsNullOrWhiteSpace(clubCallSign)) return -3;
            if (string.IsNullOrWhiteSpace(clubEmail)) return -1;
            if (string.IsNullOrWhiteSpace(clubPass)) return -2;
            if (string.IsNullOrWhiteSpace(clubCallSign)) return -4;

            return 0;
        }

        /// <summary>
        /// Checks three gates before any work: a stored error (progress -200), an upload less than
        /// 60 s ago (progress -300) and incomplete credentials; each returns false. It then
        /// collects unflagged QSOs into one ADIF package and uploads at most one package per call.
        /// Records are flagged only after the server accepts the package they belong to.
        /// </summary>
        public static bool sendToClubLogBackground(global::LOGBOOK.FormLOGS fLogs, BackgroundWorker backgroundWorker1, int toSaveTicksClubLog, bool reportToLog, bool last48h)
        {
            if (clubLogError)
            {
                backgroundWorker1.ReportProgress(-200);
                return false; // stop sending, we have a ban
            }

            //  ClubLog must not exceed 1 upload per minute
            if (clubLogLastSendingTime.HasValue && (DateTime.UtcNow - clubLogLastSendingTime.Value).TotalSeconds < 60)
            {
                backgroundWorker1.ReportProgress(-300);
                return false;  // UI can display await message
            };

            if (prepareClubLogCredentials() != 0)
            {
                string ex = LANG.Lang.formatText("FormSendOnClosing", "Error3", "Error preparing {0} data – invalid user/code, etc.", "ClubLog");
                Log.Add(ex);
                if (reportToLog) backgroundWorker1.ReportProgress(-150, ex);
                return false;
            }
            


            if (backgroundWorker1.CancellationPending) return false;
            for (int i = 0; i < 5; i++)
            {
                if (backgroundWorker1.CancellationPending) return false;
                System.Threading.Thread.Sleep(20);
            }

            Log.Add("CLUBLOG SEND: " + toSaveTicksClubLog.ToString() + "QSO. Is Last48h=" + last48h.ToString() + ". Reporting to UI=" + reportToLog.ToString());

            // Code -13 passes the expected Club Log record total.
            backgroundWorker1.ReportProgress(-13, toSaveTicksClubLog);

            // sending

            bool thereIsAnySend = false;
            SendedList.Clear();

            int goodOnes = 0;
            int skippedOnes = 0;
            int qsosInPendingPackage = 0;

            // exceeding 200+ QSO (or 300 QSO) usually indicates that the user is submitting records from multiple different DXCC entities in a single upload or not using time filters.
            int qsoChunkLimit = 200;
            // The chunk limit is 300 records when reporting to the UI and 200 otherwise.
            if (reportToLog) qsoChunkLimit = 300;

            try
            {
                bool removeDuplicates = externalServices.removeDuplicates;

                DateTime now = DateTime.UtcNow;
                if (!fLogs.book.timeInUTC) now = DateTime.Now;


                IMPORT_EXPORT.template ta = new IMPORT_EXPORT.template();
                string contest = fLogs.book.getContestID();

                StringBuilder sl = new StringBuilder();
                // Indices of records in the pending package; they are flagged together with
                // listOfDuplicites only after a successful upload.
                List<int> listQsosInPackege = new List<int>();
                List<int> listOfDuplicites = new List<int>();

                List<LogBook.logElement> list = new List<LogBook.logElement>(fLogs.book.log);



                for (int i = 0; i < list.Count; i++)
                {
                    if (backgroundWorker1.CancellationPending) // cancel
                    {
                        if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "cancelJob", "{0} canceled...", "ClubLog"));
                        return thereIsAnySend;
                    }

                    if (list[i].isDeleted || list[i].sendedToClub) continue;

                    LogBook.logElement actualQso = new LogBook.logElement(list[i]);
                    actualQso.mode = global::LOGBOOK.FormLOGS.removeModeLSB(actualQso.mode);

                    actualQso.theirCallSign = LogBook.cleanCallSign(actualQso.theirCallSign, cleanTheirCallSignPrefix, cleanTheirCallSignSuffix);
                    actualQso.myCallSign = LogBook.cleanCallSign(actualQso.myCallSign, cleanMyCallSignPrefix, cleanMyCallSignSuffix);



                    // condition to skip/prepare or not
                    bool prepareIt = true;



                    // not older than last 48h?
                    if (last48h && actualQso.dateIsValid)
                    {
                        if ((now - actualQso.date).TotalHours > 48.0)
                        {
                            prepareIt = false;
                            skippedOnes++;
                        }
                    }


                    // prepare only one time for one to/from call, band, mode, date and time
                    if (removeDuplicates)
                    {
                        if (isOnSendedList(actualQso.dateString + actualQso.theirCallSign + actualQso.band + actualQso.mode + actualQso.frequency))
                        {
                            // Duplicates are not flagged here; they wait for the package upload
                            // and are flagged only if it succeeds.
                            listOfDuplicites.Add(i);

                            prepareIt = false;

                            skippedOnes++;

                           
                        }
                    }

                    if (prepareIt)
                    {

                        if (backgroundWorker1.CancellationPending) // cancel
                        {
                            if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "cancelJob", "{0} canceled...", "ClubLog"));
                            return thereIsAnySend;
                        }

                        // Each record is one adiffMINI line ending in CRLF, appended to the shared
                        // package.
                        string adif = ta.fillItem(ta.adiffMINI, actualQso, true, fLogs.book.timeInUTC, adiff.FrequencyType.MHz, contest).Replace("\r", "").Replace("\n", " ").Trim() + "\r\n";
                       
                        sl.Append(adif);
                        qsosInPendingPackage++;
                        listQsosInPackege.Add(i); // for aggregated sending uploading large packages 
                       
                        // send every chunk
                        if (qsosInPendingPackage >= qsoChunkLimit)
                        {
                            // A failed upload has already recorded and saved the error inside
                            // sendingToClubLog; nothing in this package is flagged.
                            if (!sendingToClubLog(sl))
                            {
                                backgroundWorker1.ReportProgress(-200); // write club log error to ui
                                return thereIsAnySend;
                            }

                            // goodOnes grows only by packages the server accepted.
                            goodOnes += qsosInPendingPackage;
                            qsosInPendingPackage = 0;
                            sl.Clear();

                            // mark as sended
                            for (int k = 0; k < listQsosInPackege.Count; k++)
                                list[listQsosInPackege[k]].sendedToClub = true;               

                            if (listOfDuplicites.Count > 0)
                            {
                                // mark als skipped
                                for (int k = 0; k < listOfDuplicites.Count; k++)
                                    list[listOfDuplicites[k]].sendedToClub = true;
                            }

                            thereIsAnySend = true;

                            // Tick/delay not needed now, marking as sended is at the end of chunk sending

                            backgroundWorker1.ReportProgress(goodOnes + skippedOnes);

                            listOfDuplicites.Clear();
                            listQsosInPackege.Clear();
                            

                            if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "ClubLogLimit", "The limit of {0} QSOs has been reached. Please wait one minute and try again.", qsoChunkLimit.ToString()));

                            // After break, sl is empty, so the block after the loop is skipped and
                            // the remaining records wait for a later call, which the 60-second
                            // gate holds back. Example: 450 pending with limit 200 → 200 sent now,
                            // the rest later.
                            break; // toto zabrani aby sa poslalo viacej paketov za krat (world cup DX, etc.)
                        }
                       
                    }

                } // end of loop

                // send last chunk of packages
                if (sl.Length > 0)
                {
                    // Sends the partial package when the loop ended without reaching the limit,
                    // for example 120 records with limit 200.
                    if (!sendingToClubLog(sl))
                    {
                        backgroundWorker1.ReportProgress(-200); // write club log error to ui
                        return thereIsAnySend;
                    }

                    thereIsAnySend = true;
                    goodOnes += qsosInPendingPackage;

                    // mark as sended
                    for (int k = 0; k < listQsosInPackege.Count; k++)
                        list[listQsosInPackege[k]].sendedToClub = true;
                    
                    if (listOfDuplicites.Count > 0)
                    {
                        // mark als skipped
                        for (int k = 0; k < listOfDuplicites.Count; k++)
                            list[listOfDuplicites[k]].sendedToClub = true;
                    }

                    // Tick/delay not needed now, marking as sended is at the end of chunk sending

                    backgroundWorker1.ReportProgress(goodOnes + skippedOnes);
                    listOfDuplicites.Clear();
                    listQsosInPackege.Clear();
                  
                }


                // Total records is good plus skipped; records left for a later call after a full
                // chunk are not counted.
                if (reportToLog) backgroundWorker1.ReportProgress(-150, LANG.Lang.formatText("FormSendOnClosing", "TotalAdifs", "{0} Number of records: {1}.\r\nSended: {2}. Skipped: {3} ", "ClubLog", (goodOnes + skippedOnes).ToString(), goodOnes.ToString(), skippedOnes.ToString()));

            }
            catch (Exception ex)
            {
                // Exceptions are only logged; flags already set for an accepted package stay set.
                Log.AddException(ex);
            }


            backgroundWorker1.ReportProgress(-100, LANG.Lang.formatText("FormSendOnClosing", "FinishJob", "Finish sending to {0}", "ClubLog"));

            return thereIsAnySend;
        }



        /// <summary>
        /// Sends the ADIF package as multipart/form-data with a file part and email, password,
        /// callsign and api fields. Returns true only for HTTP 200, after recording the time for
        /// the one-minute gate. Every failure calls setClubLogError, which suspends further uploads
        /// and saves the settings.
        /// </summary>
        private static bool sendingToClubLog(StringBuilder sbAdi)
        {
            // When no <EOH> is present, Program.adifHeader is inserted into the caller's
            // StringBuilder itself, so the caller's package now begins with the header.
            try
            {
                // header not created? (export log via UI does, but cleaning DB from duplicites not)
                if (sbAdi.ToString().IndexOf("<EOH>", StringComparison.OrdinalIgnoreCase) < 0)
                    sbAdi.Insert(0, Program.adifHeader);



                // prepare all object as bytes
                byte[] adiBytes = Encoding.UTF8.GetBytes(sbAdi.ToString());
                // The boundary comes from the current tick count in hex; it must not appear inside
                // the ADIF data, or the server would end the file part there.
                string boundary = "----WebKitFormBoundary" + DateTime.Now.Ticks.ToString("x");


                // prepare body
                var request = (HttpWebRequest)WebRequest.Create(clubLogUrl);
                request.Method = "POST";
                request.ContentType = $"multipart/form-data; boundary={boundary}";

                // to prevent app from hang
                request.Timeout = 5000;  // 5 s connect/read
                request.ReadWriteTimeout = 20000; // max 20s stream operation
                request.KeepAlive = false;


                // Part order: the file part first, then four text fields, then the closing
                // boundary with two trailing dashes.
                using (var reqStream = request.GetRequestStream())
                {
                    // file
                    WriteString(reqStream, $"--{boundary}\r\n");
                    WriteString(reqStream, "Content-Disposition: form-data; name=\"file\"; filename=\"log.adi\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                    reqStream.Write(adiBytes, 0, adiBytes.Length);
                    WriteString(reqStream, "\r\n");

                    // additional fields
                    WriteFormField(reqStream, boundary, "email", clubEmail);
                    WriteFormField(reqStream, boundary, "password", clubPass);
                    WriteFormField(reqStream, boundary, "callsign", clubCallSign);
                    WriteFormField(reqStream, boundary, "api", clubLogApiKey);

                    // end part
                    WriteString(reqStream, $"--{boundary}--\r\n");
                }

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    // GetResponse throws WebException for error statuses such as 4xx and 5xx, so
                    // this check sees only other non-200 codes that reach it.
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        setClubLogError("HTTP " + ((int)response.StatusCode).ToString());
                        return false;
                    }
                }

                // Only a successful upload starts the one-minute wait checked at the top of
                // sendToClubLogBackground.
                clubLogLastSendingTime = DateTime.UtcNow;

                return true;
            }
            catch (WebException wex)
            {
                string code = "WebException";
                // When the server answered with an error status, its body is logged and the code
                // is stored as "HTTP" plus the number. Without a response, such as on a timeout,
                // the code is "WebException".
                if (wex.Response is HttpWebResponse resp)
                {
                    code = "HTTP " + ((int)resp.StatusCode).ToString();
                    using (var sr = new StreamReader(resp.GetResponseStream()))
                        Log.Add("ClubLog response: " + sr.ReadToEnd());
                }
                setClubLogError(code);
                return false;
            }
            catch (Exception ex)
            {
                // Any other failure stores the exception type name as the code.
                setClubLogError(ex.GetType().Name);
                return false;
            }
        }


        // help
        private static void WriteString(Stream s, string text)
        {
            // Bytes are UTF-8 without a byte order mark, the same encoding used for the ADIF data.
            var b = Encoding.UTF8.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        /// <summary>
        /// Writes one text part: the boundary line, a Content-Disposition line with the field name,
        /// a blank line, then the value and CRLF. A null value is sent as an empty value.
        /// </summary>
        private static void WriteFormField(Stream s, string boundary, string name, string value)
        {
            WriteString(s, $"--{boundary}\r\n");
            WriteString(s, $"Content-Disposition: form-data; name=\"{name}\"\r\n\r\n");
            WriteString(s, (value ?? string.Empty) + "\r\n");
        }

        #endregion
    }
}
