namespace CalvoVex
{
  partial class NumberPlate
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
      this.txt_Edit = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // txt_Edit
      // 
      this.txt_Edit.Location = new System.Drawing.Point(3, 3);
      this.txt_Edit.Name = "txt_Edit";
      this.txt_Edit.Size = new System.Drawing.Size(82, 20);
      this.txt_Edit.TabIndex = 0;
      this.txt_Edit.Visible = false;
      // 
      // NumberPlate
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.txt_Edit);
      this.Name = "NumberPlate";
      this.Size = new System.Drawing.Size(95, 40);
      this.Enter += new System.EventHandler(this.NumberPlate_Enter);
      this.Leave += new System.EventHandler(this.NumberPlate_Leave);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.NumberPlate_Paint);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.TextBox txt_Edit;
  }
}
