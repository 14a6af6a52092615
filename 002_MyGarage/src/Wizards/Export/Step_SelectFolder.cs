/*
 * A wizard step that lets the user choose an export folder. The folder is either typed into the
 * text box or picked through a folder browser that opens at the typed path. The text box is the
 * only store of the choice: SelectedFolder reads it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MyGarage.General;
using MyGarage.Wizards.Common;

namespace MyGarage.Wizards.Export
{
	/// <summary>
	/// Summary description for Step_SelectFolder.
	/// </summary>
	public class Step_SelectFolder : MyGarage.Wizards.Common.WizardStep
	{
		private System.Windows.Forms.TextBox txt_Folder;
		private System.Windows.Forms.Button cmd_ChangeFolder;
		private System.Windows.Forms.FolderBrowserDialog o_FolderBrowser;
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txt_Folder = new System.Windows.Forms.TextBox();
            this.cmd_ChangeFolder = new System.Windows.Forms.Button();
            this.o_FolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // txt_Folder
            // 
            this.txt_Folder.Location = new System.Drawing.Point(44, 71);
            this.txt_Folder.Name = "txt_Folder";
            this.txt_Folder.Size = new System.Drawing.Size(249, 20);
            this.txt_Folder.TabIndex = 0;
            this.txt_Folder.Text = "c:\\mygarage\\export";
            // 
            // cmd_ChangeFolder
            // 
            this.cmd_ChangeFolder.Location = new System.Drawing.Point(301, 70);
            this.cmd_ChangeFolder.Name = "cmd_ChangeFolder";
            this.cmd_ChangeFolder.Size = new System.Drawing.Size(24, 20);
            this.cmd_ChangeFolder.TabIndex = 1;
            this.cmd_ChangeFolder.Text = "...";
            this.cmd_ChangeFolder.UseVisualStyleBackColor = true;
            this.cmd_ChangeFolder.Click += new System.EventHandler(this.cmd_ChangeFolder_Click);
            // 
            // o_FolderBrowser
            // 
            this.o_FolderBrowser.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.o_FolderBrowser.SelectedPath = "c:\\mygarage\\export";
            // 
            // Step_SelectFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmd_ChangeFolder);
            this.Controls.Add(this.txt_Folder);
            this.Name = "Step_SelectFolder";
            this.Size = new System.Drawing.Size(358, 212);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public Step_SelectFolder()
		{
			InitializeComponent();
		}

		private void cmd_ChangeFolder_Click(object sender, EventArgs e)
		{
			// The browser opens at whatever path is typed, and the text changes only when the
			// dialog returns OK.
			o_FolderBrowser.SelectedPath = txt_Folder.Text;
			if (o_FolderBrowser.ShowDialog() == DialogResult.OK)
			{
				txt_Folder.Text = o_FolderBrowser.SelectedPath;
			}
		}

		public string SelectedFolder
		{
			get
			{
				return txt_Folder.Text;
			}
		}

		public override bool IsValid
		{
			get
			{
				// Any non-empty text is accepted, whether or not that folder exists.
				return SelectedFolder.Length > 0;
			}
		}
	}
}
