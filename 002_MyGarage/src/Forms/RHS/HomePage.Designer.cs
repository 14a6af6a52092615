namespace MyGarage.Forms.RHS
{
    partial class HomePage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomePage));
            this.label1 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.pic_Random = new MyGarage.Controls.PictureBox();
            this.uc_CarTable = new MyGarage.Controls.Window.VehicleTable();
            this.split_Main = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.uc_ActivityEntries = new MyGarage.Controls.Window.ActivityEntries();
            this.split_Main.Panel1.SuspendLayout();
            this.split_Main.Panel2.SuspendLayout();
            this.split_Main.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(229, 256);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(372, 85);
            this.label1.TabIndex = 0;
            this.label1.Text = "My Garage...";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(18, 246);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(35, 13);
            this.lblCount.TabIndex = 14;
            this.lblCount.Text = "label2";
            // 
            // pic_Random
            // 
            this.pic_Random.AutoRandom = false;
            this.pic_Random.BackColor = System.Drawing.Color.Transparent;
            this.pic_Random.Caption = "Random Picture";
            this.pic_Random.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_Random.IconImage = global::MyGarage.Properties.Resources.photo_scenery;
            this.pic_Random.Location = new System.Drawing.Point(0, 0);
            this.pic_Random.Name = "pic_Random";
            this.pic_Random.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.pic_Random.Random = false;
            this.pic_Random.ShowTitleBar = true;
            this.pic_Random.Size = new System.Drawing.Size(247, 380);
            this.pic_Random.TabIndex = 22;
            // 
            // uc_CarTable
            // 
            this.uc_CarTable.BackColor = System.Drawing.Color.Transparent;
            this.uc_CarTable.Caption = "Vehicles";
            this.uc_CarTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_CarTable.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_CarTable.IconImage")));
            this.uc_CarTable.Location = new System.Drawing.Point(0, 0);
            this.uc_CarTable.Name = "uc_CarTable";
            this.uc_CarTable.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_CarTable.ShowTitleBar = true;
            this.uc_CarTable.Size = new System.Drawing.Size(750, 256);
            this.uc_CarTable.TabIndex = 23;
            this.uc_CarTable.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_CarTable_OnDataChanged);
            // 
            // split_Main
            // 
            this.split_Main.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.split_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split_Main.Location = new System.Drawing.Point(0, 0);
            this.split_Main.Name = "split_Main";
            this.split_Main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split_Main.Panel1
            // 
            this.split_Main.Panel1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.split_Main.Panel1.Controls.Add(this.uc_CarTable);
            this.split_Main.Panel1MinSize = 0;
            // 
            // split_Main.Panel2
            // 
            this.split_Main.Panel2.Controls.Add(this.splitContainer1);
            this.split_Main.Panel2MinSize = 0;
            this.split_Main.Size = new System.Drawing.Size(750, 640);
            this.split_Main.SplitterDistance = 256;
            this.split_Main.TabIndex = 24;
            // 
            // splitContainer1
            // 
            this.splitContainer1.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::MyGarage.Properties.Settings.Default, "Split_Home2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pic_Random);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.uc_ActivityEntries);
            this.splitContainer1.Size = new System.Drawing.Size(750, 380);
            this.splitContainer1.SplitterDistance = global::MyGarage.Properties.Settings.Default.Split_Home2;
            this.splitContainer1.TabIndex = 24;
            // 
            // uc_ActivityEntries
            // 
            this.uc_ActivityEntries.BackColor = System.Drawing.Color.Transparent;
            this.uc_ActivityEntries.Caption = "Activity";
            this.uc_ActivityEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_ActivityEntries.IconImage = global::MyGarage.Properties.Resources.wrench1;
            this.uc_ActivityEntries.Location = new System.Drawing.Point(0, 0);
            this.uc_ActivityEntries.Name = "uc_ActivityEntries";
            this.uc_ActivityEntries.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_ActivityEntries.ShowTitleBar = true;
            this.uc_ActivityEntries.Size = new System.Drawing.Size(499, 380);
            this.uc_ActivityEntries.TabIndex = 23;
            this.uc_ActivityEntries.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.uc_ActivityEntries_OnDataChanged);
            // 
            // HomePage
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.ClientSize = new System.Drawing.Size(750, 640);
            this.Controls.Add(this.split_Main);
            this.Name = "HomePage";
            this.Load += new System.EventHandler(this.HomePage_Load);
            this.split_Main.Panel1.ResumeLayout(false);
            this.split_Main.Panel2.ResumeLayout(false);
            this.split_Main.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCount;
        private MyGarage.Controls.PictureBox pic_Random;
        private System.Windows.Forms.SplitContainer split_Main;
        private MyGarage.Controls.Window.ActivityEntries uc_ActivityEntries;
        private System.Windows.Forms.SplitContainer splitContainer1;
        internal MyGarage.Controls.Window.VehicleTable uc_CarTable;

    }
}
