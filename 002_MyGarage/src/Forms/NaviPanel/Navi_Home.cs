/*
 * Drives the Home navigation tree: it loads a vehicle collection using an optional saved filter
 * and the show-deleted flag, rebuilds the tree from it, and hands the same collection to the
 * HomePage panel on the right. The filter combo is bound to saved filters from the database, and
 * its selection is stored in application settings so it can be restored on the next load. The
 * loading flag keeps the combo's binding from triggering reloads, while restoring the saved value
 * after binding does trigger one. DataChanged rebuilds only the parts affected by layout or filter
 * changes and passes everything else to the base panel.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

namespace MyGarage.Forms.NaviPanel
{
	internal class Navi_Home:Navi_Tree
	{
        //This class has the responsibility to populate the tree with the correct data
        //And ensure the correct tab is show on the RH panel.

#region Variables
        private System.ComponentModel.IContainer components;
        private Label lbl_Filter;
        private ComboBox cmb_Filter;
        private Panel pnl_Filter;
        private FlowLayoutPanel pnl_Options;
        private CheckBox chk_ShowDeleted;

        /// <summary>
        /// Starts as an empty collection; every Refresh replaces it with a newly loaded one.
        /// </summary>
        private RO.Vehicles mobj_Cars = new RO.Vehicles();

        private MyGarage.DC.DBConnection oConnection = MyGarage.DC.DBConnection.Instance;

        /// <summary>
        /// True only while the combo is being bound, so SelectedValueChanged ignores the events
        /// raised by setting DataSource, DisplayMember and ValueMember.
        /// </summary>
        private bool mb_FilterLoading = false;
#endregion

#region Tidy Code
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
		private void InitializeComponent()
		{
            this.lbl_Filter = new System.Windows.Forms.Label();
            this.cmb_Filter = new System.Windows.Forms.ComboBox();
            this.pnl_Filter = new System.Windows.Forms.Panel();
            this.pnl_Options = new System.Windows.Forms.FlowLayoutPanel();
            this.chk_ShowDeleted = new System.Windows.Forms.CheckBox();
            this.pnl_Filter.SuspendLayout();
            this.pnl_Options.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Filter
            // 
            this.lbl_Filter.AutoSize = true;
            this.lbl_Filter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Filter.Location = new System.Drawing.Point(13, 6);
            this.lbl_Filter.Name = "lbl_Filter";
            this.lbl_Filter.Size = new System.Drawing.Size(29, 13);
            this.lbl_Filter.TabIndex = 0;
            this.lbl_Filter.Text = "Fi&lter";
            // 
            // cmb_Filter
            // 
            this.cmb_Filter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.cmb_Filter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_Filter.FormattingEnabled = true;
            this.cmb_Filter.Location = new System.Drawing.Point(48, 3);
            this.cmb_Filter.Name = "cmb_Filter";
            this.cmb_Filter.Size = new System.Drawing.Size(231, 21);
            this.cmb_Filter.TabIndex = 1;
            this.cmb_Filter.SelectedIndexChanged += new System.EventHandler(this.cmb_Filter_SelectedIndexChanged);
            this.cmb_Filter.SelectedValueChanged += new System.EventHandler(this.cmb_Filter_SelectedValueChanged);
            // 
            // pnl_Filter
            // 
            this.pnl_Filter.BackColor = System.Drawing.Color.White;
            this.pnl_Filter.Controls.Add(this.lbl_Filter);
            this.pnl_Filter.Controls.Add(this.cmb_Filter);
            this.pnl_Filter.Dock = DockStyle.Top;
            this.pnl_Filter.Location = new System.Drawing.Point(5, 33);
            this.pnl_Filter.Name = "pnl_Filter";
            this.pnl_Filter.Size = new System.Drawing.Size(282, 30);
            this.pnl_Filter.TabIndex = 0;
            // 
            // pnl_Options
            // 
            this.pnl_Options.BackColor = System.Drawing.Color.White;
            this.pnl_Options.Controls.Add(this.chk_ShowDeleted);
            this.pnl_Options.Dock = DockStyle.Bottom;
            this.pnl_Options.Location = new System.Drawing.Point(5, 433);
            this.pnl_Options.Name = "pnl_Options";
            this.pnl_Options.Size = new System.Drawing.Size(282, 25);
            this.pnl_Options.TabIndex = 6;           
            // 
            // chk_ShowDeleted
            // 
            this.chk_ShowDeleted.AutoSize = true;
            this.chk_ShowDeleted.Location = new System.Drawing.Point(3, 3);
            this.chk_ShowDeleted.Name = "chk_ShowDeleted";
            this.chk_ShowDeleted.Size = new System.Drawing.Size(121, 17);
            this.chk_ShowDeleted.TabIndex = 0;
            this.chk_ShowDeleted.Text = "Show Deleted Items";
            this.chk_ShowDeleted.UseVisualStyleBackColor = true;
            this.chk_ShowDeleted.CheckedChanged += new System.EventHandler(this.chk_ShowDeleted_CheckedChanged);
            // 
            // Navi_Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(292, 463);
            this.Controls.Add(this.pnl_Filter);
            this.Controls.Add(this.pnl_Options);
            this.Name = "Navi_Home";
            this.Load += new System.EventHandler(this.Navi_Home_Load);
            this.Controls.SetChildIndex(this.pnl_Options, 0);
            this.Controls.SetChildIndex(this.pnl_Filter, 0);
            this.pnl_Filter.ResumeLayout(false);
            this.pnl_Filter.PerformLayout();
            this.pnl_Options.ResumeLayout(false);
            this.pnl_Options.PerformLayout();
            this.ResumeLayout(false);
		}       

	#endregion

		public Navi_Home(FormSet _Parent)
		{
			InitializeComponent();

            //The layout is not 100% correct without this, 
            //because setting the dock and anchor properties of any kind results in design issues.           
            pnl_Filter.SendToBack();
            pnl_Options.SendToBack();

            // The parent is kept so RefreshRHS can reach the right-hand forms through
            // FormSet.RHSForms.
            this.FormSet = _Parent;
		}

        //Refresh is called when:
        //* the form is loaded from the parent
        //* data is changed
        //* Filter refresh is called
        //* cars list page
        public override void Refresh()
        {
            // A new collection is built on each call, so any reference taken earlier through Cars
            // keeps the old data.
            mobj_Cars = new MyGarage.RO.Vehicles();

            //if we call it at the wrong time, this won't be here
            if(cmb_Filter.SelectedValue!=null)
            {
                // The cast assumes the bound ID column holds an int; the filter is loaded only
                // when the combo has a selection.
                int iValue = (int)cmb_Filter.SelectedValue;
                mobj_Cars.Filter.Load(iValue);
            }
            mobj_Cars.Filter.IncludeDeleted = IncludeDeleted;

            mobj_Cars.Load();
            // RefreshTree also calls RefreshRHS, so the HomePage table receives this new
            // collection.
            RefreshTree();
            base.Refresh();
        }

        private void Navi_Home_Load(object sender, EventArgs e)
        {
            Caption = "Home";

            LoadFilterList();

            Refresh();

            o_toolTip.SetToolTip(cmb_Filter, "Select a saved filter from the main cars page.");
        }

        private void RefreshTree()
        {
            // StopSelection stays raised while the nodes are cleared, added and the home node is
            // selected, and is lowered again before RefreshRHS runs.
            StopSelection = true;

            tv_Main.BeginUpdate();

            ClearTreeNodes();

            var oHomeNode = AddNodeToTree(tv_Main.Nodes, new TreeView.Home());
            // Marked as loaded because its children are added right here rather than on demand.
            oHomeNode.ChildrenLoaded = true;

            //Child Nodes for each class in the same loop
            foreach(RO.Vehicle oCar in this.mobj_Cars)
            {
                // Car nodes go in first, so they come before the Galleries, Reminders, Costs and
                // Insurers nodes under Home.
                AddCarToTree(oHomeNode, oCar);
            }

            //Galleries
            AddNodeToTree(oHomeNode.Nodes, new TreeView.Galleries(oHomeNode));

            //Active Reminders
            AddNodeToTree(oHomeNode.Nodes, new TreeView.Reminders(oHomeNode));

            //Add costs node
            AddNodeToTree(oHomeNode.Nodes, new TreeView.Costs(oHomeNode));

            //Add insurers
            AddNodeToTree(oHomeNode.Nodes, new TreeView.Insurers());

            //Highlight Node
            tv_Main.SelectedNode = oHomeNode;
            tv_Main.SelectedNode.Expand();
            tv_Main.EndUpdate();

            StopSelection = false;
            RefreshRHS();
        }

        private void LoadFilterList()
        {
            //We only want filters not predefined ones, which are used on the header panel
            const int PREDEFINED_FILTER = 3;
            // Only filters that are not deleted and have FilterType 3 are listed, sorted by name.
            string s = "SELECT ID,Name FROM Filters WHERE Deleted = 0 and FilterType =" + PREDEFINED_FILTER + " ORDER BY Name asc";
            
            mb_FilterLoading = true;
            cmb_Filter.DataSource = oConnection.FetchDataTable(s);
            cmb_Filter.DisplayMember = "Name";
            cmb_Filter.ValueMember = "ID";
            mb_FilterLoading = false;

            if(cmb_Filter.Items.Count>0)
            {
                pnl_Filter.Visible = true;
                //Use the settings saved in the app for the current filter
                try
                {
                    // This runs after mb_FilterLoading is cleared, so a matching saved value
                    // raises SelectedValueChanged, which saves it again and calls Refresh; if
                    // setting it fails, the first bound item stays selected.
                    cmb_Filter.SelectedValue = MyGarage.Properties.Settings.Default.Filter_Home;
                }
                catch//Ignore
                {}
            }
            else// Or just hide, if no items
            {
                 // With no saved filters the row is hidden, and Refresh loads the vehicles without
                 // a filter because SelectedValue stays null.
                 pnl_Filter.Visible = false;
            }

        }

        private void cmb_Filter_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!mb_FilterLoading && cmb_Filter.SelectedValue != null)
                {
                    int iValue = (int)cmb_Filter.SelectedValue;
                    // Storing the value here lets LoadFilterList select the same filter next time.
                    Properties.Settings.Default.Filter_Home = iValue;
                    Refresh();
                }
                
            }
            catch
            {
                //We don't care if this fails!
            }
        }
        /// <summary>
        /// For example, items [GroupByYear, GroupByYear, Filter] rebuild the tree once, reload the
        /// filter list and skip the base call, while [Filter] alone reloads the list and then calls
        /// base.DataChanged.
        /// </summary>
        public override void DataChanged(MyGarage.DataChanged.DCItems DCItems)
        {
            bool bRefreshed = false;
            
            foreach(MyGarage.DataChanged.DCItem oDCItem in DCItems)
            {
                //Something that changes the layout of the page needs a full refresh
                switch(oDCItem.ChangeType)
                {
                    case MyGarage.DataChanged.DataChangeTypes.GroupByYear:
                        if (bRefreshed == false)
                        {
                            RefreshTree();
                        }
                        bRefreshed = true;
                        break;
                    case MyGarage.DataChanged.DataChangeTypes.Filter:
                        // Reloading can select the saved filter again and so refresh the vehicles
                        // through SelectedValueChanged.
                        LoadFilterList();
                        break;

                }
            }
            if (bRefreshed == false)
            {
                base.DataChanged(DCItems);
            }
        }

        private void cmb_Filter_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The first right-hand form whose type name is "HomePage" gets the current collection; if
        /// the lookup throws, the error is only written to the console.
        /// </summary>
        private void RefreshRHS()
        {
            try
            {
                foreach (RHS.RHSPanel oForm in this.FormSet.RHSForms)
                {
                    if (oForm.GetType().Name == "HomePage")
                    {
                        var oHomePage = (RHS.HomePage)oForm;
                        oHomePage.uc_CarTable.Cars = mobj_Cars;
                        break;
                    }
                }
            }
            catch
            {
                Console.WriteLine("Main form not active");
            }
        }

        /// <summary>
        /// Gives read-only access to the collection from the most recent Refresh.
        /// </summary>
        public RO.Vehicles Cars { get => mobj_Cars; }

        /// <summary>
        /// Refresh applies this flag with or without a selected filter.
        /// </summary>
        private void chk_ShowDeleted_CheckedChanged(object sender, EventArgs e)
        {
            IncludeDeleted = chk_ShowDeleted.Checked;
            
            Refresh();
        }
    }

}
