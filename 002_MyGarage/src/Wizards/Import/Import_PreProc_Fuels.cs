using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using MyGarage.BO;
using MyGarage.Wizards.Common;

namespace MyGarage.Wizards.Import
{
    /// <summary>
    /// Page that links each fuel type of the import file to a fuel type of this database, or adds
    /// it. A type is matched by its description when it can be.
    /// </summary>
    public class Import_PreProc_Fuels : WizardStep
    {
        public XmlDocument mo_XMLData;
        private List<CostTypeMapping> mobj_Mappings = new List<CostTypeMapping>();
        private DataGridView grd_Fuels;

        public Import_PreProc_Fuels()
        {
            grd_Fuels = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            grd_Fuels.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Fuel type in the file", ReadOnly = true });
            DataGridViewComboBoxColumn oCombo = new DataGridViewComboBoxColumn { HeaderText = "Fuel type here", DisplayMember = "Description", ValueMember = "ID" };
            FuelTypes oList = new FuelTypes();
            FuelType oCustom = new FuelType();
            oCustom.Description = "{Add To Database}";
            oCustom.ID = Constants.IMPORT_ADD_TO_DATABSE;
            oList.Add(oCustom);
            oCustom = new FuelType();
            oCustom.Description = "{Please Select}";
            oCustom.ID = Constants.IMPORT_PLEASE_SELECT;
            oList.Add(oCustom);
            oCombo.Items.AddRange(oList.ToArray());
            grd_Fuels.Columns.Add(oCombo);
            grd_Fuels.CellValueChanged += new DataGridViewCellEventHandler(grd_Fuels_CellValueChanged);
            Controls.Add(grd_Fuels);
        }

        /// <summary>
        /// Each mapping still at "add" saves a new fuel type and takes its ID; one still at
        /// "please select" keeps the wizard here.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                foreach (CostTypeMapping oMapping in mobj_Mappings)
                {
                    if (oMapping.DBID == Constants.IMPORT_PLEASE_SELECT)
                    {
                        mstr_InvalidText = "Please select a fuel type for each row, or choose add to database";
                        return false;
                    }
                    else if (oMapping.DBID == Constants.IMPORT_ADD_TO_DATABSE)
                    {
                        FuelType obj_Type = new FuelType();
                        obj_Type.Description = oMapping.ImportDescription;
                        obj_Type.Save();
                        oMapping.DBID = obj_Type.ID;
                        oMapping.DBDescription = obj_Type.Description;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Reads the file's fuel types and matches them with the existing ones.
        /// </summary>
        public bool RunPreProcess()
        {
            mobj_Mappings = new List<CostTypeMapping>();
            grd_Fuels.Rows.Clear();
            FuelTypes oExisting = new FuelTypes();
            XmlNode oFuels = mo_XMLData.SelectSingleNode("MyGarageExport/Categories/Fuels");
            if (oFuels != null)
            {
                foreach (XmlNode oFuel in oFuels.ChildNodes)
                {
                    CostTypeMapping oMapping = new CostTypeMapping();
                    oMapping.ImportID = Convert.ToInt32(oFuel.Attributes["ID"].Value);
                    oMapping.ImportDescription = oFuel.Attributes["Description"].Value;
                    FuelType oMatch = oExisting.Find(_T => _T.Description.ToUpper() == oMapping.ImportDescription.ToUpper());
                    if (oMatch != null)
                    {
                        oMapping.DBID = oMatch.ID;
                        oMapping.DBDescription = oMatch.Description;
                    }
                    mobj_Mappings.Add(oMapping);
                    grd_Fuels.Rows[grd_Fuels.Rows.Add(oMapping.ImportDescription, oMapping.DBID)].Tag = oMapping;
                }
            }
            return true;
        }

        private void grd_Fuels_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && grd_Fuels.Rows[e.RowIndex].Tag != null && e.ColumnIndex == 1)
                ((CostTypeMapping)grd_Fuels.Rows[e.RowIndex].Tag).DBID = (int)grd_Fuels.Rows[e.RowIndex].Cells[1].Value;
        }

        /// <summary>
        /// The fuel type here for a fuel type ID of the file (0 when the file's type is unknown).
        /// </summary>
        public int DBFuelType(int ImportFuelTypeID)
        {
            CostTypeMapping oMapping = mobj_Mappings.Find(_M => _M.ImportID == ImportFuelTypeID);
            return oMapping == null ? 0 : oMapping.DBID;
        }
    }
}
