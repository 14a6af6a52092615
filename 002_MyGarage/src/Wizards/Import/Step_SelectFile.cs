/*
 * Lets the user pick an export file, loads it as XML and shows its version, export date, car make,
 * model and registration. The step counts as valid only after ValidateFile has read each of those
 * nodes without error. The loaded document is kept in the public XMLData field.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Xml;

using MyGarage.Wizards.Common;

namespace MyGarage.Wizards.Import
{
    public partial class Step_SelectFile : WizardStep
    {
        public XmlDocument XMLData = new XmlDocument();

        public Step_SelectFile()
        {
            InitializeComponent();
            this.lbl_Contents.Text = "";
            this.lbl_Car.Text = "";
        }

        private void cmd_Select_Click(object sender, EventArgs e)
        {
            o_FileOpen.DefaultExt = ".MyGarageExport.dat";
            o_FileOpen.FileName = "";
            o_FileOpen.CheckFileExists = true;
            o_FileOpen.Multiselect = false;
            o_FileOpen.SupportMultiDottedExtensions = true;
            o_FileOpen.Title = "Select MyGarage Import File";
            // The dialog opens in the folder typed in the text box; choosing a file raises FileOk,
            // which copies the name back and validates it.
            o_FileOpen.InitialDirectory = this.txt_FileName.Text;
            o_FileOpen.ShowDialog();

        }

        private void o_FileOpen_FileOk(object sender, CancelEventArgs e)
        {
            this.txt_FileName.Text = this.o_FileOpen.FileName;
            ValidateFile();
        }

        public override bool IsValid
        {
            get
            {
                // mb_OKTOProcees is set only by ValidateFile; IsValid also stores the matching
                // message in mstr_InvalidText, empty when valid.
                if (mb_OKTOProcees)
                {
                    this.mstr_InvalidText = "";
                    return true;
                }
                this.mstr_InvalidText = "Please select a valid MyGarage export file";
                return false;
            }

        }

        private void Step_SelectFile_Load(object sender, EventArgs e)
        {

        }

        bool mb_OKTOProcees = false;

        private void ValidateFile()
        {
            // Cleared first, so a failed read leaves the step invalid even if an earlier file had
            // passed.
            this.mb_OKTOProcees = false;
            // Any failure, such as a parse error or a missing node making SelectSingleNode return
            // null, lands in the catch; labels already filled before the failure keep their new
            // text.
            try
            {
                this.XMLData.Load(this.txt_FileName.Text);
                StringBuilder sbText = new StringBuilder("File from 'MyGarage' version ");
                sbText.Append(this.XMLData.SelectSingleNode("MyGarageExport/MyGarageVersion").InnerText);
                sbText.Append("  Exported on ");
                sbText.Append(this.XMLData.SelectSingleNode("MyGarageExport/ExportDate").InnerText);

                this.lbl_Contents.Text = sbText.ToString();

                sbText = new StringBuilder();
                sbText.Append(this.XMLData.SelectSingleNode("MyGarageExport/BOCar/Make").InnerText);
                sbText.Append(" ");
                sbText.Append(this.XMLData.SelectSingleNode("MyGarageExport/BOCar/Model").InnerText);
                this.lbl_Car.Text = sbText.ToString();
                this.uc_Registration.Registration = this.XMLData.SelectSingleNode("MyGarageExport/BOCar/Registration").InnerText;
                this.uc_Registration.Visible = true;
                // Set last, only after every node has been read.
                this.mb_OKTOProcees = true;
            }
            catch
            {
                MessageBox.Show("Error reading data file");
            }

        }
    }
}
