using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Controls.Window
{
    public class InsurancePolicyControls : BaseWindow
    {
        private MyGarage.BO.InsurancePolicies mobj_Policies = new MyGarage.BO.InsurancePolicies();
        private INSURANCE_POLICY_FILTER mobj_Filter;
        private int mi_ID;
        private IContainer components;
        private Component.ControlTable uc_Table;
        private CheckBox chk_ActiveOnly;

        public InsurancePolicyControls()
        {
            InitializeComponent();
            o_Tool.SetToolTip(chk_ActiveOnly, "Display only the active insurance policies");
        }

        public void SetFilter(INSURANCE_POLICY_FILTER _FilterType, int _ID)
        {
            mobj_Filter = _FilterType;
            mi_ID = _ID;
            Refresh();
        }

        public override void Refresh()
        {
            uc_Table.Clear();
            mobj_Policies = new BO.InsurancePolicies();
            mobj_Policies.Load(mobj_Filter, mi_ID);
            Window.InsurancePolicy obj_IP;
            foreach(BO.InsurancePolicy pol in mobj_Policies)
            {
                obj_IP = new MyGarage.Controls.Window.InsurancePolicy();
                obj_IP.Policy = pol;
                if (chk_ActiveOnly.Checked && mobj_Filter == INSURANCE_POLICY_FILTER.INSURER)
                {
                    obj_IP.Visible = obj_IP.Policy.IsActive;
                }
                else
                {
                    obj_IP.Visible = true;
                }
                uc_Table.AddControl(obj_IP);
                obj_IP.OnDataChanged += InsuranceChanged;
            }
            switch(mobj_Filter)
            {
                case INSURANCE_POLICY_FILTER.ACTIVE :
                    Caption = "Active Insurance Policies";
                    chk_ActiveOnly.Visible = false;
                    break;
                case INSURANCE_POLICY_FILTER.INSURER :
                    Caption = "Insurance Policies by Insurer";
                    chk_ActiveOnly.Visible = true;
                    break;
                case INSURANCE_POLICY_FILTER.SPECIFIC :
                    Caption = "Insurance Policy";
                    chk_ActiveOnly.Visible = false;
                    break;
            }
        }

        private void InsuranceChanged(object sender, DataChanged.DCItems DCItems)
        {
            DataHasChanged(DCItems);
        }
        public override void UpdateFromDataChanged(DataChanged.DCItems DCItems)
        {
            bool blnRefresh = false;

            foreach (DataChanged.DCItem di in DCItems)
            {
                DataChanged.DataChangeTypes objType = di.ChangeType;
                if (objType == DataChanged.DataChangeTypes.InsurancePolicy)
                {
                    blnRefresh = true;
                }
                if (blnRefresh)
                {
                    Refresh();
                    break;
                }
            }
        }

        private void chk_ActiveOnly_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCurrentPolicySelection();
        }

        private void UpdateCurrentPolicySelection()
        {
            Window.InsurancePolicy obj_IP;
            foreach(Control ctl in uc_Table.Controls)
            {
                try
                {
                    obj_IP = (Window.InsurancePolicy)ctl;
                    if (chk_ActiveOnly.Checked && chk_ActiveOnly.Visible)
                    {
                        obj_IP.Visible = obj_IP.Policy.IsActive;
                    }
                    else
                    {
                        
                        obj_IP.Visible = true;
                    }
                }
                catch { }
            }
            uc_Table.Refresh();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uc_Table = new MyGarage.Controls.Component.ControlTable();
            this.chk_ActiveOnly = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // uc_Table
            // 
            this.uc_Table.AllowSelection = false;
            this.uc_Table.AutoScroll = true;
            this.uc_Table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_Table.Location = new System.Drawing.Point(4, 32);
            this.uc_Table.Name = "uc_Table";
            this.uc_Table.SelectedIndex = -1;
            this.uc_Table.Size = new System.Drawing.Size(317, 286);
            this.uc_Table.TabIndex = 0;
            // 
            // chk_ActiveOnly
            // 
            this.chk_ActiveOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_ActiveOnly.AutoSize = true;
            this.chk_ActiveOnly.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_ActiveOnly.Checked = global::MyGarage.Properties.Settings.Default.CurrentInsPolicies;
            this.chk_ActiveOnly.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MyGarage.Properties.Settings.Default, "CurrentInsPolicies", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_ActiveOnly.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.chk_ActiveOnly.Location = new System.Drawing.Point(210, 9);
            this.chk_ActiveOnly.Name = "chk_ActiveOnly";
            this.chk_ActiveOnly.Size = new System.Drawing.Size(99, 17);
            this.chk_ActiveOnly.TabIndex = 1;
            this.chk_ActiveOnly.Text = "Current Policies";
            this.chk_ActiveOnly.UseVisualStyleBackColor = true;
            this.chk_ActiveOnly.CheckedChanged += new System.EventHandler(this.chk_ActiveOnly_CheckedChanged);
            // 
            // InsurancePolicyControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chk_ActiveOnly);
            this.Controls.Add(this.uc_Table);
            this.Name = "InsurancePolicyControls";
            this.Size = new System.Drawing.Size(325, 322);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
