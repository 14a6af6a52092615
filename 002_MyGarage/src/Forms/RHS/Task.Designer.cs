namespace MyGarage.Forms.RHS
{
    partial class Task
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Task));
            MyGarage.BO.Task task1 = new MyGarage.BO.Task();
            MyGarage.BO.Vehicle vehicle1 = new MyGarage.BO.Vehicle();
            MyGarage.BO.Picture picture1 = new MyGarage.BO.Picture();
            this.uc_taskDetail = new MyGarage.Controls.Window.TaskDetail();
            this.SuspendLayout();
            // 
            // uc_taskDetail
            // 
            this.uc_taskDetail.BackColor = System.Drawing.Color.Transparent;
            this.uc_taskDetail.Caption = "Task Detail";
            this.uc_taskDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_taskDetail.IconImage = ((System.Drawing.Image)(resources.GetObject("uc_taskDetail.IconImage")));
            this.uc_taskDetail.Location = new System.Drawing.Point(0, 0);
            this.uc_taskDetail.Name = "uc_taskDetail";
            this.uc_taskDetail.Padding = new System.Windows.Forms.Padding(4, 32, 4, 8);
            this.uc_taskDetail.ShowTitleBar = true;
            this.uc_taskDetail.Size = new System.Drawing.Size(649, 559);
            this.uc_taskDetail.TabIndex = 6;
            task1.ActionBy = "";
            task1.ActionByContactID = 0;
            vehicle1.AmountPaid = new decimal(new int[] {
            0,
            0,
            0,
            0});
            vehicle1.BHP = 0F;
            vehicle1.BodyStyle = "";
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
            vehicle1.DateSold = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.DeleteOnSave = false;
            vehicle1.EngineNumber = "";
            vehicle1.EngineSize = 0;
            vehicle1.FuelType = 0;
            vehicle1.ID = 0;
            vehicle1.InsuranceDue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            vehicle1.InsurancePolicyID = 0;
            vehicle1.Location = "";
            picture1.Caption = "";
            picture1.DeleteOnSave = false;
            picture1.ExcludeRandom = false;
            picture1.ID = 0;
            picture1.ImageDate = new System.DateTime(2008, 1, 4, 12, 39, 55, 600);
            picture1.MainImage = null;
            picture1.Notes = "";
            picture1.ParentID = 0;
            picture1.ParentType = PARENT_TYPES.PARENT_TYPE_FUEL;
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
            vehicle1.PictureID = 0;
            vehicle1.PriceGuideCondition = 300;
            vehicle1.PriceGuideID = 0;
            vehicle1.PurchasedFrom = "";
            vehicle1.Registration = "";
            vehicle1.RegistrationDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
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
            task1.DateCompleted = new System.DateTime(2008, 8, 7, 11, 41, 36, 869);
            task1.DateStamp = new System.DateTime(2007, 12, 5, 21, 23, 12, 640);
            task1.DeleteOnSave = false;
            task1.Details = "";
            task1.DueBy = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            task1.ID = 0;
            task1.Milage = 0;
            task1.NotesDone = "";
            task1.ParentID = 0;
            task1.ParentType = PARENT_TYPES.NONE;
            task1.Priority = TASK_PRIORITIES.NONE;
            task1.Sequence = 0;
            task1.Status = TASK_STATUS.NOT_DONE;
            task1.Subject = "";
            this.uc_taskDetail.Task = task1;
            this.uc_taskDetail.OnDataChanged += new MyGarage.Controls.Window.OnDataChanged_EventHandler(this.Control_OnDataChanged);
            // 
            // Task
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(649, 559);
            this.Controls.Add(this.uc_taskDetail);
            this.Name = "Task";
            this.ResumeLayout(false);
        }

        #endregion

        private MyGarage.Controls.Window.TaskDetail uc_taskDetail;
    }
}
