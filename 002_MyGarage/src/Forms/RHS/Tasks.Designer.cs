using System.Windows.Forms;

namespace MyGarage.Forms.RHS
{
    partial class Tasks
    {
        private System.ComponentModel.IContainer components = null;
        private Controls.Window.TaskTable uc_TaskTable;
        private Controls.Window.TaskDetail uc_TaskDetail;
        private SplitContainer splitContainer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tasks));
            MyGarage.BO.Task task1 = new MyGarage.BO.Task();
            MyGarage.BO.Vehicle vehicle1 = new MyGarage.BO.Vehicle();
            MyGarage.BO.Picture picture1 = new MyGarage.BO.Picture();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.uc_TaskDetail = new MyGarage.Controls.Window.TaskDetail();
            this.uc_TaskTable = new MyGarage.Controls.Window.TaskTable();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.DataBindings.Add(new System.Windows.Forms.Binding("SplitterDistance", global::MyGarage.Properties.Settings.Default, "SplitterDistance_Tasks", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.uc_TaskDetail);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.uc_TaskTable);
            this.splitContainer1.Size = new System.Drawing.Size(750, 640);
            this.splitContainer1.SplitterDistance = global::MyGarage.Properties.Settings.Default.SplitterDistance_Tasks;
            this.splitContainer1.TabIndex = 2;
            // 
            // uc_TaskDetail
            // 
            this.uc_TaskDetail.BackColor = System.Drawing.Color.Transparent;
            this.uc_TaskDetail.Caption = "Task Detail";
            this.uc_TaskDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_TaskDetail.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_TaskDetail.IconImage")));
            this.uc_TaskDetail.Location = new System.Drawing.Point(0, 0);
            this.uc_TaskDetail.Name = "uc_TaskDetail";
            this.uc_TaskDetail.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_TaskDetail.ShowTitleBar = true;
            this.uc_TaskDetail.Size = new System.Drawing.Size(750, 433);
            this.uc_TaskDetail.TabIndex = 1;
            task1.ActionBy = "";
            task1.ActionByContactID = 0;
            vehicle1.Alias = "";
            vehicle1.AmountPaid = new decimal(new int[] {
            0,
            0,
            0,
            0});
            vehicle1.BHP = 0F;
            vehicle1.BodyNumber = "";
            vehicle1.BodyStyle = "";
            vehicle1.Categories = "";
            vehicle1.Colour = "";
            vehicle1.CurrentMilage = 0;
            vehicle1.CurrentMilageComment = "Mileage at purchase";
            vehicle1.CurrentValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            vehicle1.DateBuilt = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.DatePurchased = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.DateScrapped = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.DateSold = new System.DateTime(2009, 7, 21, 21, 3, 21, 798);
            vehicle1.DeleteOnSave = true;
            vehicle1.EngineNumber = "";
            vehicle1.EngineSize = 0;
            vehicle1.ExcludeMonitor = false;
            vehicle1.FuelTankCapacity = 0F;
            vehicle1.FuelType = 0;
            vehicle1.HistoryNotes = "";
            vehicle1.ID = 0;
            vehicle1.InsuranceDue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.InsurancePolicyID = 0;
            vehicle1.Location = "";
            picture1.Caption = "";
            picture1.DeleteOnSave = false;
            picture1.ExcludeRandom = false;
            picture1.ID = 0;
            picture1.ImageDate = new System.DateTime(2008, 5, 5, 20, 44, 55, 765);
            picture1.LinkToFile = true;
            picture1.MainImage = null;
            picture1.Notes = "";
            picture1.ParentID = 0;
            picture1.ParentType = MyGarage.PARENT_TYPES.PARENT_TYPE_VEHICLE;
            picture1.Sequence = 0;
            picture1.Thumbnail = null;
            vehicle1.MainImage = picture1;
            vehicle1.Make = "";
            vehicle1.MilageAtPurchase = 0;
            vehicle1.MilageAtSale = 0;
            vehicle1.MilageDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.Model = "";
            vehicle1.MOTDue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.Notes = "";
            vehicle1.NumberDoors = 0;
            vehicle1.NumberPlateStyle = 0;
            vehicle1.NumPreviousOwners = 0;
            vehicle1.OwnerContactID = 0;
            vehicle1.PictureID = 0;
            vehicle1.PriceGuideCondition = ((short)(300));
            vehicle1.PriceGuideID = 0;
            vehicle1.PurchasedFrom = "";
            vehicle1.PurchaseNotes = "";
            vehicle1.Registration = "";
            vehicle1.RegistrationDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.SaleNotes = "";
            vehicle1.Sold = false;
            vehicle1.SoldFor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            vehicle1.SoldTo = "";
            vehicle1.SORN = false;
            vehicle1.TaxDue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.Trim = "";
            vehicle1.TyrePressure = "";
            vehicle1.TyreSize = "";
            vehicle1.ValueDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.VIN = "";
            task1.Vehicle = vehicle1;
            task1.VehicleID = 0;
            task1.Category = "";
            task1.DateCompleted = new System.DateTime(2009, 7, 21, 21, 3, 21, 814);
            task1.DateStamp = new System.DateTime(2008, 5, 5, 20, 44, 55, 171);
            task1.DeleteOnSave = false;
            task1.Details = "";
            task1.DueBy = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            task1.ID = 0;
            task1.Milage = 0;
            task1.NotesDone = "";
            task1.ParentID = 0;
            task1.ParentType = MyGarage.PARENT_TYPES.NONE;
            task1.Priority = MyGarage.TASK_PRIORITIES.NONE;
            task1.Sequence = 0;
            task1.StartMileage = 0;
            task1.Status = MyGarage.TASK_STATUS.NOT_DONE;
            task1.Subject = "";
            task1.Summary = false;
            task1.SummaryNotes = "";
            this.uc_TaskDetail.Task = task1;
            this.uc_TaskDetail.Visible = false;
            this.uc_TaskDetail.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.Control_OnDataChanged);
            // 
            // uc_TaskTable
            // 
            this.uc_TaskTable.BackColor = System.Drawing.Color.Transparent;
            this.uc_TaskTable.Caption = "Tasks";
            this.uc_TaskTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_TaskTable.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_TaskTable.IconImage")));
            this.uc_TaskTable.Location = new System.Drawing.Point(0, 0);
            this.uc_TaskTable.Name = "uc_TaskTable";
            this.uc_TaskTable.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_TaskTable.ShowTitleBar = true;
            this.uc_TaskTable.Size = new System.Drawing.Size(750, 203);
            this.uc_TaskTable.TabIndex = 0;
            this.uc_TaskTable.SelectionChanged += new MyGarage.Controls.Window.SelectionChangedEventHandler(this.uc_TaskTable_SelectionChanged);
            this.uc_TaskTable.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.Control_OnDataChanged);
            // 
            // Tasks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 640);
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = false;
            this.Name = "Tasks";
            this.Load += new System.EventHandler(this.frmTasks_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
