/*
 * Opens each wizard as a modal dialog and turns its result into a simple return value for the
 * caller.
 */
using System.Windows.Forms;
using MyGarage.Wizards.Import;
using MyGarage.Wizards.Export;
using MyGarage.Wizards.BulkImage;

namespace MyGarage.Wizards
{
    public class Wizards
    {
        public bool RunExportWizard()
        {
            ExportWizard obj_Wizard = new ExportWizard();

            return obj_Wizard.ShowDialog() == DialogResult.OK;
        }//RunExportWizard

        public int RunImportWizard()
        {
            ImportWizard obj_Wizard = new ImportWizard();

            // The new car's ID is returned only when the dialog ends with OK. Any other result
            // gives 0.
            if (obj_Wizard.ShowDialog() == DialogResult.OK)
                return obj_Wizard.NewCarID;
            else
                return 0;
        }//RunImportWizard


        public bool RunBulkImageUpload(int i_GalleryID, int i_CurrentPicCount)
        {
            BulkImage.BulkImage obj_Wizard = new BulkImage.BulkImage(i_GalleryID, i_CurrentPicCount);

            return obj_Wizard.ShowDialog() == DialogResult.OK;
        }
    }//class Wizards
}//namespace
