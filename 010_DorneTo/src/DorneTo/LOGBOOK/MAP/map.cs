using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DorneTo.LOGBOOK.MAP
{
    /// <summary>
    /// The logbook's map: the distance and bearing between my locator and theirs on the distance
    /// button, and the map window fMap with my point ("2") and their point ("1"), or a park,
    /// summit, WWFF or custom reference.
    /// </summary>
    public class map
    {
        private global::LOGBOOK.FormLOGS fLogs;
        private Form owner;
        public FormQSOMap fMap;

        public map(global::LOGBOOK.FormLOGS fLogs)
        {
            this.fLogs = fLogs;
            owner = fLogs;
        }

        public void setOwner(Form owner)
        {
            if (owner != null) this.owner = owner;
        }

        public bool isMyMapVisible
        {
            get { return fMap != null && !fMap.IsDisposed && fMap.Visible; }
        }

        /// <summary>
        /// Closes the map window; id only tells the log which caller closed it.
        /// </summary>
        public void closeFmap(int id)
        {
            try
            {
                if (fMap != null && !fMap.IsDisposed) fMap.Close();
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            fMap = null;
            Log.Add("map closed (" + id.ToString() + ")");
        }

        /// <summary>
        /// Puts the distance in km on button (its Tag gets the bearings, " / " separated) when both
        /// locators are valid, and shows both points on the map when the map is enabled and the
        /// user clicked, or showMap is set and the settings show the map automatically
        /// (autoShowMap). False without two valid locators.
        /// </summary>
        public bool distanceClick(Form owner, XText myGrid, XText theirGrid, Control button, bool clicked, bool distanceOnly, bool mapEnable, bool showMap)
        {
            setOwner(owner);
            if (!gridSquare.GridToCoordinates(myGrid.Text, out double lat1, out double lon1) ||
                !gridSquare.GridToCoordinates(theirGrid.Text, out double lat2, out double lon2))
            {
                button.Text = "-";
                button.Tag = "";
                return false;
            }
            double km = gridSquare.Distance(lat1, lon1, lat2, lon2);
            double az = gridSquare.Bearing(lat1, lon1, lat2, lon2);
            double back = gridSquare.Bearing(lat2, lon2, lat1, lon1);
            button.Text = km.ToString("0", CultureInfo.InvariantCulture) + " km";
            button.Tag = " / " + LANG.Lang.getText("FormLOGS", "Azimuth", "Azimuth") + ": " + az.ToString("0") + "°" +
                         " / " + LANG.Lang.getText("FormLOGS", "BackAzimuth", "Back azimuth") + ": " + back.ToString("0") + "°" +
                         " / " + (km * 0.621371).ToString("0", CultureInfo.InvariantCulture) + " mi";
            if (!distanceOnly && mapEnable && (clicked || (showMap && fLogs.autoShowMap)))
            {
                FormQSOMap m = getMap();
                m.setPoint("2", lat1, lon1, myGrid.Text.Trim().ToUpper());
                m.setPoint("1", lat2, lon2, theirGrid.Text.Trim().ToUpper());
                m.line = true;
                m.Text = LANG.Lang.getText("FormQSOMap", "Distance", "Distance") + ": " + button.Text + ", " + az.ToString("0") + "°";
                showMap2();
            }
            return true;
        }

        /// <summary>
        /// One locator on the map, kind "1" their point, "2" mine.
        /// </summary>
        public void showMapPoint(Form owner, string grid, string kind)
        {
            setOwner(owner);
            if (!gridSquare.GridToCoordinates(grid, out double lat, out double lon)) return;
            showPoint(kind, lat, lon, grid.Trim().ToUpper());
        }

        public void showSummit(Form owner, sotaSummit s, string kind)
        {
            setOwner(owner);
            showPoint(kind, s.Latitude, s.Longitude, s.SummitCode + " " + s.SummitName);
        }

        public void showPark(Form owner, potaPark p, string kind)
        {
            setOwner(owner);
            showPoint(kind, p.lat, p.lon, p.parkCode + " " + p.parkName);
        }

        public void showWWFF(Form owner, wwFloraFaunaField f, string kind)
        {
            setOwner(owner);
            showPoint(kind, f.latitude, f.longitude, f.reference + " " + f.name);
        }

        public void showCustomField(Form owner, customField c, string kind)
        {
            setOwner(owner);
            showPoint(kind, c.Latitude, c.Longitude, c.Code + " " + c.Name);
        }

        private void showPoint(string kind, double lat, double lon, string label)
        {
            FormQSOMap m = getMap();
            m.clearPoints();
            m.line = false;
            m.setPoint(kind, lat, lon, label);
            m.Text = label + " (" + gridSquare.CoordinatesToGrid(lat, lon) + ")";
            showMap2();
        }

        private FormQSOMap getMap()
        {
            if (fMap == null || fMap.IsDisposed) fMap = new FormQSOMap();
            return fMap;
        }

        private void showMap2()
        {
            fMap.Invalidate(true);
            if (!fMap.Visible) DorneTo.Program.ShowForm(fMap, (int)DorneTo.Program.showF.center, false, owner);
            else fMap.BringToFront();
        }

        /// <summary>
        /// A date as yyyy-MM-dd, or "" for no date (DateTime.MinValue).
        /// </summary>
        public static string niceDateString(DateTime d)
        {
            if (d == DateTime.MinValue || d == default(DateTime)) return "";
            return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
