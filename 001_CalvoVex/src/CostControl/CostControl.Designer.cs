namespace CalvoVex.CostControl
{
    partial class CostControl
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
            this.components = new System.ComponentModel.Container();
            this.txt_NewValue = new CalvoVex.NumberBox.NumberBox();
            this.lbl_SymbolNewPounds = new System.Windows.Forms.Label();
            this.txt_OldPounds = new CalvoVex.NumberBox.NumberBox();
            this.lbl_SymbolOldShillings = new System.Windows.Forms.Label();
            this.txt_Shillings = new CalvoVex.NumberBox.NumberBox();
            this.lbl_SymbolOldPence = new System.Windows.Forms.Label();
            this.txt_OldPence = new CalvoVex.NumberBox.NumberBox();
            this.chk_LSD = new System.Windows.Forms.CheckBox();
            this.lbl_Symbol_OldPounds = new System.Windows.Forms.Label();
            this.pnl_NewMoney = new System.Windows.Forms.Panel();
            this.pnl_OldMoney = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnl_NewMoney.SuspendLayout();
            this.pnl_OldMoney.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_NewValue
            // 
            this.txt_NewValue.Amount = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.txt_NewValue.DecimalPlaces = 3;
            this.txt_NewValue.DisplayFormat = "0.00";
            this.txt_NewValue.Location = new System.Drawing.Point(22, 0);
            this.txt_NewValue.Name = "txt_NewValue";
            this.txt_NewValue.Size = new System.Drawing.Size(62, 20);
            this.txt_NewValue.Symbol = "";
            this.txt_NewValue.TabIndex = 0;
            this.txt_NewValue.Text = "0.00";
            this.txt_NewValue.Value = 0F;
            this.txt_NewValue.Validated += new System.EventHandler(this.txt_NewValue_Validated);
            // 
            // lbl_SymbolNewPounds
            // 
            this.lbl_SymbolNewPounds.AutoSize = true;
            this.lbl_SymbolNewPounds.Location = new System.Drawing.Point(3, 3);
            this.lbl_SymbolNewPounds.Name = "lbl_SymbolNewPounds";
            this.lbl_SymbolNewPounds.Size = new System.Drawing.Size(13, 13);
            this.lbl_SymbolNewPounds.TabIndex = 1;
            this.lbl_SymbolNewPounds.Text = "£";
            // 
            // txt_OldPounds
            // 
            this.txt_OldPounds.Amount = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.txt_OldPounds.DecimalPlaces = 0;
            this.txt_OldPounds.DisplayFormat = "0";
            this.txt_OldPounds.Location = new System.Drawing.Point(22, 0);
            this.txt_OldPounds.Name = "txt_OldPounds";
            this.txt_OldPounds.Size = new System.Drawing.Size(40, 20);
            this.txt_OldPounds.Symbol = "";
            this.txt_OldPounds.TabIndex = 2;
            this.txt_OldPounds.Text = "50000";
            this.txt_OldPounds.Value = 50000F;
            this.txt_OldPounds.Validated += new System.EventHandler(this.txt_OldPounds_Validated);
            // 
            // lbl_SymbolOldShillings
            // 
            this.lbl_SymbolOldShillings.AutoSize = true;
            this.lbl_SymbolOldShillings.Location = new System.Drawing.Point(66, 3);
            this.lbl_SymbolOldShillings.Name = "lbl_SymbolOldShillings";
            this.lbl_SymbolOldShillings.Size = new System.Drawing.Size(12, 13);
            this.lbl_SymbolOldShillings.TabIndex = 5;
            this.lbl_SymbolOldShillings.Text = "s";
            // 
            // txt_Shillings
            // 
            this.txt_Shillings.Amount = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_Shillings.DecimalPlaces = 0;
            this.txt_Shillings.DisplayFormat = "0";
            this.txt_Shillings.Location = new System.Drawing.Point(80, 0);
            this.txt_Shillings.Name = "txt_Shillings";
            this.txt_Shillings.Size = new System.Drawing.Size(27, 20);
            this.txt_Shillings.Symbol = "";
            this.txt_Shillings.TabIndex = 4;
            this.txt_Shillings.Text = "0";
            this.txt_Shillings.Value = 0F;
            this.txt_Shillings.Validated += new System.EventHandler(this.txt_Shillings_Validated);
            // 
            // lbl_SymbolOldPence
            // 
            this.lbl_SymbolOldPence.AutoSize = true;
            this.lbl_SymbolOldPence.Location = new System.Drawing.Point(111, 3);
            this.lbl_SymbolOldPence.Name = "lbl_SymbolOldPence";
            this.lbl_SymbolOldPence.Size = new System.Drawing.Size(13, 13);
            this.lbl_SymbolOldPence.TabIndex = 7;
            this.lbl_SymbolOldPence.Text = "d";
            // 
            // txt_OldPence
            // 
            this.txt_OldPence.Amount = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.txt_OldPence.DecimalPlaces = 1;
            this.txt_OldPence.DisplayFormat = "0.0";
            this.txt_OldPence.Location = new System.Drawing.Point(126, 0);
            this.txt_OldPence.Name = "txt_OldPence";
            this.txt_OldPence.Size = new System.Drawing.Size(35, 20);
            this.txt_OldPence.Symbol = "";
            this.txt_OldPence.TabIndex = 6;
            this.txt_OldPence.Text = "0.0";
            this.txt_OldPence.Value = 0F;
            this.txt_OldPence.Validated += new System.EventHandler(this.txt_OldPence_Validated);
            // 
            // chk_LSD
            // 
            this.chk_LSD.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_LSD.Checked = true;
            this.chk_LSD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_LSD.Location = new System.Drawing.Point(168, 0);
            this.chk_LSD.Name = "chk_LSD";
            this.chk_LSD.Size = new System.Drawing.Size(34, 23);
            this.chk_LSD.TabIndex = 9;
            this.chk_LSD.Text = "£sd";
            this.chk_LSD.UseVisualStyleBackColor = true;
            this.chk_LSD.CheckedChanged += new System.EventHandler(this.chk_LSD_CheckedChanged);
            // 
            // lbl_Symbol_OldPounds
            // 
            this.lbl_Symbol_OldPounds.AutoSize = true;
            this.lbl_Symbol_OldPounds.Location = new System.Drawing.Point(3, 3);
            this.lbl_Symbol_OldPounds.Name = "lbl_Symbol_OldPounds";
            this.lbl_Symbol_OldPounds.Size = new System.Drawing.Size(13, 13);
            this.lbl_Symbol_OldPounds.TabIndex = 3;
            this.lbl_Symbol_OldPounds.Text = "£";
            // 
            // pnl_NewMoney
            // 
            this.pnl_NewMoney.Controls.Add(this.lbl_SymbolNewPounds);
            this.pnl_NewMoney.Controls.Add(this.txt_NewValue);
            this.pnl_NewMoney.Location = new System.Drawing.Point(0, 1);
            this.pnl_NewMoney.Name = "pnl_NewMoney";
            this.pnl_NewMoney.Size = new System.Drawing.Size(92, 20);
            this.pnl_NewMoney.TabIndex = 10;
            // 
            // pnl_OldMoney
            // 
            this.pnl_OldMoney.Controls.Add(this.txt_OldPence);
            this.pnl_OldMoney.Controls.Add(this.txt_OldPounds);
            this.pnl_OldMoney.Controls.Add(this.lbl_Symbol_OldPounds);
            this.pnl_OldMoney.Controls.Add(this.lbl_SymbolOldPence);
            this.pnl_OldMoney.Controls.Add(this.txt_Shillings);
            this.pnl_OldMoney.Controls.Add(this.lbl_SymbolOldShillings);
            this.pnl_OldMoney.Location = new System.Drawing.Point(0, 26);
            this.pnl_OldMoney.Name = "pnl_OldMoney";
            this.pnl_OldMoney.Size = new System.Drawing.Size(164, 22);
            this.pnl_OldMoney.TabIndex = 11;
            // 
            // CostControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.pnl_NewMoney);
            this.Controls.Add(this.chk_LSD);
            this.Controls.Add(this.pnl_OldMoney);
            this.Name = "CostControl";
            this.Size = new System.Drawing.Size(203, 56);
            this.Load += new System.EventHandler(this.CostControl_Load);
            this.pnl_NewMoney.ResumeLayout(false);
            this.pnl_NewMoney.PerformLayout();
            this.pnl_OldMoney.ResumeLayout(false);
            this.pnl_OldMoney.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NumberBox.NumberBox txt_NewValue;
        private System.Windows.Forms.Label lbl_SymbolNewPounds;
        private NumberBox.NumberBox txt_OldPounds;
        private System.Windows.Forms.Label lbl_SymbolOldShillings;
        private NumberBox.NumberBox txt_Shillings;
        private System.Windows.Forms.Label lbl_SymbolOldPence;
        private NumberBox.NumberBox txt_OldPence;
        private System.Windows.Forms.CheckBox chk_LSD;
        private System.Windows.Forms.Label lbl_Symbol_OldPounds;
        private System.Windows.Forms.Panel pnl_NewMoney;
        private System.Windows.Forms.Panel pnl_OldMoney;
        private System.Windows.Forms.ToolTip toolTip1;

    }
}
