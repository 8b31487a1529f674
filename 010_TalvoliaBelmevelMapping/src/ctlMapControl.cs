/*
 * Lets the user pick a pickup location near a source address. It shows a map image and a pageable
 * list of nearby locations fetched through WebServiceAgent, with pan and zoom buttons, a zoom
 * track bar, a requested date and hour filter, and driving directions for any result. Each remote
 * call (nearby search, map, directions) runs on a thread-pool thread through a delegate's
 * BeginInvoke while statusDialog shows a wait box holding a CancelObject. The matching callback
 * moves back to the UI thread and applies the result. The calls share currentAddressResult, the
 * zoom and pan fields, recordStartIndex and searchRequestedDate, so SourceAddress must be set
 * before any button that searches, maps or gives directions is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting;
using System.Windows.Forms;

using Talvolia.Belmevel.GUI;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.ServiceAgents;

using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.Mapping;


namespace Talvolia.Belmevel.Mapping
{
	/// <summary>
	/// Meant to be hosted directly on a Form: ShowWait casts Parent to Form, and the select and
	/// cancel handlers set ParentForm.DialogResult.
	/// </summary>
	public class ctlMapControl : System.Windows.Forms.UserControl
	{
		#region Locals

        /// <summary>
        /// Start and end of the last directions request, kept so ShowDirections can label the
        /// dialog after the asynchronous call returns.
        /// </summary>
        private Talvolia.Belmevel.MappingObjects.Location ddStart = null;
        private Talvolia.Belmevel.MappingObjects.Location ddEnd = null;

        /// <summary>
        /// One wait dialog reused by every asynchronous call; each callback closes it unless the
        /// call was cancelled.
        /// </summary>
        private dlgStatus statusDialog = new dlgStatus();

        private ITalvoliaProductionLocation _selectedLocation = null;
        /// <summary>
        /// When true, the next UpdateNearbyUI clears and rebuilds the result panels; it is set by
        /// every new search or page change and cleared once panels are built.
        /// </summary>
        private bool uiResultsNeedRebuild = true;
        /// <summary>
        /// Shared by the nearby and map calls on worker threads; GetDirections creates its own
        /// agent instead.
        /// </summary>
        private WebServiceAgent agent = new WebServiceAgent();

        /// <summary>
        /// Origin address for searches, maps and directions; it is set from SourceAddress.
        /// </summary>
        private Talvolia.Belmevel.MappingObjects.Location currentAddressResult = null;
        private Talvolia.Belmevel.MappingObjects.Location _sourceAddress = null;

        /// <summary>
        /// Smaller values zoom in: the zoom-in button subtracts 0.25 and the zoom-out button adds
        /// it. CheckZoom keeps the value between 0.1 and 2.
        /// </summary>
        private double currentZoomFactor = 0;
        private double currentPanX = 0;
        private double currentPanY = 0;

        /// <summary>
        /// Pan step added to or taken from currentPanX or currentPanY by each compass button; the
        /// centre button resets both pans to 0.
        /// </summary>
        private double panYNearbyIncrement = 0.15;
        private double panXNearbyIncrement = 0.15;

        /// <summary>
        /// Zero-based index of the first result on the current page; it moves in steps of
        /// DEFAULT_PAGE_INTERVAL.
        /// </summary>
        private int recordStartIndex = 0;
        /// <summary>
        /// Copy of RequestedDate taken on the UI thread just before each call starts, so worker
        /// threads never read the picker controls.
        /// </summary>
        private DateTime searchRequestedDate;

        private Talvolia.Belmevel.MappingObjects.LocationResult currentNearbyResult = null;


        private const double DEFAULT_ZOOM_DIRECTIONS = 0.05;
        private const double DEFAULT_RADIUS_NEARBY = 50;

        /// <summary>
        /// Next is disabled once recordStartIndex reaches DEFAULT_PAGE_MAX, so pages can start at
        /// 0, 10 and 20.
        /// </summary>
        private const int DEFAULT_PAGE_INTERVAL = 10;
        private const int DEFAULT_PAGE_MAX = 20;

        private const double DEFAULT_ZOOM_NEARBY = 1;
        private const double ZOOM_NEARBY_INTERVAL = .25;
        private const double ZOOM_NEARBY_MAX = 2;

        /// <summary>
        /// Fixed image size sent to the directions service; it does not depend on pbMap's size.
        /// </summary>
        private const int DRIVING_DIRECTIONS_MAP_WIDTH = 394;
        private const int DRIVING_DIRECTIONS_MAP_HEIGHT = 216;


        /// <summary>
        /// ZOOM_MAP_MAX is the smallest zoom factor CheckZoom allows, and so the furthest zoom-in.
        /// </summary>
        private const double DEFAULT_ZOOM_MAP_LOC = .06;
        private const double ZOOM_MAP_INTERVAL = .02;
        private const double ZOOM_MAP_MAX = .1;

        // region agent calls 
        private Talvolia.Belmevel.MappingObjects.LatLong lastMapCenterMapDetail = null;
        /// <summary>
        /// GetMap copies selectedCenterMapDetail into lastMapCenterMapDetail when newLocation is
        /// true, and UpdateMapUI replaces it with the centre the map service returns.
        /// </summary>
        private Talvolia.Belmevel.MappingObjects.LatLong selectedCenterMapDetail = null;


		#endregion

        private Label lblSelectLocationStatic;
        private Label lblRequestedDateStatic;
        private ComboBox cbRequestedTime;
        private Button btnUpdateRequestedTime;
        private Button btnPreviousTen;
        private Button btnNextTen;
        private Button btnCancel;
        private Panel pnlRequestedDateInfo;
        private Panel pnlMapView;
        private Panel pnlHeaderPanel;
        private Panel pnlRequestedDate;
        private Panel pnlDirections;
        private Panel pnlButtonPanel;
        private PictureBox pbMap;
        private Button btnWest;
        private Button btnNorth;
        private Button btnCenter;
        private Button btnEast;
        private Button btnSouth;
        private Button btnZoomIn;
        private TrackBar trackBar1;
        private Button btnZoomOut;
        private Panel pnlResults;
        
        private Label lblSelectStatic;
        private Label lblLocationStatic;
        private Label lblDistanceStatic;
        private Label lblDirectionsStatic;
        private DateTimePicker calRequestedDate;

		private System.ComponentModel.Container components = null;


        #region Constructor, Events

        /// <summary>
        /// Builds the controls, turns on double-buffered user painting, fills the hour list, and
        /// limits the date picker to the window from today to one year ahead.
        /// </summary>
        public ctlMapControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // This call will remedy some flicker issues.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            // Fill time picker
            cbRequestedTime.DataSource = GUIFormat.CreatePickupHourList();
           

            calRequestedDate.MinDate = DateTime.Today;

            DateTime maxRequestedDate = DateTime.Today.AddYears(1);

            // The maximum is the last second of the same day next year, so that whole day stays
            // selectable.
            DateTime maxDate = new DateTime(maxRequestedDate.Year, maxRequestedDate.Month, maxRequestedDate.Day, 23, 59, 59);
            calRequestedDate.MaxDate = maxDate;
            
        }

        protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
        }

        /// <summary>
        /// The location chosen with a panel's select button, mapped by Locator; it stays null until
        /// a selection is made.
        /// </summary>
        internal ITalvoliaProductionLocation SelectedLocation
        {
            get
            {
                return this._selectedLocation;
            }
        }

        /// <summary>
        /// Never returns null: when nothing is selected, the selected item is not an HourItem, or
        /// reading it throws, it returns HourItem.CreateEmpty().
        /// </summary>
        private HourItem SelectedPickupHour
        {
            get
            {
                try
                {
                    HourItem item = cbRequestedTime.SelectedItem as HourItem;
                    if (item == null)
                    {
                        item = HourItem.CreateEmpty();
                    }
                    return item;
                }
                catch (Exception)
                {
                    return HourItem.CreateEmpty();
                }
            }
            set
            {
                cbRequestedTime.SelectedItem = value;
            }
        }

        /// <summary>
        /// Combines the picker's day with the chosen hour at minute 0. For example, picker day 12
        /// and hour 9 give day 12 at 09:00.
        /// </summary>
        internal DateTime RequestedDate
        {
            get
            {
                DateTime requestedDate = this.calRequestedDate.Value;
                HourItem item = this.SelectedPickupHour;
                if (!item.IsEmpty)
                {
                    return new DateTime(requestedDate.Year, requestedDate.Month, requestedDate.Day, item.Hour, 0, 0);

                }
                else
                {
                    // With no hour chosen the value is the current time, which is always earlier
                    // than MinimumRequestedTime, so every guarded action then shows the four-hour
                    // message.
                    return DateTime.Now;
                }
            }
            // Drops minutes and seconds and selects a new HourItem for the hour; whether the combo
            // finds it depends on how HourItem compares equal.
            set
            {
                this.calRequestedDate.Value = new DateTime(value.Year, value.Month, value.Day, value.Hour, 0, 0);
                this.SelectedPickupHour = new HourItem(value.Hour);

            }
        }

        public Talvolia.Belmevel.MappingObjects.Location SourceAddress
        {
            get
            {
                return _sourceAddress;
            }
            set
            {
                _sourceAddress = value;

                // A null value is stored but resets nothing. A non-null one becomes the search
                // origin and resets zoom to 1, page to 0 and marks the list for rebuild; no fetch
                // is started here.
                if (_sourceAddress != null)
                {
                    currentAddressResult = _sourceAddress;
                    uiResultsNeedRebuild = true;
                    currentZoomFactor = 1;
                    CheckZoom();
                    recordStartIndex = 0;
                }
            }
        }

        internal Talvolia.Belmevel.MappingObjects.LocationResult InitialNearbyResults
        {
            get
            {
                return this.currentNearbyResult;
            }
            // Resets zoom and paging like SourceAddress and then shows the results at once, so the
            // value and its NearbyLocations must be non-null.
            set
            {
                currentNearbyResult = value;
                uiResultsNeedRebuild = true;
                currentZoomFactor = 1;
                CheckZoom();
                recordStartIndex = 0;
                UpdateNearbyUI();
            }

        }

        #endregion



        #region Supporting Methods

        /// <summary>
        /// Next is enabled only below the page cap and while another full page could follow. With
        /// 25 locations: start 0 gives 10&lt;25 (enabled), start 10 gives 20&lt;25 (enabled), and
        /// start 20 hits the cap (disabled). Previous is off only on the first page.
        /// currentNearbyResult must be set unless the cap is already reached.
        /// </summary>
        private void CheckPaging()
        {
            if (DEFAULT_PAGE_MAX <= this.recordStartIndex)
            {
                btnNextTen.Enabled = false;
            }
            else if ((recordStartIndex + DEFAULT_PAGE_INTERVAL) < currentNearbyResult.TotalNumberOfLocations)
            {
                btnNextTen.Enabled = true;
            }
            else
            {
                btnNextTen.Enabled = false;
            }

            if (this.recordStartIndex == 0)
            {
                btnPreviousTen.Enabled = false;
            }
            else
            {
                btnPreviousTen.Enabled = true;
            }
        }

        /// <summary>
        /// Runs the search on a worker thread through the delegate's BeginInvoke.
        /// FindNearbyLocationsCallback then moves to the UI thread with BeginInvoke. The wait
        /// dialog is shown after the call starts and holds the cancel flag the worker checks.
        /// </summary>
        private void FindNearbyLocations(double zoom, double panX, double panY, double radius)
        {
            this.currentZoomFactor = zoom;
            this.currentPanX = panX;
            this.currentPanY = panY;

            CancelObject cancelObject = new CancelObject();
            // The worker reads the date from here, not from the pickers.
            searchRequestedDate = RequestedDate;

            FindNearbyLocationsDelegate del = new FindNearbyLocationsDelegate(FindNearbyLocations);
            AsyncCallback callback = new AsyncCallback(FindNearbyLocationsCallback);
            // The delegate itself is passed as the async state so the callback can call EndInvoke
            // on it. Note the argument order here is height then width.
            del.BeginInvoke(currentAddressResult, this.pbMap.Height, this.pbMap.Width, zoom, panX, panY, radius, recordStartIndex, cancelObject, callback, del);
            // ShowWait is called after BeginInvoke, so a very fast call can reach its callback
            // before the dialog opens.
            statusDialog.ShowWait((Form)this.Parent, "Finding nearby locations.", true, cancelObject);
        }

        delegate Talvolia.Belmevel.BO.Classes.CancelableResult FindNearbyLocationsDelegate(Talvolia.Belmevel.MappingObjects.Location current, int height, int width, double zoom, double currentX, double currentY, double radius, int startIndex, CancelObject cancelObject);
        /// <summary>
        /// Runs on a thread-pool thread. It writes the zoom, pan and currentNearbyResult fields
        /// from that thread, and reads the date only from searchRequestedDate.
        /// </summary>
        private CancelableResult FindNearbyLocations(Talvolia.Belmevel.MappingObjects.Location current, int height, int width, double zoom, double panX, double panY, double radius, int startIndex, CancelObject cancelObject)
        {
            CancelableResult result = new CancelableResult();
            result.CancelObject = cancelObject;
            
            this.currentZoomFactor = zoom;
            this.currentPanX = panX;
            this.currentPanY = panY;

            try
            {
                Talvolia.Belmevel.MappingObjects.LocationResult results = agent.FindNearbyLocations(current.AddressLine1, current.City, current.State, current.PostalCode, height, width, searchRequestedDate, zoom, panX, panY, radius, startIndex);
                currentNearbyResult = results;
                
                result.Result = results;

            }
            catch (Exception ex)
            {
                // An error after the user cancelled is swallowed and the result stays null; any
                // other error is rethrown and surfaces again from EndInvoke in the callback.
                if (!result.CancelObject.Cancelled)
                {
                    throw ex;
                }
            }
            

            return result;
            
        }

        /// <summary>
        /// Re-requests the map image for the current address at the given zoom and pan without
        /// rebuilding the result list.
        /// </summary>
        private void GetMap(double zoom, double panX, double panY, bool newLocation)
        {
            if (newLocation)
            {
                this.lastMapCenterMapDetail = this.selectedCenterMapDetail;
            }

            CancelObject cancelObject = new CancelObject();
            searchRequestedDate = RequestedDate;

            GetMapDelegate del = new GetMapDelegate(GetMapCall);
            AsyncCallback callback = new AsyncCallback(GetMapCallback);
            del.BeginInvoke(this.selectedCenterMapDetail, this.pbMap.Width, this.pbMap.Height, zoom, panX, panY, this.lastMapCenterMapDetail, cancelObject, callback, del);
            statusDialog.ShowWait((Form)this.Parent, "Retrieving map.", true, cancelObject);
            
        }

        /// <summary>
        /// The request is built from currentAddressResult, DEFAULT_RADIUS_NEARBY and
        /// recordStartIndex as they are when the worker runs, together with the zoom, pan and size
        /// passed in.
        /// </summary>
        private CancelableResult GetMapCall(Talvolia.Belmevel.MappingObjects.LatLong center, int width, int height, double zoom, double panX, double panY, Talvolia.Belmevel.MappingObjects.LatLong lastCenter, CancelObject cancelObject)
        {
            CancelableResult result = new CancelableResult();
            result.CancelObject = cancelObject;

            try
            {
                // GetMapTemp is passed height then width, while this method receives width first.
                Talvolia.Belmevel.MappingObjects.Map map = agent.GetMapTemp(currentAddressResult.AddressLine1, currentAddressResult.City, currentAddressResult.State, currentAddressResult.PostalCode, height, width, searchRequestedDate, zoom, panX, panY, DEFAULT_RADIUS_NEARBY, recordStartIndex);
                result.Result = map;
            }
            catch (Exception ex)
            {
                if (!result.CancelObject.Cancelled)
                    throw ex;
            }

            return result;
        }

        /// <summary>
        /// Must run on the UI thread because it replaces the picture box image and refreshes the
        /// control.
        /// </summary>
        private void UpdateMapUI(Talvolia.Belmevel.MappingObjects.Map result)
        {
            lastMapCenterMapDetail = result.NewCenter;
            pbMap.Image = result.MapImage;
            CheckZoom();
            // Let c# update the UI.
            this.Refresh();
        }

        /// <summary>
        /// Called on the thread-pool thread that finished the call, and goes on on the UI thread.
        /// The status dialog is closed on every path except cancel.
        /// </summary>
        void FindNearbyLocationsCallback(System.IAsyncResult result)
        {
            // Called back on a worker thread: the rest runs on the UI thread.
            if (this.InvokeRequired)
            {
                // Re-posts the same callback with the same IAsyncResult, so the second entry runs
                // on the UI thread and skips this branch.
                this.BeginInvoke(new AsyncCallback(FindNearbyLocationsCallback), new object[] { result });
                return;
            }
            CancelableResult results;

            try
            {
                FindNearbyLocationsDelegate del = (FindNearbyLocationsDelegate)result.AsyncState;
                results = del.EndInvoke(result);

                // A cancelled call returns without closing the dialog or touching the list.
                if (results.CancelObject.Cancelled)
                    return;

                currentNearbyResult = (Talvolia.Belmevel.MappingObjects.LocationResult)results.Result;
                
                // Close status dialog
                statusDialog.Close();
                

            }
            catch (WebServiceServerException ex)
            {
                statusDialog.Close();
                MessageBoxUtility.ShowError(this, ex.Message);
                return;
            }

            catch (Exception ex)
            {
                statusDialog.Close();
                UnknownException uX = new UnknownException(ex);
                MessageBoxUtility.ShowError(this, uX.Message);
                
                return;
            }

            UpdateNearbyUIDelegate del2 = new UpdateNearbyUIDelegate(UpdateNearbyUI);
            // Already on the UI thread at this point, so Invoke runs UpdateNearbyUI synchronously.
            this.Invoke(del2);
        }

        private delegate void UpdateMapUIDelegate(Talvolia.Belmevel.MappingObjects.Map result);
        private delegate CancelableResult GetMapDelegate(Talvolia.Belmevel.MappingObjects.LatLong center, int width, int height, double zoom, double panX, double panY, Talvolia.Belmevel.MappingObjects.LatLong lastCenter, CancelObject cancelObject);
        /// <summary>
        /// Same pattern as FindNearbyLocationsCallback: re-post to the UI thread, EndInvoke, return
        /// quietly on cancel, show server or wrapped errors, and otherwise pass the Map to
        /// UpdateMapUI.
        /// </summary>
        private void GetMapCallback(System.IAsyncResult result)
        {
            // Called back on a worker thread: the rest runs on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(GetMapCallback), new object[] { result });
                return;
            }
            CancelableResult cancelObject = null;
            Talvolia.Belmevel.MappingObjects.Map mapResult = null;


            try
            {
                GetMapDelegate del = (GetMapDelegate)result.AsyncState;
                cancelObject = del.EndInvoke(result);

                if (cancelObject.CancelObject.Cancelled)
                    return;

                // Close progress form
                statusDialog.Close();

                mapResult = (Talvolia.Belmevel.MappingObjects.Map)cancelObject.Result;
            }
            catch (WebServiceServerException ex)
            {
                statusDialog.Close();
                MessageBoxUtility.ShowError(this, ex.Message);
                return;
            }

            catch (Exception ex)
            {
                statusDialog.Close();
                UnknownException uX = new UnknownException(ex);
                MessageBoxUtility.ShowError(this, uX.Message);
                return;
            }

            UpdateMapUIDelegate del2 = new UpdateMapUIDelegate(UpdateMapUI);
            this.Invoke(del2, new object[] { mapResult });
            
        }

		/// <summary>
		/// The integer division happens before the conversion. A width of 400 gives 11 and a height
		/// of 215 gives 6.
		/// </summary>
		private int GetXPixelIncrement()
		{
			return Convert.ToInt32((double)(pbMap.Width / 35));
		}

		private int GetYPixelIncrement()
		{
			return Convert.ToInt32((double)(pbMap.Height / 35));
		}

        /// <summary>
        /// Clamps currentZoomFactor into [0.1, 2] and enables a zoom button only when there is room
        /// to move that way. For example, 0.75 enables both buttons, 0.05 becomes 0.1 with zoom-in
        /// off, and 2.25 becomes 2 with zoom-out off.
        /// </summary>
        private void CheckZoom()
        {
            if (currentZoomFactor > ZOOM_MAP_MAX)
            {
                this.btnZoomIn.Enabled = true;
            }
            else
            {
                currentZoomFactor = ZOOM_MAP_MAX;
                this.btnZoomIn.Enabled = false;
            }
            if (currentZoomFactor < ZOOM_NEARBY_MAX)
            {
                this.btnZoomOut.Enabled = true;

            }
            else
            {
                currentZoomFactor = ZOOM_NEARBY_MAX;
                this.btnZoomOut.Enabled = false;
            }
        }

        private delegate void UpdateNearbyUIDelegate();
        /// <summary>
        /// Shows the map from the latest nearby result and, when flagged, rebuilds one AddressPanel
        /// per location before updating the paging buttons. An empty page keeps the old list and
        /// map on screen.
        /// </summary>
        private void UpdateNearbyUI()
        {
            // We did not return any results...
            if (currentNearbyResult.NearbyLocations.Length == 0)
            {
                // Reset starting position & roll back paging
                if (recordStartIndex != 0)
                    recordStartIndex = recordStartIndex - 5;
                // Disable next
                btnNextTen.Enabled = false;
                // Display info
                MessageBoxUtility.ShowInformation(new NoMoreNearbyResultsException().Message);
                return;
            }

            // The picture is replaced on every call, even when the list is not rebuilt.
            this.Refresh();
            pbMap.Image = currentNearbyResult.ResultsMap.MapImage;

            if (uiResultsNeedRebuild)
            {

                pnlResults.Controls.Clear();

                if (currentNearbyResult.NearbyLocations.Length > 0)
                {
                    for (int i = 0; i < currentNearbyResult.NearbyLocations.Length; i++)
                    {
                        Talvolia.Belmevel.MappingObjects.Location location = currentNearbyResult.NearbyLocations[i];

                        AddressPanel panel = new AddressPanel();
                        // With Dock Top, BringToFront makes each new panel dock below the ones
                        // added before it, so panels list in result order from top to bottom.
                        panel.Dock = DockStyle.Top;
                        Talvolia.Belmevel.BO.Classes.DiagnosticUtils.PersistWhenDebug(location, "UpdateNearbyUI-" + i.ToString());
                        panel.Caption = location.MapNumber + ". " + location.BusinessId;
                        // The number shown is one-based across pages. With IndexOfResults 10, the
                        // first panel on the page is numbered 11.
                        panel.LoadFindResult(location, RequestedDate, currentNearbyResult.IndexOfResults + i + 1);
                        panel.Tag = location;
                        pnlResults.Controls.Add(panel);
                        panel.BringToFront();
                        panel.DriveItClicked += new DriveItClickedEventHandler(panel_DriveItClick);
                        panel.SelectItClicked += new SelectItClickedEventHandler(panel_SelectItClick);
                    }
                    this.uiResultsNeedRebuild = false;
                }
            }

            CheckPaging();
        }

        /// <summary>
        /// Stores both ends for ShowDirections, then requests a route between their coordinates at
        /// the fixed directions image size and zoom.
        /// </summary>
        private void GetDrivingDirections(Talvolia.Belmevel.MappingObjects.Location startLocation, Talvolia.Belmevel.MappingObjects.Location endLocation)
        {
            ddStart = startLocation;
            ddEnd = endLocation;

            GetDirectionsDelegate del = new GetDirectionsDelegate(GetDirections);
            CancelObject cancelObject = new CancelObject();
            AsyncCallback callback = new AsyncCallback(GetDirectionsCallback);
            del.BeginInvoke(startLocation.LatLong, endLocation.LatLong, DRIVING_DIRECTIONS_MAP_HEIGHT, DRIVING_DIRECTIONS_MAP_WIDTH, DEFAULT_ZOOM_DIRECTIONS, cancelObject, callback, del);
            statusDialog.ShowWait((Form)this.Parent, "Retrieving directions.", true, cancelObject);
        }

        delegate CancelableResult GetDirectionsDelegate(Talvolia.Belmevel.MappingObjects.LatLong start, Talvolia.Belmevel.MappingObjects.LatLong end, int picHeight, int picWidth, double zoom, CancelObject cancelObject);
        /// <summary>
        /// Runs on a thread-pool thread. It follows the same cancel rule as the other workers:
        /// errors after a cancel are swallowed, otherwise they are rethrown to EndInvoke.
        /// </summary>
        private CancelableResult GetDirections(Talvolia.Belmevel.MappingObjects.LatLong start, Talvolia.Belmevel.MappingObjects.LatLong end, int picHeight, int picWidth, double zoom, CancelObject cancelObject)
        {
            CancelableResult result = new CancelableResult();
            result.CancelObject = cancelObject;

            try
            {
                WebServiceAgent agent = new WebServiceAgent();
                Talvolia.Belmevel.MappingObjects.Route results = agent.GetDrivingDirections(start.Latitude, start.Longitude, end.Latitude, end.Longitude, picHeight, picWidth, zoom);
                result.Result = results;
            }
            catch (Exception ex)
            {
                if (!result.CancelObject.Cancelled)
                    throw ex;
            }

            return result;
        }

        private void GetDirectionsCallback(System.IAsyncResult result)
        {
            // Called back on a worker thread: the rest runs on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(GetDirectionsCallback), new object[] { result });
                return;
            }
            CancelableResult cancelObject = null;
            Talvolia.Belmevel.MappingObjects.Route directionsResults = null;

            try
            {
                GetDirectionsDelegate del = (GetDirectionsDelegate)result.AsyncState;
                cancelObject = del.EndInvoke(result);
                 
                if (cancelObject.CancelObject.Cancelled) 
                   return;

                directionsResults = (Talvolia.Belmevel.MappingObjects.Route)cancelObject.Result;
                
                // Close progress form
                statusDialog.Close();

                
            }
            catch (WebServiceServerException ex)
            {
                statusDialog.Close();
                MessageBoxUtility.ShowError(this, ex.Message);
                return;
            }

            catch (Exception ex)
            {
                statusDialog.Close();
                UnknownException uX = new UnknownException(ex);
                MessageBoxUtility.ShowError(this, uX.Message);

                return;
            }

            ShowDirectionsDelegate del2 = new ShowDirectionsDelegate(ShowDirections);
            this.Invoke(del2, new object[] { directionsResults  });
        }

        private delegate void ShowDirectionsDelegate(Talvolia.Belmevel.MappingObjects.Route result);
        /// <summary>
        /// Does nothing when the route is null. Otherwise it copies each segment into a
        /// DrivingDirection line and opens the directions dialog modally over the parent.
        /// </summary>
        private void ShowDirections(Talvolia.Belmevel.MappingObjects.Route results)
        {
            if (results != null)
            {
                // Package up results
                DrivingDirectionsResult directionsResults = new DrivingDirectionsResult();


                directionsResults.DriveImage = results.RouteMap.MapImage;

                int count = results.RouteSegments.Length;
                DrivingDirection[] tempDirections = new DrivingDirection[count];

                directionsResults.Directions.DirectionLines = tempDirections;

                int countIndex = -1;
                for (int i = 0; i < results.RouteSegments.Length; i++)
                {
                    Talvolia.Belmevel.MappingObjects.RouteSegment segment = results.RouteSegments[i];
                    
                    ++countIndex;
                    directionsResults.Directions.DirectionLines[countIndex] = new DrivingDirection();
                    // The "#.##" format rounds to two decimals and drops zeros: 3.456 gives
                    // "3.46", 0.5 gives ".5" and 0 gives an empty string.
                    directionsResults.Directions.DirectionLines[countIndex].Distance  =  segment.Distance.ToString("#.##");
                    directionsResults.Directions.DirectionLines[countIndex].Instruction = segment.Instructions;
                    directionsResults.Directions.DirectionLines[countIndex].Duration  = segment.Distance;
                }
                dlgDrivingDirections drivingDirections = new dlgDrivingDirections();
                drivingDirections.Route = results;
                drivingDirections.StartAddress = ddStart;

                
                // The start address is passed as it is, while the end address is mapped through
                // Locator first.
                drivingDirections.EndAddress = Locator.MapTalvoliaLocation(ddEnd);
                drivingDirections.ShowDialog(this.Parent);
            }
        }

		#endregion

        #region Event Handling / Button Click Events
        /// <summary>
        /// Every map and search button first checks the four-hour rule and does nothing when it
        /// fails.
        /// </summary>
        private void btnZoomIn_Click(object sender, System.EventArgs e)
        {
            if (IsValidMinimumRequestedTime())
            {
                currentZoomFactor = currentZoomFactor - ZOOM_NEARBY_INTERVAL;
                CheckZoom();
                if (currentZoomFactor > ZOOM_MAP_MAX)
                {
                    // The track bar shows 200 minus 100 times the zoom. For example, zoom 0.75
                    // gives 125. When zoom is clamped to 0.1 the bar is set to its top of 200.
                    trackBar1.Value = (int)((2 - currentZoomFactor) * 100);
                }
                else
                {
                    trackBar1.Value = 200;
                }

                GetMap(currentZoomFactor, currentPanX, currentPanY, false);

            }
        }

        private void btnZoomOut_Click(object sender, System.EventArgs e)
        {
            if (IsValidMinimumRequestedTime())
            {
                currentZoomFactor = currentZoomFactor + ZOOM_NEARBY_INTERVAL;

                CheckZoom();

                // When the zoom is clamped at 2, this sets the bar to 0, its bottom.
                trackBar1.Value = (int)((2 - currentZoomFactor) * 100);

                GetMap(currentZoomFactor, currentPanX, currentPanY, false);
            }
        }

        private void trackBar1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (IsValidMinimumRequestedTime())
            {
                // This is the inverse of the bar mapping: value 150 gives zoom 0.5. Value 200
                // gives 0, which CheckZoom raises to 0.1.
                currentZoomFactor = (trackBar1.Maximum - trackBar1.Value) / 100d;

                CheckZoom();

                GetMap(currentZoomFactor, currentPanX, currentPanY, false);
            }
        }

        private void btnEast_Click(object sender, System.EventArgs e)
        {
            if (IsValidMinimumRequestedTime())
            {
                // Pans accumulate without limit; only btnCenter_Click resets them.
                currentPanX = currentPanX + panXNearbyIncrement;
                GetMap(currentZoomFactor, currentPanX, currentPanY, false);
            }
        }

        private void btnWest_Click(object sender, System.EventArgs e)
        {
            if (IsValidMinimumRequestedTime())
            {
                currentPanX = currentPanX + -panXNearbyIncrement;
                GetMap(currentZoomFactor, currentPanX, currentPanY, false);
            }
        }

        private void btnNorth_Click(object sender, System.EventArgs e)
        {
            if (IsValidMinimumRequestedTime())
            {
                currentPanY = currentPanY + panYNearbyIncrement;
                GetMap(currentZoomFactor, currentPanX, currentPanY, false);
            }
        }

        private void btnSouth_Click(object sender, System.EventArgs e)
        {
            if (IsValidMinimumRequestedTime())
            {
                currentPanY = currentPanY + -panYNearbyIncrement;
                GetMap(currentZoomFactor, currentPanX, currentPanY, false);
            }
        }

        private void btnCenter_Click(object sender, System.EventArgs e)
        {
            if (IsValidMinimumRequestedTime())
            {
                currentPanX = 0;
                currentPanY = 0;
                GetMap(currentZoomFactor, currentPanX, currentPanY, false);
            }
        }

		private void btnNextTen_Click(object sender, System.EventArgs e)
		{
            if (IsValidMinimumRequestedTime())
            {
                // The new page is loaded by a fresh nearby search at the current zoom and pan; the
                // list is rebuilt when it returns.
                recordStartIndex = recordStartIndex + DEFAULT_PAGE_INTERVAL;
                uiResultsNeedRebuild = true;

                FindNearbyLocations(currentZoomFactor, currentPanX, currentPanY, DEFAULT_RADIUS_NEARBY);
            }
		}

		private void btnPreviousTen_Click(object sender, System.EventArgs e)
		{
            if (IsValidMinimumRequestedTime())
            {
                // The Previous button is disabled at index 0, which keeps this from going below
                // zero through the UI.
                recordStartIndex = recordStartIndex - DEFAULT_PAGE_INTERVAL;
                uiResultsNeedRebuild = true;

                FindNearbyLocations(currentZoomFactor, currentPanX, currentPanY, DEFAULT_RADIUS_NEARBY);
            }
		}

        private void btnUpdateRequestedTime_Click(object sender, EventArgs e)
        {
            if (IsValidMinimumRequestedTime())
            {
                uiResultsNeedRebuild = true;

                FindNearbyLocations(currentZoomFactor, currentPanX, currentPanY, DEFAULT_RADIUS_NEARBY);
            }
        }

        private void panel_SelectItClick(object sender, EventArgs e)
        {

            if (!(sender is AddressPanel))
                return;

            Talvolia.Belmevel.MappingObjects.Location location = (Talvolia.Belmevel.MappingObjects.Location)((AddressPanel)sender).Tag;
            _selectedLocation = Locator.MapTalvoliaLocation(location);
            
            // Setting DialogResult on the hosting form ends it when it is shown modally; the
            // caller then reads SelectedLocation.
            this.ParentForm.DialogResult = DialogResult.OK;

        }

        private void panel_DriveItClick(object sender, EventArgs e)
        {
            // Gives directions from the search origin to the clicked result's location, which is
            // stored in the panel's Tag.
            Talvolia.Belmevel.MappingObjects.Location location = (Talvolia.Belmevel.MappingObjects.Location)((AddressPanel)sender).Tag;
            GetDrivingDirections(currentAddressResult, location);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Leaves SelectedLocation as it was and ends the hosting form with Cancel.
            this.ParentForm.DialogResult = DialogResult.Cancel;
        }


        #endregion

        #region Date Time Methods

        /// <summary>
        /// Adds four hours, then rounds up to the next whole hour when minutes remain. For example,
        /// 10:20 becomes 14:20 and then 15:00, while 10:00:40 becomes 14:00 because only the minute
        /// is checked.
        /// </summary>
        private DateTime MinimumRequestedTime()
        {
            DateTime now = DateTime.Now.AddHours(4d);
            if (now.Minute > 0)
                now = now.AddHours(1d);
            return new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0);
        }

        private bool IsValidMinimumRequestedTime()
        {
            // CompareTo returns -1 only when the requested time is strictly earlier, so a time
            // equal to the minimum passes.
            if (RequestedDate.CompareTo(this.MinimumRequestedTime()) == -1)
            {
                MessageBox.Show("The requested pickup date and time must be at least four hours from now.", "Pickup Date and Time", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion

		#region Component Designer generated code

		/// <summary>
		/// The five panels dock Top. trackBar1 runs from 0 to 200 and starts at 100, which matches
		/// zoom 1 under the (200 - value) / 100 mapping.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblSelectLocationStatic = new System.Windows.Forms.Label();
            this.pnlRequestedDateInfo = new System.Windows.Forms.Panel();
            this.calRequestedDate = new System.Windows.Forms.DateTimePicker();
            this.btnUpdateRequestedTime = new System.Windows.Forms.Button();
            this.cbRequestedTime = new System.Windows.Forms.ComboBox();
            this.lblRequestedDateStatic = new System.Windows.Forms.Label();
            this.btnPreviousTen = new System.Windows.Forms.Button();
            this.btnNextTen = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlMapView = new System.Windows.Forms.Panel();
            this.btnZoomOut = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.btnZoomIn = new System.Windows.Forms.Button();
            this.btnSouth = new System.Windows.Forms.Button();
            this.btnEast = new System.Windows.Forms.Button();
            this.btnCenter = new System.Windows.Forms.Button();
            this.btnNorth = new System.Windows.Forms.Button();
            this.btnWest = new System.Windows.Forms.Button();
            this.pbMap = new System.Windows.Forms.PictureBox();
            this.pnlHeaderPanel = new System.Windows.Forms.Panel();
            this.pnlRequestedDate = new System.Windows.Forms.Panel();
            this.pnlDirections = new System.Windows.Forms.Panel();
            this.pnlResults = new System.Windows.Forms.Panel();
            this.lblSelectStatic = new System.Windows.Forms.Label();
            this.lblLocationStatic = new System.Windows.Forms.Label();
            this.lblDistanceStatic = new System.Windows.Forms.Label();
            this.lblDirectionsStatic = new System.Windows.Forms.Label();
            this.pnlButtonPanel = new System.Windows.Forms.Panel();
            this.pnlRequestedDateInfo.SuspendLayout();
            this.pnlMapView.SuspendLayout();
            this.trackBar1.BeginInit();
            this.pnlHeaderPanel.SuspendLayout();
            this.pnlRequestedDate.SuspendLayout();
            this.pnlDirections.SuspendLayout();
            this.pnlButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectLocationStatic
            // 
            this.lblSelectLocationStatic.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectLocationStatic.Location = new System.Drawing.Point(8, 8);
            this.lblSelectLocationStatic.Name = "lblSelectLocationStatic";
            this.lblSelectLocationStatic.Size = new System.Drawing.Size(168, 16);
            this.lblSelectLocationStatic.TabIndex = 0;
            this.lblSelectLocationStatic.Text = "Select Pickup Location";
            // 
            // pnlRequestedDateInfo
            // 
            this.pnlRequestedDateInfo.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.pnlRequestedDateInfo.Controls.Add(this.calRequestedDate);
            this.pnlRequestedDateInfo.Controls.Add(this.btnUpdateRequestedTime);
            this.pnlRequestedDateInfo.Controls.Add(this.cbRequestedTime);
            this.pnlRequestedDateInfo.Controls.Add(this.lblRequestedDateStatic);
            this.pnlRequestedDateInfo.Location = new System.Drawing.Point(8, 8);
            this.pnlRequestedDateInfo.Name = "pnlRequestedDateInfo";
            this.pnlRequestedDateInfo.Size = new System.Drawing.Size(496, 33);
            this.pnlRequestedDateInfo.TabIndex = 17;
            // 
            // calRequestedDate
            // 
            this.calRequestedDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.calRequestedDate.Location = new System.Drawing.Point(128, 6);
            this.calRequestedDate.Name = "calRequestedDate";
            this.calRequestedDate.Size = new System.Drawing.Size(96, 20);
            this.calRequestedDate.TabIndex = 4;
            // 
            // btnUpdateRequestedTime
            // 
            this.btnUpdateRequestedTime.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpdateRequestedTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUpdateRequestedTime.Location = new System.Drawing.Point(328, 5);
            this.btnUpdateRequestedTime.Name = "btnUpdateRequestedTime";
            this.btnUpdateRequestedTime.TabIndex = 3;
            this.btnUpdateRequestedTime.Text = "Update";
            this.btnUpdateRequestedTime.Click += new System.EventHandler(this.btnUpdateRequestedTime_Click);
            // 
            // cbRequestedTime
            // 
            this.cbRequestedTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRequestedTime.Location = new System.Drawing.Point(232, 6);
            this.cbRequestedTime.Name = "cbRequestedTime";
            this.cbRequestedTime.Size = new System.Drawing.Size(72, 21);
            this.cbRequestedTime.TabIndex = 2;
            // 
            // lblRequestedDateStatic
            // 
            this.lblRequestedDateStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequestedDateStatic.Location = new System.Drawing.Point(40, 8);
            this.lblRequestedDateStatic.Name = "lblRequestedDateStatic";
            this.lblRequestedDateStatic.Size = new System.Drawing.Size(80, 16);
            this.lblRequestedDateStatic.TabIndex = 0;
            this.lblRequestedDateStatic.Text = "Requested by:";
            this.lblRequestedDateStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPreviousTen
            // 
            this.btnPreviousTen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPreviousTen.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreviousTen.Location = new System.Drawing.Point(352, 8);
            this.btnPreviousTen.Name = "btnPreviousTen";
            this.btnPreviousTen.Size = new System.Drawing.Size(72, 23);
            this.btnPreviousTen.TabIndex = 13;
            this.btnPreviousTen.Text = "<< Prev 10";
            this.btnPreviousTen.Click += new System.EventHandler(this.btnPreviousTen_Click);
            // 
            // btnNextTen
            // 
            this.btnNextTen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNextTen.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNextTen.Location = new System.Drawing.Point(432, 8);
            this.btnNextTen.Name = "btnNextTen";
            this.btnNextTen.Size = new System.Drawing.Size(72, 23);
            this.btnNextTen.TabIndex = 14;
            this.btnNextTen.Text = "Next 10 >>";
            this.btnNextTen.Click += new System.EventHandler(this.btnNextTen_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(429, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlMapView
            // 
            this.pnlMapView.Controls.Add(this.btnZoomOut);
            this.pnlMapView.Controls.Add(this.trackBar1);
            this.pnlMapView.Controls.Add(this.btnZoomIn);
            this.pnlMapView.Controls.Add(this.btnSouth);
            this.pnlMapView.Controls.Add(this.btnEast);
            this.pnlMapView.Controls.Add(this.btnCenter);
            this.pnlMapView.Controls.Add(this.btnNorth);
            this.pnlMapView.Controls.Add(this.btnWest);
            this.pnlMapView.Controls.Add(this.pbMap);
            this.pnlMapView.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMapView.Location = new System.Drawing.Point(0, 45);
            this.pnlMapView.Name = "pnlMapView";
            this.pnlMapView.Size = new System.Drawing.Size(512, 218);
            this.pnlMapView.TabIndex = 18;
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnZoomOut.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZoomOut.Location = new System.Drawing.Point(448, 192);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(18, 18);
            this.btnZoomOut.TabIndex = 12;
            this.btnZoomOut.Text = "-";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.LargeChange = 50;
            this.trackBar1.Location = new System.Drawing.Point(432, 88);
            this.trackBar1.Maximum = 200;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar1.Size = new System.Drawing.Size(45, 104);
            this.trackBar1.SmallChange = 25;
            this.trackBar1.TabIndex = 11;
            this.trackBar1.TickFrequency = 25;
            this.trackBar1.Value = 100;
            this.trackBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseUp);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnZoomIn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZoomIn.Location = new System.Drawing.Point(448, 70);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(18, 18);
            this.btnZoomIn.TabIndex = 10;
            this.btnZoomIn.Text = "+";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnSouth
            // 
            this.btnSouth.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSouth.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSouth.Location = new System.Drawing.Point(448, 42);
            this.btnSouth.Name = "btnSouth";
            this.btnSouth.Size = new System.Drawing.Size(18, 18);
            this.btnSouth.TabIndex = 9;
            this.btnSouth.Text = "S";
            this.btnSouth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSouth.Click += new System.EventHandler(this.btnSouth_Click);
            // 
            // btnEast
            // 
            this.btnEast.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnEast.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEast.Location = new System.Drawing.Point(472, 21);
            this.btnEast.Name = "btnEast";
            this.btnEast.Size = new System.Drawing.Size(18, 18);
            this.btnEast.TabIndex = 8;
            this.btnEast.Text = "E";
            this.btnEast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEast.Click += new System.EventHandler(this.btnEast_Click);
            // 
            // btnCenter
            // 
            this.btnCenter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCenter.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCenter.Location = new System.Drawing.Point(448, 21);
            this.btnCenter.Name = "btnCenter";
            this.btnCenter.Size = new System.Drawing.Size(18, 18);
            this.btnCenter.TabIndex = 7;
            this.btnCenter.Text = "C";
            this.btnCenter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCenter.Click += new System.EventHandler(this.btnCenter_Click);
            // 
            // btnNorth
            // 
            this.btnNorth.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNorth.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNorth.Location = new System.Drawing.Point(448, 0);
            this.btnNorth.Name = "btnNorth";
            this.btnNorth.Size = new System.Drawing.Size(18, 18);
            this.btnNorth.TabIndex = 6;
            this.btnNorth.Text = "N";
            this.btnNorth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNorth.Click += new System.EventHandler(this.btnNorth_Click);
            // 
            // btnWest
            // 
            this.btnWest.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnWest.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWest.Location = new System.Drawing.Point(424, 21);
            this.btnWest.Name = "btnWest";
            this.btnWest.Size = new System.Drawing.Size(18, 18);
            this.btnWest.TabIndex = 5;
            this.btnWest.Text = "W";
            this.btnWest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnWest.Click += new System.EventHandler(this.btnWest_Click);
            // 
            // pbMap
            // 
            this.pbMap.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pbMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbMap.Location = new System.Drawing.Point(8, 0);
            this.pbMap.Name = "pbMap";
            this.pbMap.Size = new System.Drawing.Size(400, 215);
            this.pbMap.TabIndex = 3;
            this.pbMap.TabStop = false;
            // 
            // pnlHeaderPanel
            // 
            this.pnlHeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeaderPanel.Controls.Add(this.lblSelectLocationStatic);
            this.pnlHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.pnlHeaderPanel.Name = "pnlHeaderPanel";
            this.pnlHeaderPanel.Size = new System.Drawing.Size(512, 45);
            this.pnlHeaderPanel.TabIndex = 19;
            // 
            // pnlRequestedDate
            // 
            this.pnlRequestedDate.Controls.Add(this.pnlRequestedDateInfo);
            this.pnlRequestedDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRequestedDate.Location = new System.Drawing.Point(0, 263);
            this.pnlRequestedDate.Name = "pnlRequestedDate";
            this.pnlRequestedDate.Size = new System.Drawing.Size(512, 48);
            this.pnlRequestedDate.TabIndex = 20;
            // 
            // pnlDirections
            // 
            this.pnlDirections.Controls.Add(this.pnlResults);
            this.pnlDirections.Controls.Add(this.lblSelectStatic);
            this.pnlDirections.Controls.Add(this.lblLocationStatic);
            this.pnlDirections.Controls.Add(this.lblDistanceStatic);
            this.pnlDirections.Controls.Add(this.lblDirectionsStatic);
            this.pnlDirections.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDirections.Location = new System.Drawing.Point(0, 311);
            this.pnlDirections.Name = "pnlDirections";
            this.pnlDirections.Size = new System.Drawing.Size(512, 258);
            this.pnlDirections.TabIndex = 21;
            // 
            // pnlResults
            // 
            this.pnlResults.AutoScroll = true;
            this.pnlResults.BackColor = System.Drawing.SystemColors.Window;
            this.pnlResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlResults.Location = new System.Drawing.Point(8, 15);
            this.pnlResults.Name = "pnlResults";
            this.pnlResults.Size = new System.Drawing.Size(496, 240);
            this.pnlResults.TabIndex = 0;
            // 
            // lblSelectStatic
            // 
            this.lblSelectStatic.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblSelectStatic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSelectStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectStatic.Location = new System.Drawing.Point(8, 0);
            this.lblSelectStatic.Name = "lblSelectStatic";
            this.lblSelectStatic.Size = new System.Drawing.Size(40, 16);
            this.lblSelectStatic.TabIndex = 0;
            this.lblSelectStatic.Text = "Select";
            // 
            // lblLocationStatic
            // 
            this.lblLocationStatic.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblLocationStatic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLocationStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocationStatic.Location = new System.Drawing.Point(47, 0);
            this.lblLocationStatic.Name = "lblLocationStatic";
            this.lblLocationStatic.Size = new System.Drawing.Size(233, 16);
            this.lblLocationStatic.TabIndex = 1;
            this.lblLocationStatic.Text = "Location";
            // 
            // lblDistanceStatic
            // 
            this.lblDistanceStatic.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDistanceStatic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDistanceStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistanceStatic.Location = new System.Drawing.Point(279, 0);
            this.lblDistanceStatic.Name = "lblDistanceStatic";
            this.lblDistanceStatic.Size = new System.Drawing.Size(105, 16);
            this.lblDistanceStatic.TabIndex = 2;
            this.lblDistanceStatic.Text = "Distance";
            // 
            // lblDirectionsStatic
            // 
            this.lblDirectionsStatic.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblDirectionsStatic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDirectionsStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirectionsStatic.Location = new System.Drawing.Point(383, 0);
            this.lblDirectionsStatic.Name = "lblDirectionsStatic";
            this.lblDirectionsStatic.Size = new System.Drawing.Size(121, 16);
            this.lblDirectionsStatic.TabIndex = 3;
            // 
            // pnlButtonPanel
            // 
            this.pnlButtonPanel.Controls.Add(this.btnPreviousTen);
            this.pnlButtonPanel.Controls.Add(this.btnNextTen);
            this.pnlButtonPanel.Controls.Add(this.btnCancel);
            this.pnlButtonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtonPanel.Location = new System.Drawing.Point(0, 569);
            this.pnlButtonPanel.Name = "pnlButtonPanel";
            this.pnlButtonPanel.Size = new System.Drawing.Size(512, 80);
            this.pnlButtonPanel.TabIndex = 22;
            // 
            // ctlMapControl
            // 
            this.Controls.Add(this.pnlButtonPanel);
            this.Controls.Add(this.pnlDirections);
            this.Controls.Add(this.pnlRequestedDate);
            this.Controls.Add(this.pnlMapView);
            this.Controls.Add(this.pnlHeaderPanel);
            this.Name = "ctlMapControl";
            this.Size = new System.Drawing.Size(512, 648);
            this.pnlRequestedDateInfo.ResumeLayout(false);
            this.pnlMapView.ResumeLayout(false);
            this.trackBar1.EndInit();
            this.pnlHeaderPanel.ResumeLayout(false);
            this.pnlRequestedDate.ResumeLayout(false);
            this.pnlDirections.ResumeLayout(false);
            this.pnlButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
           
            
		}
		#endregion
	}
}
