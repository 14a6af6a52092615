namespace MyGarage.Controls {
	partial class PictureBox {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureBox));
            this.cmd_StartStop = new MyGarage.Controls.Component.TitleButton();
            this.cmd_View = new Component.TitleButton();
            this.cmd_Edit = new Component.TitleButton();
            this.cmd_Random = new MyGarage.Controls.Component.TitleButton();
            this.pic_Main = new System.Windows.Forms.PictureBox();
            this.tmr_AutoChange = new System.Windows.Forms.Timer(this.components);
            this.lbl_Caption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Main)).BeginInit();
            this.SuspendLayout();
            // 
            // cmd_StartStop
            // 
            this.cmd_StartStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_StartStop.IconIndex = 20;
            this.cmd_StartStop.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_ClockStop;
            this.cmd_StartStop.Image = ((System.Drawing.Image)(resources.GetObject("cmd_StartStop.Image")));
            this.cmd_StartStop.Location = new System.Drawing.Point(156, 3);
            this.cmd_StartStop.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_StartStop.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_StartStop.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_StartStop.Name = "cmd_StartStop";
            this.cmd_StartStop.Size = new System.Drawing.Size(23, 23);
            this.cmd_StartStop.TabIndex = 146;
            this.cmd_StartStop.ToolTipText = "Automatically Choose another picture";
            this.cmd_StartStop.UseVisualStyleBackColor = true;
            this.cmd_StartStop.Visible = false;
            this.cmd_StartStop.Click += new System.EventHandler(this.cmd_StartStop_Click);
            // 
            // cmd_View
            // 
            this.cmd_View.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_View.IconIndex = 8;
            this.cmd_View.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_View;
            this.cmd_View.Image = ((System.Drawing.Image)(resources.GetObject("cmd_View.Image")));
            this.cmd_View.Location = new System.Drawing.Point(225, 15);
            this.cmd_View.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_View.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_View.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_View.Name = "cmd_View";
            this.cmd_View.Size = new System.Drawing.Size(23, 23);
            this.cmd_View.TabIndex = 145;
            this.cmd_View.ToolTipText = "View Full Screen";
            this.cmd_View.UseVisualStyleBackColor = true;
            this.cmd_View.Click += new System.EventHandler(this.cmd_View_Click);
            // 
            // cmd_Edit
            // 
            this.cmd_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Edit.IconIndex = 3;
            this.cmd_Edit.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Properties;
            this.cmd_Edit.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Edit.Image")));
            this.cmd_Edit.Location = new System.Drawing.Point(202, 15);
            this.cmd_Edit.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Edit.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Edit.Name = "cmd_Edit";
            this.cmd_Edit.Size = new System.Drawing.Size(23, 23);
            this.cmd_Edit.TabIndex = 144;
            this.cmd_Edit.ToolTipText = "Properties";
            this.cmd_Edit.UseVisualStyleBackColor = true;
            this.cmd_Edit.Click += new System.EventHandler(this.cmd_Edit_Click);
            // 
            // cmd_Random
            // 
            this.cmd_Random.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_Random.IconIndex = 7;
            this.cmd_Random.IconName = MyGarage.Controls.Component.TitleButton.IconNames.icon_Random;
            this.cmd_Random.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Random.Image")));
            this.cmd_Random.Location = new System.Drawing.Point(179, 3);
            this.cmd_Random.Margin = new System.Windows.Forms.Padding(0);
            this.cmd_Random.MaximumSize = new System.Drawing.Size(23, 23);
            this.cmd_Random.MinimumSize = new System.Drawing.Size(23, 23);
            this.cmd_Random.Name = "cmd_Random";
            this.cmd_Random.Size = new System.Drawing.Size(23, 23);
            this.cmd_Random.TabIndex = 142;
            this.cmd_Random.ToolTipText = "Select Random Picture";
            this.cmd_Random.UseVisualStyleBackColor = true;
            this.cmd_Random.Click += new System.EventHandler(this.cmd_Random_Click);
            // 
            // pic_Main
            // 
            this.pic_Main.BackColor = System.Drawing.SystemColors.Window;
            this.pic_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_Main.Location = new System.Drawing.Point(4, 52);
            this.pic_Main.Name = "pic_Main";
            this.pic_Main.Size = new System.Drawing.Size(250, 177);
            this.pic_Main.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Main.TabIndex = 1;
            this.pic_Main.TabStop = false;
            this.pic_Main.DoubleClick += new System.EventHandler(this.pic_Main_DoubleClick);
            // 
            // tmr_AutoChange
            // 
            this.tmr_AutoChange.Interval = 60000;
            this.tmr_AutoChange.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbl_Caption
            // 
            this.lbl_Caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Caption.Location = new System.Drawing.Point(4, 32);
            this.lbl_Caption.Name = "lbl_Caption";
            this.lbl_Caption.Padding = new System.Windows.Forms.Padding(2);
            this.lbl_Caption.Size = new System.Drawing.Size(250, 20);
            this.lbl_Caption.TabIndex = 147;
            this.lbl_Caption.Text = "label1";
            // 
            // PictureBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmd_StartStop);
            this.Controls.Add(this.cmd_View);
            this.Controls.Add(this.cmd_Edit);
            this.Controls.Add(this.cmd_Random);
            this.Controls.Add(this.pic_Main);
            this.Controls.Add(this.lbl_Caption);
            this.Name = "PictureBox";
            this.Size = new System.Drawing.Size(258, 233);
            this.Load += new System.EventHandler(this.PictureBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Main)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Component.TitleButton cmd_StartStop;
        private Component.TitleButton cmd_View;
        private Component.TitleButton cmd_Edit;
        private Component.TitleButton cmd_Random;
        private System.Windows.Forms.PictureBox pic_Main;
        private System.Windows.Forms.Timer tmr_AutoChange;
        private System.Windows.Forms.Label lbl_Caption;
	}
}
