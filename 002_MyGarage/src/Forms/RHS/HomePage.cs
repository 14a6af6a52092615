/*
 * Shows the home panel: a vehicle table filled through the saved Filter_Home filter, a random
 * picture and the activity list. Change events raised by the two child controls are passed up to
 * the main form. Notifications arriving through DataChanged are pushed back into both controls,
 * and the picture is refreshed on configuration changes. Loaded is set only after the load steps
 * finish.
 */
using System;
using System.Windows.Forms;

namespace MyGarage.Forms.RHS
{
    public partial class HomePage : RHSPanel
    {

        public HomePage(FormSet _Parent)
        {
            // Must run first, because it creates uc_CarTable, which the next lines use.
            InitializeComponent();

            FormSet = _Parent;
            this.Caption = "Home";

            this.uc_CarTable.AllowFilterChangeEvent = false;
        }

        private void HomePage_Load(object sender, EventArgs e)
        {

            this.RefreshCarTable(0);

            // The registration state is copied onto the picture control before random mode is
            // switched on and the first picture is requested.
            this.pic_Random.SoftwareRegisterd = this.FormSet.MainForm.SoftwareRegistered;

            this.pic_Random.Random = true;
            this.pic_Random.Random_Next();

            this.RefreshActivityTable();

            this.Loaded = true;
        }

        private void RefreshCarTable(int _CarID)
        {
            // A non-zero id first tries to refresh just that car in the loaded list. If no list is
            // loaded yet, or RefreshCar returns false, it falls through to a full reload; an id of
            // 0 always reloads.
            if (_CarID != 0)
            {
                if (this.uc_CarTable.Cars != null)
                {
                    if (this.uc_CarTable.Cars.RefreshCar(_CarID))
                        return;
                }
 
            }

            RO.Vehicles _Cars = new RO.Vehicles();
            _Cars.Filter.Load(Properties.Settings.Default.Filter_Home);
            _Cars.Load();

            this.uc_CarTable.Refresh();
            // A new Vehicles object is built and loaded from the saved filter, then handed to the
            // table.
            this.uc_CarTable.Cars = _Cars;


        }

        public override void Refresh()
        {
            this.RefreshCarTable(0);

            base.Refresh();
        }

        private void RefreshActivityTable()
        {
            this.uc_ActivityEntries.Load();
        }

		public override void DataChanged(MyGarage.DataChanged.DCItems DCItems)
		{
            this.uc_ActivityEntries.UpdateFromDataChanged(DCItems);
            this.uc_CarTable.UpdateFromDataChanged(DCItems);

			// Only Config changes get extra handling here, which refreshes the random picture;
			// other change types are left to the two controls above.
			foreach (DataChanged.DCItem _C in DCItems)
			{
				switch (_C.ChangeType)
				{
					case MyGarage.DataChanged.DataChangeTypes.Config:
						this.pic_Random.Refresh();
						break;
				}
			}
		}

        private void uc_ActivityEntries_OnDataChanged(object source, MyGarage.DataChanged.DCItems DCItems)
        {
            this.FormSet.MainForm.DataChanged(DCItems);
        }  

        private void uc_CarTable_OnDataChanged(object source, MyGarage.DataChanged.DCItems DCItems)
        {
            this.FormSet.MainForm.DataChanged(DCItems);
        }

    }
}
