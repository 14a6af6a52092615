/*
 * A user control for picking a contact from a drop-down list, for a vehicle. The list comes from
 * the shared cached contact collection: each entry shows its ListName, and its ID is the selected
 * value. ContactID reads and sets the selection and returns 0 when there is none. The properties
 * button opens the selected contact's properties. The selection button opens a popup with the
 * current contact and VehicleID, then reloads the list and selects what the popup returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.General;

namespace MyGarage.Controls.Component
{
  public class ContactSelection : System.Windows.Forms.UserControl
  {

    #region Controls
    private IContainer components;

    private System.Windows.Forms.ComboBox cmb_Contact;
        private TitleButton cmd_Edit;
        private TitleButton cmd_Selection;

    #endregion
    #region Private Variables
    /// <summary>
    /// VehicleID is only passed to the popup, so set it before the selection button is used.
    /// </summary>
    private int mi_VehicleID;
    #endregion
    #region Private objects
    private MyGarage.RO.Contacts mobj_Contacts = new MyGarage.RO.Contacts();
    #endregion
    #region Constructor and Destructor
    //Constructor
    public ContactSelection()
    {
      InitializeComponent();
      RefreshList();
    }

    #endregion
    #region Private  Procedures/functions
    //Refresh the contact list
    private void RefreshList()
    {

      //Get the contact collection
      mobj_Contacts = MyGarage.General.CacheData.Instance.ROContacts;
       
      //Bind the contacts to the combobox
      cmb_Contact.DataSource = null;
      // DataSource is cleared and both member names are set before rebinding, so the combobox
      // rebinds to the current cached collection.
      cmb_Contact.DisplayMember = "ListName";
      cmb_Contact.ValueMember = "ID";
      cmb_Contact.DataSource = mobj_Contacts;
      cmb_Contact.DropDownStyle = ComboBoxStyle.DropDownList;
      // The properties button is enabled only when the selected contact has a positive ID.
      cmd_Edit.Enabled = (ContactID > 0);
    }

    #endregion
    #region Properties
    public int ContactID
    {

      get
      {
        // Any failure, such as a null SelectedValue when nothing is selected, returns 0, which
        // callers read as no contact.
        try
        {
          return (int)cmb_Contact.SelectedValue;
        }
        catch
        {
          return 0;
        }
      }

      set
      {
        // Exceptions are swallowed, so a value that cannot be applied raises no error.
        try
        {
          cmb_Contact.SelectedValue = value;
        }
        catch
        { }
      }
    }
    #endregion
    #region Events
    private void cmb_Contact_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    private void cmd_Edit_Click(object sender, EventArgs e)
    {
      Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_CONTACT, ContactID);
      this.Refresh();
    }
 
    private void cmd_Add_Click(object sender, EventArgs e)
    {
      //Popup form
      MyGarage.Forms.Popup.SelectContact old = new MyGarage.Forms.Popup.SelectContact();

      int ai_Contact = old.GetSelection(this.ContactID,mi_VehicleID);
      // -1 from the popup means no choice. Any other ID reloads the list and then selects that ID,
      // and the reload must happen first.
      if (ai_Contact!=-1)
      {
        RefreshList();
        ContactID = ai_Contact;
      }
     
    }
    public int VehicleID
    {
      get
      {
        return mi_VehicleID;
      }
      set
      {
        mi_VehicleID = value;
      }
    }
    #endregion

    #region Designer Generated Code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactSelection));
      this.cmb_Contact = new System.Windows.Forms.ComboBox();
      this.cmd_Edit = new TitleButton();
      this.cmd_Selection = new TitleButton();
      this.SuspendLayout();
      // 
      // cmb_Contact
      // 
      this.cmb_Contact.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
      this.cmb_Contact.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.cmb_Contact.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cmb_Contact.FormattingEnabled = true;
      this.cmb_Contact.Location = new System.Drawing.Point(0, 0);
      this.cmb_Contact.Name = "cmb_Contact";
      this.cmb_Contact.Size = new System.Drawing.Size(143, 21);
      this.cmb_Contact.TabIndex = 0;
      this.cmb_Contact.SelectedIndexChanged += new System.EventHandler(this.cmb_Contact_SelectedIndexChanged);
      // 
      // cmd_Edit
      // 
      this.cmd_Edit.Dock = System.Windows.Forms.DockStyle.Right;
      this.cmd_Edit.IconIndex = 3;
      this.cmd_Edit.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Properties;
      this.cmd_Edit.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Edit.Image")));
      this.cmd_Edit.Location = new System.Drawing.Point(143, 0);
      this.cmd_Edit.Margin = new System.Windows.Forms.Padding(0);
      this.cmd_Edit.MaximumSize = new System.Drawing.Size(23, 23);
      this.cmd_Edit.MinimumSize = new System.Drawing.Size(23, 23);
      this.cmd_Edit.Name = "cmd_Edit";
      this.cmd_Edit.Size = new System.Drawing.Size(23, 23);
      this.cmd_Edit.TabIndex = 1;
      this.cmd_Edit.ToolTipText = "Properties";
      this.cmd_Edit.UseVisualStyleBackColor = true;
      this.cmd_Edit.Visible = false;
      this.cmd_Edit.Click += new System.EventHandler(this.cmd_Edit_Click);
      // 
      // cmd_Selection
      // 
      this.cmd_Selection.Dock = System.Windows.Forms.DockStyle.Right;
      this.cmd_Selection.IconIndex = 29;
      this.cmd_Selection.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_MakeSelection;
      this.cmd_Selection.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Selection.Image")));
      this.cmd_Selection.Location = new System.Drawing.Point(166, 0);
      this.cmd_Selection.Margin = new System.Windows.Forms.Padding(0);
      this.cmd_Selection.MaximumSize = new System.Drawing.Size(23, 23);
      this.cmd_Selection.MinimumSize = new System.Drawing.Size(23, 23);
      this.cmd_Selection.Name = "cmd_Selection";
      this.cmd_Selection.Size = new System.Drawing.Size(23, 23);
      this.cmd_Selection.TabIndex = 2;
      this.cmd_Selection.ToolTipText = "Contact Details";
      this.cmd_Selection.UseVisualStyleBackColor = true;
      this.cmd_Selection.Click += new System.EventHandler(this.cmd_Add_Click);
      // 
      // ContactSelection
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.cmb_Contact);
      this.Controls.Add(this.cmd_Edit);
      this.Controls.Add(this.cmd_Selection);
      this.Name = "ContactSelection";
      this.Size = new System.Drawing.Size(189, 26);
      this.ResumeLayout(false);

    }
    #endregion
    #endregion
  }
}
