namespace MyGarage.Wizards.Export
{
    partial class Export_Include
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox chk_IncludeFuel;
        private System.Windows.Forms.CheckBox chk_IncludeGalleries;
        private System.Windows.Forms.CheckBox chk_IncludeReminders;
        private System.Windows.Forms.CheckBox chk_IncludeTasks;
        private System.Windows.Forms.CheckBox chk_IncludeTaskSteps;
        private System.Windows.Forms.CheckBox chk_IncludeTaskCosts;
        private System.Windows.Forms.CheckBox chk_IncludeTaskGalleries;
        private System.Windows.Forms.CheckBox chk_IncludeContacts;
        private System.Windows.Forms.CheckBox chk_IncludeOwners;
        private System.Windows.Forms.CheckBox chk_IncludeVED;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.chk_IncludeTaskGalleries = new System.Windows.Forms.CheckBox();
            this.chk_IncludeTaskCosts = new System.Windows.Forms.CheckBox();
            this.chk_IncludeTaskSteps = new System.Windows.Forms.CheckBox();
            this.chk_IncludeTasks = new System.Windows.Forms.CheckBox();
            this.chk_IncludeReminders = new System.Windows.Forms.CheckBox();
            this.chk_IncludeGalleries = new System.Windows.Forms.CheckBox();
            this.chk_IncludeFuel = new System.Windows.Forms.CheckBox();
            this.chk_IncludeContacts = new System.Windows.Forms.CheckBox();
            this.chk_IncludeOwners = new System.Windows.Forms.CheckBox();
            this.chk_IncludeVED = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chk_IncludeTaskGalleries
            // 
            this.chk_IncludeTaskGalleries.AutoSize = true;
            this.chk_IncludeTaskGalleries.Checked = global::MyGarage.Properties.Settings.Default.Export_IncludeTGalleries;
            this.chk_IncludeTaskGalleries.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeTaskGalleries.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MyGarage.Properties.Settings.Default, "Export_IncludeTGalleries", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IncludeTaskGalleries.Location = new System.Drawing.Point(60, 171);
            this.chk_IncludeTaskGalleries.Name = "chk_IncludeTaskGalleries";
            this.chk_IncludeTaskGalleries.Size = new System.Drawing.Size(131, 17);
            this.chk_IncludeTaskGalleries.TabIndex = 6;
            this.chk_IncludeTaskGalleries.Text = "Include Task Galleries";
            this.chk_IncludeTaskGalleries.UseVisualStyleBackColor = true;
            // 
            // chk_IncludeTaskCosts
            // 
            this.chk_IncludeTaskCosts.AutoSize = true;
            this.chk_IncludeTaskCosts.Checked = global::MyGarage.Properties.Settings.Default.Export_IncludeTCosts;
            this.chk_IncludeTaskCosts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeTaskCosts.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MyGarage.Properties.Settings.Default, "Export_IncludeTCosts", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IncludeTaskCosts.Location = new System.Drawing.Point(61, 148);
            this.chk_IncludeTaskCosts.Name = "chk_IncludeTaskCosts";
            this.chk_IncludeTaskCosts.Size = new System.Drawing.Size(117, 17);
            this.chk_IncludeTaskCosts.TabIndex = 5;
            this.chk_IncludeTaskCosts.Text = "Include Task Costs";
            this.chk_IncludeTaskCosts.UseVisualStyleBackColor = true;
            // 
            // chk_IncludeTaskSteps
            // 
            this.chk_IncludeTaskSteps.AutoSize = true;
            this.chk_IncludeTaskSteps.Checked = global::MyGarage.Properties.Settings.Default.Export_IncludeTSteps;
            this.chk_IncludeTaskSteps.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeTaskSteps.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MyGarage.Properties.Settings.Default, "Export_IncludeTSteps", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IncludeTaskSteps.Location = new System.Drawing.Point(61, 125);
            this.chk_IncludeTaskSteps.Name = "chk_IncludeTaskSteps";
            this.chk_IncludeTaskSteps.Size = new System.Drawing.Size(118, 17);
            this.chk_IncludeTaskSteps.TabIndex = 4;
            this.chk_IncludeTaskSteps.Text = "Include Task Steps";
            this.chk_IncludeTaskSteps.UseVisualStyleBackColor = true;
            // 
            // chk_IncludeTasks
            // 
            this.chk_IncludeTasks.AutoSize = true;
            this.chk_IncludeTasks.Checked = global::MyGarage.Properties.Settings.Default.Export_IncludeTasks;
            this.chk_IncludeTasks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeTasks.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MyGarage.Properties.Settings.Default, "Export_IncludeTasks", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IncludeTasks.Location = new System.Drawing.Point(40, 102);
            this.chk_IncludeTasks.Name = "chk_IncludeTasks";
            this.chk_IncludeTasks.Size = new System.Drawing.Size(93, 17);
            this.chk_IncludeTasks.TabIndex = 3;
            this.chk_IncludeTasks.Text = "Include Tasks";
            this.chk_IncludeTasks.UseVisualStyleBackColor = true;
            this.chk_IncludeTasks.CheckedChanged += new System.EventHandler(this.chk_IncludeTasks_CheckedChanged);
            // 
            // chk_IncludeReminders
            // 
            this.chk_IncludeReminders.AutoSize = true;
            this.chk_IncludeReminders.Checked = global::MyGarage.Properties.Settings.Default.Export_IncludeReminders;
            this.chk_IncludeReminders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeReminders.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MyGarage.Properties.Settings.Default, "Export_IncludeReminders", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IncludeReminders.Location = new System.Drawing.Point(40, 79);
            this.chk_IncludeReminders.Name = "chk_IncludeReminders";
            this.chk_IncludeReminders.Size = new System.Drawing.Size(114, 17);
            this.chk_IncludeReminders.TabIndex = 2;
            this.chk_IncludeReminders.Text = "Include Reminders";
            this.chk_IncludeReminders.UseVisualStyleBackColor = true;
            // 
            // chk_IncludeGalleries
            // 
            this.chk_IncludeGalleries.AutoSize = true;
            this.chk_IncludeGalleries.Checked = global::MyGarage.Properties.Settings.Default.Export_IncludeGalleries;
            this.chk_IncludeGalleries.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeGalleries.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MyGarage.Properties.Settings.Default, "Export_IncludeGalleries", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IncludeGalleries.Location = new System.Drawing.Point(40, 56);
            this.chk_IncludeGalleries.Name = "chk_IncludeGalleries";
            this.chk_IncludeGalleries.Size = new System.Drawing.Size(104, 17);
            this.chk_IncludeGalleries.TabIndex = 1;
            this.chk_IncludeGalleries.Text = "Include Galleries";
            this.chk_IncludeGalleries.UseVisualStyleBackColor = true;
            // 
            // chk_IncludeFuel
            // 
            this.chk_IncludeFuel.AutoSize = true;
            this.chk_IncludeFuel.Checked = global::MyGarage.Properties.Settings.Default.Export_IncludeFuel;
            this.chk_IncludeFuel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeFuel.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MyGarage.Properties.Settings.Default, "Export_IncludeFuel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IncludeFuel.Location = new System.Drawing.Point(40, 33);
            this.chk_IncludeFuel.Name = "chk_IncludeFuel";
            this.chk_IncludeFuel.Size = new System.Drawing.Size(137, 17);
            this.chk_IncludeFuel.TabIndex = 0;
            this.chk_IncludeFuel.Text = "Include Fuel Purchases";
            this.chk_IncludeFuel.UseVisualStyleBackColor = true;
            // 
            // chk_IncludeContacts
            // 
            this.chk_IncludeContacts.AutoSize = true;
            this.chk_IncludeContacts.Checked = global::MyGarage.Properties.Settings.Default.Export_IncludeContacts;
            this.chk_IncludeContacts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeContacts.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MyGarage.Properties.Settings.Default, "Export_IncludeContacts", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IncludeContacts.Location = new System.Drawing.Point(60, 194);
            this.chk_IncludeContacts.Name = "chk_IncludeContacts";
            this.chk_IncludeContacts.Size = new System.Drawing.Size(141, 17);
            this.chk_IncludeContacts.TabIndex = 7;
            this.chk_IncludeContacts.Text = "Include Linked Contacts";
            this.chk_IncludeContacts.UseVisualStyleBackColor = true;
            // 
            // chk_IncludeOwners
            // 
            this.chk_IncludeOwners.AutoSize = true;
            this.chk_IncludeOwners.Checked = global::MyGarage.Properties.Settings.Default.Export_IncludeOwners;
            this.chk_IncludeOwners.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeOwners.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MyGarage.Properties.Settings.Default, "Export_IncludeOwners", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IncludeOwners.Location = new System.Drawing.Point(40, 216);
            this.chk_IncludeOwners.Name = "chk_IncludeOwners";
            this.chk_IncludeOwners.Size = new System.Drawing.Size(130, 17);
            this.chk_IncludeOwners.TabIndex = 8;
            this.chk_IncludeOwners.Text = "Include Owner History";
            this.chk_IncludeOwners.UseVisualStyleBackColor = true;
            // 
            // chk_IncludeVED
            // 
            this.chk_IncludeVED.AutoSize = true;
            this.chk_IncludeVED.Checked = global::MyGarage.Properties.Settings.Default.Export_IncludeVED;
            this.chk_IncludeVED.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_IncludeVED.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MyGarage.Properties.Settings.Default, "Export_IncludeVED", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IncludeVED.Location = new System.Drawing.Point(40, 239);
            this.chk_IncludeVED.Name = "chk_IncludeVED";
            this.chk_IncludeVED.Size = new System.Drawing.Size(99, 17);
            this.chk_IncludeVED.TabIndex = 9;
            this.chk_IncludeVED.Text = "Include VVVVV";
            this.chk_IncludeVED.UseVisualStyleBackColor = true;
            // 
            // Export_Include
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chk_IncludeVED);
            this.Controls.Add(this.chk_IncludeOwners);
            this.Controls.Add(this.chk_IncludeContacts);
            this.Controls.Add(this.chk_IncludeTaskGalleries);
            this.Controls.Add(this.chk_IncludeTaskCosts);
            this.Controls.Add(this.chk_IncludeTaskSteps);
            this.Controls.Add(this.chk_IncludeTasks);
            this.Controls.Add(this.chk_IncludeReminders);
            this.Controls.Add(this.chk_IncludeGalleries);
            this.Controls.Add(this.chk_IncludeFuel);
            this.Name = "Export_Include";
            this.Size = new System.Drawing.Size(282, 269);
            this.Load += new System.EventHandler(this.Export_Include_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
