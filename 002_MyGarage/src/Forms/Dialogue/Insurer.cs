/*
 * Extends the contact-details dialogue for insurers, showing how many policies an insurer holds
 * and using that count to decide whether deletion is allowed. CheckDeleteAllowed loads the insurer
 * by the inherited contact's ID, shows the count, then sets AllowDelete.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace MyGarage.Forms.Dialogue
{
  internal class Insurer : ContactDetails
  {
    #region Attributes

    private System.ComponentModel.IContainer components;
    private Label label11;
    private Label lbl_NumPolicies;
    /// <summary>
    /// Business Object Insurer
    /// </summary>
    private BO.Insurer _Insurer = new BO.Insurer();

    #endregion

    #region Constructor

    public Insurer()
    {
      InitializeComponent();
    }

    #endregion

    #region Events

    internal override void CheckDeleteAllowed()
    {
      // Reloads on every call, so the count and the delete decision follow the contact's current
      // ID.
      _Insurer.Load(_Contact.ID);
      lbl_NumPolicies.Text = _Insurer.NumPolicies.ToString();
      // Only a saved contact with zero policies may be deleted: an existing insurer with 3
      // policies gets false, and so does a new one.
      AllowDelete = (!_Contact.IsNew && _Insurer.NumPolicies == 0);
    }

    private void Insurer_Load(object sender, EventArgs e)
    {

    }

    protected override void Deleted(bool IsNew)
    {
      
    }

    protected override void Saved(bool IsNew)
    {
      
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never assigns components, so it can be null here.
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
      ComponentResourceManager resources = new ComponentResourceManager(typeof(Insurer));
      this.label11 = new Label();
      this.lbl_NumPolicies = new Label();
      this.SuspendLayout();
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new Point(558, 13);
      this.label11.Name = "label11";
      this.label11.Size = new Size(94, 13);
      this.label11.TabIndex = 122;
      this.label11.Text = "Number of policies";
      // 
      // lbl_NumPolicies
      // 
      this.lbl_NumPolicies.AutoSize = true;
      this.lbl_NumPolicies.ForeColor = Color.Teal;
      this.lbl_NumPolicies.Location = new Point(649, 13);
      this.lbl_NumPolicies.Name = "lbl_NumPolicies";
      this.lbl_NumPolicies.Size = new Size(13, 13);
      this.lbl_NumPolicies.TabIndex = 123;
      this.lbl_NumPolicies.Text = "0";
      // 
      // Insurer
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(711, 465);
      this.Controls.Add(this.label11);
      this.Controls.Add(this.lbl_NumPolicies);
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.Name = "Insurer";
      this.Text = "Insurer";
      this.Load += new EventHandler(Insurer_Load);
      this.Controls.SetChildIndex(this.lbl_NumPolicies, 0);
      this.Controls.SetChildIndex(this.label11, 0);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    

    #endregion

    #endregion
  }
}
