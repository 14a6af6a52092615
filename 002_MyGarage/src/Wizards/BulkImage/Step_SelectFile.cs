/*
 * Wizard step for choosing image files to import. The open-file dialog itself holds the selection.
 * The Browse button configures and shows it, and its FileOk event copies the chosen paths into the
 * list box and count label. IsValid, FileCount and FileName all read the dialog's FileNames, so
 * they reflect the last selection accepted in the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyGarage.Wizards.BulkImage
{
    public partial class Step_SelectFile : Common.WizardStep
    {
        public Step_SelectFile()
        {
            
            InitializeComponent();
            lbl_Count.Text = "";
            // The dialog starts in the folder saved in the DefaultImportImages setting.
            o_FileOpen.InitialDirectory = MyGarage.Properties.Settings.Default.DefaultImportImages;
        }



        private void cmd_Select_Click(object sender, EventArgs e)
        {
            o_FileOpen.Filter = "Image Files (*.gif;*.jpg;*.png;*.bmp;*.tif)|*.gif;*.jpg;*.png;*.bmp;*.tif";
            o_FileOpen.DefaultExt = ".jpeg";
            o_FileOpen.FileName = "";
            
            
            o_FileOpen.CheckFileExists = false;
            o_FileOpen.Multiselect = true;
            o_FileOpen.SupportMultiDottedExtensions = true;
            o_FileOpen.Title = "Select Images to Import";
           
            // The result is not checked; a cancelled dialog raises no FileOk, so the list and
            // count keep the previous selection.
            o_FileOpen.ShowDialog();
            

            
        }

        private void o_FileOpen_FileOk(object sender, CancelEventArgs e)
        {
            
            // The list is cleared first so a new selection replaces, not extends, the previous
            // one.
            lst_Names.Items.Clear();
            for (int fi = 0; fi < o_FileOpen.FileNames.Length; fi++)
            {
                lst_Names.Items.Add(o_FileOpen.FileNames[fi]);
            }
            lbl_Count.Text = FileCount.ToString() + " files";
            
        }
        public override bool IsValid
        {
            get
            {
                // Also sets the inherited mstr_InvalidText message, which is empty when valid.
                if (this.o_FileOpen.FileNames.Length > 0)
                {
                    mstr_InvalidText = "";
                    return true;
                }
                else
                {
                    mstr_InvalidText = "Please select at least one file.";
                    return false;
                }
            }
        }
        public System.Xml.XmlDocument XMLData = new System.Xml.XmlDocument();

        private void Step_SelectFile_Load(object sender, EventArgs e)
        {
            
        }

        public int FileCount
        {
            get
            {
                return o_FileOpen.FileNames.Length;
            }
        }
        public string FileName(int i_Index)
        {

            // An index at or past the file count returns an empty string rather than throwing.
            if (i_Index < o_FileOpen.FileNames.Length)
            {
                return this.o_FileOpen.FileNames[i_Index];
            }
            else
            {
                return "";
            }
        }
    }
}
