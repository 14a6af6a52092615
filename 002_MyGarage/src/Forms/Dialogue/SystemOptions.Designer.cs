namespace MyGarage.Forms.Dialogue
{
    partial class SystemOptions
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyGarage.Forms.Dialogue.SystemOptions));
            this.opt_Tasks_DefaultCompleteDate_Current = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.opt_Costs_DefaultDate_Current = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_RandomPictureInterval = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbo_DistanceTypes1 = new MyGarage.Controls.Combos.cbo_DistanceTypes();
            this.label15 = new System.Windows.Forms.Label();
            this.opt_Tasks_DefaultCompleteDate_TaskStart = new System.Windows.Forms.RadioButton();
            this.opt_Costs_DefaultDate_TaskStart = new System.Windows.Forms.RadioButton();
            this.mo_Help = new System.Windows.Forms.HelpProvider();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_General = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbo_DefaultFuelUnits = new MyGarage.Controls.Combos.cbo_FuelUnits();
            this.chk_Fuel_IsFull = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbo_WeightUnits1 = new MyGarage.Controls.Combos.cbo_WeightUnits();
            this.label5 = new System.Windows.Forms.Label();
            this.cbo_RegionalFiles1 = new MyGarage.Controls.Combos.cbo_RegionalFiles();
            this.label11 = new System.Windows.Forms.Label();
            this.cbo_FuelEfficiencyUnits1 = new MyGarage.Controls.Combos.cbo_FuelEfficiencyUnits();
            this.label20 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_WarningMiles = new CalvoVex.NumberBox.NumberBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_DefaultVAT = new CalvoVex.NumberBox.NumberBox();
            this.lbl_DefaultVATRate = new System.Windows.Forms.Label();
            this.txt_WarningDays = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.tab_ActivityTable = new System.Windows.Forms.TabPage();
            this.uc_ActivityConfig = new MyGarage.Controls.Component.ActivityEntryConfig();
            this.tab_Labels = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_Label_Efficiency = new System.Windows.Forms.TextBox();
            this.txt_Label_Odometer = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.buttonBar1 = new CalvoVex.ButtonBar();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RandomPictureInterval)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tab_General.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WarningDays)).BeginInit();
            this.tab_ActivityTable.SuspendLayout();
            this.tab_Labels.SuspendLayout();
            this.buttonBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // opt_Tasks_DefaultCompleteDate_Current
            // 
            this.opt_Tasks_DefaultCompleteDate_Current.AutoSize = true;
            this.opt_Tasks_DefaultCompleteDate_Current.Location = new System.Drawing.Point(149, 23);
            this.opt_Tasks_DefaultCompleteDate_Current.Name = "opt_Tasks_DefaultCompleteDate_Current";
            this.opt_Tasks_DefaultCompleteDate_Current.Size = new System.Drawing.Size(81, 17);
            this.opt_Tasks_DefaultCompleteDate_Current.TabIndex = 86;
            this.opt_Tasks_DefaultCompleteDate_Current.TabStop = true;
            this.opt_Tasks_DefaultCompleteDate_Current.Text = "Current Day";
            this.opt_Tasks_DefaultCompleteDate_Current.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 85;
            this.label1.Text = "Default Complete Date";
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(511, 3);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(90, 29);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(408, 3);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(90, 29);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.opt_Tasks_DefaultCompleteDate_TaskStart);
            this.groupBox1.Controls.Add(this.opt_Tasks_DefaultCompleteDate_Current);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(22, 23);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(535, 55);
            this.groupBox1.TabIndex = 84;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tasks";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.opt_Costs_DefaultDate_TaskStart);
            this.groupBox2.Controls.Add(this.opt_Costs_DefaultDate_Current);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(22, 84);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(535, 55);
            this.groupBox2.TabIndex = 85;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Costs";
            // 
            // opt_Costs_DefaultDate_Current
            // 
            this.opt_Costs_DefaultDate_Current.AutoSize = true;
            this.opt_Costs_DefaultDate_Current.Location = new System.Drawing.Point(149, 23);
            this.opt_Costs_DefaultDate_Current.Name = "opt_Costs_DefaultDate_Current";
            this.opt_Costs_DefaultDate_Current.Size = new System.Drawing.Size(81, 17);
            this.opt_Costs_DefaultDate_Current.TabIndex = 86;
            this.opt_Costs_DefaultDate_Current.TabStop = true;
            this.opt_Costs_DefaultDate_Current.Text = "Current Day";
            this.opt_Costs_DefaultDate_Current.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 85;
            this.label2.Text = "Default Date";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txt_RandomPictureInterval);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(22, 201);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(535, 55);
            this.groupBox3.TabIndex = 88;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Pictures";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(270, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 87;
            this.label4.Text = "Seconds";
            // 
            // txt_RandomPictureInterval
            // 
            this.txt_RandomPictureInterval.Location = new System.Drawing.Point(216, 22);
            this.txt_RandomPictureInterval.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.txt_RandomPictureInterval.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txt_RandomPictureInterval.Name = "txt_RandomPictureInterval";
            this.txt_RandomPictureInterval.Size = new System.Drawing.Size(48, 20);
            this.txt_RandomPictureInterval.TabIndex = 86;
            this.toolTip1.SetToolTip(this.txt_RandomPictureInterval, "The time interval (in seconds) for random pictures to auto change on the home page" +
                    "");
            this.txt_RandomPictureInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(186, 13);
            this.label3.TabIndex = 85;
            this.label3.Text = "Random Picture Auto Change Interval";
            // 
            // cbo_DistanceTypes1
            // 
            this.cbo_DistanceTypes1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_DistanceTypes1.FormattingEnabled = true;
            this.cbo_DistanceTypes1.Location = new System.Drawing.Point(389, 55);
            this.cbo_DistanceTypes1.Name = "cbo_DistanceTypes1";
            this.cbo_DistanceTypes1.SelectedDistanceType = MyGCore.Enums.DISTANCE_TYPES.Miles;
            this.cbo_DistanceTypes1.Size = new System.Drawing.Size(110, 21);
            this.cbo_DistanceTypes1.Sorted = true;
            this.cbo_DistanceTypes1.TabIndex = 95;
            this.toolTip1.SetToolTip(this.cbo_DistanceTypes1, "The default distance type to use on new vehicles");
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 48);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(76, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "Fuel Efficiency";
            // 
            // opt_Tasks_DefaultCompleteDate_TaskStart
            // 
            this.opt_Tasks_DefaultCompleteDate_TaskStart.AutoSize = true;
            this.opt_Tasks_DefaultCompleteDate_TaskStart.Location = new System.Drawing.Point(246, 23);
            this.opt_Tasks_DefaultCompleteDate_TaskStart.Name = "opt_Tasks_DefaultCompleteDate_TaskStart";
            this.opt_Tasks_DefaultCompleteDate_TaskStart.Size = new System.Drawing.Size(100, 17);
            this.opt_Tasks_DefaultCompleteDate_TaskStart.TabIndex = 87;
            this.opt_Tasks_DefaultCompleteDate_TaskStart.TabStop = true;
            this.opt_Tasks_DefaultCompleteDate_TaskStart.Text = "Task Start Date";
            this.opt_Tasks_DefaultCompleteDate_TaskStart.UseVisualStyleBackColor = true;
            // 
            // opt_Costs_DefaultDate_TaskStart
            // 
            this.opt_Costs_DefaultDate_TaskStart.AutoSize = true;
            this.opt_Costs_DefaultDate_TaskStart.Location = new System.Drawing.Point(246, 23);
            this.opt_Costs_DefaultDate_TaskStart.Name = "opt_Costs_DefaultDate_TaskStart";
            this.opt_Costs_DefaultDate_TaskStart.Size = new System.Drawing.Size(100, 17);
            this.opt_Costs_DefaultDate_TaskStart.TabIndex = 87;
            this.opt_Costs_DefaultDate_TaskStart.TabStop = true;
            this.opt_Costs_DefaultDate_TaskStart.Text = "Task Start Date";
            this.opt_Costs_DefaultDate_TaskStart.UseVisualStyleBackColor = true;
            // 
            // mo_Help
            // 
            this.mo_Help.HelpNamespace = "MyGarage.chm";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_General);
            this.tabControl1.Controls.Add(this.tab_ActivityTable);
            this.tabControl1.Controls.Add(this.tab_Labels);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(589, 459);
            this.tabControl1.TabIndex = 89;
            // 
            // tab_General
            // 
            this.tab_General.Controls.Add(this.groupBox5);
            this.tab_General.Controls.Add(this.groupBox4);
            this.tab_General.Controls.Add(this.groupBox1);
            this.tab_General.Controls.Add(this.groupBox3);
            this.tab_General.Controls.Add(this.groupBox2);
            this.tab_General.Location = new System.Drawing.Point(4, 22);
            this.tab_General.Name = "tab_General";
            this.tab_General.Padding = new System.Windows.Forms.Padding(3);
            this.tab_General.Size = new System.Drawing.Size(581, 433);
            this.tab_General.TabIndex = 0;
            this.tab_General.Text = "General";
            this.tab_General.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.cbo_DefaultFuelUnits);
            this.groupBox5.Controls.Add(this.chk_Fuel_IsFull);
            this.groupBox5.Location = new System.Drawing.Point(22, 146);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(535, 49);
            this.groupBox5.TabIndex = 90;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Fuel Purchases";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(139, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(91, 13);
            this.label13.TabIndex = 86;
            this.label13.Text = "Default Fuel Units";
            // 
            // cbo_DefaultFuelUnits
            // 
            this.cbo_DefaultFuelUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_DefaultFuelUnits.FormattingEnabled = true;
            this.cbo_DefaultFuelUnits.Location = new System.Drawing.Point(236, 17);
            this.cbo_DefaultFuelUnits.Name = "cbo_DefaultFuelUnits";
            this.cbo_DefaultFuelUnits.SelectedFuelUnits = MyGCore.Enums.QUANTITY_TYPES.LITRE;
            this.cbo_DefaultFuelUnits.Size = new System.Drawing.Size(117, 21);
            this.cbo_DefaultFuelUnits.Sorted = true;
            this.cbo_DefaultFuelUnits.TabIndex = 1;
            // 
            // chk_Fuel_IsFull
            // 
            this.chk_Fuel_IsFull.AutoSize = true;
            this.chk_Fuel_IsFull.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_Fuel_IsFull.Location = new System.Drawing.Point(20, 19);
            this.chk_Fuel_IsFull.Name = "chk_Fuel_IsFull";
            this.chk_Fuel_IsFull.Size = new System.Drawing.Size(94, 17);
            this.chk_Fuel_IsFull.TabIndex = 0;
            this.chk_Fuel_IsFull.Text = "Default \'Is Full\'";
            this.chk_Fuel_IsFull.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbo_WeightUnits1);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.cbo_RegionalFiles1);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.cbo_FuelEfficiencyUnits1);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.cbo_DistanceTypes1);
            this.groupBox4.Controls.Add(this.txt_WarningMiles);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.txt_DefaultVAT);
            this.groupBox4.Controls.Add(this.lbl_DefaultVATRate);
            this.groupBox4.Controls.Add(this.txt_WarningDays);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Location = new System.Drawing.Point(22, 262);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(535, 151);
            this.groupBox4.TabIndex = 89;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "General Settings";
            // 
            // cbo_WeightUnits1
            // 
            this.cbo_WeightUnits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_WeightUnits1.FormattingEnabled = true;
            this.cbo_WeightUnits1.Location = new System.Drawing.Point(390, 115);
            this.cbo_WeightUnits1.Name = "cbo_WeightUnits1";
            this.cbo_WeightUnits1.SelectedUnits = MyGCore.Enums.WeightUnits.Kilograms;
            this.cbo_WeightUnits1.Size = new System.Drawing.Size(108, 21);
            this.cbo_WeightUnits1.Sorted = true;
            this.cbo_WeightUnits1.TabIndex = 102;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(320, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 101;
            this.label5.Text = "Weights in";
            // 
            // cbo_RegionalFiles1
            // 
            this.cbo_RegionalFiles1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_RegionalFiles1.FormattingEnabled = true;
            this.cbo_RegionalFiles1.Location = new System.Drawing.Point(113, 89);
            this.cbo_RegionalFiles1.Name = "cbo_RegionalFiles1";
            this.cbo_RegionalFiles1.SelectedFileName = "";
            this.cbo_RegionalFiles1.Size = new System.Drawing.Size(165, 21);
            this.cbo_RegionalFiles1.Sorted = true;
            this.cbo_RegionalFiles1.TabIndex = 100;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 93);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 13);
            this.label11.TabIndex = 99;
            this.label11.Text = "Regional Settings";
            // 
            // cbo_FuelEfficiencyUnits1
            // 
            this.cbo_FuelEfficiencyUnits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_FuelEfficiencyUnits1.FormattingEnabled = true;
            this.cbo_FuelEfficiencyUnits1.Location = new System.Drawing.Point(389, 86);
            this.cbo_FuelEfficiencyUnits1.Name = "cbo_FuelEfficiencyUnits1";
            this.cbo_FuelEfficiencyUnits1.SelectedFuelEffUnits = MyGCore.Enums.FuelEfficiencyUnits.MilesPerUKGal;
            this.cbo_FuelEfficiencyUnits1.Size = new System.Drawing.Size(110, 21);
            this.cbo_FuelEfficiencyUnits1.Sorted = true;
            this.cbo_FuelEfficiencyUnits1.TabIndex = 98;
            this.cbo_FuelEfficiencyUnits1.SelectedIndexChanged += new System.EventHandler(this.cbo_FuelEfficiencyUnits1_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(296, 89);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(87, 13);
            this.label20.TabIndex = 97;
            this.label20.Text = "Fuel Efficiency in";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(286, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(97, 13);
            this.label9.TabIndex = 96;
            this.label9.Text = "Default Distance in";
            // 
            // txt_WarningMiles
            // 
            this.txt_WarningMiles.Amount = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txt_WarningMiles.DecimalPlaces = 0;
            this.txt_WarningMiles.DisplayFormat = "0";
            this.txt_WarningMiles.Location = new System.Drawing.Point(389, 20);
            this.txt_WarningMiles.Name = "txt_WarningMiles";
            this.txt_WarningMiles.Size = new System.Drawing.Size(48, 20);
            this.txt_WarningMiles.Symbol = "";
            this.txt_WarningMiles.TabIndex = 94;
            this.txt_WarningMiles.Text = "100";
            this.txt_WarningMiles.Value = 100;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(285, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 13);
            this.label8.TabIndex = 93;
            this.label8.Text = "Warning Distance";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(163, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 13);
            this.label6.TabIndex = 92;
            this.label6.Text = "%";
            // 
            // txt_DefaultVAT
            // 
            this.txt_DefaultVAT.Amount = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txt_DefaultVAT.DecimalPlaces = 2;
            this.txt_DefaultVAT.DisplayFormat = "0.00";
            this.txt_DefaultVAT.Location = new System.Drawing.Point(114, 55);
            this.txt_DefaultVAT.Name = "txt_DefaultVAT";
            this.txt_DefaultVAT.Size = new System.Drawing.Size(43, 20);
            this.txt_DefaultVAT.Symbol = "";
            this.txt_DefaultVAT.TabIndex = 91;
            this.txt_DefaultVAT.Text = "0.00";
            this.txt_DefaultVAT.Value = 0F;
            this.txt_DefaultVAT.Validated += new System.EventHandler(this.txt_Amount_Validated);
            // 
            // lbl_DefaultVATRate
            // 
            this.lbl_DefaultVATRate.AutoSize = true;
            this.lbl_DefaultVATRate.Location = new System.Drawing.Point(17, 58);
            this.lbl_DefaultVATRate.Name = "lbl_DefaultVATRate";
            this.lbl_DefaultVATRate.Size = new System.Drawing.Size(91, 13);
            this.lbl_DefaultVATRate.TabIndex = 90;
            this.lbl_DefaultVATRate.Text = "Default VAT Rate";
            // 
            // txt_WarningDays
            // 
            this.txt_WarningDays.Location = new System.Drawing.Point(114, 20);
            this.txt_WarningDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.txt_WarningDays.Name = "txt_WarningDays";
            this.txt_WarningDays.Size = new System.Drawing.Size(43, 20);
            this.txt_WarningDays.TabIndex = 89;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 88;
            this.label7.Text = "Warning Days";
            // 
            // tab_ActivityTable
            // 
            this.tab_ActivityTable.Controls.Add(this.uc_ActivityConfig);
            this.tab_ActivityTable.Location = new System.Drawing.Point(4, 22);
            this.tab_ActivityTable.Name = "tab_ActivityTable";
            this.tab_ActivityTable.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ActivityTable.Size = new System.Drawing.Size(581, 433);
            this.tab_ActivityTable.TabIndex = 1;
            this.tab_ActivityTable.Text = "Activities";
            this.tab_ActivityTable.UseVisualStyleBackColor = true;
            // 
            // uc_ActivityConfig
            // 
            this.uc_ActivityConfig.Location = new System.Drawing.Point(6, 6);
            this.uc_ActivityConfig.Name = "uc_ActivityConfig";
            this.uc_ActivityConfig.Size = new System.Drawing.Size(434, 384);
            this.uc_ActivityConfig.TabIndex = 0;
            // 
            // tab_Labels
            // 
            this.tab_Labels.Controls.Add(this.label12);
            this.tab_Labels.Controls.Add(this.label19);
            this.tab_Labels.Controls.Add(this.txt_Label_Efficiency);
            this.tab_Labels.Controls.Add(this.label15);
            this.tab_Labels.Controls.Add(this.txt_Label_Odometer);
            this.tab_Labels.Controls.Add(this.label10);
            this.tab_Labels.Location = new System.Drawing.Point(4, 22);
            this.tab_Labels.Name = "tab_Labels";
            this.tab_Labels.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Labels.Size = new System.Drawing.Size(581, 433);
            this.tab_Labels.TabIndex = 2;
            this.tab_Labels.Text = "Labels";
            this.tab_Labels.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 356);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(411, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Note, you will need to re-start \"My Garage Manager\" for these changes to take eff" +
                "ect.";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(233, 47);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(153, 13);
            this.label19.TabIndex = 15;
            this.label19.Text = "Label for \'mpg\' or \'Gas Mileage\'";
            // 
            // txt_Label_Efficiency
            // 
            this.txt_Label_Efficiency.Location = new System.Drawing.Point(110, 44);
            this.txt_Label_Efficiency.Name = "txt_Label_Efficiency";
            this.txt_Label_Efficiency.Size = new System.Drawing.Size(117, 20);
            this.txt_Label_Efficiency.TabIndex = 11;
            // 
            // txt_Label_Odometer
            // 
            this.txt_Label_Odometer.Location = new System.Drawing.Point(110, 18);
            this.txt_Label_Odometer.Name = "txt_Label_Odometer";
            this.txt_Label_Odometer.Size = new System.Drawing.Size(117, 20);
            this.txt_Label_Odometer.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(43, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Odometer";
            // 
            // buttonBar1
            // 
            this.buttonBar1.ColumnCount = 3;
            this.buttonBar1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 405F));
            this.buttonBar1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonBar1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonBar1.Controls.Add(this.cmdCancel, 2, 0);
            this.buttonBar1.Controls.Add(this.cmdOK, 1, 0);
            this.buttonBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonBar1.Location = new System.Drawing.Point(0, 477);
            this.buttonBar1.Name = "buttonBar1";
            this.buttonBar1.RowCount = 1;
            this.buttonBar1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.buttonBar1.Size = new System.Drawing.Size(612, 42);
            this.buttonBar1.TabIndex = 90;
            // 
            // SystemOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 519);
            this.Controls.Add(this.buttonBar1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "System Options";
            this.Load += new System.EventHandler(this.SystemOptions_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RandomPictureInterval)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tab_General.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WarningDays)).EndInit();
            this.tab_ActivityTable.ResumeLayout(false);
            this.tab_Labels.ResumeLayout(false);
            this.tab_Labels.PerformLayout();
            this.buttonBar1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton opt_Tasks_DefaultCompleteDate_Current;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton opt_Costs_DefaultDate_Current;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown txt_RandomPictureInterval;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.HelpProvider mo_Help;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_General;
        private System.Windows.Forms.TabPage tab_ActivityTable;
        private MyGarage.Controls.Component.ActivityEntryConfig uc_ActivityConfig;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown txt_WarningDays;
        private System.Windows.Forms.Label lbl_DefaultVATRate;        
        private CalvoVex.NumberBox.NumberBox txt_DefaultVAT;
        private System.Windows.Forms.Label label6;
        private CalvoVex.NumberBox.NumberBox txt_WarningMiles;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton opt_Tasks_DefaultCompleteDate_TaskStart;
        private System.Windows.Forms.RadioButton opt_Costs_DefaultDate_TaskStart;
        private CalvoVex.ButtonBar buttonBar1;
        private System.Windows.Forms.Label label9;
        private Controls.Combos.cbo_DistanceTypes cbo_DistanceTypes1;
        private System.Windows.Forms.TabPage tab_Labels;
        private System.Windows.Forms.TextBox txt_Label_Odometer;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txt_Label_Efficiency;
        private System.Windows.Forms.Label label15;
        private Controls.Combos.cbo_FuelEfficiencyUnits cbo_FuelEfficiencyUnits1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private Controls.Combos.cbo_RegionalFiles cbo_RegionalFiles1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chk_Fuel_IsFull;
        private System.Windows.Forms.Label label13;
        private Controls.Combos.cbo_FuelUnits cbo_DefaultFuelUnits;
        private System.Windows.Forms.Label label5;
        private Controls.Combos.cbo_WeightUnits cbo_WeightUnits1;

        
    }
}
