/*
 * Lets the user match each contact named in an import XML file to an existing database contact, or
 * choose to add it. mo_XMLData must be set before RunPreProcess is called. RunPreProcess collects
 * the distinct named contacts from the file, pre-matches them to existing contacts by
 * case-insensitive list name, and fills the grid, storing each row's mapping in its Tag. Edits in
 * the combo column write the chosen ID back to that mapping. IsValid rejects the step while any
 * row is left unselected and otherwise saves the contacts marked for adding, after which
 * DBContactID translates import IDs to database IDs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MyGarage.BO;
using System.Xml;
using MyGarage.Wizards.Common;

namespace MyGarage.Wizards.Import
{
    public partial class Import_PreProc_Contacts : WizardStep
    {
        /// <summary>
        /// There is one entry per distinct import contact ID. A contact with no match keeps the int
        /// default DBID of 0, so it starts on the add-to-database option.
        /// </summary>
        private List<ContactMapping> mobj_Mappings = new List<ContactMapping>();
        /// <summary>
        /// RunPreProcess reads the MyGarageExport/Contacts node from this document.
        /// </summary>
        public XmlDocument mo_XMLData;
        /// <summary>
        /// These contacts are loaded once here and searched only by GetContactFromDescription.
        /// </summary>
        private Contacts mo_Contacts = new Contacts();

        public Import_PreProc_Contacts()
        {
            InitializeComponent();
            mo_Contacts.Load();

            // Column 1 holds Contact items shown by ListName, and each cell's value is the
            // contact's ID, which getCell_Int later casts to int.
            DataGridViewComboBoxColumn ocol_ContactColumn = (DataGridViewComboBoxColumn)grd_Contacts.Columns[1];
            ocol_ContactColumn.DisplayMember = "ListName";
            ocol_ContactColumn.ValueMember = "ID";

            // A separate list is used so the two option entries below appear only in the combo and
            // never take part in name matching.
            Contacts lst_DataSource = new Contacts();
            lst_DataSource.Load();

            // ID 0 matches the add branch in IsValid, and ID -1 matches its rejection branch.
            Contact ComboBoxOption = new Contact();
            ComboBoxOption.ListName = "{Add To Database}";
            ComboBoxOption.ID = 0;
            lst_DataSource.Add(ComboBoxOption);

            ComboBoxOption = new Contact();
            ComboBoxOption.ListName = "{Please Select}";
            ComboBoxOption.ID = -1;
            lst_DataSource.Add(ComboBoxOption);

            ocol_ContactColumn.Items.AddRange(lst_DataSource.ToArray());
            return;
        }

        /// <summary>
        /// Rows are checked in order, so a -1 row stops the loop. Rows before it that were marked 0
        /// have already been saved and now hold the saved contact's ID, so a later check does not
        /// add them again.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                foreach (ContactMapping oMapping in mobj_Mappings)
                {
                    if (oMapping.DBID == -1)
                    {
                        this.mstr_InvalidText = "Please select a Contact for each row, or choose add to database";
                        return false;
                    }
                    else if (oMapping.DBID == 0)
                    {
                        //Add The Contact
                        Contact Contact = new Contact();
                        Contact.ListName = oMapping.ImportDescription;
                        // Each of these child elements is read through InnerText, so every one
                        // must exist in the contact's XML node.
                        Contact.Address1 = oMapping.XMLData.SelectSingleNode("Address1").InnerText;
                        Contact.Address2 = oMapping.XMLData.SelectSingleNode("Address2").InnerText;
                        Contact.Address3 = oMapping.XMLData.SelectSingleNode("Address3").InnerText;
                        Contact.Address4 = oMapping.XMLData.SelectSingleNode("Address4").InnerText;
                        Contact.BusinessName = oMapping.XMLData.SelectSingleNode("BusinessName").InnerText;
                        Contact.Categories = oMapping.XMLData.SelectSingleNode("Categories").InnerText;
                        Contact.ContactName = oMapping.XMLData.SelectSingleNode("ContactName").InnerText;
                        Contact.Email = oMapping.XMLData.SelectSingleNode("Email").InnerText;
                        Contact.Fax = oMapping.XMLData.SelectSingleNode("Fax").InnerText;
                        Contact.Mobile = oMapping.XMLData.SelectSingleNode("Mobile").InnerText;
                        Contact.Notes = oMapping.XMLData.SelectSingleNode("Notes").InnerText;
                        Contact.Postcode = oMapping.XMLData.SelectSingleNode("Postcode").InnerText;
                        Contact.Telephone = oMapping.XMLData.SelectSingleNode("Telephone").InnerText;
                        Contact.Website = oMapping.XMLData.SelectSingleNode("Website").InnerText;
                        // The picture is stored as base64 text in PictureBytes and is turned back
                        // into an image here.
                        Contact.Picture = MyGarage.General.Common.ImageFromBase64(oMapping.XMLData.SelectSingleNode("PictureBytes").InnerText);

                        // Only NONE and INSURER are mapped; any other text leaves ContactType at a
                        // new Contact's default.
                        switch (oMapping.XMLData.SelectSingleNode("ContactType").InnerText)
                        {
                            case "NONE":
                                Contact.ContactType = MyGarage.CONTACT_TYPE.NONE;
                                break;
                            case "INSURER":
                                Contact.ContactType = MyGarage.CONTACT_TYPE.INSURER;
                                break;
                        }

                        Contact.Save();
                        // Storing the new ID lets DBContactID return the saved contact and keeps
                        // this row from being treated as an add on later checks.
                        oMapping.DBID = Contact.ID;
                        oMapping.DBDescription = Contact.ListName;
                    }
                }
                return true;
            }
        }

        public bool RunPreProcess()
        {
            // Each run starts fresh, so a re-run carries over no old mappings or rows.
            this.mobj_Mappings = new List<ContactMapping>();
            this.grd_Contacts.Rows.Clear();

            // The order matters: matching needs the collected mappings, and the grid shows the
            // matching results.
            GetListOfUsedContacts();
            CheckMappingAgainstExisting();
            this.DisplayInGrid();

            return true;
        }

        private void GetListOfUsedContacts()
        {
            XmlNode mnode_Contacts = mo_XMLData.SelectSingleNode("MyGarageExport/Contacts");

            foreach (XmlNode child in mnode_Contacts.ChildNodes)
            {
                CheckIfUsed(child);
            }
        }

        private void CheckIfUsed(XmlNode _XMLNode)
        {
            string mstr_ID = _XMLNode.SelectSingleNode("ID").InnerText;
            string mstr_ListName = _XMLNode.SelectSingleNode("ListName").InnerText;
            // A contact with an empty list name gets no mapping, so DBContactID returns 0 for its
            // ID.
            if (mstr_ListName.Length > 0)
            {
                //Has the data been put in, if not, do not reference the  
                //contact in the export
                int mi_ImportID = Convert.ToInt32(mstr_ID);
                // For duplicate import IDs, the first node seen is kept and later ones are
                // ignored.
                foreach (ContactMapping oMapping in mobj_Mappings)
                {
                    if (oMapping.ImportID == mi_ImportID)
                    {
                        return;
                    }
                }

                ContactMapping oMapping2 = new ContactMapping();
                oMapping2.ImportID = mi_ImportID;
                oMapping2.ImportDescription = mstr_ListName;
                oMapping2.XMLData = _XMLNode;
                mobj_Mappings.Add(oMapping2);
            }
        }

        private void CheckMappingAgainstExisting()
        {
            foreach (ContactMapping oMapping in mobj_Mappings)
            {
                // Example: an imported "Smith Garage" matches an existing "SMITH GARAGE". With no
                // match, DBID stays 0.
                Contact oContact = GetContactFromDescription(
                    oMapping.ImportDescription);
                if (oContact != null)
                {
                    oMapping.DBID = oContact.ID;
                    oMapping.DBDescription = oContact.ListName;
                }
            }
        }

        private void DisplayInGrid()
        {
            this.grd_Contacts.Rows.Clear();

            foreach (ContactMapping oMapping in mobj_Mappings)
            {
                DataGridViewRow Row = new DataGridViewRow();
                Row.CreateCells(this.grd_Contacts);
                
                // Cell 1 gets the DBID, which the combo shows as the contact with that ID, or as
                // one of the option entries for 0 and -1.
                Object[] RowData = new Object[2] {oMapping.ImportDescription, 
                    oMapping.DBID };
                Row.SetValues(RowData);
                Row.Tag = oMapping;
                this.grd_Contacts.Rows.Add(Row);
            }
            return;
        }

        private Contact GetContactFromDescription(string _ListName)
        {
            Contact iout_Contact = mo_Contacts.Find(
                delegate(Contact _Contact)
                {
                    // Upper-casing both sides makes the match case-insensitive. A null result
                    // means there is no match.
                    return (_Contact.ListName.ToUpper() == _ListName.ToUpper());
                }
                );
            return iout_Contact;
        }

        private void grd_Contacts_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //Change the DBID on the class for this item
            if (e.ColumnIndex == 1)
            {
                // Each row carries its mapping in Tag, set by DisplayInGrid, so sorting does not
                // affect which mapping is updated.
                ((ContactMapping)this.grd_Contacts.Rows[e.RowIndex].Tag).DBID = getCell_Int(e.RowIndex, e.ColumnIndex);
            }
            return;
        }

        /// <summary>
        /// An empty cell, or a value that is not an int, falls back to 0, the add-to-database
        /// value, rather than -1.
        /// </summary>
        private int getCell_Int(int i_RowIndex, int i_ColIndex)
        {
            try
            {
                if (this.grd_Contacts.Rows[i_RowIndex].Cells[i_ColIndex].Value != null)
                {
                    return (int)this.grd_Contacts.Rows[i_RowIndex].Cells[i_ColIndex].Value;
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the DBID of the first mapping with this import ID, or 0 when there is none. Note
        /// that 0 is also an add row's value until IsValid saves that contact.
        /// </summary>
        public int DBContactID(int ImportContactID)
        {
            foreach (ContactMapping oMapping in mobj_Mappings)
            {
                if (oMapping.ImportID == ImportContactID)
                {
                    return oMapping.DBID;
                }
            }

            return 0;
        }
    }
}
