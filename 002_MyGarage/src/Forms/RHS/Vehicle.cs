/*
 * Shows one vehicle as a right-hand panel: a detail header above a tab control of per-vehicle
 * pages. Show(id) reloads the vehicle business object only when the id changes.
 * SetCarAdvancedDetails then fills the eagerly shown pages (details, purchase/sale, notes,
 * history), and only the currently selected tab is populated. Other tabs fill lazily the first
 * time they are selected, guarded by the mb_TabLoaded flags that each load resets. DataChanged
 * pushes a change set to the header and to tabs already loaded, while child controls raise
 * OnDataChanged, which is forwarded up to the main form. The notes and history editors prompt to
 * save when validated with text that differs from what was loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MyGarage.BO;
using MyGCore;
using static MyGCore.Enums;

namespace MyGarage.Forms.RHS
{
    /// <summary>
    /// Summary description for Vehicle.
    /// </summary>
    public class Vehicle : RHSPanel
    {
        /// <summary>
        /// Indexes of the flags that store whether the tab pages have been loaded
        /// </summary>
        private enum TabsNums
        {
            /// <summary>
            /// Each value is an index into mb_TabLoaded, not a tab page position. The Notes,
            /// History, Purchase and CarDetails slots are neither read nor set here, because those
            /// pages are filled by SetCarAdvancedDetails on every load rather than on selection.
            /// </summary>
            Fuel = 0,
            AllTasks = 1,
            Mileage = 2,
            Value = 3,
            Insuance = 4,
            VED = 5,
            MPG = 6,
            Owners = 7,
            Notes = 8,
            History = 9,
            Purchase = 10,
            CarDetails = 11,
            Reminders = 12,
            AnnualMileage = 13,
            OtherCosts = 14,
            /// <summary>
            /// Must stay the highest value, since it sizes the flag array in both the field
            /// initialiser and LoadCar; a new entry added after it would index past the end.
            /// </summary>
            Count = 15,
        }

        /// <summary>
        /// CarID
        /// </summary>
        private int mi_CarID = 0;

        /// <summary>
        /// Container for designer-created components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MyGarage.Controls.Window.Vehicle_Detail car_Detail1;
        private MyGarage.Controls.Window.FuelTable uc_FuelTable;
        private System.Windows.Forms.TabControl tabControl1;
        private MyGarage.Controls.Window.TaskTable uc_TaskTable;
        private System.Windows.Forms.TabPage tab_Mileage;
        private MyGarage.Controls.Window.MileageTrend uc_MileageTrend;
        private System.Windows.Forms.TabPage tab_Value;
        private MyGarage.Controls.Window.PriceGuideTrend uc_ValueTrend;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl_PriceGuideValuation;
        private System.Windows.Forms.Label lbl_CurrentValue;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage tab_Insurance;
        private MyGarage.Controls.Window.InsuranceCarPolicyTable uc_InsurancePolicies;
        private System.Windows.Forms.TabPage tab_MPG;
        private MyGarage.Controls.Window.MPGTrend.MPGTrend_SingleCar uc_MPGTrend;
        private System.Windows.Forms.TabPage tab_Fuel;
        private System.Windows.Forms.TabPage tab_Tasks;
        private System.Windows.Forms.TabPage tab_Owners;
        private MyGarage.Controls.Window.OwnersTable uc_Owners;
        private System.Windows.Forms.TabPage tab_Notes;
        private System.Windows.Forms.TabPage tab_History;
        private System.Windows.Forms.TabPage tab_PurchSale;
        private System.Windows.Forms.TabPage tab_CarDetails;
        private System.Windows.Forms.PictureBox img_Notes;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RichTextBox rtf_Hist;
        private System.Windows.Forms.Label label32;
        private CalvoVex.NumberBox.NumberBox txt_FuelTankCapacity;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtBodyNumber;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblFuel;
        private System.Windows.Forms.TextBox txtBHP;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtEngineSize;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTrim;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtColour;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtEngineNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtVIN;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MaskedTextBox txtDateBuilt;
        private System.Windows.Forms.MaskedTextBox txtRegistrationDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPreviousOwner;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtBodyStyle;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtNumDoors;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtTyrePressure;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtTyreSize;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtFuel;
        private System.Windows.Forms.Label lblAge;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_PurchaseNotes;
        private System.Windows.Forms.TextBox txtPurchasedFrom;
        private System.Windows.Forms.GroupBox pnl_Sale;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.TextBox txt_SaleNotes;
        private System.Windows.Forms.TextBox txtSoldTo;
        private CalvoVex.NumberBox.NumberBox txt_ProftLoss;
        private System.Windows.Forms.MaskedTextBox maskedTextBox2;
        private CalvoVex.NumberBox.NumberBox numberBox1;
        private MyGarage.Controls.Component.Odometer uc_MilageAtPurchase;
        private MyGarage.Controls.Component.Odometer uc_MileageAtSale;
        private System.Windows.Forms.TextBox txt_DateScrapped;
        private System.Windows.Forms.TextBox txt_SoldFor;
        private System.Windows.Forms.TextBox txt_DateSold;
        private System.Windows.Forms.TextBox txt_AmountPaid;
        private System.Windows.Forms.TextBox txt_PurchaseDate;
        private System.Windows.Forms.TabPage tab_Reminders;
        private MyGarage.Controls.Window.ReminderTable uc_Reminders;
        private System.Windows.Forms.Label lblOdometerAtSale;
        private System.Windows.Forms.Label lblOdometerAtPurchase;
        private System.Windows.Forms.TabPage tab_VED;
        private MyGarage.Controls.Window.VEDTable uc_VEDTable;
        private MyGarage.Controls.Window.VEDTable vedTable1;
        private System.Windows.Forms.Label lbl_VEDBand;
        private System.Windows.Forms.Label label4;
        private CalvoVex.NumberBox.NumberBox txt_PurcMinuSale;
        private System.Windows.Forms.Label lbl_ProfitLoss;
        private System.Windows.Forms.TabPage tab_AnnualDistance;
        private MyGarage.Controls.Window.AnnualDistanceChart uc_AnnualDistance;
        private System.Windows.Forms.TabPage tab_Costs;
        private MyGarage.Controls.Window.CostsTable uc_CostsTable;
        private System.Windows.Forms.Label lbl_AgeAtPurchase;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lbl_TotalMiles;
        private System.Windows.Forms.Label lbl_OwnedFor;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label21;
        private CalvoVex.RTF.RTFEditor txt_Notes;
        private CalvoVex.RTF.RTFEditor txt_History;
        private System.Windows.Forms.Label lbl_WeightUnits;
        private CalvoVex.NumberBox.NumberBox txt_GrossWeight;
        private System.Windows.Forms.Label label2;
        private CalvoVex.NumberBox.NumberBox txt_KerbWeight;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// One flag per TabsNums entry; true means that tab's user control already holds data for
        /// the current vehicle. LoadCar replaces the whole array, so a new vehicle starts with
        /// every tab unloaded.
        /// </summary>
        private bool[] mb_TabLoaded = new bool[(int)TabsNums.Count];

        /// <summary>
        /// The single vehicle object shared by every loader, reused across vehicles by calling Load
        /// on it again rather than creating a new instance.
        /// </summary>
        private MyGarage.BO.Vehicle mobj_Car = new MyGarage.BO.Vehicle();
        // What the notes and history editors held once filled, to tell the user's changes.
        private string ms_NotesShown, ms_HistoryShown;

        /// <summary>
        /// The FormSet assigned here is what the event handlers use to reach MainForm, so it must
        /// be set before any child control can raise OnDataChanged.
        /// </summary>
        public Vehicle(FormSet _Parent)
        {
            this.FormSet = _Parent;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // These captions are applied after InitializeComponent because the designer assigns
            // fixed texts such as "MPG" and "Current Odometer", which would otherwise overwrite
            // the regional wording.
            uc_MPGTrend.Caption = LabelText.FuelEfficiency;
            tab_MPG.Text = LabelText.FuelEfficiency;
            tab_Mileage.Text = LabelText.Odometer;
            tab_Insurance.Text = LabelText.Insurance;
            tab_VED.Text = LabelText.Tax;
            lblOdometerAtPurchase.Text = LabelText.Odometer + " At Purchase";
            lblOdometerAtSale.Text = LabelText.Odometer + " At Sale";
        }

        /// <summary>
        /// Show the tab control
        /// </summary>
        /// <param name="_CarID"></param>
        public void Show(int _CarID)
        {
            // Showing the same id again skips the reload, so loaded tabs and unsaved editor text
            // stay as they are. Because mi_CarID starts at 0, a first call with 0 performs no load
            // and leaves the designer defaults showing.
            if (_CarID != mi_CarID)
            {
                mi_CarID = _CarID;
                // LoadCar clears the tab flags before the selected tab is redisplayed, which
                // forces that tab to fetch the new vehicle's data instead of keeping the previous
                // one's.
                LoadCar();

                //need to refresh the the selected tab information
                DisplayTab(tabControl1.SelectedTab.Name);
            }

            // The base parameterless Show, not a recursive call, because the argument list
            // differs.
            this.Show();
        }


        #region Process Data


        /// <summary>
        /// Loads and populate the panels on all tab page
        /// </summary>
        private void LoadCar()
        {
            //Reset the tab store to indicate any tabs that been  displayed
            mb_TabLoaded = new bool[(int)TabsNums.Count];

            // Load refills the shared object in place, so IsDeleted and every property read below
            // reflect the newly requested id.
            mobj_Car.Load(mi_CarID);
            if (mobj_Car.IsDeleted)
            {
                // A deleted vehicle hides both the header and the tabs and shows only the caption.
                car_Detail1.Visible = false;
                tabControl1.Visible = false;
                Caption = "Vehicle Deleted";
            }
            else
            {
                car_Detail1.Visible = true;
                tabControl1.Visible = true;

                // Hands the header the same shared object rather than a copy, so later reloads
                // change what the header refers to.
                car_Detail1.Car = mobj_Car;

                Caption = "Vehicle Detail : " + mobj_Car.ToString();

            }

            // Runs in both branches, so the detail fields are refreshed even when the vehicle is
            // deleted and the tabs are hidden.
            SetCarAdvancedDetails();
        }

        /// <summary>
        /// Load Tasks - only do the load after the user has selected the tab
        /// </summary>
        private void LoadTasks()
        {
            // Loads at most once per vehicle; later selections of the tab reuse the filter that
            // was already applied.
            if (mb_TabLoaded[(int)TabsNums.AllTasks] == false)
            {
                uc_TaskTable.ShowVehicleTaskFilter(mi_CarID);

                mb_TabLoaded[(int)TabsNums.AllTasks] = true;
            }
        }

        /// <summary>
        /// Load selected tab
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Every tab switch goes through DisplayTab, so the lazy loaders run here and the flags
            // stop any repeat work.
            this.DisplayTab(tabControl1.SelectedTab.Name);
        }

        /// <summary>
        /// Dispatches on the tab page's Name string, so renaming a page in the designer silently
        /// stops its loader. Pages without a case are the ones SetCarAdvancedDetails already fills.
        /// </summary>
        private void DisplayTab(string s_TabName)
        {
            switch (s_TabName)
            {
                case "tab_Mileage":
                    LoadTab_Mileage();
                    break;
                case "tab_Value":
                    LoadTab_Values();
                    break;
                case "tab_Insurance":
                    // false with policy 0 loads only when the tab has not yet been filled and
                    // leaves no policy preselected.
                    LoadTab_Insurance(false, 0);
                    break;
                case "tab_MPG":
                    LoadTab_MPG();
                    break;
                case "tab_Fuel":
                    LoadFuels();
                    break;
                case "tab_Tasks":
                    LoadTasks();
                    break;
                case "tab_Owners":
                    LoadOwners();
                    break;
                case "tab_Reminders":
                    LoadTab_Reminders();
                    break;
                case "tab_VED":
                    LoadVED();
                    break;
                case "tab_AnnualDistance":
                    this.LoadAnnualDistance();
                    break;
                case "tab_Costs":
                    this.LoadOtherCosts();
                    break;
            }
        }

        /// <summary>
        /// Load current value and price guide trend
        /// </summary>
        private void LoadTab_Values()
        {
            //Process Tab only once
            if (mb_TabLoaded[(int)TabsNums.Value] == false)
            {
                // "C" formats using the current culture's currency, and ValueDate uses the short
                // date pattern.
                lbl_CurrentValue.Text = mobj_Car.CurrentValue.ToString("C") + " at " + mobj_Car.ValueDate.ToShortDateString();

                // A PriceGuideID above zero means the vehicle is linked to a guide; otherwise the
                // trend chart is hidden.
                if (mobj_Car.PriceGuideID > 0)
                {
                    //Get the PriceGuide
                    PriceGuide l_PriceGuide;
                    float lf_Condition;

                    l_PriceGuide = new PriceGuide();
                    l_PriceGuide.Load(mobj_Car.PriceGuideID);

                    // The condition is held as an integer in hundredths and displayed divided by
                    // 100; for example, the designer default of 300 becomes 3 and shows
                    // "(Condition 3)".
                    lf_Condition = ((float)mobj_Car.PriceGuideCondition) / 100;

                    //Load the trend control
                    lbl_PriceGuideValuation.Text = MyGarage.General.Common.CurrencySymbol + l_PriceGuide.GetConditionValue(mobj_Car.PriceGuideCondition) + " (Condition " + lf_Condition.ToString() + ")";
                    // The loaded guide replaces the placeholder PriceGuide that the designer
                    // assigned.
                    uc_ValueTrend.Priceguide = l_PriceGuide;
                    uc_ValueTrend.Visible = true;
                }
                else
                {
                    // Replaces the designer's "£0 at dd/mm/yy" placeholder text.
                    lbl_PriceGuideValuation.Text = "(not linked to a price guide)";
                    uc_ValueTrend.Visible = false;
                }

                //Pass through the other data to the user control
                uc_ValueTrend.PurchasePrice = mobj_Car.AmountPaid;
                // Purchase data is passed even when the chart is hidden, so the control always
                // holds the current vehicle's figures before Refresh.
                uc_ValueTrend.PurchaseDate = mobj_Car.DatePurchased;

                // Redraws with the guide, price and date just assigned.
                uc_ValueTrend.Refresh();
            }
            // Set outside the if; the effect is the same as setting it inside, because it is
            // already true whenever the block is skipped.
            mb_TabLoaded[(int)TabsNums.Value] = true;
        }

        /// <summary>
        /// Loads the Vehicle Mileage tab details
        /// </summary>
        private void LoadTab_Mileage()
        {
            //Process Tab only once
            if (mb_TabLoaded[(int)TabsNums.Mileage] == false)
            {
                //Pass through to the Mileage Graph
                uc_MileageTrend.CarID = mobj_Car.ID;
                // Setting CarID is the only input the mileage chart gets from this panel.
                mb_TabLoaded[(int)TabsNums.Mileage] = true;
            }
        }

        /// <summary>
        /// Populate the reminder table
        /// </summary>
        private void LoadTab_Reminders()
        {
            // The reminders are fetched for the vehicle parent type with the loaded vehicle's ID,
            // once per vehicle.
            if (mb_TabLoaded[(int)TabsNums.Reminders] == false)
            {
                Reminders l_Reminders = new Reminders();
                l_Reminders.Load(PARENT_TYPES.PARENT_TYPE_VEHICLE, mobj_Car.ID);

                // The control receives a freshly loaded collection on each vehicle change rather
                // than an update to the old one.
                uc_Reminders.Reminders = l_Reminders;

                //Indicate this panel is loaded
                mb_TabLoaded[(int)TabsNums.Reminders] = true;
            }
        }

        /// <summary>
        /// Load Insurance Policies tab details
        /// </summary>
        private void LoadTab_Insurance(bool ForceRefresh, int CurrentPolicyID)
        {
            //Load Insurance Policies tab details
            if (mb_TabLoaded[(int)TabsNums.Insuance] == false || ForceRefresh == true)
            {
                // Loaded with 0 as the first argument and the vehicle ID as the second, matching
                // the CarID given to the control below.
                InsurancePolicies l_ip = new InsurancePolicies();
                l_ip.Load(0, mobj_Car.ID);
                // CarID is set before Policies and SelectedPolicyID; changing this order changes
                // what the control holds when each setter runs.
                uc_InsurancePolicies.CarID = mobj_Car.ID;
                uc_InsurancePolicies.Policies = l_ip;
                // Every caller here passes 0.
                uc_InsurancePolicies.SelectedPolicyID = CurrentPolicyID;
            }

            //Indicate this panel is loaded
            mb_TabLoaded[(int)TabsNums.Insuance] = true;
        }


        /// <summary>
        /// Distance traveled annually
        /// </summary>
        private void LoadAnnualDistance()
        {
            // The chart receives the whole shared vehicle object rather than an ID.
            if (mb_TabLoaded[(int)TabsNums.AnnualMileage] == false)
            {
                this.uc_AnnualDistance.Vehicle = mobj_Car;
                
                //Indicate this panel is loaded
                mb_TabLoaded[(int)TabsNums.AnnualMileage] = true;
            }
        }

        /// <summary>
        /// Fills the Other Costs tab once per vehicle.
        /// </summary>
        private void LoadOtherCosts()
        {
            if (mb_TabLoaded[(int)TabsNums.OtherCosts] == false)
            {
                // The ID and parent type are given both to the constructor and to Load below; the
                // two must name the same vehicle.
                MyGarage.BO.Costs l_Table = new MyGarage.BO.Costs(mobj_Car.ID,PARENT_TYPES.PARENT_TYPE_VEHICLE);
                l_Table.Load(PARENT_TYPES.PARENT_TYPE_VEHICLE, mobj_Car.ID);

                uc_CostsTable.Costs = l_Table;

                //Indicate this panel is loaded
                mb_TabLoaded[(int)TabsNums.OtherCosts] = true;
            }
        }

        /// <summary>
        /// Halves the panel width less 10 pixels; for example, a width of 699 gives (699 - 10) / 2
        /// = 344 for each table.
        /// </summary>
        private void frmCar_Resize(object sender, System.EventArgs e)
        {
            uc_FuelTable.Width = (this.Width - 10) / 2;
            uc_TaskTable.Width = (this.Width - 10) / 2;
        }

        /// <summary>
        /// Policy selected in the insurance quote table
        /// </summary>
        /// <param name="PolicyID"></param>
        private void uc_InsurancePolicies_PolicySelected(object source, int PolicyID)
        {
            
        }


        /// <summary>
        /// Load Fuel tab details
        /// </summary>
        private void LoadFuels()
        {
            // Fuel records are read once per vehicle by its ID and handed to the table as a new
            // collection.
            if (mb_TabLoaded[(int)TabsNums.Fuel] == false)
            {
                Fuels l_Fuels = new Fuels();
                l_Fuels.Load(mobj_Car.ID);

                uc_FuelTable.Fuels = l_Fuels;
                mb_TabLoaded[(int)TabsNums.Fuel] = true;
            }
        }


        /// <summary>
        /// Load tab MPG details
        /// </summary>
        private void LoadTab_MPG()
        {
            // Only the vehicle ID is passed; the control gets its own data from it.
            if (mb_TabLoaded[(int)TabsNums.MPG] == false)
            {
                //Pass the Car to the user control
                uc_MPGTrend.CarID = mobj_Car.ID;
            }
            // Set outside the if, like the Value tab; the result is the same as setting it inside.
            mb_TabLoaded[(int)TabsNums.MPG] = true;
        }


        /// <summary>
        /// Show the insurance company in the insurance form
        /// </summary>
        private void lbl_InsuranceLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            //Show or activate the loaded form
            this.FormSet.MainForm.ShowInsurance();
        }

        #endregion

        /// <summary>
        /// Wired to the insurance table's Load event and does nothing.
        /// </summary>
        private void uc_InsurancePolicies_Load(object sender, System.EventArgs e)
        {
        }


        #region Save Information

        /// <summary>
        /// Forces the insurance tab to reload whether or not it was loaded, with no policy
        /// selected.
        /// </summary>
        private void uc_InsurancePolicy_Validated(object sender, System.EventArgs e)
        {
            LoadTab_Insurance(true, 0);
        }
        #endregion

        /// <summary>
        /// Receives a change set and refreshes the header and the detail fields first, then
        /// forwards the set only to tabs whose flag is set. Tabs not yet loaded need no update,
        /// because they read fresh data when first selected.
        /// </summary>
        public override void DataChanged(DataChanged.DCItems DCItems)
        {
            // The header and the eager detail fields are refreshed for every change set, whichever
            // tabs are loaded.
            car_Detail1.UpdateFromDataChanged(DCItems);
            this.SetCarAdvancedDetails();

            if (this.mb_TabLoaded[(int)TabsNums.AllTasks] == true)
            {
                uc_TaskTable.UpdateFromDataChanged(DCItems);
            }

            if (this.mb_TabLoaded[(int)TabsNums.Fuel] == true)
            {
                uc_FuelTable.UpdateFromDataChanged(DCItems);
            }

            if (this.mb_TabLoaded[(int)TabsNums.Value] == true)
            {
                uc_ValueTrend.UpdateFromDataChanged(DCItems);
            }

            if (this.mb_TabLoaded[(int)TabsNums.Mileage] == true)
            {
                uc_MileageTrend.UpdateFromDataChanged(DCItems);
            }

            if (this.mb_TabLoaded[(int)TabsNums.Owners] == true)
            {
                uc_Owners.UpdateFromDataChanged(DCItems);
            }

            if (this.mb_TabLoaded[(int)TabsNums.VED] == true)
            {
                uc_VEDTable.UpdateFromDataChanged(DCItems);
            }

            if (this.mb_TabLoaded[(int)TabsNums.Reminders] == true)
            {
                uc_Reminders.UpdateFromDataChanged(DCItems);
            }

            if (this.mb_TabLoaded[(int)TabsNums.AnnualMileage] == true)
            {
                uc_AnnualDistance.UpdateFromDataChanged(DCItems);
            }

            if (this.mb_TabLoaded[(int)TabsNums.OtherCosts] == true)
            {
                uc_CostsTable.UpdateFromDataChanged(DCItems);
            }

            // Insurance is not updated by the control itself; the whole tab is reloaded instead,
            // at most once per change set.
            if (mb_TabLoaded[(int)TabsNums.Insuance] == true)
            {
                bool bReload = false;
                // Stops at the first InsurancePolicy item, so a set with several policy changes
                // still causes a single reload.
                foreach (DataChanged.DCItem dCItem in DCItems)
                {
                    switch (dCItem.ChangeType)
                    {
                        case MyGarage.DataChanged.DataChangeTypes.InsurancePolicy:
                            LoadTab_Insurance(true, 0);
                            bReload = true;
                            break;
                    }
                    if (bReload)
                        break;
                }
            }
        }


        #region Event handlers
        
        /// <summary>
        /// Forwards a child control's change set to the main form. The header and most table
        /// controls are wired to this handler in InitializeComponent.
        /// </summary>
        private void uc_TaskTable_OnDataChanged(object source, DataChanged.DCItems DCItems)
        {
            this.FormSet.MainForm.DataChanged(DCItems);
        }

        /// <summary>
        /// Does the same forwarding as the handler above; the mileage chart and the reminders table
        /// are wired here.
        /// </summary>
        private void uc_MileageTrend_OnDataChanged(object source, DataChanged.DCItems DCItems)
        {
            this.FormSet.MainForm.DataChanged(DCItems);
        }

        #endregion

        private void uc_InsurancePolicy_Load(object sender, System.EventArgs e)
        {
        }


        #region All Owners

        /// <summary>
        /// Owners are loaded by vehicle ID and parent type, once per vehicle.
        /// </summary>
        private void LoadOwners()
        {
            if (mb_TabLoaded[(int)TabsNums.Owners] == false)
            {           
                BO.Owners l_Owners = new BO.Owners();
                l_Owners.Load(mobj_Car.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE);

                uc_Owners.Owners = l_Owners;
                mb_TabLoaded[(int)TabsNums.Owners] = true;
            }
        }

        #endregion

        /// <summary>
        /// Only the ID is handed over; the VED table fetches its own rows.
        /// </summary>
        private void LoadVED()
        {
            if (mb_TabLoaded[(int)TabsNums.VED] == false)
            {
                uc_VEDTable.VehicleID = mobj_Car.ID;
                mb_TabLoaded[(int)TabsNums.VED] = true;
            }

        }

        /// <summary>
        /// Fills every control on the eager pages from the shared vehicle object. It is called on
        /// each load and on each DataChanged, so it must overwrite every field it owns.
        /// </summary>
        private void SetCarAdvancedDetails()
        {
            decimal ldec_Diff;
            string lstr_VEDBandText;
            MyGCore.VEDTaxationClass l_TaxationClass;

			// Year 1900 is treated as "no date", matching the designer defaults of 1/1/1900, and
			// is shown as an empty box.
			if(mobj_Car.RegistrationDate.Year != 1900)
				this.txtRegistrationDate.Text = mobj_Car.RegistrationDate.ToShortDateString();
			else
				this.txtRegistrationDate.Text = "";

			if(mobj_Car.DateBuilt.Year != 1900)
				this.txtDateBuilt.Text = mobj_Car.DateBuilt.ToShortDateString();
			else
				this.txtDateBuilt.Text = "";

			this.lblAge.Text = mobj_Car.AgeString;
			this.txtVIN.Text = mobj_Car.VIN;
			
			this.txtEngineNumber.Text = mobj_Car.EngineNumber;
			this.txtColour.Text = mobj_Car.Colour;
			this.txtTrim.Text = mobj_Car.Trim;
			this.txtEngineSize.Text = mobj_Car.EngineSize.ToString();
			this.txtBHP.Text = mobj_Car.BHP.ToString();
			this.txtTyreSize.Text = mobj_Car.TyreSize;
			this.txtTyrePressure.Text = mobj_Car.TyrePressure;
			this.txtBodyStyle.Text = mobj_Car.BodyStyle;
			this.txtNumDoors.Text = mobj_Car.NumberDoors.ToString();
			// BodyNumber is converted with ToString in the same way as the numeric fields.
			this.txtBodyNumber.Text = mobj_Car.BodyNumber.ToString();
			this.txtPreviousOwner.Text = mobj_Car.NumPreviousOwners.ToString();
			// The number box takes a float Value rather than text.
			this.txt_FuelTankCapacity.Value = mobj_Car.FuelTankCapacity;
			this.txtFuel.Text = mobj_Car.FuelTypeText;

            // The sale group box shows only for sold vehicles. When Sold is false, the sale
            // controls below are not rewritten and keep whatever they last showed while hidden.
            this.pnl_Sale.Visible = mobj_Car.Sold;

            //Purchase Details
            if (mobj_Car.DatePurchased.Year != 1900)
				this.txt_PurchaseDate.Text = mobj_Car.DatePurchased.ToShortDateString();
			else
				this.txt_PurchaseDate.Text = "";

            // The amount paid is shown as culture currency text rather than in a number box.
            this.txt_AmountPaid.Text = mobj_Car.AmountPaid.ToString("C");
            this.uc_MilageAtPurchase.Value = mobj_Car.MilageAtPurchase;
            // The odometer control needs both the reading and the vehicle's distance units.
            this.uc_MilageAtPurchase.Units = mobj_Car.DistanceType;

            this.txtPurchasedFrom.Text = mobj_Car.PurchasedFrom;
            this.txt_PurchaseNotes.Text = mobj_Car.PurchaseNotes;

            // "###,###0" groups thousands; for example, 12345 becomes "12,345" and 0 becomes "0",
            // followed by the distance word.
            this.lbl_TotalMiles.Text = mobj_Car.MilesDriven.ToString("###,###0") + " " + mobj_Car.DistanceText;
            this.lbl_OwnedFor.Text = mobj_Car.OwnedForText;
            this.lbl_AgeAtPurchase.Text = mobj_Car.AgeAtPurchaseString;

            //Weight details
            this.txt_KerbWeight.Value = (float)mobj_Car.ReportedKerbWeight;
            // The weights are cast to float for the number boxes; the units label shows the units
            // the reported weights are in.
            this.txt_GrossWeight.Value = (float)mobj_Car.ReportedGrossWeight;
            this.lbl_WeightUnits.Text = mobj_Car.ReportedWeightUnits;       

            //Sold Details
            if (mobj_Car.Sold == true)
            {
                // The same 1900 rule as above applies to the sale and scrapped dates.
                if (mobj_Car.DateSold.Year != 1900)
                    this.txt_DateSold.Text = mobj_Car.DateSold.ToShortDateString();
                else
                    this.txt_DateSold.Text = "";
                
                this.txt_SoldFor.Text = mobj_Car.SoldFor.ToString("C");
                this.uc_MileageAtSale.Value = mobj_Car.MilageAtSale;
                this.uc_MileageAtSale.Units = mobj_Car.DistanceType;
                this.txt_SaleNotes.Text = mobj_Car.SaleNotes;
                this.txtSoldTo.Text = mobj_Car.SoldTo;

                if (mobj_Car.DateScrapped.Year != 1900)
                    this.txt_DateScrapped.Text = mobj_Car.DateScrapped.ToShortDateString();
                else
                    this.txt_DateScrapped.Text = "";

                // Sale price minus purchase price. For example, paying 5000 and selling for 3500
                // gives -1500, shown as the absolute amount 1,500 with "Loss"; a difference of
                // exactly zero is labelled "Profit".
                ldec_Diff = mobj_Car.SoldFor - mobj_Car.AmountPaid;

                this.txt_ProftLoss.Text = Math.Abs(ldec_Diff).ToString("C");

                if (ldec_Diff < 0)
                {
                    this.lbl_ProfitLoss.Text = "Loss";
                }
                else
                {
                    this.lbl_ProfitLoss.Text = "Profit";
                }
            }

            // The notes and history RTF are loaded into the editors before their baselines are
            // recorded.
            txt_Notes.Rtf = mobj_Car.Notes;
            txt_History.Rtf = mobj_Car.HistoryNotes;
            // The baseline is read back from the editor rather than taken from the stored string,
            // so the Validating handlers compare against the control's own form of the RTF.
            ms_NotesShown = txt_Notes.Rtf;
            ms_HistoryShown = txt_History.Rtf;

            //Bands
            lstr_VEDBandText = RegionalSettings.Instance.FindVEDBand(mobj_Car.TaxationClass, mobj_Car.DateBuilt, mobj_Car.RegistrationDate, mobj_Car.EngineSize, mobj_Car.Emmissions).ToString();

            // The class found by ID supplies the description. When it equals the computed band
            // text it is shown once; otherwise the label shows "description : band".
            l_TaxationClass = RegionalSettings.Instance.TaxationClassFromID(mobj_Car.TaxationClass);
            if (l_TaxationClass.Description == lstr_VEDBandText)
                this.lbl_VEDBand.Text = l_TaxationClass.Description;
            else
                this.lbl_VEDBand.Text = l_TaxationClass.Description + " : " + lstr_VEDBandText;
            
            // Explicit return at the end of a void method; it has no effect.
            return;
        }

        /// <summary>
        /// Empty click handler.
        /// </summary>
        private void lbl_ProfitLoss_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Runs when focus leaves the notes editor. On Yes, the text becomes both the vehicle's
        /// Notes and the new baseline, and the whole vehicle is saved. On No, the baseline is
        /// unchanged, so the prompt appears again on the next validation. e.Cancel is never set, so
        /// focus always moves on.
        /// </summary>
        private void txt_Notes_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ms_NotesShown != txt_Notes.Rtf)
            {
                if (MessageBox.Show("The notes have changed. Would you like to save the changes ?", "Notes Changed", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    mobj_Car.Notes = ms_NotesShown = txt_Notes.Rtf;
                    mobj_Car.Save();
                }
            }
        }

        /// <summary>
        /// The same prompt-and-save flow as the notes editor, applied to HistoryNotes with its own
        /// baseline.
        /// </summary>
        private void txt_History_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ms_HistoryShown != txt_History.Rtf)
            {
                if (MessageBox.Show("The history has changed. Would you like to save the changes ?", "History Changed", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    mobj_Car.HistoryNotes = ms_HistoryShown = txt_History.Rtf;
                    mobj_Car.Save();
                }
            }
           
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when disposing explicitly, then
            // lets the base class release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The vehicle1 and priceGuide1 objects are placeholders that
        /// LoadCar and LoadTab_Values replace. The tab controls' OnDataChanged events are wired
        /// here to the two forwarding handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label datePurchasedLabel;
            System.Windows.Forms.Label amountPaidLabel;
            System.Windows.Forms.Label purchasedFromLabel;
            System.Windows.Forms.Label label28;
            System.Windows.Forms.Label soldToLabel;
            System.Windows.Forms.Label soldForLabel;
            System.Windows.Forms.Label label14;
            MyGarage.BO.Vehicle vehicle1 = new MyGarage.BO.Vehicle();
            MyGarage.BO.Picture picture1 = new MyGarage.BO.Picture();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Vehicle));
            MyGarage.BO.PriceGuide priceGuide1 = new MyGarage.BO.PriceGuide();
            this.car_Detail1 = new MyGarage.Controls.Window.Vehicle_Detail();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_Notes = new System.Windows.Forms.TabPage();
            this.txt_Notes = new CalvoVex.RTF.RTFEditor();
            this.img_Notes = new System.Windows.Forms.PictureBox();
            this.tab_CarDetails = new System.Windows.Forms.TabPage();
            this.lbl_WeightUnits = new System.Windows.Forms.Label();
            this.txt_GrossWeight = new CalvoVex.NumberBox.NumberBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_KerbWeight = new CalvoVex.NumberBox.NumberBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_VEDBand = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFuel = new System.Windows.Forms.TextBox();
            this.lblAge = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txt_FuelTankCapacity = new CalvoVex.NumberBox.NumberBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtBodyNumber = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblFuel = new System.Windows.Forms.Label();
            this.txtBHP = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtEngineSize = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTrim = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtColour = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtEngineNumber = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtVIN = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDateBuilt = new System.Windows.Forms.MaskedTextBox();
            this.txtRegistrationDate = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPreviousOwner = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtBodyStyle = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtNumDoors = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtTyrePressure = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtTyreSize = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tab_Reminders = new System.Windows.Forms.TabPage();
            this.uc_Reminders = new MyGarage.Controls.Window.ReminderTable();
            this.tab_Tasks = new System.Windows.Forms.TabPage();
            this.uc_TaskTable = new MyGarage.Controls.Window.TaskTable();
            this.tab_Costs = new System.Windows.Forms.TabPage();
            this.uc_CostsTable = new MyGarage.Controls.Window.CostsTable();
            this.tab_Fuel = new System.Windows.Forms.TabPage();
            this.uc_FuelTable = new MyGarage.Controls.Window.FuelTable();
            this.tab_MPG = new System.Windows.Forms.TabPage();
            this.uc_MPGTrend = new MyGarage.Controls.Window.MPGTrend.MPGTrend_SingleCar();
            this.tab_Mileage = new System.Windows.Forms.TabPage();
            this.uc_MileageTrend = new MyGarage.Controls.Window.MileageTrend();
            this.tab_AnnualDistance = new System.Windows.Forms.TabPage();
            this.uc_AnnualDistance = new MyGarage.Controls.Window.AnnualDistanceChart();
            this.tab_Value = new System.Windows.Forms.TabPage();
            this.uc_ValueTrend = new MyGarage.Controls.Window.PriceGuideTrend();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_PriceGuideValuation = new System.Windows.Forms.Label();
            this.lbl_CurrentValue = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tab_VED = new System.Windows.Forms.TabPage();
            this.uc_VEDTable = new MyGarage.Controls.Window.VEDTable();
            this.tab_Insurance = new System.Windows.Forms.TabPage();
            this.uc_InsurancePolicies = new MyGarage.Controls.Window.InsuranceCarPolicyTable();
            this.tab_PurchSale = new System.Windows.Forms.TabPage();
            this.pnl_Sale = new System.Windows.Forms.GroupBox();
            this.lbl_ProfitLoss = new System.Windows.Forms.Label();
            this.lblOdometerAtSale = new System.Windows.Forms.Label();
            this.txt_DateScrapped = new System.Windows.Forms.TextBox();
            this.txt_SoldFor = new System.Windows.Forms.TextBox();
            this.uc_MileageAtSale = new MyGarage.Controls.Component.Odometer();
            this.txt_DateSold = new System.Windows.Forms.TextBox();
            this.txt_ProftLoss = new CalvoVex.NumberBox.NumberBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.txt_SaleNotes = new System.Windows.Forms.TextBox();
            this.txtSoldTo = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_AgeAtPurchase = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.lbl_TotalMiles = new System.Windows.Forms.Label();
            this.lbl_OwnedFor = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblOdometerAtPurchase = new System.Windows.Forms.Label();
            this.txt_AmountPaid = new System.Windows.Forms.TextBox();
            this.txt_PurchaseDate = new System.Windows.Forms.TextBox();
            this.uc_MilageAtPurchase = new MyGarage.Controls.Component.Odometer();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.txt_PurchaseNotes = new System.Windows.Forms.TextBox();
            this.txtPurchasedFrom = new System.Windows.Forms.TextBox();
            this.tab_Owners = new System.Windows.Forms.TabPage();
            this.uc_Owners = new MyGarage.Controls.Window.OwnersTable();
            this.tab_History = new System.Windows.Forms.TabPage();
            this.txt_History = new CalvoVex.RTF.RTFEditor();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rtf_Hist = new System.Windows.Forms.RichTextBox();
            this.maskedTextBox2 = new System.Windows.Forms.MaskedTextBox();
            this.numberBox1 = new CalvoVex.NumberBox.NumberBox();
            this.vedTable1 = new MyGarage.Controls.Window.VEDTable();
            this.txt_PurcMinuSale = new CalvoVex.NumberBox.NumberBox();
            label6 = new System.Windows.Forms.Label();
            datePurchasedLabel = new System.Windows.Forms.Label();
            amountPaidLabel = new System.Windows.Forms.Label();
            purchasedFromLabel = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            soldToLabel = new System.Windows.Forms.Label();
            soldForLabel = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tab_Notes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_Notes)).BeginInit();
            this.tab_CarDetails.SuspendLayout();
            this.tab_Reminders.SuspendLayout();
            this.tab_Tasks.SuspendLayout();
            this.tab_Costs.SuspendLayout();
            this.tab_Fuel.SuspendLayout();
            this.tab_MPG.SuspendLayout();
            this.tab_Mileage.SuspendLayout();
            this.tab_AnnualDistance.SuspendLayout();
            this.tab_Value.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tab_VED.SuspendLayout();
            this.tab_Insurance.SuspendLayout();
            this.tab_PurchSale.SuspendLayout();
            this.pnl_Sale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tab_Owners.SuspendLayout();
            this.tab_History.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(385, 71);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(56, 13);
            label6.TabIndex = 167;
            label6.Text = "Date Built:";
            // 
            // datePurchasedLabel
            // 
            datePurchasedLabel.AutoSize = true;
            datePurchasedLabel.Location = new System.Drawing.Point(49, 26);
            datePurchasedLabel.Name = "datePurchasedLabel";
            datePurchasedLabel.Size = new System.Drawing.Size(36, 13);
            datePurchasedLabel.TabIndex = 121;
            datePurchasedLabel.Text = "Date :";
            // 
            // amountPaidLabel
            // 
            amountPaidLabel.AutoSize = true;
            amountPaidLabel.Location = new System.Drawing.Point(247, 26);
            amountPaidLabel.Name = "amountPaidLabel";
            amountPaidLabel.Size = new System.Drawing.Size(70, 13);
            amountPaidLabel.TabIndex = 122;
            amountPaidLabel.Text = "Amount Paid:";
            // 
            // purchasedFromLabel
            // 
            purchasedFromLabel.AutoSize = true;
            purchasedFromLabel.Location = new System.Drawing.Point(52, 51);
            purchasedFromLabel.Name = "purchasedFromLabel";
            purchasedFromLabel.Size = new System.Drawing.Size(33, 13);
            purchasedFromLabel.TabIndex = 123;
            purchasedFromLabel.Text = "From:";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(5, 144);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(80, 13);
            label28.TabIndex = 126;
            label28.Text = "Date scrapped:";
            // 
            // soldToLabel
            // 
            soldToLabel.AutoSize = true;
            soldToLabel.Location = new System.Drawing.Point(62, 57);
            soldToLabel.Name = "soldToLabel";
            soldToLabel.Size = new System.Drawing.Size(23, 13);
            soldToLabel.TabIndex = 122;
            soldToLabel.Text = "To:";
            // 
            // soldForLabel
            // 
            soldForLabel.AutoSize = true;
            soldForLabel.Location = new System.Drawing.Point(292, 22);
            soldForLabel.Name = "soldForLabel";
            soldForLabel.Size = new System.Drawing.Size(25, 13);
            soldForLabel.TabIndex = 123;
            soldForLabel.Text = "For:";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(49, 22);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(36, 13);
            label14.TabIndex = 160;
            label14.Text = "Date :";
            // 
            // car_Detail1
            // 
            this.car_Detail1.BackColor = System.Drawing.Color.Transparent;
            this.car_Detail1.Caption = "Vehicle Detail";
            vehicle1.Alias = "";
            vehicle1.AmountPaid = new decimal(new int[] { 0, 0, 0, 0 });
            vehicle1.BHP = 0F;
            vehicle1.BodyNumber = "";
            vehicle1.BodyStyle = "";
            vehicle1.Categories = "";
            vehicle1.Colour = "";
            vehicle1.CurrentMilage = 0;
            vehicle1.CurrentMilageComment = "Mileage at purchase";
            vehicle1.CurrentValue = new decimal(new int[] { 0, 0, 0, 0 });
            vehicle1.DateBuilt = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.DatePurchased = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.DateScrapped = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.DateSold = new System.DateTime(2012, 4, 26, 21, 49, 47, 921);
            vehicle1.DeleteOnSave = false;
            vehicle1.DistanceType = DISTANCE_TYPES.DISTANCE_TYPE_MILES;
            vehicle1.Emmissions = 0;
            vehicle1.EngineNumber = "";
            vehicle1.EngineSize = 0;
            vehicle1.ExcludeMonitor = false;
            vehicle1.FuelTankCapacity = 0F;
            vehicle1.FuelType = 0;
            vehicle1.GrossWeight = 0;
            vehicle1.HistoryNotes = "";
            vehicle1.ID = 0;
            vehicle1.InsuranceDue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.InsurancePolicyID = 0;
            vehicle1.KerbWeight = 0;
            vehicle1.Location = "";
            picture1.Caption = "";
            picture1.DeleteOnSave = false;
            picture1.ExcludeRandom = false;
            picture1.ID = 0;
            picture1.ImageDate = new System.DateTime(2007, 12, 13, 12, 24, 32, 836);
            picture1.LinkToFile = true;
            picture1.MainImage = null;
            picture1.Notes = "";
            picture1.ParentID = 0;
            picture1.ParentType = PARENT_TYPES.PARENT_TYPE_FUEL;
            picture1.Sequence = 0;
            picture1.Thumbnail = null;
            vehicle1.MainImage = picture1;
            vehicle1.Make = "";
            vehicle1.MilageAtPurchase = 0;
            vehicle1.MilageAtSale = 0;
            vehicle1.MilageDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.Model = "";
            vehicle1.MOTDue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.Notes = "";
            vehicle1.NumberDoors = 0;
            vehicle1.NumberPlateStyle = 0;
            vehicle1.NumPreviousOwners = 0;
            vehicle1.OwnerContactID = 0;
            vehicle1.PictureID = 0;
            vehicle1.PriceGuideCondition = 300;
            vehicle1.PriceGuideID = 0;
            vehicle1.PurchasedFrom = "";
            vehicle1.PurchaseNotes = "";
            vehicle1.Registration = "";
            vehicle1.RegistrationDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.SaleNotes = "";
            vehicle1.Sold = false;
            vehicle1.SoldFor = new decimal(new int[] { 0, 0, 0, 0 });
            vehicle1.SoldTo = "";
            vehicle1.SORN = false;
            vehicle1.TaxationClass = 0;
            vehicle1.TaxDue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.Trim = "";
            vehicle1.TyrePressure = "";
            vehicle1.TyreSize = "";
            vehicle1.ValueDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.VEDRecordID = 0;
            vehicle1.VIN = "";
            this.car_Detail1.Car = vehicle1;
            this.car_Detail1.Dock = System.Windows.Forms.DockStyle.Top;
            this.car_Detail1.IconImage = ((System.Drawing.Image)(resources.GetObject("car_Detail1.IconImage")));
            this.car_Detail1.Location = new System.Drawing.Point(0, 0);
            this.car_Detail1.Name = "car_Detail1";
            this.car_Detail1.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.car_Detail1.ShowTitleBar = true;
            this.car_Detail1.Size = new System.Drawing.Size(699, 221);
            this.car_Detail1.TabIndex = 0;
            this.car_Detail1.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_TaskTable_OnDataChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_Notes);
            this.tabControl1.Controls.Add(this.tab_CarDetails);
            this.tabControl1.Controls.Add(this.tab_Reminders);
            this.tabControl1.Controls.Add(this.tab_Tasks);
            this.tabControl1.Controls.Add(this.tab_Costs);
            this.tabControl1.Controls.Add(this.tab_Fuel);
            this.tabControl1.Controls.Add(this.tab_MPG);
            this.tabControl1.Controls.Add(this.tab_Mileage);
            this.tabControl1.Controls.Add(this.tab_AnnualDistance);
            this.tabControl1.Controls.Add(this.tab_Value);
            this.tabControl1.Controls.Add(this.tab_VED);
            this.tabControl1.Controls.Add(this.tab_Insurance);
            this.tabControl1.Controls.Add(this.tab_PurchSale);
            this.tabControl1.Controls.Add(this.tab_Owners);
            this.tabControl1.Controls.Add(this.tab_History);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 221);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(699, 390);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl1.TabIndex = 4;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_Notes
            // 
            this.tab_Notes.Controls.Add(this.txt_Notes);
            this.tab_Notes.Controls.Add(this.img_Notes);
            this.tab_Notes.Location = new System.Drawing.Point(4, 22);
            this.tab_Notes.Name = "tab_Notes";
            this.tab_Notes.Padding = new System.Windows.Forms.Padding(5);
            this.tab_Notes.Size = new System.Drawing.Size(691, 364);
            this.tab_Notes.TabIndex = 8;
            this.tab_Notes.Text = "Notes";
            this.tab_Notes.UseVisualStyleBackColor = true;
            // 
            // txt_Notes
            // 
            this.txt_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Notes.Location = new System.Drawing.Point(51, 5);
            this.txt_Notes.Name = "txt_Notes";
            this.txt_Notes.ReadOnly = false;
            this.txt_Notes.Rtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17\\par\r\n}\r\n";
            this.txt_Notes.ShowControls = false;
            this.txt_Notes.Size = new System.Drawing.Size(635, 354);
            this.txt_Notes.TabIndex = 136;
            this.txt_Notes.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Notes_Validating);
            // 
            // img_Notes
            // 
            this.img_Notes.Dock = System.Windows.Forms.DockStyle.Left;
            this.img_Notes.Image = global::MyGarage.Properties.Resources.note;
            this.img_Notes.Location = new System.Drawing.Point(5, 5);
            this.img_Notes.Name = "img_Notes";
            this.img_Notes.Size = new System.Drawing.Size(46, 354);
            this.img_Notes.TabIndex = 135;
            this.img_Notes.TabStop = false;
            // 
            // tab_CarDetails
            // 
            this.tab_CarDetails.Controls.Add(this.lbl_WeightUnits);
            this.tab_CarDetails.Controls.Add(this.txt_GrossWeight);
            this.tab_CarDetails.Controls.Add(this.label2);
            this.tab_CarDetails.Controls.Add(this.txt_KerbWeight);
            this.tab_CarDetails.Controls.Add(this.label1);
            this.tab_CarDetails.Controls.Add(this.lbl_VEDBand);
            this.tab_CarDetails.Controls.Add(this.label4);
            this.tab_CarDetails.Controls.Add(this.txtFuel);
            this.tab_CarDetails.Controls.Add(this.lblAge);
            this.tab_CarDetails.Controls.Add(this.label32);
            this.tab_CarDetails.Controls.Add(this.txt_FuelTankCapacity);
            this.tab_CarDetails.Controls.Add(this.label31);
            this.tab_CarDetails.Controls.Add(this.txtBodyNumber);
            this.tab_CarDetails.Controls.Add(this.label29);
            this.tab_CarDetails.Controls.Add(this.label23);
            this.tab_CarDetails.Controls.Add(this.lblFuel);
            this.tab_CarDetails.Controls.Add(this.txtBHP);
            this.tab_CarDetails.Controls.Add(this.label12);
            this.tab_CarDetails.Controls.Add(this.txtEngineSize);
            this.tab_CarDetails.Controls.Add(this.label11);
            this.tab_CarDetails.Controls.Add(this.txtTrim);
            this.tab_CarDetails.Controls.Add(this.label10);
            this.tab_CarDetails.Controls.Add(this.txtColour);
            this.tab_CarDetails.Controls.Add(this.label9);
            this.tab_CarDetails.Controls.Add(this.txtEngineNumber);
            this.tab_CarDetails.Controls.Add(this.label8);
            this.tab_CarDetails.Controls.Add(this.txtVIN);
            this.tab_CarDetails.Controls.Add(this.label7);
            this.tab_CarDetails.Controls.Add(this.txtDateBuilt);
            this.tab_CarDetails.Controls.Add(label6);
            this.tab_CarDetails.Controls.Add(this.txtRegistrationDate);
            this.tab_CarDetails.Controls.Add(this.label5);
            this.tab_CarDetails.Controls.Add(this.txtPreviousOwner);
            this.tab_CarDetails.Controls.Add(this.label19);
            this.tab_CarDetails.Controls.Add(this.txtBodyStyle);
            this.tab_CarDetails.Controls.Add(this.label18);
            this.tab_CarDetails.Controls.Add(this.txtNumDoors);
            this.tab_CarDetails.Controls.Add(this.label17);
            this.tab_CarDetails.Controls.Add(this.txtTyrePressure);
            this.tab_CarDetails.Controls.Add(this.label16);
            this.tab_CarDetails.Controls.Add(this.txtTyreSize);
            this.tab_CarDetails.Controls.Add(this.label15);
            this.tab_CarDetails.Location = new System.Drawing.Point(4, 22);
            this.tab_CarDetails.Name = "tab_CarDetails";
            this.tab_CarDetails.Padding = new System.Windows.Forms.Padding(5);
            this.tab_CarDetails.Size = new System.Drawing.Size(691, 364);
            this.tab_CarDetails.TabIndex = 11;
            this.tab_CarDetails.Text = "Vehicle Details";
            this.tab_CarDetails.UseVisualStyleBackColor = true;
            // 
            // lbl_WeightUnits
            // 
            this.lbl_WeightUnits.AutoSize = true;
            this.lbl_WeightUnits.Location = new System.Drawing.Point(313, 252);
            this.lbl_WeightUnits.Name = "lbl_WeightUnits";
            this.lbl_WeightUnits.Size = new System.Drawing.Size(29, 13);
            this.lbl_WeightUnits.TabIndex = 188;
            this.lbl_WeightUnits.Text = "units";
            // 
            // txt_GrossWeight
            // 
            this.txt_GrossWeight.Amount = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_GrossWeight.DecimalPlaces = 1;
            this.txt_GrossWeight.DisplayFormat = "0.#";
            this.txt_GrossWeight.Location = new System.Drawing.Point(258, 247);
            this.txt_GrossWeight.Name = "txt_GrossWeight";
            this.txt_GrossWeight.ReadOnly = true;
            this.txt_GrossWeight.Size = new System.Drawing.Size(49, 20);
            this.txt_GrossWeight.Symbol = "";
            this.txt_GrossWeight.TabIndex = 187;
            this.txt_GrossWeight.Text = "0";
            this.txt_GrossWeight.Value = 0F;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(181, 252);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 186;
            this.label2.Text = "Gross Weight";
            // 
            // txt_KerbWeight
            // 
            this.txt_KerbWeight.Amount = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_KerbWeight.DecimalPlaces = 1;
            this.txt_KerbWeight.DisplayFormat = "0.#";
            this.txt_KerbWeight.Location = new System.Drawing.Point(124, 247);
            this.txt_KerbWeight.Name = "txt_KerbWeight";
            this.txt_KerbWeight.ReadOnly = true;
            this.txt_KerbWeight.Size = new System.Drawing.Size(49, 20);
            this.txt_KerbWeight.Symbol = "";
            this.txt_KerbWeight.TabIndex = 185;
            this.txt_KerbWeight.Text = "0";
            this.txt_KerbWeight.Value = 0F;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 252);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 13);
            this.label1.TabIndex = 184;
            this.label1.Text = "Kerb Weight (Unladen)";
            // 
            // lbl_VEDBand
            // 
            this.lbl_VEDBand.AutoSize = true;
            this.lbl_VEDBand.ForeColor = System.Drawing.Color.Teal;
            this.lbl_VEDBand.Location = new System.Drawing.Point(447, 174);
            this.lbl_VEDBand.Name = "lbl_VEDBand";
            this.lbl_VEDBand.Size = new System.Drawing.Size(105, 13);
            this.lbl_VEDBand.TabIndex = 183;
            this.lbl_VEDBand.Text = "### not known ###";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(371, 174);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 182;
            this.label4.Text = "Taxation Class";
            // 
            // txtFuel
            // 
            this.txtFuel.Location = new System.Drawing.Point(124, 197);
            this.txtFuel.Name = "txtFuel";
            this.txtFuel.ReadOnly = true;
            this.txtFuel.Size = new System.Drawing.Size(183, 20);
            this.txtFuel.TabIndex = 181;
            // 
            // lblAge
            // 
            this.lblAge.AutoSize = true;
            this.lblAge.Location = new System.Drawing.Point(518, 71);
            this.lblAge.Name = "lblAge";
            this.lblAge.Size = new System.Drawing.Size(26, 13);
            this.lblAge.TabIndex = 180;
            this.lblAge.Text = "Age";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(179, 227);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(32, 13);
            this.label32.TabIndex = 179;
            this.label32.Text = "Litres";
            // 
            // txt_FuelTankCapacity
            // 
            this.txt_FuelTankCapacity.Amount = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_FuelTankCapacity.DecimalPlaces = 1;
            this.txt_FuelTankCapacity.DisplayFormat = "0.#";
            this.txt_FuelTankCapacity.Location = new System.Drawing.Point(124, 224);
            this.txt_FuelTankCapacity.Name = "txt_FuelTankCapacity";
            this.txt_FuelTankCapacity.ReadOnly = true;
            this.txt_FuelTankCapacity.Size = new System.Drawing.Size(49, 20);
            this.txt_FuelTankCapacity.Symbol = "";
            this.txt_FuelTankCapacity.TabIndex = 153;
            this.txt_FuelTankCapacity.Text = "0";
            this.txt_FuelTankCapacity.Value = 0F;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(24, 227);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(99, 13);
            this.label31.TabIndex = 178;
            this.label31.Text = "Fuel Tank Capacity";
            // 
            // txtBodyNumber
            // 
            this.txtBodyNumber.Location = new System.Drawing.Point(124, 42);
            this.txtBodyNumber.Name = "txtBodyNumber";
            this.txtBodyNumber.ReadOnly = true;
            this.txtBodyNumber.Size = new System.Drawing.Size(183, 20);
            this.txtBodyNumber.TabIndex = 145;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(49, 45);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(71, 13);
            this.label29.TabIndex = 177;
            this.label29.Text = "Body Number";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(179, 174);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(19, 13);
            this.label23.TabIndex = 175;
            this.label23.Text = "cc";
            // 
            // lblFuel
            // 
            this.lblFuel.AutoSize = true;
            this.lblFuel.Location = new System.Drawing.Point(94, 200);
            this.lblFuel.Name = "lblFuel";
            this.lblFuel.Size = new System.Drawing.Size(27, 13);
            this.lblFuel.TabIndex = 174;
            this.lblFuel.Text = "Fuel";
            // 
            // txtBHP
            // 
            this.txtBHP.Location = new System.Drawing.Point(256, 171);
            this.txtBHP.Name = "txtBHP";
            this.txtBHP.ReadOnly = true;
            this.txtBHP.Size = new System.Drawing.Size(51, 20);
            this.txtBHP.TabIndex = 151;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(221, 174);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 13);
            this.label12.TabIndex = 173;
            this.label12.Text = "BHP";
            // 
            // txtEngineSize
            // 
            this.txtEngineSize.Location = new System.Drawing.Point(124, 171);
            this.txtEngineSize.Name = "txtEngineSize";
            this.txtEngineSize.ReadOnly = true;
            this.txtEngineSize.Size = new System.Drawing.Size(49, 20);
            this.txtEngineSize.TabIndex = 150;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(60, 174);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 13);
            this.label11.TabIndex = 172;
            this.label11.Text = "Engine Size";
            // 
            // txtTrim
            // 
            this.txtTrim.Location = new System.Drawing.Point(124, 94);
            this.txtTrim.Name = "txtTrim";
            this.txtTrim.ReadOnly = true;
            this.txtTrim.Size = new System.Drawing.Size(183, 20);
            this.txtTrim.TabIndex = 147;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(94, 97);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(27, 13);
            this.label10.TabIndex = 171;
            this.label10.Text = "Trim";
            // 
            // txtColour
            // 
            this.txtColour.Location = new System.Drawing.Point(124, 68);
            this.txtColour.Name = "txtColour";
            this.txtColour.ReadOnly = true;
            this.txtColour.Size = new System.Drawing.Size(183, 20);
            this.txtColour.TabIndex = 146;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(83, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 170;
            this.label9.Text = "Colour";
            // 
            // txtEngineNumber
            // 
            this.txtEngineNumber.Location = new System.Drawing.Point(124, 146);
            this.txtEngineNumber.Name = "txtEngineNumber";
            this.txtEngineNumber.ReadOnly = true;
            this.txtEngineNumber.Size = new System.Drawing.Size(183, 20);
            this.txtEngineNumber.TabIndex = 149;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(43, 149);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 169;
            this.label8.Text = "Engine Number";
            // 
            // txtVIN
            // 
            this.txtVIN.Location = new System.Drawing.Point(124, 16);
            this.txtVIN.Name = "txtVIN";
            this.txtVIN.ReadOnly = true;
            this.txtVIN.Size = new System.Drawing.Size(183, 20);
            this.txtVIN.TabIndex = 144;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(33, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 168;
            this.label7.Text = "VIN / Chassis no.";
            // 
            // txtDateBuilt
            // 
            this.txtDateBuilt.Location = new System.Drawing.Point(447, 68);
            this.txtDateBuilt.Mask = "00/00/0000";
            this.txtDateBuilt.Name = "txtDateBuilt";
            this.txtDateBuilt.ReadOnly = true;
            this.txtDateBuilt.Size = new System.Drawing.Size(65, 20);
            this.txtDateBuilt.TabIndex = 158;
            this.txtDateBuilt.ValidatingType = typeof(System.DateTime);
            // 
            // txtRegistrationDate
            // 
            this.txtRegistrationDate.Location = new System.Drawing.Point(447, 42);
            this.txtRegistrationDate.Mask = "00/00/0000";
            this.txtRegistrationDate.Name = "txtRegistrationDate";
            this.txtRegistrationDate.ReadOnly = true;
            this.txtRegistrationDate.Size = new System.Drawing.Size(65, 20);
            this.txtRegistrationDate.TabIndex = 157;
            this.txtRegistrationDate.ValidatingType = typeof(System.DateTime);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(357, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 13);
            this.label5.TabIndex = 166;
            this.label5.Text = "Registration Date";
            // 
            // txtPreviousOwner
            // 
            this.txtPreviousOwner.Location = new System.Drawing.Point(447, 16);
            this.txtPreviousOwner.Name = "txtPreviousOwner";
            this.txtPreviousOwner.ReadOnly = true;
            this.txtPreviousOwner.Size = new System.Drawing.Size(27, 20);
            this.txtPreviousOwner.TabIndex = 156;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(359, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(87, 13);
            this.label19.TabIndex = 165;
            this.label19.Text = "Previous Owners";
            // 
            // txtBodyStyle
            // 
            this.txtBodyStyle.Location = new System.Drawing.Point(124, 119);
            this.txtBodyStyle.Name = "txtBodyStyle";
            this.txtBodyStyle.ReadOnly = true;
            this.txtBodyStyle.Size = new System.Drawing.Size(183, 20);
            this.txtBodyStyle.TabIndex = 148;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(63, 122);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(57, 13);
            this.label18.TabIndex = 164;
            this.label18.Text = "Body Style";
            // 
            // txtNumDoors
            // 
            this.txtNumDoors.Location = new System.Drawing.Point(446, 119);
            this.txtNumDoors.Name = "txtNumDoors";
            this.txtNumDoors.ReadOnly = true;
            this.txtNumDoors.Size = new System.Drawing.Size(28, 20);
            this.txtNumDoors.TabIndex = 159;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(371, 122);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(75, 13);
            this.label17.TabIndex = 163;
            this.label17.Text = "Number Doors";
            // 
            // txtTyrePressure
            // 
            this.txtTyrePressure.Location = new System.Drawing.Point(465, 272);
            this.txtTyrePressure.Multiline = true;
            this.txtTyrePressure.Name = "txtTyrePressure";
            this.txtTyrePressure.ReadOnly = true;
            this.txtTyrePressure.Size = new System.Drawing.Size(251, 43);
            this.txtTyrePressure.TabIndex = 155;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(389, 275);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 13);
            this.label16.TabIndex = 162;
            this.label16.Text = "Tyre Pressure";
            // 
            // txtTyreSize
            // 
            this.txtTyreSize.Location = new System.Drawing.Point(124, 272);
            this.txtTyreSize.Multiline = true;
            this.txtTyreSize.Name = "txtTyreSize";
            this.txtTyreSize.ReadOnly = true;
            this.txtTyreSize.Size = new System.Drawing.Size(251, 42);
            this.txtTyreSize.TabIndex = 154;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(70, 275);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 13);
            this.label15.TabIndex = 161;
            this.label15.Text = "Tyre Size";
            // 
            // tab_Reminders
            // 
            this.tab_Reminders.Controls.Add(this.uc_Reminders);
            this.tab_Reminders.Location = new System.Drawing.Point(4, 22);
            this.tab_Reminders.Name = "tab_Reminders";
            this.tab_Reminders.Size = new System.Drawing.Size(691, 364);
            this.tab_Reminders.TabIndex = 12;
            this.tab_Reminders.Text = "Reminders";
            this.tab_Reminders.UseVisualStyleBackColor = true;
            // 
            // uc_Reminders
            // 
            this.uc_Reminders.BackColor = System.Drawing.Color.Transparent;
            this.uc_Reminders.Caption = "Reminders";
            this.uc_Reminders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_Reminders.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_Reminders.IconImage")));
            this.uc_Reminders.Location = new System.Drawing.Point(0, 0);
            this.uc_Reminders.Name = "uc_Reminders";
            this.uc_Reminders.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_Reminders.ShowTitleBar = true;
            this.uc_Reminders.Size = new System.Drawing.Size(691, 364);
            this.uc_Reminders.TabIndex = 0;
            this.uc_Reminders.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_MileageTrend_OnDataChanged);
            // 
            // tab_Tasks
            // 
            this.tab_Tasks.Controls.Add(this.uc_TaskTable);
            this.tab_Tasks.Location = new System.Drawing.Point(4, 22);
            this.tab_Tasks.Name = "tab_Tasks";
            this.tab_Tasks.Padding = new System.Windows.Forms.Padding(5);
            this.tab_Tasks.Size = new System.Drawing.Size(691, 364);
            this.tab_Tasks.TabIndex = 6;
            this.tab_Tasks.Text = "Tasks";
            this.tab_Tasks.UseVisualStyleBackColor = true;
            // 
            // uc_TaskTable
            // 
            this.uc_TaskTable.BackColor = System.Drawing.Color.Transparent;
            this.uc_TaskTable.Caption = "Tasks";
            this.uc_TaskTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_TaskTable.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_TaskTable.IconImage")));
            this.uc_TaskTable.Location = new System.Drawing.Point(5, 5);
            this.uc_TaskTable.Name = "uc_TaskTable";
            this.uc_TaskTable.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_TaskTable.ShowTitleBar = true;
            this.uc_TaskTable.Size = new System.Drawing.Size(681, 354);
            this.uc_TaskTable.TabIndex = 3;
            this.uc_TaskTable.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_TaskTable_OnDataChanged);
            // 
            // tab_Costs
            // 
            this.tab_Costs.Controls.Add(this.uc_CostsTable);
            this.tab_Costs.Location = new System.Drawing.Point(4, 22);
            this.tab_Costs.Name = "tab_Costs";
            this.tab_Costs.Size = new System.Drawing.Size(691, 364);
            this.tab_Costs.TabIndex = 15;
            this.tab_Costs.Text = "Other Costs";
            this.tab_Costs.UseVisualStyleBackColor = true;
            // 
            // uc_CostsTable
            // 
            this.uc_CostsTable.AllowAdd = true;
            this.uc_CostsTable.BackColor = System.Drawing.Color.Transparent;
            this.uc_CostsTable.Caption = "Costs";
            this.uc_CostsTable.Costs = null;
            this.uc_CostsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_CostsTable.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_CostsTable.IconImage")));
            this.uc_CostsTable.Location = new System.Drawing.Point(0, 0);
            this.uc_CostsTable.Name = "uc_CostsTable";
            this.uc_CostsTable.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_CostsTable.ShowTitleBar = true;
            this.uc_CostsTable.Size = new System.Drawing.Size(691, 364);
            this.uc_CostsTable.TabIndex = 0;
            this.uc_CostsTable.Task = null;
            this.uc_CostsTable.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_TaskTable_OnDataChanged);
            // 
            // tab_Fuel
            // 
            this.tab_Fuel.Controls.Add(this.uc_FuelTable);
            this.tab_Fuel.Location = new System.Drawing.Point(4, 22);
            this.tab_Fuel.Name = "tab_Fuel";
            this.tab_Fuel.Padding = new System.Windows.Forms.Padding(5);
            this.tab_Fuel.Size = new System.Drawing.Size(691, 364);
            this.tab_Fuel.TabIndex = 5;
            this.tab_Fuel.Text = "Fuel";
            this.tab_Fuel.UseVisualStyleBackColor = true;
            // 
            // uc_FuelTable
            // 
            this.uc_FuelTable.BackColor = System.Drawing.Color.Transparent;
            this.uc_FuelTable.Caption = "Fuel";
            this.uc_FuelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_FuelTable.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_FuelTable.IconImage")));
            this.uc_FuelTable.Location = new System.Drawing.Point(5, 5);
            this.uc_FuelTable.Name = "uc_FuelTable";
            this.uc_FuelTable.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_FuelTable.ShowTitleBar = true;
            this.uc_FuelTable.Size = new System.Drawing.Size(681, 354);
            this.uc_FuelTable.TabIndex = 1;
            this.uc_FuelTable.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_TaskTable_OnDataChanged);
            // 
            // tab_MPG
            // 
            this.tab_MPG.Controls.Add(this.uc_MPGTrend);
            this.tab_MPG.Location = new System.Drawing.Point(4, 22);
            this.tab_MPG.Name = "tab_MPG";
            this.tab_MPG.Padding = new System.Windows.Forms.Padding(5);
            this.tab_MPG.Size = new System.Drawing.Size(691, 364);
            this.tab_MPG.TabIndex = 4;
            this.tab_MPG.Text = "MPG";
            this.tab_MPG.UseVisualStyleBackColor = true;
            // 
            // uc_MPGTrend
            // 
            this.uc_MPGTrend.BackColor = System.Drawing.Color.Transparent;
            this.uc_MPGTrend.Caption = "MPG Trend";
            this.uc_MPGTrend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_MPGTrend.IconImage = null;
            this.uc_MPGTrend.Location = new System.Drawing.Point(5, 5);
            this.uc_MPGTrend.Name = "uc_MPGTrend";
            this.uc_MPGTrend.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_MPGTrend.ShowTitleBar = true;
            this.uc_MPGTrend.Size = new System.Drawing.Size(681, 354);
            this.uc_MPGTrend.TabIndex = 0;
            // 
            // tab_Mileage
            // 
            this.tab_Mileage.Controls.Add(this.uc_MileageTrend);
            this.tab_Mileage.Location = new System.Drawing.Point(4, 22);
            this.tab_Mileage.Name = "tab_Mileage";
            this.tab_Mileage.Padding = new System.Windows.Forms.Padding(5);
            this.tab_Mileage.Size = new System.Drawing.Size(691, 364);
            this.tab_Mileage.TabIndex = 1;
            this.tab_Mileage.Text = "Mileage";
            this.tab_Mileage.UseVisualStyleBackColor = true;
            // 
            // uc_MileageTrend
            // 
            this.uc_MileageTrend.BackColor = System.Drawing.Color.Transparent;
            this.uc_MileageTrend.Caption = "Mileage Trend";
            this.uc_MileageTrend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_MileageTrend.IconImage = null;
            this.uc_MileageTrend.Location = new System.Drawing.Point(5, 5);
            this.uc_MileageTrend.Name = "uc_MileageTrend";
            this.uc_MileageTrend.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_MileageTrend.ShowTitleBar = true;
            this.uc_MileageTrend.Size = new System.Drawing.Size(681, 354);
            this.uc_MileageTrend.TabIndex = 0;
            this.uc_MileageTrend.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_MileageTrend_OnDataChanged);
            // 
            // tab_AnnualDistance
            // 
            this.tab_AnnualDistance.Controls.Add(this.uc_AnnualDistance);
            this.tab_AnnualDistance.Location = new System.Drawing.Point(4, 22);
            this.tab_AnnualDistance.Name = "tab_AnnualDistance";
            this.tab_AnnualDistance.Padding = new System.Windows.Forms.Padding(3);
            this.tab_AnnualDistance.Size = new System.Drawing.Size(691, 364);
            this.tab_AnnualDistance.TabIndex = 14;
            this.tab_AnnualDistance.Text = "Annual Mileage";
            this.tab_AnnualDistance.UseVisualStyleBackColor = true;
            // 
            // uc_AnnualDistance
            // 
            this.uc_AnnualDistance.BackColor = System.Drawing.Color.Transparent;
            this.uc_AnnualDistance.Caption = "Annual Distance";
            this.uc_AnnualDistance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_AnnualDistance.IconImage = null;
            this.uc_AnnualDistance.Location = new System.Drawing.Point(3, 3);
            this.uc_AnnualDistance.Name = "uc_AnnualDistance";
            this.uc_AnnualDistance.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_AnnualDistance.ShowTitleBar = true;
            this.uc_AnnualDistance.Size = new System.Drawing.Size(685, 358);
            this.uc_AnnualDistance.TabIndex = 0;
            this.uc_AnnualDistance.Vehicle = null;
            // 
            // tab_Value
            // 
            this.tab_Value.Controls.Add(this.uc_ValueTrend);
            this.tab_Value.Controls.Add(this.panel2);
            this.tab_Value.Location = new System.Drawing.Point(4, 22);
            this.tab_Value.Name = "tab_Value";
            this.tab_Value.Padding = new System.Windows.Forms.Padding(5);
            this.tab_Value.Size = new System.Drawing.Size(691, 364);
            this.tab_Value.TabIndex = 2;
            this.tab_Value.Text = "Value";
            this.tab_Value.UseVisualStyleBackColor = true;
            // 
            // uc_ValueTrend
            // 
            this.uc_ValueTrend.BackColor = System.Drawing.Color.Transparent;
            this.uc_ValueTrend.Caption = "Price guide valuations";
            this.uc_ValueTrend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_ValueTrend.IconImage = null;
            this.uc_ValueTrend.Location = new System.Drawing.Point(5, 65);
            this.uc_ValueTrend.Name = "uc_ValueTrend";
            this.uc_ValueTrend.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            priceGuide1.DeleteOnSave = false;
            priceGuide1.ID = 0;
            priceGuide1.MakeModel = "";
            priceGuide1.Notes = "";
            priceGuide1.PriceGuideSourceID = 0;
            this.uc_ValueTrend.Priceguide = priceGuide1;
            this.uc_ValueTrend.ShowTitleBar = true;
            this.uc_ValueTrend.Size = new System.Drawing.Size(681, 294);
            this.uc_ValueTrend.TabIndex = 156;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbl_PriceGuideValuation);
            this.panel2.Controls.Add(this.lbl_CurrentValue);
            this.panel2.Controls.Add(this.label24);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(681, 60);
            this.panel2.TabIndex = 159;
            // 
            // lbl_PriceGuideValuation
            // 
            this.lbl_PriceGuideValuation.AutoSize = true;
            this.lbl_PriceGuideValuation.ForeColor = System.Drawing.Color.Teal;
            this.lbl_PriceGuideValuation.Location = new System.Drawing.Point(192, 38);
            this.lbl_PriceGuideValuation.Name = "lbl_PriceGuideValuation";
            this.lbl_PriceGuideValuation.Size = new System.Drawing.Size(82, 13);
            this.lbl_PriceGuideValuation.TabIndex = 162;
            this.lbl_PriceGuideValuation.Text = "£0 at dd/mm/yy";
            // 
            // lbl_CurrentValue
            // 
            this.lbl_CurrentValue.AutoSize = true;
            this.lbl_CurrentValue.ForeColor = System.Drawing.Color.Teal;
            this.lbl_CurrentValue.Location = new System.Drawing.Point(192, 13);
            this.lbl_CurrentValue.Name = "lbl_CurrentValue";
            this.lbl_CurrentValue.Size = new System.Drawing.Size(82, 13);
            this.lbl_CurrentValue.TabIndex = 161;
            this.lbl_CurrentValue.Text = "£0 at dd/mm/yy";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(65, 38);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(109, 13);
            this.label24.TabIndex = 160;
            this.label24.Text = "Price Guide Valuation";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(60, 13);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(114, 13);
            this.label13.TabIndex = 159;
            this.label13.Text = "Current Value Estimate";
            // 
            // tab_VED
            // 
            this.tab_VED.Controls.Add(this.uc_VEDTable);
            this.tab_VED.Location = new System.Drawing.Point(4, 22);
            this.tab_VED.Name = "tab_VED";
            this.tab_VED.Size = new System.Drawing.Size(691, 364);
            this.tab_VED.TabIndex = 13;
            this.tab_VED.Text = "VED";
            this.tab_VED.UseVisualStyleBackColor = true;
            // 
            // uc_VEDTable
            // 
            this.uc_VEDTable.BackColor = System.Drawing.Color.Transparent;
            this.uc_VEDTable.Caption = "Caption";
            this.uc_VEDTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_VEDTable.IconImage = null;
            this.uc_VEDTable.Location = new System.Drawing.Point(0, 0);
            this.uc_VEDTable.Name = "uc_VEDTable";
            this.uc_VEDTable.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_VEDTable.ShowTitleBar = true;
            this.uc_VEDTable.Size = new System.Drawing.Size(691, 364);
            this.uc_VEDTable.TabIndex = 0;
            this.uc_VEDTable.VehicleID = 0;
            this.uc_VEDTable.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_TaskTable_OnDataChanged);
            // 
            // tab_Insurance
            // 
            this.tab_Insurance.Controls.Add(this.uc_InsurancePolicies);
            this.tab_Insurance.Location = new System.Drawing.Point(4, 22);
            this.tab_Insurance.Name = "tab_Insurance";
            this.tab_Insurance.Padding = new System.Windows.Forms.Padding(5);
            this.tab_Insurance.Size = new System.Drawing.Size(691, 364);
            this.tab_Insurance.TabIndex = 3;
            this.tab_Insurance.Text = "Insurance";
            this.tab_Insurance.UseVisualStyleBackColor = true;
            // 
            // uc_InsurancePolicies
            // 
            this.uc_InsurancePolicies.BackColor = System.Drawing.Color.Transparent;
            this.uc_InsurancePolicies.Caption = "Insurance Policies";
            this.uc_InsurancePolicies.CarID = 0;
            this.uc_InsurancePolicies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_InsurancePolicies.IconImage = null;
            this.uc_InsurancePolicies.Location = new System.Drawing.Point(5, 5);
            this.uc_InsurancePolicies.Name = "uc_InsurancePolicies";
            this.uc_InsurancePolicies.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_InsurancePolicies.ShowChart = false;
            this.uc_InsurancePolicies.ShowTitleBar = true;
            this.uc_InsurancePolicies.Size = new System.Drawing.Size(681, 354);
            this.uc_InsurancePolicies.TabIndex = 0;
            this.uc_InsurancePolicies.Load += new System.EventHandler(this.uc_InsurancePolicies_Load);
            this.uc_InsurancePolicies.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_TaskTable_OnDataChanged);
            this.uc_InsurancePolicies.PolicySelected += new MyGarage.Controls.Window.PolicySelectedEventHandler(this.uc_InsurancePolicies_PolicySelected);
            // 
            // tab_PurchSale
            // 
            this.tab_PurchSale.Controls.Add(this.pnl_Sale);
            this.tab_PurchSale.Controls.Add(this.groupBox1);
            this.tab_PurchSale.Location = new System.Drawing.Point(4, 22);
            this.tab_PurchSale.Name = "tab_PurchSale";
            this.tab_PurchSale.Padding = new System.Windows.Forms.Padding(5);
            this.tab_PurchSale.Size = new System.Drawing.Size(691, 364);
            this.tab_PurchSale.TabIndex = 10;
            this.tab_PurchSale.Text = "Purchase / Sale";
            this.tab_PurchSale.UseVisualStyleBackColor = true;
            // 
            // pnl_Sale
            // 
            this.pnl_Sale.Controls.Add(this.lbl_ProfitLoss);
            this.pnl_Sale.Controls.Add(this.lblOdometerAtSale);
            this.pnl_Sale.Controls.Add(this.txt_DateScrapped);
            this.pnl_Sale.Controls.Add(this.txt_SoldFor);
            this.pnl_Sale.Controls.Add(this.uc_MileageAtSale);
            this.pnl_Sale.Controls.Add(this.txt_DateSold);
            this.pnl_Sale.Controls.Add(this.txt_ProftLoss);
            this.pnl_Sale.Controls.Add(this.pictureBox3);
            this.pnl_Sale.Controls.Add(label14);
            this.pnl_Sale.Controls.Add(label28);
            this.pnl_Sale.Controls.Add(this.txt_SaleNotes);
            this.pnl_Sale.Controls.Add(soldToLabel);
            this.pnl_Sale.Controls.Add(this.txtSoldTo);
            this.pnl_Sale.Controls.Add(soldForLabel);
            this.pnl_Sale.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Sale.Location = new System.Drawing.Point(5, 136);
            this.pnl_Sale.Name = "pnl_Sale";
            this.pnl_Sale.Size = new System.Drawing.Size(681, 172);
            this.pnl_Sale.TabIndex = 1;
            this.pnl_Sale.TabStop = false;
            this.pnl_Sale.Text = "Sale";
            // 
            // lbl_ProfitLoss
            // 
            this.lbl_ProfitLoss.AutoSize = true;
            this.lbl_ProfitLoss.Location = new System.Drawing.Point(278, 144);
            this.lbl_ProfitLoss.Name = "lbl_ProfitLoss";
            this.lbl_ProfitLoss.Size = new System.Drawing.Size(39, 13);
            this.lbl_ProfitLoss.TabIndex = 171;
            this.lbl_ProfitLoss.Text = "Profit**";
            // 
            // lblOdometerAtSale
            // 
            this.lblOdometerAtSale.Location = new System.Drawing.Point(425, 22);
            this.lblOdometerAtSale.Name = "lblOdometerAtSale";
            this.lblOdometerAtSale.Size = new System.Drawing.Size(120, 13);
            this.lblOdometerAtSale.TabIndex = 170;
            this.lblOdometerAtSale.Text = "Current Odometer";
            this.lblOdometerAtSale.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_DateScrapped
            // 
            this.txt_DateScrapped.Location = new System.Drawing.Point(89, 140);
            this.txt_DateScrapped.Name = "txt_DateScrapped";
            this.txt_DateScrapped.ReadOnly = true;
            this.txt_DateScrapped.Size = new System.Drawing.Size(157, 20);
            this.txt_DateScrapped.TabIndex = 168;
            // 
            // txt_SoldFor
            // 
            this.txt_SoldFor.Location = new System.Drawing.Point(322, 18);
            this.txt_SoldFor.Name = "txt_SoldFor";
            this.txt_SoldFor.ReadOnly = true;
            this.txt_SoldFor.Size = new System.Drawing.Size(89, 20);
            this.txt_SoldFor.TabIndex = 165;
            // 
            // uc_MileageAtSale
            // 
            this.uc_MileageAtSale.Location = new System.Drawing.Point(548, 18);
            this.uc_MileageAtSale.Margin = new System.Windows.Forms.Padding(0);
            this.uc_MileageAtSale.Name = "uc_MileageAtSale";
            this.uc_MileageAtSale.NumDigits = 6;
            this.uc_MileageAtSale.Size = new System.Drawing.Size(121, 21);
            this.uc_MileageAtSale.TabIndex = 167;
            // 
            // txt_DateSold
            // 
            this.txt_DateSold.Location = new System.Drawing.Point(89, 18);
            this.txt_DateSold.Name = "txt_DateSold";
            this.txt_DateSold.ReadOnly = true;
            this.txt_DateSold.Size = new System.Drawing.Size(157, 20);
            this.txt_DateSold.TabIndex = 164;
            // 
            // txt_ProftLoss
            // 
            this.txt_ProftLoss.Amount = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_ProftLoss.DecimalPlaces = 2;
            this.txt_ProftLoss.DisplayFormat = "0.00";
            this.txt_ProftLoss.Location = new System.Drawing.Point(322, 140);
            this.txt_ProftLoss.Name = "txt_ProftLoss";
            this.txt_ProftLoss.ReadOnly = true;
            this.txt_ProftLoss.Size = new System.Drawing.Size(64, 20);
            this.txt_ProftLoss.Symbol = "0.00";
            this.txt_ProftLoss.TabIndex = 166;
            this.txt_ProftLoss.Text = "0.00000";
            this.txt_ProftLoss.Value = 0F;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::MyGarage.Properties.Resources.note;
            this.pictureBox3.Location = new System.Drawing.Point(285, 54);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(31, 40);
            this.pictureBox3.TabIndex = 162;
            this.pictureBox3.TabStop = false;
            // 
            // txt_SaleNotes
            // 
            this.txt_SaleNotes.Location = new System.Drawing.Point(322, 54);
            this.txt_SaleNotes.Multiline = true;
            this.txt_SaleNotes.Name = "txt_SaleNotes";
            this.txt_SaleNotes.ReadOnly = true;
            this.txt_SaleNotes.Size = new System.Drawing.Size(335, 69);
            this.txt_SaleNotes.TabIndex = 120;
            // 
            // txtSoldTo
            // 
            this.txtSoldTo.Location = new System.Drawing.Point(90, 54);
            this.txtSoldTo.Multiline = true;
            this.txtSoldTo.Name = "txtSoldTo";
            this.txtSoldTo.ReadOnly = true;
            this.txtSoldTo.Size = new System.Drawing.Size(156, 69);
            this.txtSoldTo.TabIndex = 119;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_AgeAtPurchase);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.lbl_TotalMiles);
            this.groupBox1.Controls.Add(this.lbl_OwnedFor);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.lblOdometerAtPurchase);
            this.groupBox1.Controls.Add(this.txt_AmountPaid);
            this.groupBox1.Controls.Add(this.txt_PurchaseDate);
            this.groupBox1.Controls.Add(this.uc_MilageAtPurchase);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.txt_PurchaseNotes);
            this.groupBox1.Controls.Add(datePurchasedLabel);
            this.groupBox1.Controls.Add(amountPaidLabel);
            this.groupBox1.Controls.Add(purchasedFromLabel);
            this.groupBox1.Controls.Add(this.txtPurchasedFrom);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(681, 131);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Purchase";
            // 
            // lbl_AgeAtPurchase
            // 
            this.lbl_AgeAtPurchase.AutoSize = true;
            this.lbl_AgeAtPurchase.ForeColor = System.Drawing.Color.Teal;
            this.lbl_AgeAtPurchase.Location = new System.Drawing.Point(795, 100);
            this.lbl_AgeAtPurchase.Name = "lbl_AgeAtPurchase";
            this.lbl_AgeAtPurchase.Size = new System.Drawing.Size(56, 13);
            this.lbl_AgeAtPurchase.TabIndex = 175;
            this.lbl_AgeAtPurchase.Text = "Owned for";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(704, 100);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(85, 13);
            this.label39.TabIndex = 174;
            this.label39.Text = "Age at purchase";
            // 
            // lbl_TotalMiles
            // 
            this.lbl_TotalMiles.AutoSize = true;
            this.lbl_TotalMiles.ForeColor = System.Drawing.Color.Teal;
            this.lbl_TotalMiles.Location = new System.Drawing.Point(795, 63);
            this.lbl_TotalMiles.Name = "lbl_TotalMiles";
            this.lbl_TotalMiles.Size = new System.Drawing.Size(56, 13);
            this.lbl_TotalMiles.TabIndex = 173;
            this.lbl_TotalMiles.Text = "Owned for";
            // 
            // lbl_OwnedFor
            // 
            this.lbl_OwnedFor.AutoSize = true;
            this.lbl_OwnedFor.ForeColor = System.Drawing.Color.Teal;
            this.lbl_OwnedFor.Location = new System.Drawing.Point(795, 82);
            this.lbl_OwnedFor.Name = "lbl_OwnedFor";
            this.lbl_OwnedFor.Size = new System.Drawing.Size(56, 13);
            this.lbl_OwnedFor.TabIndex = 172;
            this.lbl_OwnedFor.Text = "Owned for";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(733, 82);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(56, 13);
            this.label38.TabIndex = 171;
            this.label38.Text = "Owned for";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(665, 63);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(124, 13);
            this.label21.TabIndex = 170;
            this.label21.Text = "Distance since purchase";
            // 
            // lblOdometerAtPurchase
            // 
            this.lblOdometerAtPurchase.Location = new System.Drawing.Point(425, 26);
            this.lblOdometerAtPurchase.Name = "lblOdometerAtPurchase";
            this.lblOdometerAtPurchase.Size = new System.Drawing.Size(120, 13);
            this.lblOdometerAtPurchase.TabIndex = 169;
            this.lblOdometerAtPurchase.Text = "Current Odometer";
            this.lblOdometerAtPurchase.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_AmountPaid
            // 
            this.txt_AmountPaid.Location = new System.Drawing.Point(322, 22);
            this.txt_AmountPaid.Name = "txt_AmountPaid";
            this.txt_AmountPaid.ReadOnly = true;
            this.txt_AmountPaid.Size = new System.Drawing.Size(89, 20);
            this.txt_AmountPaid.TabIndex = 163;
            // 
            // txt_PurchaseDate
            // 
            this.txt_PurchaseDate.Location = new System.Drawing.Point(89, 22);
            this.txt_PurchaseDate.Name = "txt_PurchaseDate";
            this.txt_PurchaseDate.ReadOnly = true;
            this.txt_PurchaseDate.Size = new System.Drawing.Size(157, 20);
            this.txt_PurchaseDate.TabIndex = 162;
            // 
            // uc_MilageAtPurchase
            // 
            this.uc_MilageAtPurchase.Location = new System.Drawing.Point(548, 22);
            this.uc_MilageAtPurchase.Margin = new System.Windows.Forms.Padding(0);
            this.uc_MilageAtPurchase.Name = "uc_MilageAtPurchase";
            this.uc_MilageAtPurchase.NumDigits = 6;
            this.uc_MilageAtPurchase.Size = new System.Drawing.Size(121, 21);
            this.uc_MilageAtPurchase.TabIndex = 161;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::MyGarage.Properties.Resources.note;
            this.pictureBox2.Location = new System.Drawing.Point(285, 51);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(31, 40);
            this.pictureBox2.TabIndex = 160;
            this.pictureBox2.TabStop = false;
            // 
            // txt_PurchaseNotes
            // 
            this.txt_PurchaseNotes.Location = new System.Drawing.Point(322, 51);
            this.txt_PurchaseNotes.Multiline = true;
            this.txt_PurchaseNotes.Name = "txt_PurchaseNotes";
            this.txt_PurchaseNotes.ReadOnly = true;
            this.txt_PurchaseNotes.Size = new System.Drawing.Size(335, 69);
            this.txt_PurchaseNotes.TabIndex = 120;
            // 
            // txtPurchasedFrom
            // 
            this.txtPurchasedFrom.Location = new System.Drawing.Point(89, 51);
            this.txtPurchasedFrom.Multiline = true;
            this.txtPurchasedFrom.Name = "txtPurchasedFrom";
            this.txtPurchasedFrom.ReadOnly = true;
            this.txtPurchasedFrom.Size = new System.Drawing.Size(157, 69);
            this.txtPurchasedFrom.TabIndex = 119;
            // 
            // tab_Owners
            // 
            this.tab_Owners.Controls.Add(this.uc_Owners);
            this.tab_Owners.Location = new System.Drawing.Point(4, 22);
            this.tab_Owners.Name = "tab_Owners";
            this.tab_Owners.Padding = new System.Windows.Forms.Padding(5);
            this.tab_Owners.Size = new System.Drawing.Size(691, 364);
            this.tab_Owners.TabIndex = 7;
            this.tab_Owners.Text = "Owners";
            this.tab_Owners.UseVisualStyleBackColor = true;
            // 
            // uc_Owners
            // 
            this.uc_Owners.BackColor = System.Drawing.Color.Transparent;
            this.uc_Owners.Caption = "Owners";
            this.uc_Owners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_Owners.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_Owners.IconImage")));
            this.uc_Owners.Location = new System.Drawing.Point(5, 5);
            this.uc_Owners.Name = "uc_Owners";
            this.uc_Owners.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_Owners.ShowTitleBar = true;
            this.uc_Owners.Size = new System.Drawing.Size(681, 354);
            this.uc_Owners.TabIndex = 0;
            this.uc_Owners.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_TaskTable_OnDataChanged);
            // 
            // tab_History
            // 
            this.tab_History.Controls.Add(this.txt_History);
            this.tab_History.Controls.Add(this.pictureBox1);
            this.tab_History.Location = new System.Drawing.Point(4, 22);
            this.tab_History.Name = "tab_History";
            this.tab_History.Padding = new System.Windows.Forms.Padding(5);
            this.tab_History.Size = new System.Drawing.Size(691, 364);
            this.tab_History.TabIndex = 9;
            this.tab_History.Text = "History";
            this.tab_History.UseVisualStyleBackColor = true;
            // 
            // txt_History
            // 
            this.txt_History.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_History.Location = new System.Drawing.Point(54, 5);
            this.txt_History.Name = "txt_History";
            this.txt_History.ReadOnly = false;
            this.txt_History.Rtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil\\fcharset0 Microsoft Sans Serif;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs17\\par\r\n}\r\n";
            this.txt_History.ShowControls = false;
            this.txt_History.Size = new System.Drawing.Size(632, 354);
            this.txt_History.TabIndex = 138;
            this.txt_History.Validating += new System.ComponentModel.CancelEventHandler(this.txt_History_Validating);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(49, 354);
            this.pictureBox1.TabIndex = 137;
            this.pictureBox1.TabStop = false;
            // 
            // rtf_Hist
            // 
            this.rtf_Hist.BackColor = System.Drawing.Color.White;
            this.rtf_Hist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtf_Hist.Location = new System.Drawing.Point(54, 5);
            this.rtf_Hist.Name = "rtf_Hist";
            this.rtf_Hist.ReadOnly = true;
            this.rtf_Hist.Size = new System.Drawing.Size(632, 354);
            this.rtf_Hist.TabIndex = 136;
            this.rtf_Hist.Text = "";
            // 
            // maskedTextBox2
            // 
            this.maskedTextBox2.Location = new System.Drawing.Point(86, 19);
            this.maskedTextBox2.Mask = "00/00/0000";
            this.maskedTextBox2.Name = "maskedTextBox2";
            this.maskedTextBox2.ReadOnly = true;
            this.maskedTextBox2.Size = new System.Drawing.Size(65, 20);
            this.maskedTextBox2.TabIndex = 161;
            this.maskedTextBox2.ValidatingType = typeof(System.DateTime);
            // 
            // numberBox1
            // 
            this.numberBox1.Amount = new decimal(new int[] { 0, 0, 0, 0 });
            this.numberBox1.DecimalPlaces = 2;
            this.numberBox1.DisplayFormat = "0.00";
            this.numberBox1.Location = new System.Drawing.Point(322, 141);
            this.numberBox1.Name = "numberBox1";
            this.numberBox1.ReadOnly = true;
            this.numberBox1.Size = new System.Drawing.Size(64, 20);
            this.numberBox1.Symbol = "0.00";
            this.numberBox1.TabIndex = 166;
            this.numberBox1.Text = "0.00000";
            this.numberBox1.Value = 0F;
            // 
            // vedTable1
            // 
            this.vedTable1.BackColor = System.Drawing.Color.Transparent;
            this.vedTable1.Caption = "Caption";
            this.vedTable1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vedTable1.IconImage = null;
            this.vedTable1.Location = new System.Drawing.Point(0, 0);
            this.vedTable1.Name = "vedTable1";
            this.vedTable1.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.vedTable1.ShowTitleBar = true;
            this.vedTable1.Size = new System.Drawing.Size(691, 364);
            this.vedTable1.TabIndex = 0;
            this.vedTable1.VehicleID = 0;
            // 
            // txt_PurcMinuSale
            // 
            this.txt_PurcMinuSale.Amount = new decimal(new int[] { 0, 0, 0, 0 });
            this.txt_PurcMinuSale.DecimalPlaces = 2;
            this.txt_PurcMinuSale.DisplayFormat = "0.00";
            this.txt_PurcMinuSale.Location = new System.Drawing.Point(364, 137);
            this.txt_PurcMinuSale.Name = "txt_PurcMinuSale";
            this.txt_PurcMinuSale.ReadOnly = true;
            this.txt_PurcMinuSale.Size = new System.Drawing.Size(64, 20);
            this.txt_PurcMinuSale.Symbol = "0.00";
            this.txt_PurcMinuSale.TabIndex = 166;
            this.txt_PurcMinuSale.Text = "0.00000";
            this.txt_PurcMinuSale.Value = 0F;
            // 
            // Vehicle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.ClientSize = new System.Drawing.Size(699, 611);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.car_Detail1);
            this.KeyPreview = false;
            this.Name = "Vehicle";
            this.Text = "{Width=925, Height=806}";
            this.Resize += new System.EventHandler(this.frmCar_Resize);
            this.tabControl1.ResumeLayout(false);
            this.tab_Notes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img_Notes)).EndInit();
            this.tab_CarDetails.ResumeLayout(false);
            this.tab_CarDetails.PerformLayout();
            this.tab_Reminders.ResumeLayout(false);
            this.tab_Tasks.ResumeLayout(false);
            this.tab_Costs.ResumeLayout(false);
            this.tab_Fuel.ResumeLayout(false);
            this.tab_MPG.ResumeLayout(false);
            this.tab_Mileage.ResumeLayout(false);
            this.tab_AnnualDistance.ResumeLayout(false);
            this.tab_Value.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tab_VED.ResumeLayout(false);
            this.tab_Insurance.ResumeLayout(false);
            this.tab_PurchSale.ResumeLayout(false);
            this.pnl_Sale.ResumeLayout(false);
            this.pnl_Sale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tab_Owners.ResumeLayout(false);
            this.tab_History.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
