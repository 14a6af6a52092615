/*
 * Groups one navigation form with the right-hand panels of one section of the main window, and
 * keeps one of those panels as the current one filling the right side of a split container. The
 * constructor picks the first panel and the navigation form by section type. DisplayRHS either
 * reuses a listed panel whose Name matches the request or creates and appends a new one, then
 * makes it current. ShowRHSForm places the current panel in the parent panel that Show records, so
 * Show has to run once before panels are switched. DataChanged passes updates to the cache, the
 * navigation form and every listed panel, and CloseForm falls back to the first remaining panel.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MyGarage.Forms.NaviPanel;
using MyGarage.Forms.RHS;
using MyGarage.Controls.Component;
using MyGarage.Forms;
using MyGarage.General;

namespace MyGarage.Forms {
	public class FormSet {
		private RHSPanel mfrm_RHS;
		private NAVIForm mfrm_Navi;
		private Controls.Component.NaviButton mctl_NaviButton;

		private formSetTypes m_Type;

		public bool IsActive; //Flag to identify form set is loaded into main form or not

		private MainForm mobj_MainForm;
		private Panel mobj_RHS_ParentPanel;

        /// <summary>
        /// Every panel this set has created, in creation order; index 0 is the constructor's panel
        /// until it is closed. DisplayRHS searches it and CloseForm falls back to its first entry.
        /// </summary>
        private List<RHSPanel> mobj_RHSForms = new List<RHSPanel>();

        /// <summary>
        /// One-shot switch: DisplayRHS sets it and ShowRHSForm resets it to true after reading it,
        /// so ShowForm false holds back only the next Show call.
        /// </summary>
        private bool mb_ExecuteShow = true;

		public FormSet(formSetTypes _Type, MyGarage.Controls.Component.NaviButton _NaviButton, MainForm _MainForm) {
			m_Type = _Type;
			mobj_MainForm = _MainForm;

			// A type not listed here leaves both the right-hand panel and the navigation form
			// null.
			switch(_Type) {
				case formSetTypes.Home:
					RHSForm = new HomePage(this);
					this.NaviPanel = new MyGarage.Forms.NaviPanel.Navi_Home(this);
					break;
				case formSetTypes.Vehicles:
					RHSForm = new MyGarage.Forms.RHS.Vehicles(this);
					this.NaviPanel = new MyGarage.Forms.NaviPanel.Navi_Vehicles(this);
					break;
				case formSetTypes.Contact:
					RHSForm = new MyGarage.Forms.RHS.Contacts(this);
					this.NaviPanel = new MyGarage.Forms.NaviPanel.Navi_Contacts(this);
					break;
				case formSetTypes.Tasks:
					RHSForm = new MyGarage.Forms.RHS.Tasks(this);
					this.NaviPanel = new MyGarage.Forms.NaviPanel.Navi_Tasks(this);
					break;
				case formSetTypes.Fuel:
                    RHSForm = new MyGarage.Forms.RHS.Fuel(this);
					this.NaviPanel = new MyGarage.Forms.NaviPanel.Navi_Fuel(this);
					break;
				case formSetTypes.Insurance:
					RHSForm = new MyGarage.Forms.RHS.Insurance(this);
					this.NaviPanel = new MyGarage.Forms.NaviPanel.Navi_Insurance(this);
					break;
				case formSetTypes.Gallery:
					RHSForm = new MyGarage.Forms.RHS.Galleries(this);
					this.NaviPanel = new MyGarage.Forms.NaviPanel.Navi_Gallery(this);
					break;
				case formSetTypes.Values:
					RHSForm = new MyGarage.Forms.RHS.Values(this);
					this.NaviPanel = new MyGarage.Forms.NaviPanel.Navi_Values2(this);
					break;
				case formSetTypes.Reports:
					RHSForm = new MyGarage.Forms.RHS.Reports(this);
					this.NaviPanel = new MyGarage.Forms.NaviPanel.Navi_Reports(this);
					break;
			}

			mctl_NaviButton = _NaviButton;
		}

		public formSetTypes FormSetType {
			get { return m_Type; }
		}

		public RHSPanel RHSForm {
			get { return mfrm_RHS; }
			set {
				// The first assignment only records the panel and does not show it, because no
				// parent panel exists until Show runs. Later assignments do not add to the list,
				// so callers add new panels first. For example, the constructor sets Vehicles,
				// giving a list of [Vehicles]. DisplayRHS(Vehicle) then adds a Vehicle panel,
				// giving [Vehicles, Vehicle], and this setter hides Vehicles and shows Vehicle.
				if (mobj_RHSForms.Count == 0) {
					mobj_RHSForms.Add(value);
					mfrm_RHS = value;
				} else {
					if (mfrm_RHS != null) {
						mfrm_RHS.Hide();
					}
					mfrm_RHS = value;

					ShowRHSForm();
				}
			}
		}

		public RHSPanel DisplayRHS(formSet_RHS _Which) {
			return DisplayRHS(_Which, true);
		}

		/// <summary>
		/// When ShowForm is false, the panel still becomes current and is docked into the parent,
		/// but Show is not called on it.
		/// </summary>
		public RHSPanel DisplayRHS(formSet_RHS _Which, bool ShowForm) {
            mb_ExecuteShow = ShowForm;

			// A value missing from this switch leaves the name empty.
			string strName = "";
			switch (_Which) {
				case formSet_RHS.Vehicle:
					strName += "Vehicle";
					break;
				case formSet_RHS.Vehicles:
					strName += "Vehicles";
					break;
				case formSet_RHS.Contacts:
					strName += "Contacts";
					break;
				case formSet_RHS.Fuel:
					strName += "Fuel";
					break;
				case formSet_RHS.Home:
					strName += "HomePage";
					break;
				case formSet_RHS.Insurance:
					strName += "Insurance";
					break;
				case formSet_RHS.Reports:
					strName += "Reports";
					break;
				case formSet_RHS.Task:
					strName += "Task";
					break;
				case formSet_RHS.Tasks:
					strName += "Tasks";
					break;
				case formSet_RHS.Values:
					strName += "Values";
					break;
				case formSet_RHS.Gallery:
					strName += "Gallery";
					break;
                case formSet_RHS.RecycleBin:
                    strName += "RecycleBin";
                    break;
			}

			// Reuse depends on a panel's Name equalling the string built above. The first match
			// wins, and a reused panel is not added to the list again.
			foreach(RHSPanel obj_Panel in mobj_RHSForms){
                if (obj_Panel.Name == strName) {
                    this.RHSForm = obj_Panel;
                    return obj_Panel; 
                }
			}

			RHSPanel obj_RHSPanel;
			switch (_Which) {
                case formSet_RHS.Vehicle:
                    obj_RHSPanel = new MyGarage.Forms.RHS.Vehicle(this);
					break;
				case formSet_RHS.Vehicles:
					obj_RHSPanel = new MyGarage.Forms.RHS.Vehicles(this);
					break;
				case formSet_RHS.Contacts:
					obj_RHSPanel = new MyGarage.Forms.RHS.Contacts(this);
					break;
				case formSet_RHS.Fuel:
					obj_RHSPanel = new MyGarage.Forms.RHS.Fuel(this);
					break;
				case formSet_RHS.Home:
					obj_RHSPanel = new MyGarage.Forms.RHS.HomePage(this);
					break;
				case formSet_RHS.Insurance:
					obj_RHSPanel = new MyGarage.Forms.RHS.Insurance(this);
					break;
				case formSet_RHS.Reports:
					obj_RHSPanel = new MyGarage.Forms.RHS.Reports(this);
					break;
				case formSet_RHS.Task:
					obj_RHSPanel = new MyGarage.Forms.RHS.Task(this);
					break;
				case formSet_RHS.Tasks:
					obj_RHSPanel = new MyGarage.Forms.RHS.Tasks(this);
					break;
				case formSet_RHS.Values:
					obj_RHSPanel = new MyGarage.Forms.RHS.Values(this);
					break;
				case formSet_RHS.Gallery:
					obj_RHSPanel = new MyGarage.Forms.RHS.Gallery(this);
					break;
                case formSet_RHS.RecycleBin:
                    obj_RHSPanel = new MyGarage.Forms.RHS.RecycleBin(this);
                    break;

				// A value not listed gets a bare RHSPanel, which is still added and made current.
				default:
					obj_RHSPanel = new RHSPanel();
					break;
			}

			// Added before the setter runs, so the list is never empty there and the setter takes
			// the hide-and-show branch.
			mobj_RHSForms.Add(obj_RHSPanel);

			this.RHSForm = obj_RHSPanel;
			return obj_RHSPanel;
		}

		public Controls.Component.NaviButton NaviButton {
			get { return mctl_NaviButton; }
			set { mctl_NaviButton = value; }
		}

		public NAVIForm NaviPanel {
			get { return mfrm_Navi; }
			set { mfrm_Navi = value; }
		}

		public MainForm MainForm {
			get { return mobj_MainForm; }
		}

		public void Hide() {
			if(mfrm_Navi != null) {
				mfrm_Navi.Hide();
			}

			if(mfrm_RHS != null) {
				mfrm_RHS.Hide();
			}

			IsActive = false;
			mctl_NaviButton.Active = false;
		}

		public void Show(SplitContainer _SplitContainer) {
			// The parent panel must be recorded before ShowRHSForm, which parents and sizes the
			// current panel against it.
			IsActive = true;

			mobj_RHS_ParentPanel = _SplitContainer.Panel2;
			ShowRHSForm();

			if (mctl_NaviButton != null) {
				mctl_NaviButton.Active = true;
			}

            if (mfrm_Navi != null) {
                // The navigation form is embedded in the left pane rather than opened as its own
                // window. Layout is suspended while its properties change.
                mfrm_Navi.SuspendLayout();
                mfrm_Navi.IconImage = mctl_NaviButton.Image;
                mfrm_Navi.TopLevel = false;
                mfrm_Navi.Parent = _SplitContainer.Panel1;
                mfrm_Navi.Dock = DockStyle.Fill;
                mfrm_Navi.Width = _SplitContainer.Panel1.ClientSize.Width;
                mfrm_Navi.BringToFront();
                mfrm_Navi.ResumeLayout();
                mfrm_Navi.Show();
            }
        }
        
        public void SetRHSFormSize(Panel _ParentPanel) {
		}

		private void ShowRHSForm() {
			if (mfrm_RHS != null) {
				mfrm_RHS.SuspendLayout();
				// WinForms refuses to give a top-level Form a parent control, so TopLevel must be
				// cleared before Parent is set.
				mfrm_RHS.TopLevel = false;
				mfrm_RHS.Parent = mobj_RHS_ParentPanel;
				mfrm_RHS.Dock = DockStyle.Fill;

				// The panel is sized to the parent's client area directly, besides being docked.
				mfrm_RHS.Size = mobj_RHS_ParentPanel.ClientSize;
				mfrm_RHS.ResumeLayout();

                if (mb_ExecuteShow) {
                    mfrm_RHS.Show();
                }

                mb_ExecuteShow = true;
			}
		}

        public void DataChanged(MyGarage.DataChanged.DCItems DCItems) {
            // A null item set is ignored. Otherwise the cache is updated first, then the
            // navigation form, then each listed panel, including hidden ones.
            if (DCItems != null) {
                CacheData.Instance.DataChanged(DCItems);

                if (mfrm_Navi != null) {
                    mfrm_Navi.DataChanged(DCItems);
                }

                foreach (RHSPanel RHSControl in mobj_RHSForms) {
                    RHSControl.DataChanged(DCItems);
                }
            }
        }

        public void CloseForm(RHSPanel _PassedForm) {
            foreach (RHSPanel RHSControl in mobj_RHSForms) {
                if (RHSControl == _PassedForm) {
                    RHSControl.Close();
                    // The break after Remove is needed: continuing a foreach over a list that has
                    // just changed would throw.
                    mobj_RHSForms.Remove(RHSControl);

                    RHSControl.Dispose();

                    break;
                }
            }

            // The first remaining panel becomes current and is shown, even if the closed panel was
            // not the current one. If the passed form is not listed, nothing is closed, but the
            // fallback still runs. An empty list leaves no current panel.
            if (mobj_RHSForms.Count > 0) {
                mfrm_RHS = mobj_RHSForms[0];
                ShowRHSForm();
            } else {
                mfrm_RHS = null;
            }
        }

        /// <summary>
        /// A panel being shown comes to the front of the section's panel area. A section that is
        /// not on screen keeps it hidden; Show shows its current panel when the user comes back.
        /// </summary>
        public void SetPanelVisible(RHSPanel _Panel, bool _Visible) {
            // An inactive set hides the panel whatever _Visible says. An active set given false
            // does nothing.
            if (!IsActive) {
                _Panel.Hide();
            } else if (_Visible) {
                _Panel.BringToFront();
            }
        }

        public List<RHSPanel> RHSForms {
            // Returns the live list, so changes made by callers affect the reuse lookup in
            // DisplayRHS and the fallback in CloseForm.
            get {
                return mobj_RHSForms;
            }
        }
	}
}
