/*
 * Lets the user map each distinct cost-type text in an imported XML document to an existing
 * database cost type, or mark it to be added. mo_XMLData must be set before RunPreProcess. That
 * call collects the texts, matches them case-insensitively against the database, and fills the
 * grid. Grid edits write back to the mappings. IsValid then rejects any "{Please Select}" row and
 * saves new types for "{Add To Database}" rows. After that, DBCostType translates import texts
 * into database IDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using MyGarage.BO;
using MyGarage.Wizards.Common;

namespace MyGarage.Wizards.Import
{
    /// <summary>
    /// WARNING: WARNING: WARNING: This page is split between 2 files
    /// </summary>
    public partial class Import_PreProc_CostTypes : WizardStep
    {
        public XmlDocument mo_XMLData;

        private List<CostTypeMapping> mobj_Mappings = new List<CostTypeMapping>();
        public Import_PreProc_CostTypes()
        {
            InitializeComponent();

            // Column 1 is the combo column. ValueMember ID makes each cell value an int that can
            // be compared directly with CostTypeMapping.DBID.
            DataGridViewComboBoxColumn oCombo = (DataGridViewComboBoxColumn)this.grd_CostTypes.Columns[1];

            oCombo.DisplayMember = "Description";
            oCombo.ValueMember = "ID";

            //Create a list of values
            CostTypes oList = new CostTypes();

            // The two sentinel entries go after the database rows: 0 means add to the database,
            // and -1 means not chosen yet.
            CostType oCustom = new CostType();
            oCustom.Description = "{Add To Database}";
            oCustom.ID = 0;
            oList.Add(oCustom);

            oCustom = new CostType();
            oCustom.Description = "{Please Select}";
            oCustom.ID = -1;
            oList.Add(oCustom);

            oCombo.Items.AddRange(oList.ToArray());
        }//constructor

        public override bool IsValid
        {
            get
            {

                //Check if any still have "Please Select"
                foreach (CostTypeMapping oMapping in mobj_Mappings)
                {
                    // The loop stops at the first -1. Any 0 rows before it have already been
                    // saved, and their DBID has been replaced, so a later call will not add them
                    // again.
                    if (oMapping.DBID == -1)
                    {
                        mstr_InvalidText = "Please select a Cost type for each row, or choose add to database";
                        return false;
                    }//if
                    else if (oMapping.DBID == 0)
                    {
                        //Create new Description
                        CostType obj_Type = new CostType();

                        // The import text becomes the new type's description, and the saved type's
                        // ID and description are copied into the mapping so DBCostType returns
                        // them.
                        obj_Type.Description = oMapping.ImportDescription;
                        obj_Type.Save();

                        //Assign DB Stuff back to mapping;
                        oMapping.DBID = obj_Type.ID;
                        oMapping.DBDescription = obj_Type.Description;

                    }//else
                }//foreach

                return true;
            }//get
        }//IsValid

        public bool RunPreProcess()
        {

            // A fresh list on each run, so mappings from an earlier document do not carry over.
            mobj_Mappings = new List<CostTypeMapping>();
            this.grd_CostTypes.Rows.Clear();

            //Get list of types in document data
            GetListOfUsedTypes();

            CheckMappingAgainstExisting();

            DisplayInGrid();

            //Always return true
            return true;

        }//RunPreProcess

        private void GetListOfUsedTypes()
        {
            try
            {
                // If the path is missing, or a task lacks Costs or Steps, the exception is caught
                // here. That stops collection and keeps only the mappings found so far.
                XmlNode oTasks = mo_XMLData.SelectSingleNode("MyGarageExport/BOCar/Tasks");

                foreach (XmlNode oTask in oTasks.ChildNodes)
                {
                    CheckTaskCosts(oTask);
                }
            }
            catch { }
        }//GetListOfUsedTypes

        /// <summary>
        /// Steps are read with the same Costs/Steps layout as tasks, so nesting of any depth is
        /// walked.
        /// </summary>
        private void CheckTaskCosts(XmlNode _xmlTask)
        {
            XmlNode oCosts = _xmlTask.SelectSingleNode("Costs");

            foreach (XmlNode oCost in oCosts.ChildNodes)
            {
                CheckType(oCost.SelectSingleNode("CostTypeText").InnerText);
            }//foreach

            XmlNode oSteps = _xmlTask.SelectSingleNode("Steps");

            foreach (XmlNode oStep in oSteps.ChildNodes)
            {
                CheckTaskCosts(oStep);
            }//foreach
        }//CheckTaskCosts

        private void CheckType(string s_ThisOne)
        {
            // Empty texts are skipped. Duplicates are compared case-sensitively, so "Parts" and
            // "PARTS" give two mappings, and both may match the same database type.
            if (s_ThisOne.Length > 0)
            {
                foreach (CostTypeMapping oMapping in this.mobj_Mappings)
                {
                    if (oMapping.ImportDescription == s_ThisOne)
                        return;
                }//foreach

                //Create a new mapping
                CostTypeMapping oTypeMapping = new CostTypeMapping();
                // DBID stays at its default of 0, so any text with no database match shows as
                // "{Add To Database}".
                oTypeMapping.ImportDescription = s_ThisOne;
                this.mobj_Mappings.Add(oTypeMapping);
            }//if
        }//CheckType

        /// <summary>
        /// Loaded once when the page is created. Types saved later in IsValid are not added to it.
        /// </summary>
        CostTypes mo_Types = new CostTypes();
        

        private void CheckMappingAgainstExisting()
        {
            CostType oType;

            //Load in the cost types we get from the imported file and try to match them up
            foreach (CostTypeMapping oMapping in this.mobj_Mappings)
            {
                oType = GetTypeFromText(oMapping.ImportDescription);

                if (oType != null)
                {
                    oMapping.DBID = oType.ID;
                    oMapping.DBDescription = oType.Description;
                }//if
            }//foreach
        }//CheckMappingAgainstExisting

        private void DisplayInGrid()
        {
            //First Clear the grid
            grd_CostTypes.Rows.Clear();

            DataGridViewRow oRow;

            foreach (CostTypeMapping oMapping in this.mobj_Mappings)
            {
                oRow = new DataGridViewRow();

                oRow.CreateCells(this.grd_CostTypes);

                // The second value selects the combo entry whose ID equals DBID.
                oRow.SetValues(new object[] { oMapping.ImportDescription, oMapping.DBID });
                oRow.Tag = oMapping;

                grd_CostTypes.Rows.Add(oRow);

            }//foreach
        }//DisplayInGrid

        private CostType GetTypeFromText(string s_Text)
        {
            // Compares upper-cased text and returns the first match, or null when none matches; in
            // that case the mapping keeps 0.
            CostType oType = mo_Types.Find(delegate(CostType _Type) { return _Type.Description.ToUpper() == s_Text.ToUpper(); });
            return oType;
        }//GetTypeFromText

        private int getCell_Int(int i_RowIndex, int i_ColIndex)
        {
            try
            {
                // An empty cell or a value that cannot be cast gives 0, the add-to-database value.
                if (this.grd_CostTypes.Rows[i_RowIndex].Cells[i_ColIndex].Value != null)
                    return (int)this.grd_CostTypes.Rows[i_RowIndex].Cells[i_ColIndex].Value;
                else
                    return 0;
            }
            catch { return 0; }
        }//getCell_Int
        
        public int DBCostType(string ImportCostTypeText)
        {
            foreach (CostTypeMapping oMapping in this.mobj_Mappings)
            {
                // Exact, case-sensitive match. An unknown text returns 0.
                if (oMapping.ImportDescription == ImportCostTypeText)
                    return oMapping.DBID;
            }//foreach

            return 0;
        }//DBCostType

        private void grd_CostTypes_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                // Each row carries its mapping in Tag, set by DisplayInGrid, so sorting does not
                // affect which mapping is updated.
                ((CostTypeMapping)this.grd_CostTypes.Rows[e.RowIndex].Tag).DBID = getCell_Int(e.RowIndex, 1);
            }//if
        }//grd_CostTypes_CellEndEdit
    }//class
}//namespace
