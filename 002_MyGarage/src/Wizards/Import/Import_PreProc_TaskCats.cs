/*
 * Wizard step that gathers every task category name used in an import document, matches each name
 * to an existing category without regard to case, and lets the user map the rest in a grid.
 * mo_XMLData must be set before RunPreProcess, which rebuilds the mapping list, fills it from the
 * tasks and their nested steps, pre-matches it and shows it. Grid rows share their mapping
 * objects, so combo edits write straight into the list. IsValid then creates any category marked
 * for adding, and DBCategory translates import names afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using MyGarage;
using MyGarage.BO;

#pragma warning disable 1591

namespace MyGarage.Wizards.Import
{
    public partial class Import_PreProc_TaskCats : MyGarage.Wizards.Common.WizardStep
    {
        /// <summary>
        /// If this is null or lacks the expected path, the scan throws and the exception is caught
        /// silently, leaving no rows.
        /// </summary>
        public XmlDocument mo_XMLData;

        private List<TaskCatMapping> mobj_Mappings = new List<TaskCatMapping>();
        /// <summary>
        /// Existing categories, read once when the step is built and used for matching.
        /// </summary>
        Categories mo_TaskCats = new Categories(LUT_TYPES.LUT_TYPE_CATEGORY);

        public Import_PreProc_TaskCats()
        {
            InitializeComponent();

            DataGridViewComboBoxColumn commoncol1 = (DataGridViewComboBoxColumn)grd_Cats.Columns[1];
            commoncol1.DisplayMember = "Description";
            commoncol1.ValueMember = "ID";

            // The combo choices are the existing categories plus two markers: 0 means add the
            // import name as a new category, and -1 means no choice yet.
            Categories commoncats = new Categories(LUT_TYPES.LUT_TYPE_CATEGORY);

            LUT_Item li = new LUT_Item();
            li.Description = "{Add To Database}";
            li.ID = 0;
            commoncats.Add(li);

            li = new LUT_Item();
            li.Description = "{Please Select}";
            li.ID = -1;
            commoncats.Add(li);

            commoncol1.Items.AddRange(commoncats.ToArray());
        }

        /// <summary>
        /// Stops at the first -1 row, so rows before it that were marked 0 are already saved when
        /// it returns false. Their DBID is then the new ID, so a later check does not add them
        /// twice.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                foreach (TaskCatMapping mapping in mobj_Mappings)
                {
                    if (mapping.DBID == -1)
                    {
                        mstr_InvalidText = "Please select a task category for each row, or choose add to database";
                        return (false);
                    }

                    if (mapping.DBID == 0)
                    {
                        //We need to add this
                        LUT_Item li = new LUT_Item();

                        li.LUT_Type = LUT_TYPES.LUT_TYPE_CATEGORY;
                        li.Description = mapping.ImportDescription;
                        li.Save();

                        // Takes the ID the item holds after Save.
                        mapping.DBID = li.ID;
                        mapping.DBDescription = li.Description;

                    }
                }
                return (true);
            }
        }


        public bool RunPreProcess()
        {
            mobj_Mappings = new List<TaskCatMapping>();

            GetListOfUsedTypes();
            CheckMappingAgainstExisting();
            DisplayInGrid();


            return true;

        }

        private void GetListOfUsedTypes()
        {

            try
            {

                XmlNode xmlTasks = mo_XMLData.SelectSingleNode("MyGarageExport/BOCar/Tasks");

                foreach (XmlNode xmlTask in xmlTasks.ChildNodes)
                {
                    CheckTaskCats(xmlTask);

                }
            }
            catch
            {
            }
        }

        private void CheckTaskCats(XmlNode _xmlTask)
        {
            // A task or step with no Category or Steps child throws here. The catch in
            // GetListOfUsedTypes then ends the whole scan, keeping only the names found so far.
            string s = _xmlTask.SelectSingleNode("Category").InnerText;
            CheckType(s);


            //Check subsets
            foreach (XmlNode node in _xmlTask.SelectSingleNode("Steps").ChildNodes)
            {
                CheckTaskCats(node);
            }


        }


        private void CheckType(string s_PassedCats)
        {
            if (s_PassedCats.Length == 0) return;

            // E.g. "Oil;;Brakes" yields "Oil", "" and "Brakes", and the empty part is skipped.
            // Names are compared with case, so "oil" and "Oil" become two rows.
            string[] cats = s_PassedCats.Split(";".ToCharArray());

            foreach (string s in cats)
            {
                bool found = false;

                if (s.Length > 0)
                {
                    foreach (TaskCatMapping mapping in mobj_Mappings)
                    {
                        if (mapping.ImportDescription == s)
                        {
                            //Already got this one
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        TaskCatMapping tcm = new TaskCatMapping();
                        tcm.ImportDescription = s;

                        mobj_Mappings.Add(tcm);
                    }
                }

            }

        }
        private void CheckMappingAgainstExisting()
        {
            Categories cats = new Categories(LUT_TYPES.LUT_TYPE_CATEGORY);
            LUT_Item li;

            foreach (TaskCatMapping mapping in mobj_Mappings)
            {
                // Unmatched mappings keep the DBID they were created with.
                li = GetTypeFromText(mapping.ImportDescription);
                if (li != null)
                {
                    mapping.DBID = li.ID;
                    mapping.DBDescription = li.Description;

                }
            }

        }

        private void DisplayInGrid()
        {
            // Cleared first so that running the pre-process again does not duplicate rows.
            grd_Cats.Rows.Clear();

            DataGridViewRow dataGridViewRow;
            foreach (TaskCatMapping mapping in mobj_Mappings)
            {
                dataGridViewRow = new DataGridViewRow();
                dataGridViewRow.CreateCells(grd_Cats);
                // The second value is shown through the combo column, so it should be one of its
                // item IDs.
                dataGridViewRow.SetValues(
                    mapping.ImportDescription,
                    mapping.DBID);

                // Each row carries its mapping in Tag, so sorting does not affect which mapping
                // CellEndEdit updates.
                dataGridViewRow.Tag = mapping;
                grd_Cats.Rows.Add(dataGridViewRow);

            }
        }



        private LUT_Item GetTypeFromText(string s_Text)
        {

            LUT_Item _RetVal = mo_TaskCats.Find(
                delegate(LUT_Item _Type)
                {
                    // Compares upper-cased text, e.g. "brakes" matches "Brakes", and returns the
                    // first match or null.
                    return _Type.Description.ToUpper() == s_Text.ToUpper();
                });

            return (_RetVal);

        }

        /// <summary>
        /// Returns 0 for an empty cell or a value that is not an int, and IsValid treats 0 as add
        /// to database.
        /// </summary>
        private int getCell_Int(int i_RowIndex, int i_ColIndex)
        {
            try
            {
                if (grd_Cats.Rows[i_RowIndex].Cells[i_ColIndex].Value != null)
                {
                    return (int)grd_Cats.Rows[i_RowIndex].Cells[i_ColIndex].Value;
                }
                else
                {
                    return (0);
                }
            }
            catch
            {
                return (0);
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on the import name; returns empty text when no mapping has
        /// that name.
        /// </summary>
        public string DBCategory(string ImportLUT_ItemText)
        {
            foreach (TaskCatMapping mapping in mobj_Mappings)
            {
                if (mapping.ImportDescription == ImportLUT_ItemText)
                {
                    return (mapping.DBDescription);
                }
            }
            return ("");
        }

        private void grd_Cats_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the combo column is editable, and each row's Tag is its mapping.
            if (e.ColumnIndex == 1)
            {
                ((TaskCatMapping)grd_Cats.Rows[e.RowIndex].Tag).DBID = getCell_Int(e.RowIndex, e.ColumnIndex);
            }

        }


    }
}
