/*
 * Wizard step that collects default settings for a bulk image import: a date, a caption, notes and
 * an exclude-from-random flag. Each "use file" check box disables the control it replaces, and
 * read-only properties expose the raw values for the wizard to apply.
 */
using System;
using System.Windows.Forms;
using MyGarage.Wizards.Common;

namespace MyGarage.Wizards.BulkImage
{
    public partial class step_DefaultSettings : WizardStep
    {
        public step_DefaultSettings()
        {
            InitializeComponent();
            dt_Date.Value = DateTime.Now;
        }

        /// <summary>
        /// A caption is required only when the file name is not used, and whitespace alone counts
        /// as empty. Each read resets mstr_InvalidText before setting any message.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                mstr_InvalidText = "";
                if (!chk_UseFileName.Checked)
                {
                    if (txt_Caption.Text.Trim().Length == 0)
                    {
                        mstr_InvalidText = "You must specify a caption, or choose to use the filename";
                        return false;
                    }
                    return true;
                }
                return true;
            }
        }

        private void chk_UseFileDate_CheckedChanged(object sender, EventArgs e)
        {
            dt_Date.Enabled = !chk_UseFileDate.Checked;
        }

        private void chk_UseFileName_CheckedChanged(object sender, EventArgs e)
        {
            txt_Caption.Enabled = !chk_UseFileName.Checked;
        }

        private void step_DefaultSettings_Load(object sender, EventArgs e)
        {
        }

        public bool UseFileName
        {
            get { return chk_UseFileName.Checked; }
        }

        /// <summary>
        /// Returns the trimmed caption text, even when UseFileName is checked.
        /// </summary>
        public string FileName
        {
            get { return txt_Caption.Text.Trim(); }
        }

        public bool ExcludeRandom
        {
            get { return chk_ExclueRandom.Checked; }
        }

        public bool UseFileDate
        {
            get { return chk_UseFileDate.Checked; }
        }

        public DateTime FileDate
        {
            get { return dt_Date.Value; }
        }

        public string Notes
        {
            get { return txtNotes.Text; }
        }
    }
}
