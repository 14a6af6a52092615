/*
 * Runs a modal dialog for picking one contact, with a combo of saved contact filters narrowing the
 * list and read-only boxes showing the chosen contact's details. The constructor fills the filter
 * combo and preselects the saved default; GetSelection then loads the list through the selected
 * filter, or from the cached contact list when none is selected, and shows the dialog. Changing
 * the filter reloads the list while keeping the current contact selected, and each selection
 * change refills the detail boxes. Add and Edit open the contact properties dialog, broadcast what
 * it reports to every open MainForm and reload the list with the affected contact selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MyGarage.DC;
using System.Data.SqlClient;
using MyGarage.BO;
using MyGarage.BO.Filter;
using MyGarage.RO;

namespace MyGarage.Forms.Popup
{
	public class SelectContact : BasePopup
	{
		private DBConnection oConnection = DBConnection.Instance;
        /// <summary>
        /// True while the filter combo is being filled, so cmb_Filter_SelectedIndexChanged loads no
        /// contacts during that time.
        /// </summary>
        private bool mb_FilterLoading = false;
		

		public SelectContact()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.LoadFilterList();
		}

        private void LoadFilterList()
        {
            StringBuilder sb = new StringBuilder("SELECT ID,Name FROM Filters WHERE Deleted = 0 and FilterType =" + ((int)FILTER_TYPES.CONTACTS).ToString());
            sb.Append(" ORDER BY Name asc");

            mb_FilterLoading = true;

            Filters OFilters = new MyGarage.BO.Filter.Filters();
            OFilters.Load(FILTER_TYPES.CONTACTS);

            foreach (MyGarage.BO.Filter.Filter oFilter in OFilters)
            {
                cmb_Filter.Items.Add(oFilter);
            }

            // The flag is cleared before the default filter is chosen, so choosing it raises
            // SelectedIndexChanged and loads that filter's contacts.
            mb_FilterLoading = false;
            try
            {
                // The default is the filter whose ID matches the Filter_Contacts setting; when
                // none matches nothing is selected and GetSelection falls back to the cached list,
                // and any exception here is swallowed.
                this.cmb_Filter.SelectedItem = OFilters.Find(_F => _F.ID == MyGarage.Properties.Settings.Default.Filter_Contacts);
            }
            catch { }
        }
        
		/// <summary>
		/// Shows the dialog over the selected filter's contacts, or else the full cached contact
		/// list, with rint_ID preselected. Returns the selected ID on OK, 0 if OK is reached with
		/// nothing selected, and -1 on any other result.
		/// </summary>
		public int GetSelection(int rint_ID)
		{
            // The cached list is used as is when no filter is selected; a selected filter gets a
            // fresh load instead.
            RO.Contacts _Contacts = General.CacheData.Instance.ROContacts;
            // The saved filter selected as the dialog opened gives the list, as a pick does.
            if (this.cmb_Filter.SelectedItem != null)
            {
                _Contacts = new RO.Contacts();
                _Contacts.Filter = (BO.Filter.Filter)this.cmb_Filter.SelectedItem;
                _Contacts.Load();
            }
            LoadListWithContacts(_Contacts, rint_ID);
            try
            {
                lst_Contacts.SelectedValue = rint_ID;
            }
            catch 
            {
            }

			
			if (this.ShowDialog() == DialogResult.OK)
			{
                return this.SelectedItemID;
			}
            else
            {
                return -1;
            }
		}
		public int GetSelection(int rint_ID,int rint_VehicleID)
		{
            // For a positive vehicle ID a filter limited to that vehicle is appended as the
            // combo's last item; it is not selected here, so the list follows the filter already
            // selected until the user picks it.
            if (rint_VehicleID > 0)
            {
                BO.Filter.Filter oFilter = new BO.Filter.Filter(FILTER_TYPES.CONTACTS);
                oFilter.Name = "~Contacts for this vehicle~";
                oFilter.FilterByVehicle = true;
                oFilter.VehicleID = rint_VehicleID;
                this.cmb_Filter.Items.Add(oFilter);
            }
            return GetSelection(rint_ID);
            
		}

		/// <summary>
		/// Refills the list from _Contacts and selects the entry whose ID equals i_SelectID; with
		/// duplicate IDs the last one stays selected.
		/// </summary>
		private void LoadListWithContacts(RO.Contacts _Contacts,int i_SelectID)
		{
			lst_Contacts.Items.Clear();

            bool MatchFound = false;
            foreach (RO.Contact vehicle in _Contacts)
            {
                this.lst_Contacts.Items.Add(vehicle);
                if (vehicle.ID == i_SelectID)
                {
                    this.lst_Contacts.SelectedIndex = this.lst_Contacts.Items.Count - 1;
                    MatchFound = true;
                }
            }
            
            //need to ensure that if no rows we must get the one
            if (!MatchFound && i_SelectID > 0)
            {
                // The requested contact is loaded on its own when the filtered list lacks it, so a
                // list of contacts 3 and 5 asked for 9 ends with 9 at index 2, selected; it is
                // appended only when the loaded ID matches the one asked for.
                RO.Contact _Values = new RO.Contact();
                _Values.Load(i_SelectID);
                if (_Values.ID == i_SelectID)
                {
                    this.lst_Contacts.Items.Add(_Values);
                    this.lst_Contacts.SelectedIndex = this.lst_Contacts.Items.Count - 1;
                }
            }

            // Edit is enabled only when the list has entries; Add stays enabled.
            this.cmd_Edit.Enabled = this.lst_Contacts.Items.Count > 0;
		}


		private void cmb_Filter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (!mb_FilterLoading)
            {
                // The current contact's ID is read before the reload so it stays selected under
                // the new filter, being appended if the filter leaves it out; any exception from
                // the load is swallowed.
                int iContactID = SelectedItemID;
                RO.Contacts Contacts = new RO.Contacts();
                try
                {
                    BO.Filter.Filter oFilter = (BO.Filter.Filter)this.cmb_Filter.SelectedItem;
                    Contacts.Filter = oFilter;
                    Contacts.Load();
                    LoadListWithContacts(Contacts, iContactID);
                }
                catch { }
            }
		}
		private void DisplayContactDetail(int vi_ContactID)
		{
            // Zero, which SelectedItemID gives when nothing is selected, clears every box; a
            // positive ID reads the contact from the shared cache.
            if (vi_ContactID > 0)
            {
                RO.Contact oContact = General.CacheData.Instance.get_ROContact(vi_ContactID);
                BO.Contact boContact = oContact.BOContact;
                txt_ListName.Text = boContact.ListName;
                txt_Address1.Text = boContact.Address1;
                txt_Address2.Text = boContact.Address2;
                txt_Address3.Text = boContact.Address3;
                txt_Address4.Text = boContact.Address4;
                txt_BusinessName.Text = boContact.BusinessName;
                txt_ContactName.Text = boContact.ContactName;
                txt_Postcode.Text = boContact.Postcode;
                txt_Telephone.Text = boContact.Telephone;
            }
            else
            {
                txt_ListName.Text = "";
                txt_Address1.Text = "";
                txt_Address2.Text = "";
                txt_Address3.Text = "";
                txt_Address4.Text = "";
                txt_BusinessName.Text = "";
                txt_ContactName.Text = "";
                txt_Postcode.Text = "";
                txt_Telephone.Text = "";
            }


		}
		private void lst_Contacts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DisplayContactDetail(SelectedItemID);

		}

        private int SelectedItemID
        {
            get
            {
                try
                {
                    // With no selection the cast yields null and reading ID throws; the catch
                    // turns that into 0, which callers treat as no contact.
                    return ((RO.Contact)lst_Contacts.SelectedItem).ID;
                }
                catch { }
                return 0;
            }
        }

        private void lst_Contacts_DoubleClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmd_Edit_Click(object sender, EventArgs e)
        {
            int iContactID = SelectedItemID;
            if (iContactID > 0)
            {
                DataChanged.DCItems _Items = General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_CONTACT, iContactID);
                // A null result from the properties dialog leaves the list as it is.
                if (_Items != null)
                {
                    this.RefreshList(_Items);
                }
            }
        }

        private void RefreshList(DataChanged.DCItems _ChangedItems)
        {
            // An empty change list does nothing; the open MainForms are copied to a list before
            // the broadcast loop runs over them.
            if (_ChangedItems.Count > 0)
            {
                // The change reaches the program's change broadcast, as the other dialogs' saves
                // do, so the open panels and the cached contacts hold the one added or changed here.
                foreach (MainForm frm_Main in Application.OpenForms.OfType<MainForm>().ToList())
                    frm_Main.DataChanged(_ChangedItems);
                // The first reported change names the contact to select once the list is reloaded.
                int iContactID = _ChangedItems[0].ChangeID;
                if (this.cmb_Filter.SelectedItem != null)
                {
                    // The selected filter is applied the same way as when it is chosen in the
                    // combo.
                    RO.Contacts contacts = new RO.Contacts();
                    contacts.Filter = (BO.Filter.Filter)this.cmb_Filter.SelectedItem;
                    contacts.Load();
                    this.LoadListWithContacts(contacts, iContactID);
                }
                else
                {
                    this.LoadListWithContacts(General.CacheData.Instance.ROContacts, iContactID);
                }
            }
        }

        private void cmd_Add_Click(object sender, EventArgs e)
        {
            // ID 0 asks the properties dialog for a new contact, and its report takes the same
            // RefreshList path as an edit.
            DataChanged.DCItems _Items = General.Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_CONTACT, 0);
            if (_Items != null)
            {
                this.RefreshList(_Items);
            }
        }
	    #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectContact));
            this.cmb_Filter = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_ListName = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_BusinessName = new System.Windows.Forms.TextBox();
            this.txt_ContactName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Address1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Address2 = new System.Windows.Forms.TextBox();
            this.txt_Address3 = new System.Windows.Forms.TextBox();
            this.txt_Address4 = new System.Windows.Forms.TextBox();
            this.txt_Postcode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Telephone = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lst_Contacts = new System.Windows.Forms.ListBox();
            this.cmd_Edit = new MyGarage.Controls.Component.TitleButton();
            this.cmd_Add = new MyGarage.Controls.Component.TitleButton();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmb_Filter
            // 
            this.cmb_Filter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Filter.Location = new System.Drawing.Point(47, 8);
            this.cmb_Filter.Name = "cmb_Filter";
            this.cmb_Filter.Size = new System.Drawing.Size(257, 21);
            this.cmb_Filter.TabIndex = 1;
            this.cmb_Filter.SelectedIndexChanged += new System.EventHandler(this.cmb_Filter_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_ListName);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_BusinessName);
            this.groupBox1.Controls.Add(this.txt_ContactName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txt_Address1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_Address2);
            this.groupBox1.Controls.Add(this.txt_Address3);
            this.groupBox1.Controls.Add(this.txt_Address4);
            this.groupBox1.Controls.Add(this.txt_Postcode);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_Telephone);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(316, 54);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(298, 362);
            this.groupBox1.TabIndex = 144;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Contact Details";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 150;
            this.label1.Text = "List Name";
            // 
            // txt_ListName
            // 
            this.txt_ListName.Location = new System.Drawing.Point(93, 60);
            this.txt_ListName.Name = "txt_ListName";
            this.txt_ListName.ReadOnly = true;
            this.txt_ListName.Size = new System.Drawing.Size(199, 20);
            this.txt_ListName.TabIndex = 149;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MyGarage.Properties.Resources.id_card;
            this.pictureBox1.Location = new System.Drawing.Point(15, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(42, 39);
            this.pictureBox1.TabIndex = 148;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 134;
            this.label2.Text = "Business Name";
            // 
            // txt_BusinessName
            // 
            this.txt_BusinessName.Location = new System.Drawing.Point(93, 86);
            this.txt_BusinessName.Name = "txt_BusinessName";
            this.txt_BusinessName.ReadOnly = true;
            this.txt_BusinessName.Size = new System.Drawing.Size(199, 20);
            this.txt_BusinessName.TabIndex = 133;
            // 
            // txt_ContactName
            // 
            this.txt_ContactName.Location = new System.Drawing.Point(93, 112);
            this.txt_ContactName.Name = "txt_ContactName";
            this.txt_ContactName.ReadOnly = true;
            this.txt_ContactName.Size = new System.Drawing.Size(199, 20);
            this.txt_ContactName.TabIndex = 135;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 136;
            this.label3.Text = "Contact Name";
            // 
            // txt_Address1
            // 
            this.txt_Address1.Location = new System.Drawing.Point(93, 138);
            this.txt_Address1.Name = "txt_Address1";
            this.txt_Address1.ReadOnly = true;
            this.txt_Address1.Size = new System.Drawing.Size(199, 20);
            this.txt_Address1.TabIndex = 137;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 138;
            this.label4.Text = "Address";
            // 
            // txt_Address2
            // 
            this.txt_Address2.Location = new System.Drawing.Point(93, 156);
            this.txt_Address2.Name = "txt_Address2";
            this.txt_Address2.ReadOnly = true;
            this.txt_Address2.Size = new System.Drawing.Size(199, 20);
            this.txt_Address2.TabIndex = 139;
            // 
            // txt_Address3
            // 
            this.txt_Address3.Location = new System.Drawing.Point(93, 174);
            this.txt_Address3.Name = "txt_Address3";
            this.txt_Address3.ReadOnly = true;
            this.txt_Address3.Size = new System.Drawing.Size(199, 20);
            this.txt_Address3.TabIndex = 140;
            // 
            // txt_Address4
            // 
            this.txt_Address4.Location = new System.Drawing.Point(93, 192);
            this.txt_Address4.Name = "txt_Address4";
            this.txt_Address4.ReadOnly = true;
            this.txt_Address4.Size = new System.Drawing.Size(199, 20);
            this.txt_Address4.TabIndex = 141;
            // 
            // txt_Postcode
            // 
            this.txt_Postcode.Location = new System.Drawing.Point(93, 218);
            this.txt_Postcode.Name = "txt_Postcode";
            this.txt_Postcode.ReadOnly = true;
            this.txt_Postcode.Size = new System.Drawing.Size(82, 20);
            this.txt_Postcode.TabIndex = 142;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(35, 221);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 143;
            this.label5.Text = "Postcode";
            // 
            // txt_Telephone
            // 
            this.txt_Telephone.Location = new System.Drawing.Point(93, 253);
            this.txt_Telephone.Name = "txt_Telephone";
            this.txt_Telephone.ReadOnly = true;
            this.txt_Telephone.Size = new System.Drawing.Size(144, 20);
            this.txt_Telephone.TabIndex = 144;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(29, 256);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 145;
            this.label6.Text = "Telephone";
            // 
            // lst_Contacts
            // 
            this.lst_Contacts.FormattingEnabled = true;
            this.lst_Contacts.Location = new System.Drawing.Point(12, 35);
            this.lst_Contacts.Name = "lst_Contacts";
            this.lst_Contacts.Size = new System.Drawing.Size(292, 381);
            this.lst_Contacts.TabIndex = 0;
            this.lst_Contacts.SelectedIndexChanged += new System.EventHandler(this.lst_Contacts_SelectedIndexChanged);
            this.lst_Contacts.DoubleClick += new System.EventHandler(this.lst_Contacts_DoubleClick);
            // 
            // cmd_Edit
            // 
            this.cmd_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Edit.IconIndex = 3;
            this.cmd_Edit.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Properties;
            this.cmd_Edit.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Edit.Image")));
            this.cmd_Edit.Location = new System.Drawing.Point(316, 6);
            this.cmd_Edit.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Edit.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.Name = "cmd_Edit";
            this.cmd_Edit.Size = new System.Drawing.Size(23, 23);
            this.cmd_Edit.TabIndex = 2;
            this.cmd_Edit.ToolTipText = "Properties";
            this.cmd_Edit.UseVisualStyleBackColor = true;
            this.cmd_Edit.Click += new System.EventHandler(this.cmd_Edit_Click);
            // 
            // cmd_Add
            // 
            this.cmd_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Add.IconIndex = 0;
            this.cmd_Add.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Add;
            this.cmd_Add.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Add.Image")));
            this.cmd_Add.Location = new System.Drawing.Point(341, 6);
            this.cmd_Add.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Add.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Add.Name = "cmd_Add";
            this.cmd_Add.Size = new System.Drawing.Size(23, 23);
            this.cmd_Add.TabIndex = 3;
            this.cmd_Add.ToolTipText = "Add new item";
            this.cmd_Add.UseVisualStyleBackColor = true;
            this.cmd_Add.Click += new System.EventHandler(this.cmd_Add_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 151;
            this.label7.Text = "Filter";
            // 
            // SelectContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 466);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmd_Edit);
            this.Controls.Add(this.cmd_Add);
            this.Controls.Add(this.lst_Contacts);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmb_Filter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelectContact";
            this.Text = "Select Contact";
            this.Controls.SetChildIndex(this.cmb_Filter, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.lst_Contacts, 0);
            this.Controls.SetChildIndex(this.cmd_Add, 0);
            this.Controls.SetChildIndex(this.cmd_Edit, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        private ComboBox cmb_Filter;
        private GroupBox groupBox1;
        private Label label2;
        private TextBox txt_BusinessName;
        private TextBox txt_ContactName;
        private Label label3;
        private TextBox txt_Address1;
        private Label label4;
        private TextBox txt_Address2;
        private TextBox txt_Address3;
        private TextBox txt_Address4;
        private TextBox txt_Postcode;
        private Label label5;
        private TextBox txt_Telephone;
        private Label label6;
        /// <summary>
        /// Holds RO.Contact objects; SelectedItemID casts the selected item back to that type.
        /// </summary>
        private ListBox lst_Contacts;
        private MyGarage.Controls.Component.TitleButton cmd_Edit;
        private MyGarage.Controls.Component.TitleButton cmd_Add;
        private Label label1;
        private TextBox txt_ListName;
        private PictureBox pictureBox1;
        private Label label7;
	}
}
