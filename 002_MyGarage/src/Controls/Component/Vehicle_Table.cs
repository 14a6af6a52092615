/*
 * Shows a Vehicles collection as a vertical stack of VehicleTableRow controls, one per vehicle.
 * ShowCarTable throws away every row and builds new ones when Refresh is called, when the
 * collection raises its filter-changed event (unless AllowFilterChangeEvent is false), after Sort,
 * and when UpdateFromDataChanged sees a new or deleted car. Otherwise UpdateFromDataChanged
 * reloads and redraws a single row in place. Data changes reported by rows are passed on through
 * OnDataChanged. mb_Refreshing is set for the length of a rebuild so that OnPaint skips painting
 * in the meantime.
 */
using System;
using System.Windows.Forms;
using MyGarage.RO;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Component
{
    /// <summary>
    /// Table of all vehicles visible to me. 
    /// </summary>
    internal partial class Vehicle_Table : UserControl
    {
        /// <summary>
        /// Starts with an empty collection so that the constructor can subscribe to it and
        /// ShowCarTable can read Count before any caller sets Cars.
        /// </summary>
        private Vehicles mobj_Cars = new Vehicles();

        public Vehicle_Table()
        {
            InitializeComponent();
            // Every filter change on the collection now comes through FilterChanged, which
            // rebuilds the rows.
            this.mobj_Cars.On_ListFilterChanged += new BO.Filter.FilterChanged_EventHandler(FilterChanged);
        }

        /// <summary>
        /// Collection of cars. Changes to these reloads
        /// and re-formats the table.
        /// </summary>
        public Vehicles Cars
        {
            get { return mobj_Cars; }
            // Assigning a collection does not rebuild the rows by itself; call Refresh afterwards
            // to show it.
            set
            {
                mobj_Cars = value;
                // A null collection gets no subscription, and ShowCarTable reads its Count, so
                // null must be replaced before the next refresh.
                if (value != null)
                {
                    this.mobj_Cars.On_ListFilterChanged += new BO.Filter.FilterChanged_EventHandler(FilterChanged);
                }
            }
        }

        /// <summary>
        /// Refresh the control and rebuild the table rows.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            // base.Refresh only repaints, so the rows are rebuilt afterwards to reflect the
            // current contents of the collection.
            this.ShowCarTable();
        }

        /// <summary>
        /// Invoked when the filter is changed to refresh 
        /// the display.
        /// </summary>
        /// <param name="source">Unused, gets passed from event</param>
        private void FilterChanged(object source)
        {
            // While this is false a filter change is ignored, and the caller must call Refresh
            // itself once its changes are done.
            if (AllowFilterChangeEvent)
            {
                // The event can be raised off the UI thread, and Invoke then runs Refresh
                // synchronously on the thread that owns the control.
                if (!InvokeRequired)
                {
                    Refresh();
                }
                else
                {
                    Invoke(new MethodInvoker(this.Refresh));
                }
            }
        }

        private bool mb_AllowFilterChangeEvent = true;
        /// <summary>
        /// Allows filter change events/ refresh operation to be disabled.
        /// This is used to change the filter and invoke a refresh manually.
        /// </summary>
        public bool AllowFilterChangeEvent
        {
            get { return mb_AllowFilterChangeEvent; }
            set { mb_AllowFilterChangeEvent = value; }
        }

        //used to store the dynamically created rows
        private VehicleTableRow[] marr_CarControls;
        /// <summary>
        /// Number of rows created by the last rebuild, which matches the array length once
        /// ShowCarTable completes.
        /// </summary>
        private int mi_ActiveCount;
        /// <summary>
        /// True only while ShowCarTable is swapping rows; OnPaint checks it.
        /// </summary>
        private bool mb_Refreshing;
        //internal method to initialise the table to show all cars.
        private void ShowCarTable()
        {
            int i_CarCount = mobj_Cars.Count;
            int i_Top = 0;
            mi_ActiveCount = 0;
            this.SuspendLayout();
            this.Visible = false; //turn off visibility so that it doesn't reload each control as it reloads the whole UI
            mb_Refreshing = true; //prevent painting operations while we refresh
            // Old rows are hidden, detached and disposed first, so that no row from the previous
            // build stays behind among the child controls.
            if (marr_CarControls != null)
                for (int i = 0; i < marr_CarControls.Length; i++)
                {
                    marr_CarControls[i].Visible = false;
                    this.Controls.Remove(marr_CarControls[i]);
                    marr_CarControls[i].Dispose();
                }
                
            // AutoScrollPosition.Y is zero or negative, so a table scrolled down 100 px starts its
            // first row at Top -100 and the rows line up with the scrolled client area.
            i_Top += AutoScrollPosition.Y;//reset the i_Top if we are scrolled down. 
            //first, create the new rows
            marr_CarControls = new VehicleTableRow[i_CarCount];
            for (int i = 0; i < i_CarCount; i++)
            {
                this.marr_CarControls[i] = new VehicleTableRow();
                this.marr_CarControls[i].OnDataChanged += new Window.OnDataChanged_EventHandler(RowDataChanged);
                marr_CarControls[i].Top = i_Top;
                // Each row sits 5 px below the one above, so rows 40 px high get Top values 0, 45
                // and 90.
                i_Top += this.marr_CarControls[i].Height + 5;
                this.marr_CarControls[i].Left = this.Padding.Left;
                this.marr_CarControls[i].Visible = true;
                // Row i is bound to collection item i, and UpdateFromDataChanged depends on this
                // index alignment to reload by position.
                this.marr_CarControls[i].Car = mobj_Cars[i];
                mi_ActiveCount++;
            }
            // The rows are added in a single call while layout is suspended, so the layout is
            // worked out once instead of once per row.
            this.Controls.AddRange(marr_CarControls);
            this.Visible = true;
            mb_Refreshing = false;
            this.ResumeLayout();
            //scroll to the first row.
            if(marr_CarControls.Length > 0)
                ScrollToControl(marr_CarControls[0]);            
        }

        //event handlers
        /// <summary>
        /// Data of a table row changed, pass on event
        /// </summary>
        public event Window.OnDataChanged_EventHandler OnDataChanged;

        private void Car_Table_Resize(object sender, EventArgs e)
        {
            if (marr_CarControls != null)
            {
                for (int i = 0; i < marr_CarControls.Length; i++)
                {
                    // Rows are 20 px narrower than the control, so a 305 px control gives 285 px
                    // rows. Rows created later keep their own width until the next Resize.
                    marr_CarControls[i].Width = this.Width - 20;
                }
            }
        }

        /// <summary>
        /// Sorts the collection in place by a column caption and then rebuilds the rows. An
        /// unrecognised caption leaves the order unchanged but still rebuilds. Descending order is
        /// produced by swapping the two arguments to CompareTo.
        /// </summary>
        public void Sort(string s_SortBy, bool b_Ascending)
        {
            switch (s_SortBy)
            {
                case "Description":
                    mobj_Cars.Sort(delegate(Vehicle Car1, Vehicle Car2)
                    {
                        if (b_Ascending)
                            return Car1.Description.CompareTo(Car2.Description);
                        else
                            return Car2.Description.CompareTo(Car1.Description);
                    });
                    break;
                case "Sold":
                    mobj_Cars.Sort(delegate(Vehicle Car1, Vehicle Car2)
                    {

                        if (b_Ascending)
                            return Car1.Sold.CompareTo(Car2.Sold);
                        else
                            return Car2.Sold.CompareTo(Car1.Sold);
                    });
                    break;
                case "MOT Due":
                    mobj_Cars.Sort(delegate(Vehicle Car1, Vehicle Car2)
                    {

                        if (b_Ascending)
                            return Car1.MOTDue.CompareTo(Car2.MOTDue);
                        else
                            return Car2.MOTDue.CompareTo(Car1.MOTDue);
                    });
                    break;
                case "TAX /SORN Due":
                    mobj_Cars.Sort(delegate(Vehicle Car1, Vehicle Car2)
                    {

                        if (b_Ascending)
                            return Car1.TaxDue.CompareTo(Car2.TaxDue);
                        else
                            return Car2.TaxDue.CompareTo(Car1.TaxDue);
                    });
                    break;
                case "Insurance Due":
                    mobj_Cars.Sort(delegate(Vehicle Car1, Vehicle Car2)
                    {

                        if (b_Ascending)
                            return Car1.InsuranceDue.CompareTo(Car2.InsuranceDue);
                        else
                            return Car2.InsuranceDue.CompareTo(Car1.InsuranceDue);
                    });
                    break;
                case "Mileage":
                    mobj_Cars.Sort(delegate(Vehicle Car1, Vehicle Car2)
                    {

                        if (b_Ascending)
                            return Car1.CurrentMilage.CompareTo(Car2.CurrentMilage);
                        else
                            return Car2.CurrentMilage.CompareTo(Car1.CurrentMilage);
                    });
                    break;
                case "SORN":
                    mobj_Cars.Sort(delegate(Vehicle Car1, Vehicle Car2)
                    {

                        if (b_Ascending)
                            return Car1.SORN.CompareTo(Car2.SORN);
                        else
                            return Car2.SORN.CompareTo(Car1.SORN);
                    });
                    break;
                case "Date Purchased":
                    mobj_Cars.Sort(delegate(Vehicle Car1, Vehicle Car2)
                    {

                        if (b_Ascending)
                            return Car1.DatePurchased.CompareTo(Car2.DatePurchased);
                        else
                            return Car2.DatePurchased.CompareTo(Car1.DatePurchased);
                    });
                    break;
            }
            ShowCarTable();
        }

        /// <summary>
        /// Prevent paints whilst refreshing control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Skips all painting while the rows are being replaced.
            if (!mb_Refreshing)
                base.OnPaint(e);
        }
        /// <summary>
        /// Paints the background.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        private void RowDataChanged(object sender, DCItems DCItems)
        {
            // Passes on the row's change with the table as sender instead of the row.
            if (OnDataChanged != null)
                this.OnDataChanged(this, DCItems);
        }

        private void Car_Table_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// This overload updates the table from the data changed items passed in, rather than re-loading everything
        /// </summary>
        /// <param name="DCItems"></param>
        public void UpdateFromDataChanged(DCItems DCItems)
        {
            // Only Car changes are handled; every other change type falls through to the default
            // case and is ignored.
            foreach (DCItem DCI in DCItems)
            {
                switch (DCI.ChangeType)
                {
                    case DataChangeTypes.Car:
                        // A new car is loaded by its ID and appended at the end of the collection,
                        // not placed by the current sort, and then the whole table is rebuilt.
                        if (DCI.IsNew)
                        {
                            Vehicle obj_Car = new Vehicle();
                            obj_Car.Load(DCI.ChangeID);
                            mobj_Cars.Add(obj_Car);
                            ShowCarTable();
                        }
                        else
                            for (int i = 0; i < marr_CarControls.Length; i++)
                            {
                                // Finds the row by vehicle ID; its index i also serves as the
                                // collection index because row i was bound to item i.
                                if (marr_CarControls[i].Car.ID == DCI.ChangeID)
                                {
                                    if (DCI.IsDeleted)
                                    {
                                        // A deletion reloads the entire collection from its source
                                        // and rebuilds every row.
                                        mobj_Cars.Load();
                                        ShowCarTable();
                                    }
                                    else
                                    {
                                        // An edit reloads only this vehicle's data and repaints
                                        // only its row, leaving the other rows untouched.
                                        mobj_Cars[i].Load(mobj_Cars[i].ID);
                                        marr_CarControls[i].Refresh();
                                    }
                                }

                            }
                        break;
                    default:
                        break;
                }
            }
            
        }
    }
}
