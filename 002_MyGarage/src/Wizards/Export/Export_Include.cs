/*
 * Provides the export wizard's page of include options, whose checkboxes are bound two-way to
 * application settings so each choice is saved as it changes. Callers read the choices through the
 * Include properties. Four task-dependent boxes are enabled only while Include Tasks is checked,
 * and their properties also return false otherwise.
 */
#region

using System;
using System.Windows.Forms;
using MyGarage.Wizards.Common;

#endregion

namespace MyGarage.Wizards.Export
{
    public partial class Export_Include : WizardStep
    {
        #region Constructors

        public Export_Include()
        {
            InitializeComponent();
            // Replaces the designer caption with one built from MyGCore.LabelText.Tax when the
            // control is constructed.
            chk_IncludeVED.Text = "Include " + MyGCore.LabelText.Tax;
        }

        #endregion Constructors

        #region Properties

        public override bool IsValid
        {
            // No combination of boxes is rejected, including all unchecked.
            get { return true; }
        }

        public bool IncludeFuel
        {
            get { return chk_IncludeFuel.Checked; }
        }

        public bool IncludeGalleries
        {
            get { return chk_IncludeGalleries.Checked; }
        }

        public bool IncludeReminders
        {
            get { return chk_IncludeReminders.Checked; }
        }

        public bool IncludeTasks
        {
            get { return chk_IncludeTasks.Checked; }
        }

        public bool IncludeTaskSteps
        {
            // A disabled box can still hold a checked value from its setting, so the parent box is
            // tested too; for example, steps checked with tasks unchecked yields false.
            get { return chk_IncludeTaskSteps.Checked && chk_IncludeTasks.Checked; }
        }

        public bool IncludeTaskCosts
        {
            get { return chk_IncludeTaskCosts.Checked && chk_IncludeTasks.Checked; }
        }

        public bool IncludeTaskGalleries
        {
            get { return chk_IncludeTaskGalleries.Checked && chk_IncludeTasks.Checked; }
        }

        public bool IncludeContacts
        {
            // Linked contacts are treated as a task child here, like steps, costs and galleries.
            get { return chk_IncludeContacts.Checked && chk_IncludeTasks.Checked; }
        }

        public bool IncludeOwners
        {
            get { return chk_IncludeOwners.Checked; }
        }

        public bool IncludeVED
        {
            get { return chk_IncludeVED.Checked; }
        }

        #endregion Properties

        #region Methods

        private void Export_Include_Load(object sender, EventArgs e)
        {
            // Syncs the enabled states with the setting-driven check values before the user
            // interacts.
            UpdateOptions();
        }

        private void chk_IncludeTasks_CheckedChanged(object sender, EventArgs e)
        {
			// Task children are only available if the parent item is checked
            UpdateOptions();
        }

        /// <summary>
        /// Only Enabled changes; the child boxes keep their checked values, so rechecking Include
        /// Tasks restores them.
        /// </summary>
        private void UpdateOptions()
        {
            chk_IncludeTaskCosts.Enabled = chk_IncludeTasks.Checked;
            chk_IncludeTaskSteps.Enabled = chk_IncludeTasks.Checked;
            chk_IncludeTaskGalleries.Enabled = chk_IncludeTasks.Checked;
            chk_IncludeContacts.Enabled = chk_IncludeTasks.Checked;
        }

        #endregion Methods
    }
}
