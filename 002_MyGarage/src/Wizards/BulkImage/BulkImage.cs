/*
 * Wizard that imports a batch of image files into one gallery. The constructor sets up three steps
 * and opens a transaction on the shared connection. The finish step turns each non-blank selected
 * file into a linked picture using the default settings step, then commits. Any error, or a
 * cancel, rolls the transaction back.
 */
using System;
using System.Windows.Forms;
using System.IO;
using MyGarage.DC;
using System.Drawing;

#pragma warning disable 1591

namespace MyGarage.Wizards.BulkImage
{
    partial class BulkImage : MyGarage.Wizards.Common.BaseWizard
    {
        private int mi_GalleryID;
        /// <summary>
        /// Number of images already in the gallery, used to place the new Sequence values after
        /// them.
        /// </summary>
        private int mi_CurrentImageCount;
        private DBConnection mobj_Connection = DBConnection.Instance;

        public BulkImage(int i_GalleryID, int i_CurrentCount)
        {
            InitializeComponent();
            mi_GalleryID = i_GalleryID;
            mi_CurrentImageCount = i_CurrentCount;

            step_Files.Title = "Select Files.";
            step_Settings.Title = "Default settings for all images.";
            step_Finish.Title = "Click finish to import the images.";
            step_Finish.IsFinish = true;

            AddStep(step_Files);
            AddStep(step_Settings);
            AddStep(step_Finish);

            // The transaction stays open for the wizard's whole life and is ended in
            // RunFinishProcess or DoCancel.
            mobj_Connection.BeginTrans();

        }

        internal override void RunFinishProcess()
        {
            try
            {
                int count = step_Files.FileCount;
                int pos = 0;

                // Blank names are skipped but still use up an index, so Sequence keeps gaps, e.g.
                // count 5, file 2 blank, gives 60, 70, 90, 100 after 5 existing images.
                for (int i = 0; i < count; i++)
                {
                    string s = step_Files.FileName(i);
                    if (s.Trim().Length > 0)
                    {
                        System.IO.FileInfo f = new FileInfo(s);
                        BO.Picture pic = new BO.Picture();

                        pic.ParentType = PARENT_TYPES.PARENT_TYPE_GALLERY;
                        pic.ParentID = mi_GalleryID;

                        // The caption is either the file's own name, e.g. "car.jpg", or one shared
                        // caption for every image.
                        if (step_Settings.UseFileName)
                        {
                            pic.Caption = f.Name;
                        }
                        else
                        {
                            pic.Caption = step_Settings.FileName;
                        }

                        pic.ExcludeRandom = step_Settings.ExcludeRandom;

                        if (step_Settings.UseFileDate)
                        {
                            pic.ImageDate = f.LastWriteTime;
                        }
                        else
                        {
                            pic.ImageDate = step_Settings.FileDate;
                        }

                        pic.LinkToFile = true;
                        pic.Notes = step_Settings.Notes;
                        pic.Sequence = ((i + mi_CurrentImageCount + 1) * 10);

                        // A file that cannot be read as an image throws here, which sends the
                        // whole batch to the rollback below.
                        pic.MainImage = Image.FromFile(s);

                        pic.Save();

                        pos++;
                        // Integer percent over all slots including blanks, e.g. 2 of 3 gives 66;
                        // the call after the loop sets 100.
                        step_Finish.SetProgress(pos * 100 / count, s);

                        // Only the first saved image's folder becomes the default import folder.
                        if (pos == 1)
                        {
                            //Save to default if first image ok.
                            Properties.Settings.Default.DefaultImportImages = f.DirectoryName;
                        }

                    }
                }
                mobj_Connection.CommitTrans();
                step_Finish.SetProgress(100, pos.ToString() + " images imported");
            }
            catch
            {
                mobj_Connection.Rollback();
                MessageBox.Show("Error importing images");
                step_Finish.lbl_Result.Text = "Error importing images";
            }

        }

        internal override void DoCancel()
        {
            // Cancelling also rolls back an import that was never committed, and base.DoCancel
            // runs afterwards either way.
            if (mobj_Connection.InTransaction)
            {
                mobj_Connection.Rollback();
            }
            base.DoCancel();
        }
    }
}
