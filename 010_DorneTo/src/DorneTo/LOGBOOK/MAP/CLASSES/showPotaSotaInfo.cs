/*
 * Builds the multi-line text shown for a POTA park, a SOTA summit, a WWFF reference or a custom
 * field. Each row is a localized label, padded by addLength, followed by its value, and rows are
 * joined with CRLF. Labels come from LANG.Lang.getText under a form name. Park, summit and WWFF
 * texts get a My/Their heading, and a closing warning with the last update time when their data
 * source reports old data. showShortPotaInfoStringFromGrid reads a park row from a DataGridView
 * and passes it to showShortPotaString.
 */
using System;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Windows.Forms;


namespace DorneTo.LOGBOOK.MAP.CLASSES
{
    internal static class showPotaSotaInfo
    {
        /// <summary>
        /// The grid is computed from lat and lon. Coordinates use F4 in the invariant culture, so
        /// 49.19512 becomes "49.1951" with a dot in every locale.
        /// </summary>
        public static string showShortPotaString(
            string country,
            string parkCode,
            string parkName,
            string regionCode,
            double lat,
            double lon,
            int attemps,
            int activations,
            int qsos,
            bool myPark)
        {
            string formName = nameof(FormPotaInfo);

            string grid = gridSquare.CoordinatesToGrid(lat, lon);

            string rtn = addLength(LANG.Lang.getText(formName, "Country", "")) + country + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Refference", "")) + parkCode + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Park Name", "")) + parkName + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Locations", "")) + regionCode + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Grid", "")) + grid + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Lat", "")) + lat.ToString("F4", CultureInfo.InvariantCulture) + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Lon", "")) + lon.ToString("F4", CultureInfo.InvariantCulture) + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Attemps", "")) + attemps.ToString() + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Activations", "")) + activations.ToString() + "\r\n";
            // This last row has no trailing CRLF, so the warning's double CRLF leaves exactly one
            // blank line.
            rtn += addLength(LANG.Lang.getText(formName, "QSOs", "")) + qsos.ToString();

            // The heading is added only after the body is built, with one blank line between them.
            if (myPark)
                rtn = LANG.Lang.getText(formName, "My Park", "") + "\r\n\r\n" + rtn;
            else
                rtn = LANG.Lang.getText(formName, "Their Park", "") + "\r\n\r\n" + rtn;

            // Unlike the labels, this text has an English default, and the last update time
            // follows it in parentheses.
            if (myFields.pParks.isOldData())
            {
                rtn = rtn + "\r\n\r\n" + LANG.Lang.getText(formName, "oldParksData", "Park data may be out of date.") +
                            "\r\n(" + myFields.pParks.LastUpdateTimeString + ")";
            }
            return rtn;
        }
        /// <summary>
        /// Pads the label with spaces to 15 characters and adds ": " so values line up in a
        /// monospaced view. For example, "Lat" gets 12 spaces. A longer label is kept whole, and a
        /// null label throws.
        /// </summary>
        public static string addLength(string v)
        {
            while (v.Length < 15)
                v += " ";

            return v + ": ";
        }
        /// <summary>
        /// Column 4 is not read, because the grid is recomputed from lat and lon. A null cell or an
        /// unparsable number throws; the exception is logged and an empty string is returned. Lat
        /// and lon go through ConvDotToDecimalSep before double.Parse, which uses the current
        /// culture.
        /// </summary>
        public static string showShortPotaInfoStringFromGrid(DataGridViewRow d, bool isMy)
        {
            /*
                Pota col.0 = Country		        
                Pota col.1 = Refference	            
                Pota col.2 = Name				    
                Pota col.3 = Locations		        
                Pota col.4 = Grid		            
                Pota col.5 = Lat		            
                Pota col.6 = Lon		            
                Pota col.7 = Attemps		        
                Pota col.8 = Activations	         
                Pota col.9 = Qso			        
             */
            try
            {
                return showShortPotaString(
                    d.Cells[0].Value.ToString(),
                    d.Cells[1].Value.ToString(),
                    d.Cells[2].Value.ToString(),
                    d.Cells[3].Value.ToString(),
                    double.Parse(d.Cells[5].Value.ToString().ConvDotToDecimalSep()),
                    double.Parse(d.Cells[6].Value.ToString().ConvDotToDecimalSep()),
                    int.Parse(d.Cells[7].Value.ToString()),
                    int.Parse(d.Cells[8].Value.ToString()),
                    int.Parse(d.Cells[9].Value.ToString()),
                    isMy
                    );
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return "";
            }
        }
        /// <summary>
        /// Lat and lon here use plain ToString in the current culture, not the fixed F4 format of
        /// the park text. Altitude is shown in both metres and feet.
        /// </summary>
        public static string showShortSotaString(sotaSummit ss, bool mySummit)
        {
            string formName = nameof(FormSotaInfo);

            string grid = gridSquare.CoordinatesToGrid(ss.Latitude, ss.Longitude);

            string rtn = addLength(LANG.Lang.getText(formName, "Summit", "")) + ss.SummitCode + " " + ss.SummitName + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Lat", "")) + ss.Latitude.ToString() + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Lon", "")) + ss.Longitude.ToString() + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Association Name", "")) + ss.AssociationName + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Region Name", "")) + ss.RegionName + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Alt", "")) + ss.AltM.ToString() + "m /" + ss.AltFt.ToString() + "ft\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Grid", "")) + grid + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Points", "")) + ss.Points.ToString() + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Bonus Points", "")) + ss.BonusPoints.ToString() + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Valid From", "")) + map.niceDateString(ss.ValidFrom) + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Valid To", "")) + map.niceDateString(ss.ValidTo) + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Activation Count", "")) + ss.ActivationCount.ToString() + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Activation Date", "")) + map.niceDateString(ss.ActivationDate) + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Activation Call", "")) + ss.ActivationCall + "\r\n";

            if (mySummit)
                rtn = LANG.Lang.getText(formName, "My Summit", "") + "\r\n\r\n" + rtn;
            else
                rtn = LANG.Lang.getText(formName, "Their Summit", "") + "\r\n\r\n" + rtn;

            if (myFields.sSummits.isOldData())
            {
                rtn = rtn + "\r\n\r\n" + LANG.Lang.getText(formName, "oldSummitsData", "Summits data may be out of date.") +
                            "\r\n(" + myFields.sSummits.LastUpdateTimeString + ")";
            }
            return rtn;
        }
        /// <summary>
        /// The caller supplies the heading as fieldName, with no My/Their choice and no old-data
        /// check; labels are looked up under FormSotaInfo.
        /// </summary>
        public static string showShortCustomString(customField cf, string fieldName)
        {
            string formName = nameof(FormSotaInfo);

            string grid = gridSquare.CoordinatesToGrid(cf.Latitude, cf.Longitude);

            string rtn = fieldName + "\r\n\r\n" + addLength(LANG.Lang.getText(formName, "Code", "")) + cf.Code + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Name", "")) + cf.Name + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Lat", "")) + cf.Latitude.ToString() + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Lon", "")) + cf.Longitude.ToString() + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Grid", "")) + grid + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Decription", "")) + cf.Description + "\r\n";
            return rtn;
        }

        /// <summary>
        /// Labels are looked up under FormSotaInfo, and the reference label uses the key
        /// "wwffRefference" with "Refference" as its default.
        /// </summary>
        internal static string showShortWWFFString(wwFloraFaunaField ff, bool my)
        {
            string formName = nameof(FormSotaInfo);

            string grid = gridSquare.CoordinatesToGrid(ff.latitude, ff.longitude);

            string rtn = addLength(LANG.Lang.getText(formName, "wwffRefference", "Refference")) + ff.reference + " " + ff.name + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Lat", "")) + ff.latitude.ToString() + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Lon", "")) + ff.longitude.ToString() + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Country", "")) + ff.country + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Grid", "")) + grid + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Notes", "")) + ff.notes + "\r\n"; ;
            rtn += addLength(LANG.Lang.getText(formName, "QSO Count", "")) + ff.qsoCount.ToString() + "\r\n";
            rtn += addLength(LANG.Lang.getText(formName, "Last Act. Date", "")) + map.niceDateString(ff.lastAct) + "\r\n";

            if (my)
                rtn = LANG.Lang.getText(formName, "My Refference", "") + "\r\n\r\n" + rtn;
            else
                rtn = LANG.Lang.getText(formName, "Their Refference", "") + "\r\n\r\n" + rtn;

            if (myFields.wwFloraF.isOldData())
            {
                rtn = rtn + "\r\n\r\n" + LANG.Lang.getText(formName, "oldWWFFData", "WWFF data may be out of date.") +
                            "\r\n(" + myFields.wwFloraF.LastUpdateTimeString + ")";
            }

            return rtn;
        }
    }
}
