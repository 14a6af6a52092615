/*
 * Shows activity entries in a read-only grid, one row per entry, with an icon, date, vehicle and
 * subject. Load builds the main-table config and loads the entries, and Refresh rebuilds every
 * row. For each activity type it decides whether to show the entry and looks up the vehicle in the
 * shared cache, or for mileage warnings the car's line on the insurance policy. It then fills
 * placeholder text, tooltips and a colour style. The hidden first two columns keep the activity
 * type and parent ID so a double-click can open the matching properties dialog, and change
 * notifications of the listed kinds reload the whole list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MyGarage.BO;
using MyGarage.DataChanged;
using MyGarage.General;
using MyGarage.RO;

using System.Collections.Generic;

namespace MyGarage.Controls.Window
{
	internal class ActivityEntries : MyGarage.Controls.Window.BaseWindow
	{
		/// <summary>
		/// These are the entries shown by Refresh; Load or the Entries setter replaces them.
		/// </summary>
		private MyGarage.BO.ActivityEntries mobj_ActivityEntries = new MyGarage.BO.ActivityEntries();

		private System.ComponentModel.IContainer components;
		private MyGarage.Controls.Component.MyGGrid grd;
		private System.Windows.Forms.ImageList img_Icons;
		/// <summary>
		/// The hidden columns Activity and ItemID sit at cells 0 and 1, and the double-click
		/// handler reads the type and ID back from them.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn Activity;
		private System.Windows.Forms.DataGridViewTextBoxColumn ItemID;
		private System.Windows.Forms.DataGridViewImageColumn Type;
		private System.Windows.Forms.DataGridViewTextBoxColumn Date;
		private System.Windows.Forms.DataGridViewTextBoxColumn Vehicle;
		private System.Windows.Forms.DataGridViewTextBoxColumn Subject;
		private System.Windows.Forms.DataGridViewCellStyle mo_Style_Default;
		private System.Windows.Forms.DataGridViewCellStyle mo_Style_TaskInProgress;
		private System.Windows.Forms.DataGridViewCellStyle mo_Style_Purchase;
		private System.Windows.Forms.DataGridViewCellStyle mo_Style_ReminderDue;
		private System.Windows.Forms.DataGridViewCellStyle mo_Style_ReminderWarning;
		private System.Windows.Forms.DataGridViewCellStyle mo_Style_Today;

		#region IconNames enum

		/// <summary>
		/// Each value is an index into img_Icons, so the order must match the SetKeyName indices
		/// set in InitializeComponent.
		/// </summary>
		private enum Icon_Names
		{
			Fuel = 0,
			Task_ToDo = 1,
			RedFlag = 2,
			Task_Pending = 3,
			Task_Complete = 4,
			Anniversary = 5,
			Reminder = 6,
			Sold = 7,
			Warning = 8,
			Today = 9,
			VED = 10
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code

        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyGarage.Controls.Window.ActivityEntries));
			this.grd = new MyGarage.Controls.Component.MyGGrid();
			this.Activity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Type = new System.Windows.Forms.DataGridViewImageColumn();
			this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Vehicle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.img_Icons = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
			this.SuspendLayout();
			// 
			// grd
			// 
			this.grd.AllowUserToAddRows = false;
			this.grd.AllowUserToDeleteRows = false;
			this.grd.AllowUserToResizeRows = false;
			this.grd.BackgroundColor = System.Drawing.SystemColors.Window;
			this.grd.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                                                                                            this.Activity,
                                                                                            this.ItemID,
                                                                                            this.Type,
                                                                                            this.Date,
                                                                                            this.Vehicle,
                                                                                            this.Subject});
			this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grd.Location = new System.Drawing.Point(4, 32);
			this.grd.MultiSelect = false;
			this.grd.Name = "grd";
			this.grd.ReadOnly = true;
			this.grd.RowHeadersVisible = false;
			this.grd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grd.Size = new System.Drawing.Size(375, 274);
			this.grd.TabIndex = 138;
			this.grd.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellDoubleClick);
			// 
			// Activity
			// 
			this.Activity.HeaderText = "Activity";
			this.Activity.Name = "Activity";
			this.Activity.ReadOnly = true;
			this.Activity.Visible = false;
			// 
			// ItemID
			// 
			this.ItemID.HeaderText = "ItemID";
			this.ItemID.Name = "ItemID";
			this.ItemID.ReadOnly = true;
			this.ItemID.Visible = false;
			// 
			// Type
			// 
			this.Type.HeaderText = "";
			this.Type.Name = "Type";
			this.Type.ReadOnly = true;
			this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Type.Width = 20;
			// 
			// Date
			// 
			this.Date.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle1.Format = "D";
			dataGridViewCellStyle1.NullValue = " ";
			this.Date.DefaultCellStyle = dataGridViewCellStyle1;
			this.Date.HeaderText = "Date";
			this.Date.Name = "Date";
			this.Date.ReadOnly = true;
			this.Date.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Date.Width = 55;
			// 
			// Vehicle
			// 
			this.Vehicle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Vehicle.HeaderText = "Vehicle";
			this.Vehicle.Name = "Vehicle";
			this.Vehicle.ReadOnly = true;
			this.Vehicle.Width = 67;
			// 
			// Subject
			// 
			this.Subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Subject.HeaderText = "Subject";
			this.Subject.Name = "Subject";
			this.Subject.ReadOnly = true;
			// 
			// img_Icons
			// 
			this.img_Icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img_Icons.ImageStream")));
			this.img_Icons.TransparentColor = System.Drawing.Color.Transparent;
			this.img_Icons.Images.SetKeyName(0, "gauge.ico");
			this.img_Icons.Images.SetKeyName(1, "gear.ico");
			this.img_Icons.Images.SetKeyName(2, "flag_red.png");
			this.img_Icons.Images.SetKeyName(3, "gear_run.ico");
			this.img_Icons.Images.SetKeyName(4, "gear_ok.ico");
			this.img_Icons.Images.SetKeyName(5, "candle.ico");
			this.img_Icons.Images.SetKeyName(6, "alarmclock.ico");
			this.img_Icons.Images.SetKeyName(7, "money2.ico");
			this.img_Icons.Images.SetKeyName(8, "warning.ico");
			this.img_Icons.Images.SetKeyName(9, "calendar.ico");
			this.img_Icons.Images.SetKeyName(10, "TaxDisc_Blue.ico");
			// 
			// ActivityEntries
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Caption = "Activity";
			this.Controls.Add(this.grd);
			this.Name = "ActivityEntries";
			this.Size = new System.Drawing.Size(383, 310);
			((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public ActivityEntries() : base()
		{
			InitializeComponent();

			// Styles are built after the designer code and before any Refresh uses them.
			InitialiseGridStyles();
		}

		public void Load()
		{
			ActivityConfig config = new ActivityConfig(ACTIVITY_CONFIG_SETS.MAIN_TABLE);
			mobj_ActivityEntries.Load(config);

			Refresh();
		}

		public MyGarage.BO.ActivityEntries Entries
		{
			set
			{
				mobj_ActivityEntries = value;

				// This only redraws the grid; the entries given are not reloaded.
				Refresh();
			}
		}

		public override void Refresh()
		{
			base.Refresh ();

			// The selection is remembered so the same row index is selected again after the grid
			// is emptied and refilled.
			int _CurrentIndex = grd.CurrentRowIndex;

			grd.Rows.Clear();

			for (int i = 0; i < mobj_ActivityEntries.Count; i++)
			{
				DataGridViewRow r = new DataGridViewRow();
				ActivityEntry i_Entry = mobj_ActivityEntries[i];

				r.CreateCells(grd);

				string s_Reg = "";
				MyGarage.RO.Vehicle _Car = new MyGarage.RO.Vehicle();
				// These defaults are used when an entry type needs no vehicle or policy, so
				// CarRegistration and RenderText receive empty objects.
				VehiclePolicy _CarPolicy = new VehiclePolicy();

				bool b_Add = false;

				switch (i_Entry.ActivityType)
				{
					case ACTIVITY_TYPES.ACTIVITY_REMINDER:
					case ACTIVITY_TYPES.ACTIVITY_REMINDER_WARNING:
						// The vehicle is looked up only when the reminder belongs to a vehicle;
						// otherwise the empty Vehicle supplies the registration text.
						if (i_Entry.ParentType == PARENT_TYPES.PARENT_TYPE_VEHICLE)
							_Car = GetCar(i_Entry.CarID);
						b_Add = true;
						s_Reg = CarRegistration(_Car);
						break;
					case ACTIVITY_TYPES.ACTIVITY_TASK_TODO:
					case ACTIVITY_TYPES.ACTIVITY_TASK_INPROGRESS:
					case ACTIVITY_TYPES.ACTIVITY_TASK_COMPLETE:
						_Car = GetCar(i_Entry.CarID);
						// Task rows are shown only when the cached vehicle has a registration.
						b_Add = _Car.Registration != null;
						s_Reg = CarRegistration(_Car);
						break;
					case ACTIVITY_TYPES.ACTIVITY_INSURANCE_POLICY_WARN:
					case ACTIVITY_TYPES.ACTIVITY_INSURANCE_POLICY_EXPIRED:
						// Policy entries carry no car, so the vehicle cell stays empty.
						b_Add = true;
						break;
					case ACTIVITY_TYPES.ACTIVITY_MILEAGE_WARNING:
					case ACTIVITY_TYPES.ACTIVITY_MILEAGE_WARNING_EXCEEDED:
						_Car = GetCar(i_Entry.CarID);
						// The entry's parent is the policy; its line for this car gives the miles left.
						_CarPolicy = new MyGarage.BO.InsurancePolicy(i_Entry.ParentID).CarPolicies.Find(_P => _P.CarID == i_Entry.CarID) ?? _CarPolicy;
						s_Reg = CarRegistration(_Car);
						b_Add = true;
						break;
					case ACTIVITY_TYPES.ACTIVITY_ANNIV_PURCHASE:
						_Car = GetCar(i_Entry.CarID);
						// A purchase anniversary for a car owned under 300 days is rewritten on
						// the entry itself into a purchase. It then gets the purchase icon and
						// style, and later refreshes see it as a purchase.
						if (_Car.BO.OwnedFor.Days < 300)
						{
							i_Entry.ActivityType = ACTIVITY_TYPES.ACTIVITY_PURCHASE;
							i_Entry.Subject = "Vehicle Purchase";
							i_Entry.Description = "Vehicle Purchase";
						}
						b_Add = true;
						s_Reg = CarRegistration(_Car);
						break;
					case ACTIVITY_TYPES.ACTIVITY_TODAY:
						b_Add = true;
						break;
					default:
						_Car = GetCar(i_Entry.CarID);
						b_Add = true;
						s_Reg = CarRegistration(_Car);
						break;
				}

				if (b_Add)
				{
					// A date in year 2200 is passed as null, which the Date column displays
					// through its NullValue of a single space.
					if (i_Entry.DateStamp.Year == 2200)
					{
						r.SetValues (i_Entry.ActivityType,
							i_Entry.ParentID,
							GetIcon (i_Entry.ActivityType),
							null,
							s_Reg,
							RenderText (i_Entry.Subject, _Car, _CarPolicy));
					}
					else
					{
						r.SetValues (i_Entry.ActivityType,
							i_Entry.ParentID,
							GetIcon (i_Entry.ActivityType),
							i_Entry.DateStamp,
							s_Reg,
							RenderText (i_Entry.Subject, _Car, _CarPolicy));
					}
					// The rendered description becomes the tooltip of the visible columns, cells 2
					// to 5.
					string s_Desc = RenderText(i_Entry.Description, _Car, _CarPolicy);
					for (int i_C = 2; i_C < 6; i_C++)
					{
						r.Cells[i_C].ToolTipText = s_Desc;
					}
					r.DefaultCellStyle = GetRowStyle(i_Entry.ActivityType, i_Entry.DateStamp);

					grd.Rows.Add (r);
				}
			}

			grd.SelectByRowIndex(_CurrentIndex);
		}

		/// <summary>
		/// Any type not listed returns null, leaving the icon cell empty.
		/// </summary>
		private System.Drawing.Image GetIcon (ACTIVITY_TYPES i_ActivityType)
		{
			switch (i_ActivityType)
			{
				case ACTIVITY_TYPES.ACTIVITY_FUEL:
					return img_Icons.Images[(int)Icon_Names.Fuel];
				case ACTIVITY_TYPES.ACTIVITY_TASK_TODO:
					return img_Icons.Images[(int)Icon_Names.Task_ToDo];

				case ACTIVITY_TYPES.ACTIVITY_TASK_COMPLETE:
					return img_Icons.Images[(int)Icon_Names.Task_Complete];
				case ACTIVITY_TYPES.ACTIVITY_TASK_INPROGRESS:
					return img_Icons.Images[(int)Icon_Names.Task_Pending];

				case ACTIVITY_TYPES.ACTIVITY_MOT:
				case ACTIVITY_TYPES.ACTIVITY_TAX:
				case ACTIVITY_TYPES.ACTIVITY_INSURANCE:
					return img_Icons.Images[(int)Icon_Names.RedFlag];

				case ACTIVITY_TYPES.ACTIVITY_ANNIV_REG:
				case ACTIVITY_TYPES.ACTIVITY_ANNIV_PURCHASE:
					return img_Icons.Images[(int)Icon_Names.Anniversary];

				case ACTIVITY_TYPES.ACTIVITY_REMINDER:
				case ACTIVITY_TYPES.ACTIVITY_REMINDER_WARNING:
					return img_Icons.Images[(int)Icon_Names.Reminder];

				case ACTIVITY_TYPES.ACTIVITY_CAR_SOLD:
				case ACTIVITY_TYPES.ACTIVITY_PURCHASE:
					return img_Icons.Images[(int)Icon_Names.Sold];

				case ACTIVITY_TYPES.ACTIVITY_INSURANCE_POLICY_WARN:
				case ACTIVITY_TYPES.ACTIVITY_INSURANCE_POLICY_EXPIRED:
					return img_Icons.Images[(int)Icon_Names.RedFlag];

				case ACTIVITY_TYPES.ACTIVITY_MILEAGE_WARNING:
				case ACTIVITY_TYPES.ACTIVITY_MILEAGE_WARNING_EXCEEDED:
					return img_Icons.Images[(int)Icon_Names.Warning];

				case ACTIVITY_TYPES.ACTIVITY_TODAY:
					return img_Icons.Images[(int)Icon_Names.Today];
				case ACTIVITY_TYPES.ACTIVITY_VED_PURCHASE:
					return img_Icons.Images[(int)Icon_Names.VED];
			}
			return null;
		}

		private void InitialiseGridStyles()
		{
			mo_Style_TaskInProgress = new DataGridViewCellStyle();
			mo_Style_TaskInProgress.ForeColor = System.Drawing.Color.Green;

			mo_Style_Purchase = new DataGridViewCellStyle();
			mo_Style_Purchase.ForeColor = System.Drawing.Color.Purple;

			mo_Style_ReminderDue = new DataGridViewCellStyle();
			mo_Style_ReminderDue.ForeColor = System.Drawing.Color.White;
			mo_Style_ReminderDue.BackColor = System.Drawing.Color.Red;

			mo_Style_ReminderWarning = new DataGridViewCellStyle();
			mo_Style_ReminderWarning.ForeColor = System.Drawing.Color.Black;
			mo_Style_ReminderWarning.BackColor = System.Drawing.Color.Gold;

			mo_Style_Today = new DataGridViewCellStyle();
			mo_Style_Today.BackColor = System.Drawing.Color.Gray;
			mo_Style_Today.ForeColor = System.Drawing.Color.White;

			mo_Style_Default = new DataGridViewCellStyle();
			mo_Style_Default.ForeColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// MOT, tax and insurance rows are red once their date has passed and gold before it. Other
		/// listed types map to a fixed style, and any unlisted type gets black text.
		/// </summary>
		private DataGridViewCellStyle GetRowStyle(ACTIVITY_TYPES i_ActivityType, DateTime _DateStamp)
		{
			switch (i_ActivityType)
			{
				case MyGarage.ACTIVITY_TYPES.ACTIVITY_MOT:
				case MyGarage.ACTIVITY_TYPES.ACTIVITY_TAX:
				case MyGarage.ACTIVITY_TYPES.ACTIVITY_INSURANCE:
					if (_DateStamp.Ticks < DateTime.Now.Ticks)
						return mo_Style_ReminderDue;
					else
						return mo_Style_ReminderWarning;

				case MyGarage.ACTIVITY_TYPES.ACTIVITY_ANNIV_PURCHASE:
				case MyGarage.ACTIVITY_TYPES.ACTIVITY_ANNIV_REG:
				case MyGarage.ACTIVITY_TYPES.ACTIVITY_PURCHASE:
					return mo_Style_Purchase;

				case MyGarage.ACTIVITY_TYPES.ACTIVITY_REMINDER:
					return mo_Style_ReminderDue;
				case MyGarage.ACTIVITY_TYPES.ACTIVITY_REMINDER_WARNING:
					return mo_Style_ReminderWarning;

				case MyGarage.ACTIVITY_TYPES.ACTIVITY_TASK_INPROGRESS:
					return mo_Style_TaskInProgress;

				case MyGarage.ACTIVITY_TYPES.ACTIVITY_TODAY:
					return mo_Style_Today;

				case MyGarage.ACTIVITY_TYPES.ACTIVITY_INSURANCE_POLICY_EXPIRED:
					return mo_Style_ReminderDue;
				case MyGarage.ACTIVITY_TYPES.ACTIVITY_INSURANCE_POLICY_WARN:
					return mo_Style_ReminderWarning;

				case MyGarage.ACTIVITY_TYPES.ACTIVITY_MILEAGE_WARNING:
					return mo_Style_ReminderWarning;
				case MyGarage.ACTIVITY_TYPES.ACTIVITY_MILEAGE_WARNING_EXCEEDED:
					return mo_Style_ReminderDue;

			}

			return mo_Style_Default;
		}

		#region Actions

		private void grd_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// A negative row index is a header click and is ignored.
			if (e.RowIndex < 0)
				return;

			// The type and ID are read from the hidden cells, because rows skipped in Refresh make
			// grid indexes differ from collection indexes.
			ACTIVITY_TYPES i_Type = (ACTIVITY_TYPES)Convert.ToInt32(grd.Rows[e.RowIndex].Cells[0].Value);
			int i_ID = Convert.ToInt32(grd.Rows[e.RowIndex].Cells[1].Value);

			// Types not listed, such as the today entry, do nothing; for the others the properties
			// dialog result goes to DataHasChanged.
			switch (i_Type)
			{
				case ACTIVITY_TYPES.ACTIVITY_FUEL:
					DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_FUEL, i_ID));
					break;

				case ACTIVITY_TYPES.ACTIVITY_TASK_INPROGRESS:
				case ACTIVITY_TYPES.ACTIVITY_TASK_TODO:
				case ACTIVITY_TYPES.ACTIVITY_TASK_COMPLETE:
					DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_TASK, i_ID));
					break;

				case ACTIVITY_TYPES.ACTIVITY_MOT:
				case ACTIVITY_TYPES.ACTIVITY_TAX:
				case ACTIVITY_TYPES.ACTIVITY_INSURANCE:
				case ACTIVITY_TYPES.ACTIVITY_ANNIV_PURCHASE:
				case ACTIVITY_TYPES.ACTIVITY_ANNIV_REG:
				case ACTIVITY_TYPES.ACTIVITY_CAR_SOLD:
				case ACTIVITY_TYPES.ACTIVITY_PURCHASE:
					DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_VEHICLE, i_ID));
					break;

				case ACTIVITY_TYPES.ACTIVITY_REMINDER:
				case ACTIVITY_TYPES.ACTIVITY_REMINDER_WARNING:
					DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_REMINDER, i_ID));
					break;

				case ACTIVITY_TYPES.ACTIVITY_INSURANCE_POLICY_WARN:
				case ACTIVITY_TYPES.ACTIVITY_INSURANCE_POLICY_EXPIRED:
				case ACTIVITY_TYPES.ACTIVITY_MILEAGE_WARNING:
				case ACTIVITY_TYPES.ACTIVITY_MILEAGE_WARNING_EXCEEDED:
					DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY, i_ID));
					break;
				case ACTIVITY_TYPES.ACTIVITY_VED_PURCHASE:
					DataHasChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_VED, i_ID));
					break;
			}
		}

		#endregion

		/// <summary>
		/// Each placeholder replaces the whole text rather than being substituted in place. The
		/// mileage message uses the policy's MilesLeft, which comes from the empty fallback policy
		/// when no matching line was found.
		/// </summary>
		private string RenderText(string s_Text, MyGarage.RO.Vehicle _car, VehiclePolicy _CarPolicy)
		{
			if (s_Text.Contains("{TASK.INPROGRESS}"))
				s_Text = "Task Started, but not complete yet.";

			if (s_Text.Contains("{TASK.COMPLETE}"))
				s_Text = "Task completed";

			if (s_Text.Contains("{TASK.NOTDONE}"))
				s_Text = "Task not started yet";

			if (s_Text.Contains("{MILES_LEFT}"))
				s_Text = "Mileage Warning : Only " + _CarPolicy.MilesLeft + " miles left on this insurance policy";

			return s_Text;
		}

		public override void UpdateFromDataChanged(DCItems DCItems) 
		{
			bool update = false;
			// The first relevant change triggers one reload and ends the loop, so a batch of
			// changes reloads at most once.
			foreach (DCItem item in DCItems)
			{
				switch (item.ChangeType)
				{
					case DataChangeTypes.Car:
					case DataChangeTypes.Fuel:
					case DataChangeTypes.InsurancePolicy:
					case DataChangeTypes.Reminder:
					case DataChangeTypes.Task:
					case DataChangeTypes.Config:
					case DataChangeTypes.VED:
						update = true;
						break;
				}

				if (update)
				{
					this.Load();
					break;
				}
			}
		}

		private string CarRegistration(MyGarage.RO.Vehicle _Car)
		{
			// A non-empty alias is shown in preference to the registration.
			if (_Car.Alias.Length > 0)
				return _Car.Alias;
			else
				return _Car.Registration;
		}

		private MyGarage.RO.Vehicle GetCar(int _ID)
		{
			// Vehicles come from the shared CacheData instance rather than from a fresh load.
			return CacheData.Instance.get_ROVehicle(_ID);
		}

	}
}
