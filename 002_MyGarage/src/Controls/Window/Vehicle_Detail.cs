/*
 * Shows one vehicle in a window: its make and model, number plate, picture and location, plus
 * either a current-status panel or a sold panel. Setting Car stores the vehicle and calls Refresh,
 * which copies the vehicle's values into the controls and picks which of the two panels is shown.
 * The edit and print buttons pass the vehicle's ID on to a properties dialogue and a print
 * dialogue. UpdateFromDataChanged listens for change notices about this vehicle and either reloads
 * and redraws it or hides the window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MyGarage;
using MyGarage.BO;
using MyGarage.Controls.Component;
using MyGarage.General;
using MyGarage.DataChanged;

namespace MyGarage.Controls.Window
{
	/// <summary>
	/// Window showing the details of a single vehicle
	/// </summary>
	
	#region Control

	internal class Vehicle_Detail : BaseWindow
	{
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				mobj_Car = null;
				components.Dispose();
			}
			// Base disposal runs on every path, including when disposing is false.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label lblInsuranceDue;
		private System.Windows.Forms.Label lblTAXDue;
		private System.Windows.Forms.Label lblMOTDue;
		private System.Windows.Forms.Label lbl_CurrentOdometer;
		private CalvoVex.NumberPlate txtRegistration;
		private CalvoVex.NumberPlate uc_Registration;
		private PictureBox uc_Picture;
		private TextBox txt_MOTDue;
		private TextBox txt_TaxDue;
		private TextBox txt_InsuranceDue;
		private Label lbl_Location;
		private Label lbl_MilageComment;
		private Label lbl_MOTDays;  
		private Label lbl_TaxDays;
		private Label lbl_InsuranceDays;
		private TitleButton cmd_Edit;
		private Label lbl_MakeModel;
		private Odometer uc_Odometer;
		private RoundedBox pnl_Current;
		private CalvoVex.ProgressBar uc_Prog_MOT;
		private CalvoVex.ProgressBar uc_Prog_Ins;
		private CalvoVex.ProgressBar uc_Prog_TAX;
		private CalvoVex.LED LED_MOT;
		private CalvoVex.LED LED_Insurance;
		private CalvoVex.LED LED_Tax;
		private Panel pnl_Top;
		private RoundedBox pnl_Sold;
		private Label lbl_Completed;
		private Label lbl_OwnedFor;
		private Label label3;
		private Label label2;
		private Label lbl_OdometerSale;
		private Odometer uc_Odometer_sale;
		private Label lbl_SoldOn;
		private Label label10;
		private TitleButton cmd_Print;
		private CalvoVex.ProgressBar uc_Prog_Fuel;
		private Label label5;
		private Label lbl_FuelEstimateLitres;
		private Panel pnl_FuelChart;
		private CalvoVex.LED led1;

		/// <summary>
		/// Builds the control tree: pnl_Top is docked at the top and holds the picture, title,
		/// plate and both RoundedBox panels. The fuel chart sits inside pnl_Current and starts
		/// hidden, and pnl_Sold starts hidden at its own position. Layout is suspended while
		/// children are added and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Vehicle_Detail));
			this.label22 = new System.Windows.Forms.Label();
			this.lblInsuranceDue = new System.Windows.Forms.Label();
			this.lblTAXDue = new System.Windows.Forms.Label();
			this.lblMOTDue = new System.Windows.Forms.Label();
			this.lbl_CurrentOdometer = new System.Windows.Forms.Label();
			this.txtRegistration = new CalvoVex.NumberPlate();
			this.uc_Registration = new CalvoVex.NumberPlate();
			this.uc_Picture = new PictureBox();
			this.txt_MOTDue = new System.Windows.Forms.TextBox();
			this.txt_TaxDue = new System.Windows.Forms.TextBox();
			this.txt_InsuranceDue = new System.Windows.Forms.TextBox();
			this.lbl_Location = new System.Windows.Forms.Label();
			this.lbl_MilageComment = new System.Windows.Forms.Label();
			this.lbl_MOTDays = new System.Windows.Forms.Label();
			this.lbl_TaxDays = new System.Windows.Forms.Label();
			this.lbl_InsuranceDays = new System.Windows.Forms.Label();
			this.cmd_Edit = new MyGarage.Controls.Component.TitleButton();
			this.lbl_MakeModel = new System.Windows.Forms.Label();
			this.uc_Odometer = new MyGarage.Controls.Component.Odometer();
			this.pnl_Current = new MyGarage.Controls.Component.RoundedBox();
			this.pnl_FuelChart = new System.Windows.Forms.Panel();
			this.led1 = new CalvoVex.LED();
			this.label5 = new System.Windows.Forms.Label();
			this.lbl_FuelEstimateLitres = new System.Windows.Forms.Label();
			this.uc_Prog_Fuel = new CalvoVex.ProgressBar();
			this.LED_Insurance = new CalvoVex.LED();
			this.LED_Tax = new CalvoVex.LED();
			this.LED_MOT = new CalvoVex.LED();
			this.uc_Prog_Ins = new CalvoVex.ProgressBar();
			this.uc_Prog_TAX = new CalvoVex.ProgressBar();
			this.uc_Prog_MOT = new CalvoVex.ProgressBar();
			this.pnl_Sold = new MyGarage.Controls.Component.RoundedBox();
			this.lbl_Completed = new System.Windows.Forms.Label();
			this.lbl_OwnedFor = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbl_OdometerSale = new System.Windows.Forms.Label();
			this.uc_Odometer_sale = new MyGarage.Controls.Component.Odometer();
			this.lbl_SoldOn = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.pnl_Top = new System.Windows.Forms.Panel();
			this.cmd_Print = new MyGarage.Controls.Component.TitleButton();
			this.pnl_Current.SuspendLayout();
			this.pnl_FuelChart.SuspendLayout();
			this.pnl_Sold.SuspendLayout();
			this.pnl_Top.SuspendLayout();
			this.SuspendLayout();
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.BackColor = System.Drawing.Color.White;
			this.label22.Location = new System.Drawing.Point(47, 134);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(48, 13);
			this.label22.TabIndex = 130;
			this.label22.Text = "Location";
			// 
			// lblInsuranceDue
			// 
			this.lblInsuranceDue.AutoSize = true;
			this.lblInsuranceDue.BackColor = System.Drawing.Color.White;
			this.lblInsuranceDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInsuranceDue.Location = new System.Drawing.Point(37, 60);
			this.lblInsuranceDue.Name = "lblInsuranceDue";
			this.lblInsuranceDue.Size = new System.Drawing.Size(63, 13);
			this.lblInsuranceDue.TabIndex = 126;
			this.lblInsuranceDue.Text = "Insurance";
			this.lblInsuranceDue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTAXDue
			// 
			this.lblTAXDue.AutoSize = true;
			this.lblTAXDue.BackColor = System.Drawing.Color.White;
			this.lblTAXDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTAXDue.Location = new System.Drawing.Point(37, 36);
			this.lblTAXDue.Name = "lblTAXDue";
			this.lblTAXDue.Size = new System.Drawing.Size(58, 13);
			this.lblTAXDue.TabIndex = 123;
			this.lblTAXDue.Text = "TAX Due";
			this.lblTAXDue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMOTDue
			// 
			this.lblMOTDue.AutoSize = true;
			this.lblMOTDue.BackColor = System.Drawing.Color.White;
			this.lblMOTDue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMOTDue.Location = new System.Drawing.Point(37, 12);
			this.lblMOTDue.Name = "lblMOTDue";
			this.lblMOTDue.Size = new System.Drawing.Size(61, 13);
			this.lblMOTDue.TabIndex = 122;
			this.lblMOTDue.Text = "MOT Due";
			this.lblMOTDue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_CurrentOdometer
			// 
			this.lbl_CurrentOdometer.BackColor = System.Drawing.Color.White;
			this.lbl_CurrentOdometer.Location = new System.Drawing.Point(3, 113);
			this.lbl_CurrentOdometer.Name = "lbl_CurrentOdometer";
			this.lbl_CurrentOdometer.Size = new System.Drawing.Size(97, 15);
			this.lbl_CurrentOdometer.TabIndex = 120;
			this.lbl_CurrentOdometer.Text = "Current Odometer";
			this.lbl_CurrentOdometer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtRegistration
			// 
			this.txtRegistration.AutoSize = true;
			this.txtRegistration.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.txtRegistration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtRegistration.BackgroundImage")));
			this.txtRegistration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.txtRegistration.Font = new System.Drawing.Font("Arial Black", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtRegistration.Location = new System.Drawing.Point(276, 71);
			this.txtRegistration.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.txtRegistration.Name = "txtRegistration";
			this.txtRegistration.ReadOnly = true;
			this.txtRegistration.Registration = "AB123ABC";
			this.txtRegistration.Size = new System.Drawing.Size(76, 26);
			this.txtRegistration.Style = CalvoVex.SpecialNumberPlate.FrontOnePhoto;
			this.txtRegistration.TabIndex = 134;
			// 
			// uc_Registration
			// 
			this.uc_Registration.AutoSize = true;
			this.uc_Registration.BackColor = System.Drawing.Color.White;
			this.uc_Registration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uc_Registration.BackgroundImage")));
			this.uc_Registration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.uc_Registration.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uc_Registration.Location = new System.Drawing.Point(41, 3);
			this.uc_Registration.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.uc_Registration.Name = "uc_Registration";
			this.uc_Registration.ReadOnly = true;
			this.uc_Registration.Registration = "XY12ZZZ";
			this.uc_Registration.Size = new System.Drawing.Size(93, 22);
			this.uc_Registration.Style = CalvoVex.SpecialNumberPlate.FrontOnePhoto;
			this.uc_Registration.TabIndex = 134;
			// 
			// uc_Picture
			// 
			this.uc_Picture.AutoRandom = false;
			this.uc_Picture.BackColor = System.Drawing.Color.Transparent;
			this.uc_Picture.Caption = "Caption";
			this.uc_Picture.IconImage = null;
			this.uc_Picture.Location = new System.Drawing.Point(5, 27);
			this.uc_Picture.Name = "uc_Picture";
			this.uc_Picture.Padding = new System.Windows.Forms.Padding(4, 4, 4, 8);
			this.uc_Picture.Random = false;
			this.uc_Picture.ShowTitleBar = false;
			this.uc_Picture.Size = new System.Drawing.Size(170, 157);
			this.uc_Picture.TabIndex = 135;
			// 
			// txt_MOTDue
			// 
			this.txt_MOTDue.BackColor = System.Drawing.Color.White;
			this.txt_MOTDue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_MOTDue.Location = new System.Drawing.Point(123, 14);
			this.txt_MOTDue.Name = "txt_MOTDue";
			this.txt_MOTDue.ReadOnly = true;
			this.txt_MOTDue.Size = new System.Drawing.Size(89, 13);
			this.txt_MOTDue.TabIndex = 136;
			this.txt_MOTDue.Text = "MOT_Date";
			this.txt_MOTDue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt_TaxDue
			// 
			this.txt_TaxDue.BackColor = System.Drawing.Color.White;
			this.txt_TaxDue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_TaxDue.Location = new System.Drawing.Point(117, 38);
			this.txt_TaxDue.Name = "txt_TaxDue";
			this.txt_TaxDue.ReadOnly = true;
			this.txt_TaxDue.Size = new System.Drawing.Size(95, 13);
			this.txt_TaxDue.TabIndex = 137;
			this.txt_TaxDue.Text = "TAX_Date";
			this.txt_TaxDue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt_InsuranceDue
			// 
			this.txt_InsuranceDue.BackColor = System.Drawing.Color.White;
			this.txt_InsuranceDue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txt_InsuranceDue.Location = new System.Drawing.Point(117, 62);
			this.txt_InsuranceDue.Name = "txt_InsuranceDue";
			this.txt_InsuranceDue.ReadOnly = true;
			this.txt_InsuranceDue.Size = new System.Drawing.Size(95, 13);
			this.txt_InsuranceDue.TabIndex = 138;
			this.txt_InsuranceDue.Text = "Insurance";
			this.txt_InsuranceDue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbl_Location
			// 
			this.lbl_Location.AutoSize = true;
			this.lbl_Location.BackColor = System.Drawing.Color.White;
			this.lbl_Location.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Location.ForeColor = System.Drawing.Color.Teal;
			this.lbl_Location.Location = new System.Drawing.Point(98, 133);
			this.lbl_Location.Name = "lbl_Location";
			this.lbl_Location.Size = new System.Drawing.Size(56, 13);
			this.lbl_Location.TabIndex = 140;
			this.lbl_Location.Text = "Location";
			// 
			// lbl_MilageComment
			// 
			this.lbl_MilageComment.BackColor = System.Drawing.Color.White;
			this.lbl_MilageComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_MilageComment.ForeColor = System.Drawing.Color.Teal;
			this.lbl_MilageComment.Location = new System.Drawing.Point(235, 111);
			this.lbl_MilageComment.Name = "lbl_MilageComment";
			this.lbl_MilageComment.Size = new System.Drawing.Size(259, 17);
			this.lbl_MilageComment.TabIndex = 141;
			this.lbl_MilageComment.Text = "Mileage Date";
			// 
			// lbl_MOTDays
			// 
			this.lbl_MOTDays.AutoSize = true;
			this.lbl_MOTDays.BackColor = System.Drawing.Color.White;
			this.lbl_MOTDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_MOTDays.ForeColor = System.Drawing.Color.Teal;
			this.lbl_MOTDays.Location = new System.Drawing.Point(378, 14);
			this.lbl_MOTDays.Name = "lbl_MOTDays";
			this.lbl_MOTDays.Size = new System.Drawing.Size(58, 13);
			this.lbl_MOTDays.TabIndex = 142;
			this.lbl_MOTDays.Text = "MOT Days";
			// 
			// lbl_TaxDays
			// 
			this.lbl_TaxDays.AutoSize = true;
			this.lbl_TaxDays.BackColor = System.Drawing.Color.White;
			this.lbl_TaxDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_TaxDays.ForeColor = System.Drawing.Color.Teal;
			this.lbl_TaxDays.Location = new System.Drawing.Point(378, 38);
			this.lbl_TaxDays.Name = "lbl_TaxDays";
			this.lbl_TaxDays.Size = new System.Drawing.Size(58, 13);
			this.lbl_TaxDays.TabIndex = 143;
			this.lbl_TaxDays.Text = "MOT Days";
			// 
			// lbl_InsuranceDays
			// 
			this.lbl_InsuranceDays.AutoSize = true;
			this.lbl_InsuranceDays.BackColor = System.Drawing.Color.White;
			this.lbl_InsuranceDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_InsuranceDays.ForeColor = System.Drawing.Color.Teal;
			this.lbl_InsuranceDays.Location = new System.Drawing.Point(378, 62);
			this.lbl_InsuranceDays.Name = "lbl_InsuranceDays";
			this.lbl_InsuranceDays.Size = new System.Drawing.Size(58, 13);
			this.lbl_InsuranceDays.TabIndex = 144;
			this.lbl_InsuranceDays.Text = "MOT Days";
			// 
			// cmd_Edit
			// 
			this.cmd_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmd_Edit.IconIndex = 3;
			this.cmd_Edit.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Properties;
			this.cmd_Edit.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Edit.Image")));
			this.cmd_Edit.Location = new System.Drawing.Point(665, 4);
			this.cmd_Edit.Margin = new System.Windows.Forms.Padding(0);
			this.cmd_Edit.MaximumSize = new System.Drawing.Size(23, 23);
			this.cmd_Edit.MinimumSize = new System.Drawing.Size(23, 23);
			this.cmd_Edit.Name = "cmd_Edit";
			this.cmd_Edit.Size = new System.Drawing.Size(23, 23);
			this.cmd_Edit.TabIndex = 145;
			this.cmd_Edit.ToolTipText = "Properties";
			this.cmd_Edit.UseVisualStyleBackColor = true;
			this.cmd_Edit.Click += new System.EventHandler(this.cmd_Edit_Click);
			// 
			// lbl_MakeModel
			// 
			this.lbl_MakeModel.AutoSize = true;
			this.lbl_MakeModel.BackColor = System.Drawing.Color.White;
			this.lbl_MakeModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_MakeModel.ForeColor = System.Drawing.Color.Teal;
			this.lbl_MakeModel.Location = new System.Drawing.Point(181, 3);
			this.lbl_MakeModel.Name = "lbl_MakeModel";
			this.lbl_MakeModel.Size = new System.Drawing.Size(136, 24);
			this.lbl_MakeModel.TabIndex = 147;
			this.lbl_MakeModel.Text = "Make / Model";
			// 
			// uc_Odometer
			// 
			this.uc_Odometer.Location = new System.Drawing.Point(101, 109);
			this.uc_Odometer.Margin = new System.Windows.Forms.Padding(0);
			this.uc_Odometer.Name = "uc_Odometer";
			this.uc_Odometer.NumDigits = 6;
			this.uc_Odometer.Size = new System.Drawing.Size(123, 21);
			this.uc_Odometer.TabIndex = 148;
			// 
			// pnl_Current
			// 
			this.pnl_Current.BackColor = System.Drawing.Color.White;
			this.pnl_Current.Controls.Add(this.lblInsuranceDue);
			this.pnl_Current.Controls.Add(this.lblTAXDue);
			this.pnl_Current.Controls.Add(this.lblMOTDue);
			this.pnl_Current.Controls.Add(this.pnl_FuelChart);
			this.pnl_Current.Controls.Add(this.LED_Insurance);
			this.pnl_Current.Controls.Add(this.LED_Tax);
			this.pnl_Current.Controls.Add(this.LED_MOT);
			this.pnl_Current.Controls.Add(this.uc_Prog_Ins);
			this.pnl_Current.Controls.Add(this.uc_Prog_TAX);
			this.pnl_Current.Controls.Add(this.uc_Prog_MOT);
			this.pnl_Current.Controls.Add(this.uc_Odometer);
			this.pnl_Current.Controls.Add(this.lbl_InsuranceDays);
			this.pnl_Current.Controls.Add(this.lbl_TaxDays);
			this.pnl_Current.Controls.Add(this.lbl_Location);
			this.pnl_Current.Controls.Add(this.lbl_MOTDays);
			this.pnl_Current.Controls.Add(this.lbl_MilageComment);
			this.pnl_Current.Controls.Add(this.txt_InsuranceDue);
			this.pnl_Current.Controls.Add(this.txt_TaxDue);
			this.pnl_Current.Controls.Add(this.txt_MOTDue);
			this.pnl_Current.Controls.Add(this.label22);
			this.pnl_Current.Controls.Add(this.lbl_CurrentOdometer);
			this.pnl_Current.Location = new System.Drawing.Point(181, 27);
			this.pnl_Current.Name = "pnl_Current";
			this.pnl_Current.Size = new System.Drawing.Size(503, 153);
			this.pnl_Current.TabIndex = 152;
			// 
			// pnl_FuelChart
			// 
			this.pnl_FuelChart.Controls.Add(this.led1);
			this.pnl_FuelChart.Controls.Add(this.label5);
			this.pnl_FuelChart.Controls.Add(this.lbl_FuelEstimateLitres);
			this.pnl_FuelChart.Controls.Add(this.uc_Prog_Fuel);
			this.pnl_FuelChart.Location = new System.Drawing.Point(15, 82);
			this.pnl_FuelChart.Name = "pnl_FuelChart";
			this.pnl_FuelChart.Size = new System.Drawing.Size(476, 26);
			this.pnl_FuelChart.TabIndex = 161;
			this.pnl_FuelChart.Visible = false;
			// 
			// led1
			// 
			this.led1.Colour = CalvoVex.LEDColours.Green;
			this.led1.Flash = false;
			this.led1.FlashRate = 1000;
			this.led1.Location = new System.Drawing.Point(0, 0);
			this.led1.Name = "led1";
			this.led1.Size = new System.Drawing.Size(16, 16);
			this.led1.TabIndex = 161;
			this.led1.Visible = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.White;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(22, 3);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 13);
			this.label5.TabIndex = 159;
			this.label5.Text = "Fuel Estimate";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_FuelEstimateLitres
			// 
			this.lbl_FuelEstimateLitres.AutoSize = true;
			this.lbl_FuelEstimateLitres.BackColor = System.Drawing.Color.White;
			this.lbl_FuelEstimateLitres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_FuelEstimateLitres.ForeColor = System.Drawing.Color.Teal;
			this.lbl_FuelEstimateLitres.Location = new System.Drawing.Point(363, 3);
			this.lbl_FuelEstimateLitres.Name = "lbl_FuelEstimateLitres";
			this.lbl_FuelEstimateLitres.Size = new System.Drawing.Size(58, 13);
			this.lbl_FuelEstimateLitres.TabIndex = 160;
			this.lbl_FuelEstimateLitres.Text = "MOT Days";
			// 
			// uc_Prog_Fuel
			// 
			this.uc_Prog_Fuel.Colour = System.Drawing.Color.Green;
			this.uc_Prog_Fuel.Colour2 = System.Drawing.Color.LightGreen;
			this.uc_Prog_Fuel.Location = new System.Drawing.Point(203, 0);
			this.uc_Prog_Fuel.MaxValue = 100;
			this.uc_Prog_Fuel.Name = "uc_Prog_Fuel";
			this.uc_Prog_Fuel.Size = new System.Drawing.Size(154, 23);
			this.uc_Prog_Fuel.TabIndex = 158;
			this.uc_Prog_Fuel.Value = 0;
			// 
			// LED_Insurance
			// 
			this.LED_Insurance.Colour = CalvoVex.LEDColours.Green;
			this.LED_Insurance.Flash = false;
			this.LED_Insurance.FlashRate = 1000;
			this.LED_Insurance.Location = new System.Drawing.Point(15, 57);
			this.LED_Insurance.Name = "LED_Insurance";
			this.LED_Insurance.Size = new System.Drawing.Size(16, 16);
			this.LED_Insurance.TabIndex = 157;
			// 
			// LED_Tax
			// 
			this.LED_Tax.Colour = CalvoVex.LEDColours.Green;
			this.LED_Tax.Flash = false;
			this.LED_Tax.FlashRate = 1000;
			this.LED_Tax.Location = new System.Drawing.Point(15, 33);
			this.LED_Tax.Name = "LED_Tax";
			this.LED_Tax.Size = new System.Drawing.Size(16, 16);
			this.LED_Tax.TabIndex = 156;
			// 
			// LED_MOT
			// 
			this.LED_MOT.Colour = CalvoVex.LEDColours.Green;
			this.LED_MOT.Flash = false;
			this.LED_MOT.FlashRate = 1000;
			this.LED_MOT.Location = new System.Drawing.Point(15, 9);
			this.LED_MOT.Name = "LED_MOT";
			this.LED_MOT.Size = new System.Drawing.Size(16, 16);
			this.LED_MOT.TabIndex = 155;
			// 
			// uc_Prog_Ins
			// 
			this.uc_Prog_Ins.Colour = System.Drawing.Color.Green;
			this.uc_Prog_Ins.Colour2 = System.Drawing.Color.LightGreen;
			this.uc_Prog_Ins.Location = new System.Drawing.Point(218, 58);
			this.uc_Prog_Ins.MaxValue = 100;
			this.uc_Prog_Ins.Name = "uc_Prog_Ins";
			this.uc_Prog_Ins.Size = new System.Drawing.Size(154, 23);
			this.uc_Prog_Ins.TabIndex = 154;
			this.uc_Prog_Ins.Value = 0;
			// 
			// uc_Prog_TAX
			// 
			this.uc_Prog_TAX.Colour = System.Drawing.Color.Green;
			this.uc_Prog_TAX.Colour2 = System.Drawing.Color.LightGreen;
			this.uc_Prog_TAX.Location = new System.Drawing.Point(218, 33);
			this.uc_Prog_TAX.MaxValue = 100;
			this.uc_Prog_TAX.Name = "uc_Prog_TAX";
			this.uc_Prog_TAX.Size = new System.Drawing.Size(154, 23);
			this.uc_Prog_TAX.TabIndex = 153;
			this.uc_Prog_TAX.Value = 0;
			// 
			// uc_Prog_MOT
			// 
			this.uc_Prog_MOT.Colour = System.Drawing.Color.Green;
			this.uc_Prog_MOT.Colour2 = System.Drawing.Color.LightGreen;
			this.uc_Prog_MOT.Location = new System.Drawing.Point(218, 9);
			this.uc_Prog_MOT.MaxValue = 100;
			this.uc_Prog_MOT.Name = "uc_Prog_MOT";
			this.uc_Prog_MOT.Size = new System.Drawing.Size(154, 23);
			this.uc_Prog_MOT.TabIndex = 152;
			this.uc_Prog_MOT.Value = 0;
			// 
			// pnl_Sold
			// 
			this.pnl_Sold.BackColor = System.Drawing.Color.White;
			this.pnl_Sold.Controls.Add(this.lbl_Completed);
			this.pnl_Sold.Controls.Add(this.lbl_OwnedFor);
			this.pnl_Sold.Controls.Add(this.label3);
			this.pnl_Sold.Controls.Add(this.label2);
			this.pnl_Sold.Controls.Add(this.lbl_OdometerSale);
			this.pnl_Sold.Controls.Add(this.uc_Odometer_sale);
			this.pnl_Sold.Controls.Add(this.lbl_SoldOn);
			this.pnl_Sold.Controls.Add(this.label10);
			this.pnl_Sold.Location = new System.Drawing.Point(357, 16);
			this.pnl_Sold.Name = "pnl_Sold";
			this.pnl_Sold.Size = new System.Drawing.Size(494, 157);
			this.pnl_Sold.TabIndex = 158;
			this.pnl_Sold.Visible = false;
			// 
			// lbl_Completed
			// 
			this.lbl_Completed.AutoSize = true;
			this.lbl_Completed.BackColor = System.Drawing.Color.White;
			this.lbl_Completed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Completed.ForeColor = System.Drawing.Color.Teal;
			this.lbl_Completed.Location = new System.Drawing.Point(113, 110);
			this.lbl_Completed.Name = "lbl_Completed";
			this.lbl_Completed.Size = new System.Drawing.Size(58, 13);
			this.lbl_Completed.TabIndex = 153;
			this.lbl_Completed.Text = "MOT Days";
			// 
			// lbl_OwnedFor
			// 
			this.lbl_OwnedFor.AutoSize = true;
			this.lbl_OwnedFor.BackColor = System.Drawing.Color.White;
			this.lbl_OwnedFor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_OwnedFor.ForeColor = System.Drawing.Color.Teal;
			this.lbl_OwnedFor.Location = new System.Drawing.Point(113, 88);
			this.lbl_OwnedFor.Name = "lbl_OwnedFor";
			this.lbl_OwnedFor.Size = new System.Drawing.Size(58, 13);
			this.lbl_OwnedFor.TabIndex = 152;
			this.lbl_OwnedFor.Text = "MOT Days";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.White;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(39, 110);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(57, 13);
			this.label3.TabIndex = 151;
			this.label3.Text = "Completed";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.White;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(39, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 13);
			this.label2.TabIndex = 150;
			this.label2.Text = "Owned for";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_OdometerSale
			// 
			this.lbl_OdometerSale.AutoSize = true;
			this.lbl_OdometerSale.BackColor = System.Drawing.Color.White;
			this.lbl_OdometerSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_OdometerSale.Location = new System.Drawing.Point(9, 54);
			this.lbl_OdometerSale.Name = "lbl_OdometerSale";
			this.lbl_OdometerSale.Size = new System.Drawing.Size(87, 13);
			this.lbl_OdometerSale.TabIndex = 149;
			this.lbl_OdometerSale.Text = "Odometer at sale";
			this.lbl_OdometerSale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// uc_Odometer_sale
			// 
			this.uc_Odometer_sale.Location = new System.Drawing.Point(116, 50);
			this.uc_Odometer_sale.Margin = new System.Windows.Forms.Padding(0);
			this.uc_Odometer_sale.Name = "uc_Odometer_sale";
			this.uc_Odometer_sale.NumDigits = 6;
			this.uc_Odometer_sale.Size = new System.Drawing.Size(121, 21);
			this.uc_Odometer_sale.TabIndex = 148;
			// 
			// lbl_SoldOn
			// 
			this.lbl_SoldOn.AutoSize = true;
			this.lbl_SoldOn.BackColor = System.Drawing.Color.White;
			this.lbl_SoldOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_SoldOn.ForeColor = System.Drawing.Color.Teal;
			this.lbl_SoldOn.Location = new System.Drawing.Point(113, 26);
			this.lbl_SoldOn.Name = "lbl_SoldOn";
			this.lbl_SoldOn.Size = new System.Drawing.Size(58, 13);
			this.lbl_SoldOn.TabIndex = 142;
			this.lbl_SoldOn.Text = "MOT Days";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.White;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.Location = new System.Drawing.Point(53, 26);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(46, 13);
			this.label10.TabIndex = 122;
			this.label10.Text = "Sold on ";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnl_Top
			// 
			this.pnl_Top.Controls.Add(this.pnl_Current);
			this.pnl_Top.Controls.Add(this.uc_Picture);
			this.pnl_Top.Controls.Add(this.lbl_MakeModel);
			this.pnl_Top.Controls.Add(this.uc_Registration);
			this.pnl_Top.Controls.Add(this.pnl_Sold);
			this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_Top.Location = new System.Drawing.Point(4, 32);
			this.pnl_Top.MinimumSize = new System.Drawing.Size(670, 200);
			this.pnl_Top.Name = "pnl_Top";
			this.pnl_Top.Size = new System.Drawing.Size(696, 376);
			this.pnl_Top.TabIndex = 153;
			// 
			// cmd_Print
			// 
			this.cmd_Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmd_Print.IconIndex = 14;
			this.cmd_Print.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Print;
			this.cmd_Print.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Print.Image")));
			this.cmd_Print.Location = new System.Drawing.Point(642, 4);
			this.cmd_Print.Margin = new System.Windows.Forms.Padding(0);
			this.cmd_Print.MaximumSize = new System.Drawing.Size(23, 23);
			this.cmd_Print.MinimumSize = new System.Drawing.Size(23, 23);
			this.cmd_Print.Name = "cmd_Print";
			this.cmd_Print.Size = new System.Drawing.Size(23, 23);
			this.cmd_Print.TabIndex = 179;
			this.cmd_Print.ToolTipText = "";
			this.cmd_Print.UseVisualStyleBackColor = true;
			this.cmd_Print.Click += new System.EventHandler(this.cmd_Print_Click);
			// 
			// Vehicle_Detail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Caption = "Vehicle Detail";
			this.Controls.Add(this.cmd_Print);
			this.Controls.Add(this.pnl_Top);
			this.Controls.Add(this.cmd_Edit);
			this.IconImage = global::MyGarage.Properties.Resources.convertible_green;
			this.Name = "Vehicle_Detail";
			this.Size = new System.Drawing.Size(704, 223);
			this.Load += new System.EventHandler(this.Car_Detail_Load);
			this.Resize += new System.EventHandler(this.Car_Detail_Resize);
			this.pnl_Current.ResumeLayout(false);
			this.pnl_Current.PerformLayout();
			this.pnl_FuelChart.ResumeLayout(false);
			this.pnl_FuelChart.PerformLayout();
			this.pnl_Sold.ResumeLayout(false);
			this.pnl_Sold.PerformLayout();
			this.pnl_Top.ResumeLayout(false);
			this.pnl_Top.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		
		/// <summary>
		/// Starts as an empty Vehicle, so Refresh and the button handlers have an object to read
		/// before Car is ever assigned.
		/// </summary>
		MyGarage.BO.Vehicle mobj_Car = new MyGarage.BO.Vehicle();

		public Vehicle_Detail()
		{
			InitializeComponent();
			// The designer text is replaced here, so both odometer captions use the shared
			// MyGCore.LabelText.Odometer wording.
			lbl_OdometerSale.Text = MyGCore.LabelText.Odometer + " at sale";
			lbl_CurrentOdometer.Text = " Current " + MyGCore.LabelText.Odometer;

		}// EO public Vehicle_Detail()
		
		public MyGarage.BO.Vehicle Car
		{
			get { return mobj_Car; }
			set 
			{ 
				mobj_Car = value;
				// Assigning Car redraws at once, so callers need no separate Refresh call.
				Refresh(); 
			}
		}

		public override void Refresh()
		{
			// With a null vehicle every field update is skipped and the controls keep whatever
			// they last showed.
			if( mobj_Car != null )
			{
				this.Caption = "Vehicle Detail";
				
				lbl_MakeModel.Text = mobj_Car.MakeModel;
				uc_Registration.Registration = mobj_Car.Registration;
				uc_Registration.Style = mobj_Car.NumberPlateStyle;
				lbl_Location.Text = mobj_Car.Location;
				
				// Gives, for example, the long form of the mileage date, then ": ", then the
				// comment text.
				lbl_MilageComment.Text = mobj_Car.MilageDate.ToLongDateString() + ": " + mobj_Car.CurrentMilageComment;
				txt_MOTDue.Text = mobj_Car.MOT.ToString();
				txt_InsuranceDue.Text = mobj_Car.Insurance.ToString();
				txt_TaxDue.Text = mobj_Car.TAX.ToString();
				
				uc_Odometer.Value = mobj_Car.CurrentMilage;
				uc_Odometer.Units = mobj_Car.DistanceType;

				uc_Picture.Visible = !mobj_Car.MainImage.IsNew;
				uc_Picture.Picture = mobj_Car.MainImage;

				if( mobj_Car.Sold )
				{
					// pnl_Sold is placed elsewhere by the designer. Moving it onto pnl_Current's
					// location makes the two panels share one slot, with only one of them visible.
					pnl_Sold.Location = pnl_Current.Location;
					pnl_Sold.Visible = true;
					pnl_Current.Visible = false;
					lbl_SoldOn.Text = mobj_Car.DateSold.ToShortDateString();
					lbl_OwnedFor.Text = mobj_Car.OwnedForText;
					lbl_Completed.Text = mobj_Car.MilesDriven.ToString() + " " + MyGCore.TypeText.DistanceTypeText( mobj_Car.DistanceType, true );
					uc_Odometer_sale.Value = mobj_Car.MilageAtSale;
					uc_Odometer_sale.Units = mobj_Car.DistanceType;
				}
				else
				{
					pnl_Sold.Visible = false;
					pnl_Current.Visible = true;

					// show the due dates
					lblTAXDue.Text = mobj_Car.TAX.Description + "\n";
					lblMOTDue.Text = mobj_Car.MOT.Description + "\n";
					lblInsuranceDue.Text = mobj_Car.Insurance.Description + "\n";
				
					lbl_TaxDays.Text = mobj_Car.TAX.StatusText;
					lbl_MOTDays.Text = mobj_Car.MOT.StatusText;
					lbl_InsuranceDays.Text = mobj_Car.Insurance.StatusText;

					// progress bar
					uc_Prog_MOT.MaxValue = mobj_Car.MOT.MaxDays;
					// Each bar runs from 0 to MaxDays and is filled to DueInDays. For example,
					// MaxDays 365 with DueInDays 73 fills a fifth of the bar. The bar colours come
					// from the same due item.
					uc_Prog_MOT.Value = mobj_Car.MOT.DueInDays;
					uc_Prog_MOT.Colour = mobj_Car.MOT.BarColour;
					uc_Prog_MOT.Colour2 = mobj_Car.MOT.BarColour2;

					uc_Prog_TAX.MaxValue = mobj_Car.TAX.MaxDays;
					uc_Prog_TAX.Value = mobj_Car.TAX.DueInDays;
					uc_Prog_TAX.Colour = mobj_Car.TAX.BarColour;
					uc_Prog_TAX.Colour2 = mobj_Car.TAX.BarColour2;

					uc_Prog_Ins.MaxValue = mobj_Car.Insurance.MaxDays;
					uc_Prog_Ins.Value = mobj_Car.Insurance.DueInDays;
					uc_Prog_Ins.Colour = mobj_Car.Insurance.BarColour;
					uc_Prog_Ins.Colour2 = mobj_Car.Insurance.BarColour2;

					// The fuel chart appears only when a tank capacity above zero is set.
					// Convert.ToInt32 rounds to the nearest whole number, with ties going to even,
					// so a capacity of 44.5 gives a maximum of 44.
					if( mobj_Car.FuelTankCapacity > 0.0f )
					{
						uc_Prog_Fuel.MaxValue = Convert.ToInt32( mobj_Car.FuelTankCapacity );

						float fuel = mobj_Car.HowMuchFuelLeft;

						// An estimate of zero or less shows an empty bar and the "No Fillups!"
						// text, so the bar never gets a negative value.
						if( fuel > 0.0f )
						{
							uc_Prog_Fuel.Value = Convert.ToInt32( mobj_Car.HowMuchFuelLeft );
							// Both figures are formatted with "0". For example, 32.6 litres and a
							// range of 289.7 show as "33 Litres  (290 " followed by DistanceText
							// and ")".
							lbl_FuelEstimateLitres.Text = mobj_Car.HowMuchFuelLeft.ToString("0") + " Litres  (" + mobj_Car.EstimatedRange.ToString("0") + " " + mobj_Car.DistanceText + ")";
							o_Tool.SetToolTip( lbl_FuelEstimateLitres, "Estimated fuel in the tank based on the tank capacity, and fuel purchases since the last fill up, and MPG" );
						}
						else
						{
							uc_Prog_Fuel.Value = 0;
							lbl_FuelEstimateLitres.Text = "No Fillups!";
							o_Tool.SetToolTip( lbl_FuelEstimateLitres, "You need at least 1 'fill up' in the last 10 fuel purchases to calculate the estimated remaining fuel in the tank." );

						}

						pnl_FuelChart.Visible = true;
					}
					else
					{
						// tank capacity not configured
						pnl_FuelChart.Visible = false;
					}
				
					// All three LEDs are hidden for vehicles excluded from monitoring, and their
					// colours are then left unchanged.
					LED_MOT.Visible = ! mobj_Car.ExcludeMonitor;
					LED_Tax.Visible = ! mobj_Car.ExcludeMonitor;
					LED_Insurance.Visible = ! mobj_Car.ExcludeMonitor;

					if( ! mobj_Car.ExcludeMonitor )
					{
                        // Each LED starts green, Warning raises it to amber and Expired raises it
                        // to red. The order of these checks matters: if Expired were tested first,
                        // a later Warning would turn a red LED back to amber.
                        LED_MOT.Colour = CalvoVex.LEDColours.Green;
						if( mobj_Car.MOT.Warning )
							LED_MOT.Colour = CalvoVex.LEDColours.Amber;
						if( mobj_Car.MOT.Expired )
                            LED_MOT.Colour = CalvoVex.LEDColours.Red;

						// SORN turns the tax LED off, but the Warning and Expired checks that
						// follow can still override it to amber or red.
						if( mobj_Car.SORN )
                            LED_Tax.Colour = CalvoVex.LEDColours.Off;
						else
                            LED_Tax.Colour = CalvoVex.LEDColours.Green;
						if( mobj_Car.TAX.Warning )
                            LED_Tax.Colour = CalvoVex.LEDColours.Amber;
						if( mobj_Car.TAX.Expired )
                            LED_Tax.Colour = CalvoVex.LEDColours.Red;

                        LED_Insurance.Colour = CalvoVex.LEDColours.Green;
						if( mobj_Car.Insurance.Warning )
                            LED_Insurance.Colour = CalvoVex.LEDColours.Amber;
						if( mobj_Car.Insurance.Expired )
                            LED_Insurance.Colour = CalvoVex.LEDColours.Red;
	
					}
					
				}

			}//EO if mobj_Car != null

			// Runs even when there is no vehicle, so the control is always repainted.
			base.Refresh();

		}// EO public overrride Refresh

		private void Car_Detail_Load(object sender, EventArgs e)
		{
		}

		private void Car_Detail_Resize(object sender, EventArgs e)
		{
		}

		private void cmd_Edit_Click(object sender, EventArgs e)
		{
			// The result from the properties dialogue goes to DataHasChanged, so the change is
			// passed on as a notification rather than applied here.
			DataHasChanged( MyGarage.General.Common.DoObjectProperties( PARENT_TYPES.PARENT_TYPE_VEHICLE, mobj_Car.ID ) );
		}

		private void cmd_Print_Click(object sender, EventArgs e)
		{
			MyGarage.Forms.Dialogue.PrintData pd = new MyGarage.Forms.Dialogue.PrintData();
			// Prints the CAR_DETAIL report with the vehicle ID as its only parameter.
			pd.ShowDialog( REPORT_DEFINITION.CAR_DETAIL, new object[] { mobj_Car.ID } );
		}

		public override void UpdateFromDataChanged(DCItems DCItems)
		{
			foreach( DCItem Item in DCItems )
			{
				switch( Item.ChangeType )
				{
				case DataChangeTypes.Car:
					// Only Car notices for this vehicle's ID are acted on, and every other change
					// type falls through the switch.
					if( Item.ChangeID == mobj_Car.ID )
					{
						if( Item.IsDeleted )
							this.Visible = false;
						else
						{
							// row has changed, reload it
							mobj_Car.Load( mobj_Car.ID );
							// Load refills the same Vehicle instance in place, so the object
							// returned by the Car getter also holds the new data.
							this.Refresh();
						}
						
					}
					break;
				}
			}

		}//EO public override UpdateFromDataChanged


	}// EO internal class Vehicle_Detail : BaseWindow

}// EO namespace MyGarage.Controls.Window
