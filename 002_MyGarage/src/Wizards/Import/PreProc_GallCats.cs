/*
 * A wizard step that maps gallery category names found in an import XML document to gallery
 * categories in the database. The caller sets mo_XMLData and then calls RunPreProcess. That
 * collects each distinct name from the semicolon-separated Categories text under the car's
 * galleries and each task's galleries, pre-matches the names case-insensitively against the
 * category list, and shows one grid row per name. The user's pick in each row's combo cell is
 * written back to that row's mapping. IsValid rejects rows left at "{Please Select}" and saves a
 * new category for rows left at "{Add To Database}". DBCategory then turns an import name into the
 * chosen database description.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using MyGarage.BO;
using MyGarage.Wizards.Common;

namespace MyGarage.Wizards.Import
{
	/// <summary>
	/// 
	/// Summary description for PreProc_GallCats.
	/// 
	/// </summary>
	public class Import_PreProc_GallCats : WizardStep
	{

		#region Public properties
		/// <summary>
		/// Must be set before RunPreProcess. The walk expects a MyGarageExport/BOCar root with
		/// Galleries and Tasks children.
		/// </summary>
		public XmlDocument mo_XMLData;


        /// <summary>
        /// One mapping per distinct import name. RunPreProcess replaces this list, and grid rows
        /// carry references to its entries in their Tag.
        /// </summary>
        System.Collections.Generic.List<GalleryCatMapping> mobj_Mappings = new System.Collections.Generic.List<GalleryCatMapping>();


        /// <summary>
        /// The list GetTypeFromText searches for automatic matches.
        /// </summary>
        MyGarage.BO.Categories mo_GalleryCats = new Categories(MyGarage.LUT_TYPES.LUT_TYPE_GALLERY_CATEGORY);

		#endregion

		private System.Windows.Forms.DataGridView grd_Cats;
		private System.Windows.Forms.DataGridViewTextBoxColumn col_Import;
		private System.Windows.Forms.DataGridViewComboBoxColumn col_Existing;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        
		public Import_PreProc_GallCats()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Add data to the existing column
			DataGridViewComboBoxColumn dgvc_Col = 
                (DataGridViewComboBoxColumn)this.grd_Cats.Columns[1];
		
			// The combo shows each item's Description but stores its ID as the cell value, which
			// getCell_Int later reads as an int.
			dgvc_Col.DisplayMember = "Description";
			dgvc_Col.ValueMember = "ID";
			
			MyGarage.BO.Categories mobj_List = new Categories(MyGarage.LUT_TYPES.LUT_TYPE_GALLERY_CATEGORY);
			
			// ID 0 marks "{Add To Database}". Because a new mapping's DBID defaults to 0, any
			// unmatched name shows this choice until the user changes it.
			MyGarage.BO.LUT_Item Itm_ = new LUT_Item();
			Itm_.Description = "{Add To Database}";
			Itm_.ID = 0;
			mobj_List.Add(Itm_);
			
			// ID -1 marks "{Please Select}". No mapping starts at -1, so a row holds it only if
			// the user picks it.
			Itm_ = new LUT_Item();
			Itm_.Description = "{Please Select}";
			Itm_.ID = -1;
			mobj_List.Add(Itm_);
			
			dgvc_Col.Items.AddRange(mobj_List.ToArray());

		}
		
		#region IsValid
		/// <summary>
		/// Reading this has side effects: each DBID 0 mapping is saved as a new category and takes
		/// the new ID. A repeat call won't save it again, and rows saved before a -1 row stay saved
		/// even though the result is false.
		/// </summary>
		public override bool IsValid
		{
			get 
			{
				// Check that every category has been mapped, adding new ones to the database
                foreach (GalleryCatMapping _Mapping in mobj_Mappings) 
				{
					if (_Mapping.DBID == -1) 
					{
						mstr_InvalidText = "Please select a Gallery category for each row, or choose add to database";
						return false;
					}
					else if (_Mapping.DBID == 0) 
					{
						// Add new LUT item to database
						MyGarage.BO.LUT_Item Itm_ = new LUT_Item();
						Itm_.LUT_Type = MyGarage.LUT_TYPES.LUT_TYPE_GALLERY_CATEGORY;
						Itm_.Description = _Mapping.ImportDescription;
						Itm_.Save();
						_Mapping.DBID = Itm_.ID;
						_Mapping.DBDescription = Itm_.Description;
					}
				}
				return true;
			}
		}
		#endregion
		
		#region RunPreProcess()
		/// <summary>
		/// Each call starts from an empty mapping list, so repeated runs don't pile up duplicates.
		/// It always returns true.
		/// </summary>
		public bool RunPreProcess()
		{
			// Try to match existing gallery categories within the database to the 
			// import records
			
			this.mobj_Mappings = new System.Collections.Generic.List<GalleryCatMapping>();
			
			// 1. Step one, get a list of all unique gallery categories
			//		from the import file
			GetListOfUsedTypes();
			
			// 2. Step two, if there are any instances of these categories in the 
			//		database, set the DBID field to map to these
			CheckMappingAgainstExisting();
			
			// 3. Display in grid
			DisplayInGrid();
			
			return true;
		}
		
		#endregion
		
		#region Build list of used categories from import file
		private void GetListOfUsedTypes()
		{
			// Walk the gallery nodes, and compile a list of unique
			// categories
			try
			{
				// Get galleries within Car node
				XmlNode _Node = mo_XMLData.SelectSingleNode(@"MyGarageExport/BOCar/Galleries");
				foreach (XmlNode _Gallery in _Node.ChildNodes) 
				{
					CheckGalleryCats(_Gallery);
				}
				
				// Get all galleries within Maintenance nodes
				XmlNode oBak = mo_XMLData.SelectSingleNode(@"MyGarageExport/BOCar/Tasks");
                foreach (XmlNode oItem in oBak.ChildNodes) 
				{
					_Node = oItem.SelectSingleNode("Galleries");
					// Tasks without a Galleries node are skipped.
					if (_Node == null) continue;
					foreach (XmlNode _Gallery in _Node.ChildNodes) 
					{
						CheckGalleryCats(_Gallery);
					}
				}
			}
			catch {}
			
		}
		
		private void CheckGalleryCats(XmlNode _xmlGallery)
		{
			// Reads text such as "Engine;Bodywork" from the gallery's Categories node.
			string s_Cats = _xmlGallery.SelectSingleNode("Categories").InnerText;
			CheckType(s_Cats);
		}
		
		private void CheckType(string s_PassedCats)
		{
			if (s_PassedCats.Length == 0) 
			{
				return;
			}
			
			// For "Engine;;Tyres;Engine", the split gives Engine, "", Tyres, Engine. The empty
			// entry is skipped and the second Engine is found already, leaving two mappings. The
			// match here is case-sensitive, so "engine" would add a third.
			string[] _Cats = s_PassedCats.Split(";".ToCharArray());
			
			foreach (string s_Cat in _Cats) 
			{
				bool b_Found = false;
				if (s_Cat.Length > 0) 
				{
					foreach (GalleryCatMapping _Mapping in this.mobj_Mappings) 
					{
						if (_Mapping.ImportDescription == s_Cat) 
						{
							b_Found = true;
							break;
						}
					}
					
					if (b_Found == false) 
					{
						GalleryCatMapping _Mapping = new GalleryCatMapping();
						
						_Mapping.ImportDescription = s_Cat;
						this.mobj_Mappings.Add(_Mapping);
					}
				}
			}
		}
		
		#endregion
		
		#region Compile Existing category list and map as best as possible
		private void CheckMappingAgainstExisting()
		{
			// look at existing types and map
			MyGarage.BO.Categories mobj_List = 
                new Categories(MyGarage.LUT_TYPES.LUT_TYPE_GALLERY_CATEGORY);
			
			// Names with no match keep DBID 0 and so start on "{Add To Database}".
			foreach (GalleryCatMapping _Mapping in this.mobj_Mappings) 
			{
				MyGarage.BO.LUT_Item _ProvBO = GetTypeFromText(_Mapping.ImportDescription);
				if (_ProvBO !=  null) 
				{
					_Mapping.DBID = _ProvBO.ID;
					_Mapping.DBDescription = _ProvBO.Description;
				}
			}
		}
		
		private void DisplayInGrid()
		{
			this.grd_Cats.Rows.Clear();
			
			foreach (GalleryCatMapping _Mapping in this.mobj_Mappings) 
			{
				DataGridViewRow _Row = new DataGridViewRow();
				_Row.CreateCells(grd_Cats);
				// The DBID value selects the combo item with that ID. The Tag ties the row to its
				// mapping for CellEndEdit.
				_Row.SetValues(new object[]  {_Mapping.ImportDescription,_Mapping.DBID});
				_Row.Tag = _Mapping;
				grd_Cats.Rows.Add(_Row);
			}
		}
		
        private MyGarage.BO.LUT_Item GetTypeFromText(string s_Text)
        {
            MyGarage.BO.LUT_Item _Type = mo_GalleryCats.Find(
                delegate(MyGarage.BO.LUT_Item _Type1) 
                { return _Type1.Description.ToUpper() == s_Text.ToUpper();});
            return _Type;
        }
        #endregion
        
        #region Read/Write methods reused from preprocessng
        /// <summary>
        /// Returns 0 for an empty cell or a failed cast, and 0 means "{Add To Database}".
        /// </summary>
        private int getCell_Int(int i_RowIndex, int i_ColIndex)
			{
				try 
				{
					if (grd_Cats.Rows[i_RowIndex].Cells[i_ColIndex].Value != null) 
					{
						return (int) grd_Cats.Rows[i_RowIndex].Cells[i_ColIndex].Value;
					}
					else 
					{
						return 0;
					}
				}
				catch 
				{
					return 0;
				}
			}
			#endregion
			
        #region DBCategory
        /// <summary>
        /// The match is exact. The result is "" when the name is unknown or its description was
        /// never filled in.
        /// </summary>
        public string DBCategory(string ImportLUT_ItemText)
        {
            foreach (GalleryCatMapping _Mapping in this.mobj_Mappings)
            {
                if (_Mapping.ImportDescription == ImportLUT_ItemText)
                {
                    return _Mapping.DBDescription;
                }
            }
            return "";
        }
		#endregion
        
        #region Event Handler::CellEndEdit
        private void grd_Cats_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Column 1 is the combo column; the import-name column is read-only.
            if (e.ColumnIndex == 1)
            {
                // DBID Column
                ((GalleryCatMapping)this.grd_Cats.Rows[e.RowIndex].Tag).DBID = this.getCell_Int(e.RowIndex, e.ColumnIndex);
            }
        }
        #endregion
			
		#region Component Designer generated code
		/// <summary>
		/// 
		/// Clean up any resources being used.
		/// 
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

		/// <summary>
		/// 
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// 
		/// </summary>
		private void InitializeComponent()
		{
			this.grd_Cats = new System.Windows.Forms.DataGridView();
			this.col_Import = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col_Existing = new System.Windows.Forms.DataGridViewComboBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.grd_Cats)).BeginInit();
			this.SuspendLayout();
			// 
			// grd_Cats
			// 
			this.grd_Cats.AllowUserToAddRows = false;
			this.grd_Cats.AllowUserToDeleteRows = false;
			this.grd_Cats.AllowUserToOrderColumns = true;
			this.grd_Cats.AllowUserToResizeColumns = false;
			this.grd_Cats.AllowUserToResizeRows = false;
			this.grd_Cats.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grd_Cats.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Import,
            this.col_Existing});
			this.grd_Cats.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.grd_Cats.Location = new System.Drawing.Point(10, 11);
			this.grd_Cats.MultiSelect = false;
			this.grd_Cats.Name = "grd_Cats";
			this.grd_Cats.RowHeadersVisible = false;
			this.grd_Cats.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.grd_Cats.Size = new System.Drawing.Size(405, 214);
			this.grd_Cats.TabIndex = 2;
			this.grd_Cats.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_Cats_CellEndEdit);
			// 
			// col_Import
			// 
			this.col_Import.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.col_Import.HeaderText = "Import File";
			this.col_Import.Name = "col_Import";
			this.col_Import.ReadOnly = true;
			// 
			// col_Existing
			// 
			this.col_Existing.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.col_Existing.HeaderText = "Existing Data";
			this.col_Existing.Name = "col_Existing";
			this.col_Existing.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.col_Existing.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// Import_PreProc_GallCats
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grd_Cats);
			this.Name = "Import_PreProc_GallCats";
			this.Size = new System.Drawing.Size(425, 235);
			((System.ComponentModel.ISupportInitialize)(this.grd_Cats)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


	}

    #region struct
	internal class TaskCatMapping
	{
		public int DBID = 0;
		public int ImportID = 0;
		public string DBDescription = "";
		public string ImportDescription = "";
	}

	internal class GalleryCatMapping
	{
		/// <summary>
		/// Starts at 0, which the grid shows as "{Add To Database}".
		/// </summary>
		public int DBID = 0;
		public int ImportID = 0;
		public string DBDescription = "";
		public string ImportDescription = "";
	}
	#endregion
}
