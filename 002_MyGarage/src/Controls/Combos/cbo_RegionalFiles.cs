/*
 * Fills a combo box with the names of the files in the application's startup folder that match
 * "MyGRegion*.xml", and lets callers select or read an entry by file name. If the folder can't be
 * read, the list stays empty.
 */
using System.Windows.Forms;
using MyGarage.General;
using System.IO;

namespace MyGarage.Controls.Combos
{
	/// <summary>
	/// 
	/// Summary description for cbo_RegionalFiles.
	/// 
	/// </summary>
	internal class cbo_RegionalFiles : cbo_Base
	{
		public cbo_RegionalFiles()
		{
            Items.Clear();
            try
            {
                string file_path = System.Windows.Forms.Application.StartupPath;

                // Get the regional files for vehicles
                string[] ms_Files = Directory.GetFiles(file_path, "MyGRegion*.xml");
                

                foreach (string s_File in ms_Files)
                {
                    FileInfo fi_ = new FileInfo(s_File);
                    // FileInfo.Name drops the folder, so items hold only the bare file name.
                    this.Items.Add(fi_.Name);
                }

            }
            catch { }
		}
		#region SelectedFileName
		public string SelectedFileName
		{
			set 
			{
				try
				{
					for (int i_ = 0; i_ < this.Items.Count; i_ ++)
					{
						// The comparison is exact and case-sensitive, so "myGRegionUK.xml" would
						// not select "MyGRegionUK.xml".
						if (this.Items[i_].ToString() == value)
						{
							this.SelectedItem = this.Items[i_];
						}
					}
				}
				catch {}
			}
			get 
			{
				try
				{
					// With nothing selected, SelectedItem is null and the catch returns "".
					return this.SelectedItem.ToString();
				}
				catch {return "";}
			}
		}
		#endregion
	}
}
