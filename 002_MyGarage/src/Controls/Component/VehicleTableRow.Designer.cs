namespace MyGarage.Controls.Component
{
    partial class VehicleTableRow
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                mobj_Car = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VehicleTableRow));
            this.pic_Thumbnail = new System.Windows.Forms.PictureBox();
            this.mnu_Picture = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_pic_Properties = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_pic_fullscreen = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_Detail = new System.Windows.Forms.Label();
            this.lbl_TaxCaption = new System.Windows.Forms.Label();
            this.lbl_LabelMOT = new System.Windows.Forms.Label();
            this.lbl_LabelInsurance = new System.Windows.Forms.Label();
            this.lbl_LabelOdometer = new System.Windows.Forms.Label();
            this.lbl_TaxDue = new System.Windows.Forms.Label();
            this.lbl_MOTDue = new System.Windows.Forms.Label();
            this.lbl_InsuranceDue = new System.Windows.Forms.Label();
            this.cmd_Edit = new System.Windows.Forms.Button();
            this.img_Status = new System.Windows.Forms.PictureBox();
            this.o_Tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.mnu_Car = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_Properties = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_AddFuel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_AddTask = new System.Windows.Forms.ToolStripMenuItem();
            this.txt_Registration = new CalvoVex.NumberPlate();
            this.uc_Odometer = new MyGarage.Controls.Component.Odometer();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail)).BeginInit();
            this.mnu_Picture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_Status)).BeginInit();
            this.mnu_Car.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_Thumbnail
            // 
            this.pic_Thumbnail.BackColor = System.Drawing.Color.Transparent;
            this.pic_Thumbnail.ContextMenuStrip = this.mnu_Picture;
            this.pic_Thumbnail.Location = new System.Drawing.Point(3, 4);
            this.pic_Thumbnail.Name = "pic_Thumbnail";
            this.pic_Thumbnail.Size = new System.Drawing.Size(65, 60);
            this.pic_Thumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Thumbnail.TabIndex = 0;
            this.pic_Thumbnail.TabStop = false;
            // 
            // mnu_Picture
            // 
            this.mnu_Picture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_pic_Properties,
            this.mnu_pic_fullscreen});
            this.mnu_Picture.Name = "mnu_Picture";
            this.mnu_Picture.Size = new System.Drawing.Size(138, 48);
            // 
            // mnu_pic_Properties
            // 
            this.mnu_pic_Properties.Image = global::MyGarage.Properties.Resources.window_information;
            this.mnu_pic_Properties.Name = "mnu_pic_Properties";
            this.mnu_pic_Properties.Size = new System.Drawing.Size(137, 22);
            this.mnu_pic_Properties.Text = "Properties";
            this.mnu_pic_Properties.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // mnu_pic_fullscreen
            // 
            this.mnu_pic_fullscreen.Image = global::MyGarage.Properties.Resources.view;
            this.mnu_pic_fullscreen.Name = "mnu_pic_fullscreen";
            this.mnu_pic_fullscreen.Size = new System.Drawing.Size(137, 22);
            this.mnu_pic_fullscreen.Text = "Full Screen";
            this.mnu_pic_fullscreen.Click += new System.EventHandler(this.mnu_pic_fullscreen_Click);
            // 
            // lbl_Detail
            // 
            this.lbl_Detail.AutoSize = true;
            this.lbl_Detail.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Detail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Detail.Location = new System.Drawing.Point(177, 6);
            this.lbl_Detail.Name = "lbl_Detail";
            this.lbl_Detail.Size = new System.Drawing.Size(57, 20);
            this.lbl_Detail.TabIndex = 1;
            this.lbl_Detail.Text = "label1";
            // 
            // lbl_TaxCaption
            // 
            this.lbl_TaxCaption.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TaxCaption.Location = new System.Drawing.Point(112, 32);
            this.lbl_TaxCaption.Name = "lbl_TaxCaption";
            this.lbl_TaxCaption.Size = new System.Drawing.Size(81, 14);
            this.lbl_TaxCaption.TabIndex = 2;
            this.lbl_TaxCaption.Text = "Tax Due";
            // 
            // lbl_LabelMOT
            // 
            this.lbl_LabelMOT.AutoSize = true;
            this.lbl_LabelMOT.BackColor = System.Drawing.Color.Transparent;
            this.lbl_LabelMOT.Location = new System.Drawing.Point(199, 32);
            this.lbl_LabelMOT.Name = "lbl_LabelMOT";
            this.lbl_LabelMOT.Size = new System.Drawing.Size(54, 13);
            this.lbl_LabelMOT.TabIndex = 3;
            this.lbl_LabelMOT.Text = "MOT Due";
            // 
            // lbl_LabelInsurance
            // 
            this.lbl_LabelInsurance.AutoSize = true;
            this.lbl_LabelInsurance.BackColor = System.Drawing.Color.Transparent;
            this.lbl_LabelInsurance.Location = new System.Drawing.Point(285, 33);
            this.lbl_LabelInsurance.Name = "lbl_LabelInsurance";
            this.lbl_LabelInsurance.Size = new System.Drawing.Size(77, 13);
            this.lbl_LabelInsurance.TabIndex = 4;
            this.lbl_LabelInsurance.Text = "Insurance Due";
            // 
            // lbl_LabelOdometer
            // 
            this.lbl_LabelOdometer.BackColor = System.Drawing.Color.Transparent;
            this.lbl_LabelOdometer.Location = new System.Drawing.Point(391, 33);
            this.lbl_LabelOdometer.Name = "lbl_LabelOdometer";
            this.lbl_LabelOdometer.Size = new System.Drawing.Size(92, 13);
            this.lbl_LabelOdometer.TabIndex = 5;
            this.lbl_LabelOdometer.Text = "Current Odometer";
            this.lbl_LabelOdometer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl_TaxDue
            // 
            this.lbl_TaxDue.AutoSize = true;
            this.lbl_TaxDue.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TaxDue.ForeColor = System.Drawing.Color.Teal;
            this.lbl_TaxDue.Location = new System.Drawing.Point(114, 51);
            this.lbl_TaxDue.Name = "lbl_TaxDue";
            this.lbl_TaxDue.Size = new System.Drawing.Size(48, 13);
            this.lbl_TaxDue.TabIndex = 7;
            this.lbl_TaxDue.Text = "Tax Due";
            // 
            // lbl_MOTDue
            // 
            this.lbl_MOTDue.AutoSize = true;
            this.lbl_MOTDue.BackColor = System.Drawing.Color.Transparent;
            this.lbl_MOTDue.ForeColor = System.Drawing.Color.Teal;
            this.lbl_MOTDue.Location = new System.Drawing.Point(199, 51);
            this.lbl_MOTDue.Name = "lbl_MOTDue";
            this.lbl_MOTDue.Size = new System.Drawing.Size(48, 13);
            this.lbl_MOTDue.TabIndex = 8;
            this.lbl_MOTDue.Text = "Tax Due";
            // 
            // lbl_InsuranceDue
            // 
            this.lbl_InsuranceDue.AutoSize = true;
            this.lbl_InsuranceDue.BackColor = System.Drawing.Color.Transparent;
            this.lbl_InsuranceDue.ForeColor = System.Drawing.Color.Teal;
            this.lbl_InsuranceDue.Location = new System.Drawing.Point(285, 52);
            this.lbl_InsuranceDue.Name = "lbl_InsuranceDue";
            this.lbl_InsuranceDue.Size = new System.Drawing.Size(48, 13);
            this.lbl_InsuranceDue.TabIndex = 9;
            this.lbl_InsuranceDue.Text = "Tax Due";
            // 
            // cmd_Edit
            // 
            this.cmd_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.cmd_Edit.BackColor = System.Drawing.Color.Transparent;
            this.cmd_Edit.Image = global::MyGarage.Properties.Resources.window_information;
            this.cmd_Edit.Location = new System.Drawing.Point(608, 5);
            this.cmd_Edit.Name = "cmd_Edit";
            this.cmd_Edit.Size = new System.Drawing.Size(23, 24);
            this.cmd_Edit.TabIndex = 12;
            this.cmd_Edit.UseVisualStyleBackColor = false;
            this.cmd_Edit.Click += new System.EventHandler(this.cmd_Edit_Click);
            // 
            // img_Status
            // 
            this.img_Status.BackColor = System.Drawing.Color.Transparent;
            this.img_Status.Location = new System.Drawing.Point(74, 32);
            this.img_Status.Name = "img_Status";
            this.img_Status.Size = new System.Drawing.Size(32, 32);
            this.img_Status.TabIndex = 13;
            this.img_Status.TabStop = false;
            // 
            // mnu_Car
            // 
            this.mnu_Car.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_Properties,
            this.mnu_AddFuel,
            this.mnu_AddTask});
            this.mnu_Car.Name = "mnu_Car";
            this.mnu_Car.Size = new System.Drawing.Size(135, 70);
            // 
            // mnu_Properties
            // 
            this.mnu_Properties.Image = global::MyGarage.Properties.Resources.window_information;
            this.mnu_Properties.Name = "mnu_Properties";
            this.mnu_Properties.Size = new System.Drawing.Size(134, 22);
            this.mnu_Properties.Text = "Properties";
            this.mnu_Properties.Click += new System.EventHandler(this.mnu_Properties_Click);
            // 
            // mnu_AddFuel
            // 
            this.mnu_AddFuel.Image = global::MyGarage.Properties.Resources.gauge;
            this.mnu_AddFuel.Name = "mnu_AddFuel";
            this.mnu_AddFuel.Size = new System.Drawing.Size(134, 22);
            this.mnu_AddFuel.Text = "Add Fuel";
            this.mnu_AddFuel.Click += new System.EventHandler(this.mnu_AddFuel_Click);
            // 
            // mnu_AddTask
            // 
            this.mnu_AddTask.Image = global::MyGarage.Properties.Resources.gear_add;
            this.mnu_AddTask.Name = "mnu_AddTask";
            this.mnu_AddTask.Size = new System.Drawing.Size(134, 22);
            this.mnu_AddTask.Text = "Add Task";
            this.mnu_AddTask.Click += new System.EventHandler(this.mnu_AddTask_Click);
            // 
            // txt_Registration
            // 
            this.txt_Registration.AutoSize = true;
            this.txt_Registration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_Registration.BackgroundImage")));
            this.txt_Registration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.txt_Registration.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Registration.Location = new System.Drawing.Point(74, 4);
            this.txt_Registration.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txt_Registration.Name = "txt_Registration";
            this.txt_Registration.ReadOnly = true;
            this.txt_Registration.Registration = "ABC123D";
            this.txt_Registration.Size = new System.Drawing.Size(93, 22);
            this.txt_Registration.Style = CalvoVex.NumberPlate.NumberPlateStyle.PLATE_2001_On;
            this.txt_Registration.TabIndex = 11;
            // 
            // uc_Odometer
            // 
            this.uc_Odometer.BackColor = System.Drawing.Color.Transparent;
            this.uc_Odometer.Location = new System.Drawing.Point(391, 49);
            this.uc_Odometer.Margin = new System.Windows.Forms.Padding(0);
            this.uc_Odometer.Name = "uc_Odometer";
            this.uc_Odometer.NumDigits = 6;
            this.uc_Odometer.Size = new System.Drawing.Size(119, 21);
            this.uc_Odometer.TabIndex = 14;
            // 
            // VehicleTableRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ContextMenuStrip = this.mnu_Car;
            this.Controls.Add(this.pic_Thumbnail);
            this.Controls.Add(this.img_Status);
            this.Controls.Add(this.cmd_Edit);
            this.Controls.Add(this.lbl_TaxCaption);
            this.Controls.Add(this.txt_Registration);
            this.Controls.Add(this.lbl_TaxDue);
            this.Controls.Add(this.lbl_Detail);
            this.Controls.Add(this.uc_Odometer);
            this.Controls.Add(this.lbl_MOTDue);
            this.Controls.Add(this.lbl_LabelMOT);
            this.Controls.Add(this.lbl_InsuranceDue);
            this.Controls.Add(this.lbl_LabelOdometer);
            this.Controls.Add(this.lbl_LabelInsurance);
            this.Name = "VehicleTableRow";
            this.Size = new System.Drawing.Size(634, 74);
            this.Load += new System.EventHandler(this.CarTableRow_Load);
            this.DoubleClick += new System.EventHandler(this.CarTableRow_DoubleClick);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CarTableRow_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Thumbnail)).EndInit();
            this.mnu_Picture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img_Status)).EndInit();
            this.mnu_Car.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_Thumbnail;
        private System.Windows.Forms.Label lbl_Detail;
        private System.Windows.Forms.Label lbl_TaxCaption;
        private System.Windows.Forms.Label lbl_LabelMOT;
        private System.Windows.Forms.Label lbl_LabelInsurance;
        private System.Windows.Forms.Label lbl_LabelOdometer;
        private System.Windows.Forms.Label lbl_TaxDue;
        private System.Windows.Forms.Label lbl_MOTDue;
        private System.Windows.Forms.Label lbl_InsuranceDue;
        private CalvoVex.NumberPlate txt_Registration;
        private System.Windows.Forms.Button cmd_Edit;
        private System.Windows.Forms.PictureBox img_Status;
        private System.Windows.Forms.ToolTip o_Tooltip;
        private System.Windows.Forms.ContextMenuStrip mnu_Car;
        private System.Windows.Forms.ToolStripMenuItem mnu_Properties;
        private System.Windows.Forms.ContextMenuStrip mnu_Picture;
        private System.Windows.Forms.ToolStripMenuItem mnu_pic_Properties;
        private System.Windows.Forms.ToolStripMenuItem mnu_pic_fullscreen;
        private System.Windows.Forms.ToolStripMenuItem mnu_AddFuel;
        private System.Windows.Forms.ToolStripMenuItem mnu_AddTask;
        private Odometer uc_Odometer;
    }
}
