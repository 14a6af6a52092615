/*
 * A rich-text editing control: a RichTextBox with a toolbar of font, size, style, alignment,
 * colour and clipboard controls that act on the current selection. Toolbar handlers read the
 * combos and check buttons and write fonts, alignment or colours into the selection, then refocus
 * the text box. Going the other way, the SelectionChanged handler reads the selection's format
 * back into the same controls, and those writes can raise the toolbar handlers again. The toolbar
 * is shown when the control gains focus, unless it is read-only, and hidden when focus leaves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace CalvoVex.RTF
{
	public class RTFEditor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Parallel to m_colors and m_colornames: the colour combos are filled from m_colornames,
		/// so a combo index picks the brush, colour and name at the same position in all three
		/// arrays.
		/// </summary>
		private System.Drawing.Brush[] m_brushes = {Brushes.White, Brushes.Black, Brushes.Blue, 
													   Brushes.Green, Brushes.Red, Brushes.Yellow, 
													   Brushes.Cyan};
		private System.Drawing.Color[] m_colors = {Color.White, Color.Black, Color.Blue, 
													 Color.Green, Color.Red, Color.Yellow, 
													 Color.Cyan};
		private string[] m_colornames = {"White", "Black", "Blue", "Green", "Red", "Yellow", "Cyan"};

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cbo_Forecolour;
		private System.Windows.Forms.ComboBox cbo_Backcolour;
		private System.Windows.Forms.ComboBox cbo_Size;
		private System.Windows.Forms.ComboBox cbo_Font;
		private System.Windows.Forms.ToolTip m_Tooltip;
		public System.Windows.Forms.RichTextBox txt_RichText;
		private System.Windows.Forms.CheckBox cmd_Right;
		private System.Windows.Forms.CheckBox cmd_Centre;
		private System.Windows.Forms.CheckBox cmd_Left;
		private System.Windows.Forms.CheckBox cmd_Underline;
		private System.Windows.Forms.CheckBox cmd_Italic;
		private System.Windows.Forms.CheckBox cmd_Bold;
		private System.Windows.Forms.FlowLayoutPanel pnl_Controls;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel lblDebug;
        private System.Windows.Forms.Button cmd_Cut;
        private System.Windows.Forms.Button cmd_Copy;
        private System.Windows.Forms.Button cmd_Paste;

		public bool ShowControls
		{
			set{pnl_Controls.Visible = value;}
			get{return pnl_Controls.Visible;}
		}

		public System.Windows.Forms.RichTextBox TextBox
		{
			get{return txt_RichText;}
		}

		private bool mb_ReadOnly = false;

		public bool ReadOnly
		{
			// Read-only also greys the background so the state can be seen, and keeps the toolbar
			// hidden on focus (see OnEnter).
			get{return mb_ReadOnly;}
			set
			{
				mb_ReadOnly = value;

				if (mb_ReadOnly)
				{
					txt_RichText.BackColor = SystemColors.Control;
				}
				else
				{
					txt_RichText.BackColor = SystemColors.Window;
				}

				txt_RichText.ReadOnly = mb_ReadOnly;
			}
		}

		
		public RTFEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			foreach (FontFamily font in FontFamily.Families)
			{
				// Add all the fonts found
				if (font.Name.Equals("Verdana"))
				{
					// Items.Add returns the new item's index, so selecting it here picks Verdana
					// when installed. Its change handler returns at once because cbo_Size has no
					// selection yet.
					cbo_Font.SelectedIndex = cbo_Font.Items.Add(font.Name);
				}
				else
				{
					cbo_Font.Items.Add(font.Name);
				}
			}


			lblDebug.Text += ":" + txt_RichText.Font.Size.ToString();

			// Added with the invariant culture so that cbo_Size_SelectedIndexChanged can parse it
			// back and SelectionChanged can find it by the same string.
			cbo_Size.Items.Add(txt_RichText.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));

			cbo_Forecolour.Items.AddRange(m_colornames);
			cbo_Backcolour.Items.AddRange(m_colornames);
			
			// Index 1 is Black text and index 0 is White background in the parallel colour arrays.
			// The designer-wired change handlers run now and apply these colours to the empty
			// selection.
			cbo_Forecolour.SelectedIndex = 1;
			cbo_Backcolour.SelectedIndex = 0;

			cbo_Forecolour.DrawItem +=new DrawItemEventHandler(OnColorComboDrawItem);
			cbo_Backcolour.DrawItem +=new DrawItemEventHandler(OnColorComboDrawItem);


			// These tooltip texts replace the ones set in InitializeComponent for the same
			// controls.
			m_Tooltip.SetToolTip(txt_RichText, "This is your current document.");

			m_Tooltip.SetToolTip(cbo_Font, "This is the type of font for your text.");

			m_Tooltip.SetToolTip(cbo_Size, "This is the size of your text.");

			m_Tooltip.SetToolTip(cmd_Bold, "Make your text bold.");

			m_Tooltip.SetToolTip(cmd_Italic, "Make your text italisized.");

			m_Tooltip.SetToolTip(cmd_Underline, "Make your text underlined.");

			m_Tooltip.SetToolTip(cmd_Left, "Make your text left aligned.");

			m_Tooltip.SetToolTip(cmd_Centre, "Make your text centered.");

			m_Tooltip.SetToolTip(cmd_Right, "Make your text right aligned.");

			m_Tooltip.SetToolTip(cbo_Forecolour, "Text foreground color.");

			m_Tooltip.SetToolTip(cbo_Backcolour, "Text background color.");

			txt_RichText.SelectionChanged +=new EventHandler(txt_RichText_SelectionChanged);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RTFEditor));
            this.cbo_Forecolour = new System.Windows.Forms.ComboBox();
            this.cbo_Backcolour = new System.Windows.Forms.ComboBox();
            this.cbo_Size = new System.Windows.Forms.ComboBox();
            this.cbo_Font = new System.Windows.Forms.ComboBox();
            this.m_Tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.txt_RichText = new System.Windows.Forms.RichTextBox();
            this.pnl_Controls = new System.Windows.Forms.FlowLayoutPanel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblDebug = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmd_Paste = new System.Windows.Forms.Button();
            this.cmd_Bold = new System.Windows.Forms.CheckBox();
            this.cmd_Italic = new System.Windows.Forms.CheckBox();
            this.cmd_Underline = new System.Windows.Forms.CheckBox();
            this.cmd_Centre = new System.Windows.Forms.CheckBox();
            this.cmd_Left = new System.Windows.Forms.CheckBox();
            this.cmd_Right = new System.Windows.Forms.CheckBox();
            this.cmd_Cut = new System.Windows.Forms.Button();
            this.cmd_Copy = new System.Windows.Forms.Button();
            this.pnl_Controls.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbo_Forecolour
            // 
            this.cbo_Forecolour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Forecolour.FormattingEnabled = true;
            this.cbo_Forecolour.Location = new System.Drawing.Point(438, 3);
            this.cbo_Forecolour.Name = "cbo_Forecolour";
            this.cbo_Forecolour.Size = new System.Drawing.Size(65, 21);
            this.cbo_Forecolour.TabIndex = 19;
            this.m_Tooltip.SetToolTip(this.cbo_Forecolour, "Fore Colour");
            this.cbo_Forecolour.SelectedIndexChanged += new System.EventHandler(this.cbo_Forecolour_SelectedIndexChanged);
            // 
            // cbo_Backcolour
            // 
            this.cbo_Backcolour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Backcolour.FormattingEnabled = true;
            this.cbo_Backcolour.Location = new System.Drawing.Point(373, 3);
            this.cbo_Backcolour.Name = "cbo_Backcolour";
            this.cbo_Backcolour.Size = new System.Drawing.Size(59, 21);
            this.cbo_Backcolour.TabIndex = 18;
            this.m_Tooltip.SetToolTip(this.cbo_Backcolour, "Back Colour");
            this.cbo_Backcolour.SelectedIndexChanged += new System.EventHandler(this.cbo_Backcolour_SelectedIndexChanged);
            // 
            // cbo_Size
            // 
            this.cbo_Size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Size.FormattingEnabled = true;
            this.cbo_Size.Items.AddRange(new object[] {
            "6",
            "8",
            "8.25",
            "9",
            "9.75",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22"});
            this.cbo_Size.Location = new System.Drawing.Point(143, 3);
            this.cbo_Size.Name = "cbo_Size";
            this.cbo_Size.Size = new System.Drawing.Size(56, 21);
            this.cbo_Size.TabIndex = 11;
            this.m_Tooltip.SetToolTip(this.cbo_Size, "Font Size");
            this.cbo_Size.SelectedIndexChanged += new System.EventHandler(this.cbo_Size_SelectedIndexChanged);
            // 
            // cbo_Font
            // 
            this.cbo_Font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Font.FormattingEnabled = true;
            this.cbo_Font.Location = new System.Drawing.Point(3, 3);
            this.cbo_Font.Name = "cbo_Font";
            this.cbo_Font.Size = new System.Drawing.Size(134, 21);
            this.cbo_Font.TabIndex = 10;
            this.m_Tooltip.SetToolTip(this.cbo_Font, "Font");
            this.cbo_Font.SelectedIndexChanged += new System.EventHandler(this.cbo_Font_SelectedIndexChanged);
            // 
            // txt_RichText
            // 
            this.txt_RichText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_RichText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_RichText.HideSelection = false;
            this.txt_RichText.Location = new System.Drawing.Point(0, 28);
            this.txt_RichText.Name = "txt_RichText";
            this.txt_RichText.Size = new System.Drawing.Size(627, 195);
            this.txt_RichText.TabIndex = 12;
            this.txt_RichText.Text = "";
            this.txt_RichText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_RichText_KeyDown);
            this.txt_RichText.SelectionChanged += new System.EventHandler(this.txt_RichText_SelectionChanged);
            this.txt_RichText.TextChanged += new System.EventHandler(this.txt_RichText_TextChanged_1);
            // 
            // pnl_Controls
            // 
            this.pnl_Controls.AutoSize = true;
            this.pnl_Controls.Controls.Add(this.cbo_Font);
            this.pnl_Controls.Controls.Add(this.cbo_Size);
            this.pnl_Controls.Controls.Add(this.cmd_Bold);
            this.pnl_Controls.Controls.Add(this.cmd_Italic);
            this.pnl_Controls.Controls.Add(this.cmd_Underline);
            this.pnl_Controls.Controls.Add(this.cmd_Centre);
            this.pnl_Controls.Controls.Add(this.cmd_Left);
            this.pnl_Controls.Controls.Add(this.cmd_Right);
            this.pnl_Controls.Controls.Add(this.cbo_Backcolour);
            this.pnl_Controls.Controls.Add(this.cbo_Forecolour);
            this.pnl_Controls.Controls.Add(this.cmd_Cut);
            this.pnl_Controls.Controls.Add(this.cmd_Copy);
            this.pnl_Controls.Controls.Add(this.cmd_Paste);
            this.pnl_Controls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Controls.Location = new System.Drawing.Point(0, 0);
            this.pnl_Controls.Name = "pnl_Controls";
            this.pnl_Controls.Size = new System.Drawing.Size(627, 28);
            this.pnl_Controls.TabIndex = 13;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblDebug});
            this.statusStrip1.Location = new System.Drawing.Point(0, 201);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(506, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // 
            // lblDebug
            // 
            this.lblDebug.Name = "lblDebug";
            this.lblDebug.Size = new System.Drawing.Size(109, 17);
            this.lblDebug.Text = "toolStripStatusLabel1";
            // 
            // cmd_Paste
            // 
            this.cmd_Paste.Image = global::CalvoVex.Properties.Resources.paste;
            this.cmd_Paste.Location = new System.Drawing.Point(569, 3);
            this.cmd_Paste.Name = "cmd_Paste";
            this.cmd_Paste.Size = new System.Drawing.Size(24, 22);
            this.cmd_Paste.TabIndex = 29;
            this.m_Tooltip.SetToolTip(this.cmd_Paste, "Paste");
            this.cmd_Paste.UseVisualStyleBackColor = true;
            this.cmd_Paste.Click += new System.EventHandler(this.cmd_Paste_Click);
            // 
            // cmd_Bold
            // 
            this.cmd_Bold.Appearance = System.Windows.Forms.Appearance.Button;
            this.cmd_Bold.AutoSize = true;
            this.cmd_Bold.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Bold.Image")));
            this.cmd_Bold.Location = new System.Drawing.Point(205, 3);
            this.cmd_Bold.Name = "cmd_Bold";
            this.cmd_Bold.Size = new System.Drawing.Size(22, 22);
            this.cmd_Bold.TabIndex = 20;
            this.m_Tooltip.SetToolTip(this.cmd_Bold, "Bold");
            this.cmd_Bold.UseVisualStyleBackColor = true;
            this.cmd_Bold.Click += new System.EventHandler(this.cmd_Bold_CheckedChanged);
            // 
            // cmd_Italic
            // 
            this.cmd_Italic.Appearance = System.Windows.Forms.Appearance.Button;
            this.cmd_Italic.AutoSize = true;
            this.cmd_Italic.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Italic.Image")));
            this.cmd_Italic.Location = new System.Drawing.Point(233, 3);
            this.cmd_Italic.Name = "cmd_Italic";
            this.cmd_Italic.Size = new System.Drawing.Size(22, 22);
            this.cmd_Italic.TabIndex = 21;
            this.m_Tooltip.SetToolTip(this.cmd_Italic, "Italic");
            this.cmd_Italic.UseVisualStyleBackColor = true;
            this.cmd_Italic.Click += new System.EventHandler(this.cmd_Bold_CheckedChanged);
            // 
            // cmd_Underline
            // 
            this.cmd_Underline.Appearance = System.Windows.Forms.Appearance.Button;
            this.cmd_Underline.AutoSize = true;
            this.cmd_Underline.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Underline.Image")));
            this.cmd_Underline.Location = new System.Drawing.Point(261, 3);
            this.cmd_Underline.Name = "cmd_Underline";
            this.cmd_Underline.Size = new System.Drawing.Size(22, 22);
            this.cmd_Underline.TabIndex = 22;
            this.m_Tooltip.SetToolTip(this.cmd_Underline, "Underline");
            this.cmd_Underline.UseVisualStyleBackColor = true;
            this.cmd_Underline.Click += new System.EventHandler(this.cmd_Bold_CheckedChanged);
            // 
            // cmd_Centre
            // 
            this.cmd_Centre.Appearance = System.Windows.Forms.Appearance.Button;
            this.cmd_Centre.AutoSize = true;
            this.cmd_Centre.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Centre.Image")));
            this.cmd_Centre.Location = new System.Drawing.Point(289, 3);
            this.cmd_Centre.Name = "cmd_Centre";
            this.cmd_Centre.Size = new System.Drawing.Size(22, 22);
            this.cmd_Centre.TabIndex = 24;
            this.m_Tooltip.SetToolTip(this.cmd_Centre, "Centre");
            this.cmd_Centre.UseVisualStyleBackColor = true;
            this.cmd_Centre.Click += new System.EventHandler(this.cmd_Centre_CheckedChanged);
            // 
            // cmd_Left
            // 
            this.cmd_Left.Appearance = System.Windows.Forms.Appearance.Button;
            this.cmd_Left.AutoSize = true;
            this.cmd_Left.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Left.Image")));
            this.cmd_Left.Location = new System.Drawing.Point(317, 3);
            this.cmd_Left.Name = "cmd_Left";
            this.cmd_Left.Size = new System.Drawing.Size(22, 22);
            this.cmd_Left.TabIndex = 23;
            this.m_Tooltip.SetToolTip(this.cmd_Left, "Left Justify");
            this.cmd_Left.UseVisualStyleBackColor = true;
            this.cmd_Left.Click += new System.EventHandler(this.cmd_Left_CheckedChanged);
            // 
            // cmd_Right
            // 
            this.cmd_Right.Appearance = System.Windows.Forms.Appearance.Button;
            this.cmd_Right.AutoSize = true;
            this.cmd_Right.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Right.Image")));
            this.cmd_Right.Location = new System.Drawing.Point(345, 3);
            this.cmd_Right.Name = "cmd_Right";
            this.cmd_Right.Size = new System.Drawing.Size(22, 22);
            this.cmd_Right.TabIndex = 25;
            this.m_Tooltip.SetToolTip(this.cmd_Right, "Right Justify");
            this.cmd_Right.UseVisualStyleBackColor = true;
            this.cmd_Right.Click += new System.EventHandler(this.cmd_Right_CheckedChanged);
            // 
            // cmd_Cut
            // 
            this.cmd_Cut.Image = global::CalvoVex.Properties.Resources.cut;
            this.cmd_Cut.Location = new System.Drawing.Point(509, 3);
            this.cmd_Cut.Name = "cmd_Cut";
            this.cmd_Cut.Size = new System.Drawing.Size(24, 22);
            this.cmd_Cut.TabIndex = 27;
            this.m_Tooltip.SetToolTip(this.cmd_Cut, "Cut");
            this.cmd_Cut.UseVisualStyleBackColor = true;
            this.cmd_Cut.Click += new System.EventHandler(this.cmd_Cut_Click);
            // 
            // cmd_Copy
            // 
            this.cmd_Copy.Image = global::CalvoVex.Properties.Resources.copy;
            this.cmd_Copy.Location = new System.Drawing.Point(539, 3);
            this.cmd_Copy.Name = "cmd_Copy";
            this.cmd_Copy.Size = new System.Drawing.Size(24, 22);
            this.cmd_Copy.TabIndex = 28;
            this.m_Tooltip.SetToolTip(this.cmd_Copy, "Copy");
            this.cmd_Copy.UseVisualStyleBackColor = true;
            this.cmd_Copy.Click += new System.EventHandler(this.cmd_Copy_Click);
            // 
            // RTFEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txt_RichText);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pnl_Controls);
            this.Name = "RTFEditor";
            this.Size = new System.Drawing.Size(627, 223);
            this.Load += new System.EventHandler(this.RTFEditor_Load);
            this.pnl_Controls.ResumeLayout(false);
            this.pnl_Controls.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public override string Text
		{
			get{return txt_RichText.Text;}
			set{txt_RichText.Text = value;}
		}

		public string Rtf
		{
			get{return txt_RichText.Rtf;}
			set
			{
				// The RichTextBox setter rejects text that is not valid RTF.
				try
				{
					txt_RichText.Rtf = value;
				}
				catch 
				{
					// This will happen when a user typed in the text manually and tries to open the document.
					// We revert to a text
					txt_RichText.Text = value;
				}
			}
		}


		private void RTFEditor_Load(object sender, System.EventArgs e)
		{
		
		}

		private void OnColorComboDrawItem(object sender, DrawItemEventArgs e)
		{
			// Index is -1 when there is no item to draw, such as an empty edit area, so nothing is
			// filled.
			if (e.Index != -1)
			{
				e.Graphics.FillRectangle(m_brushes[e.Index], e.Bounds);
			}
		}

		#region Event Handling

		private void cbo_Font_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Both combos need a selection. This also ignores the change events raised while the
			// constructor fills the lists and while SelectionChanged sets an index to -1.
			if (cbo_Size.SelectedIndex == -1 || cbo_Font.SelectedIndex == -1)
			{
				return;
			}


			// SelectionFont is null when the selection spans more than one font, so the control's
			// base font stands in to supply the style and size kept below.
			if (txt_RichText.SelectionFont == null)
			{
				txt_RichText.SelectionFont = (Font)txt_RichText.Font.Clone();
			}


			FontStyle TempFstyle = txt_RichText.SelectionFont.Style;


			float txtSize = txt_RichText.SelectionFont.Size;

			try
			{
				txt_RichText.SelectionFont = new Font(cbo_Font.Items[cbo_Font.SelectedIndex].ToString(), txtSize, TempFstyle);
			}
			catch (ArgumentException)
			{
				// The family does not offer this style, so the selection keeps its font.
			}

			txt_RichText.Focus();

		}

		/// <summary>
		/// Swaps only the size; the family and style of the selection's font are kept.
		/// </summary>
		private void cbo_Size_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbo_Size.SelectedIndex == -1 || cbo_Font.SelectedIndex == -1)
			{
				return;
			}


			if (txt_RichText.SelectionFont == null)
			{
				txt_RichText.SelectionFont = (Font)txt_RichText.Font.Clone();
			}
			FontStyle TempFstyle = txt_RichText.SelectionFont.Style;

			string familystr = txt_RichText.SelectionFont.FontFamily.Name;


			// The item is parsed with the invariant culture, so "8.25" becomes 8.25f whatever the
			// user's decimal separator is.
			txt_RichText.SelectionFont = new Font(familystr, Single.Parse(cbo_Size.Items[cbo_Size.SelectedIndex].ToString(), System.Globalization.CultureInfo.InvariantCulture), TempFstyle);

			txt_RichText.Focus();
		}

	
		/// <summary>
		/// Bold, italic and underline buttons all use this Click handler. The CheckBox has already
		/// toggled by the time Click runs. The whole style is rebuilt from the three buttons, so
		/// bold and underline checked give Bold|Underline, replacing any style the selection had.
		/// </summary>
		private void cmd_Bold_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbo_Size.SelectedIndex == -1 || cbo_Font.SelectedIndex == -1)
			{
				return;
			}

			FontStyle style = FontStyle.Regular;

			if (cmd_Bold.Checked)
			{
				style = style | FontStyle.Bold;
			}
			if (cmd_Italic.Checked)
			{
				style = style | FontStyle.Italic;
			}
			if (cmd_Underline.Checked)
			{
				style = style | FontStyle.Underline;
			}

			if (txt_RichText.SelectionFont == null)
			{
				txt_RichText.SelectionFont = (Font)txt_RichText.Font.Clone();
			}

			if (txt_RichText.SelectionFont != null)
			{

				string familystr = txt_RichText.SelectionFont.FontFamily.Name;
				float fsize = txt_RichText.SelectionFont.Size;

				txt_RichText.SelectionFont = new Font(familystr, fsize, style);
			}

			txt_RichText.Focus();
		}

		
		/// <summary>
		/// Alignment buttons act like a radio group: checking one unchecks the other two.
		/// Unchecking a button leaves the alignment as it is.
		/// </summary>
		private void cmd_Left_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cmd_Left.Checked)
			{
				txt_RichText.SelectionAlignment = HorizontalAlignment.Left;

				cmd_Centre.Checked = false;
				cmd_Right.Checked = false;
			}
			txt_RichText.Focus();
		}

		private void cmd_Centre_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cmd_Centre.Checked)
			{
				txt_RichText.SelectionAlignment = HorizontalAlignment.Center;
				cmd_Left.Checked = false;
				cmd_Right.Checked = false;
			}
			txt_RichText.Focus();
		}


		private void cmd_Right_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cmd_Right.Checked)
			{
				txt_RichText.SelectionAlignment = HorizontalAlignment.Right;
				cmd_Left.Checked = false;
				cmd_Centre.Checked = false;
			}
			txt_RichText.Focus();
		}

		private void txt_RichText_TextChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Copies the selection's format into the toolbar. When SelectionFont is null (mixed
		/// fonts), the first line throws and the empty catch leaves the toolbar as it was.
		/// </summary>
		private void txt_RichText_SelectionChanged(object sender, System.EventArgs e)
		{
			try 
			{
				lblDebug.Text = txt_RichText.SelectionFont.Size.ToString();

				cmd_Centre.Checked = (txt_RichText.SelectionAlignment == HorizontalAlignment.Center);
				cmd_Left.Checked = (txt_RichText.SelectionAlignment == HorizontalAlignment.Left);
				cmd_Right.Checked = (txt_RichText.SelectionAlignment == HorizontalAlignment.Right);
		
				if (txt_RichText.SelectionFont != null)
				{
		        
					// A size or family that is not in its list gives -1, which clears that combo.
					// Setting an index raises the combo's change handler, which writes the same
					// font back to the selection.
					int i = cbo_Size.Items.IndexOf(txt_RichText.SelectionFont.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
					cbo_Size.SelectedIndex = i;
		        
					i = cbo_Font.Items.IndexOf(txt_RichText.SelectionFont.FontFamily.Name);
					cbo_Font.SelectedIndex = i;
		        

					if (txt_RichText.SelectionFont.Bold)
					{
						cmd_Bold.Checked = true;
					}
					else
					{
						cmd_Bold.Checked = false;
					}
					if (txt_RichText.SelectionFont.Italic)
					{
						cmd_Italic.Checked = true;
					}
					else
					{
						cmd_Italic.Checked = false;
					}
					if (txt_RichText.SelectionFont.Underline)
					{
						cmd_Underline.Checked = true;
					}
					else
					{
						cmd_Underline.Checked = false;
					}
				}
				// If the selection colour matches none of the seven entries, the fore-colour combo
				// keeps its previous choice.
				for (int j = 0; j < m_colors.Length; j++)
				{
					if (m_colors[j].Equals(txt_RichText.SelectionColor))
					{
						cbo_Forecolour.SelectedIndex = j;
					}
					
				}
			}
			catch 
			{
				
			}
		}

	
		/// <summary>
		/// Also raised when SelectionChanged selects a matching colour, in which case the selection
		/// is recoloured with the same value.
		/// </summary>
		private void cbo_Forecolour_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			txt_RichText.SelectionColor = m_colors[cbo_Forecolour.SelectedIndex];

			txt_RichText.Focus();
		}

		private void cbo_Backcolour_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			txt_RichText.SelectionBackColor = m_colors[cbo_Backcolour.SelectedIndex];

			txt_RichText.Focus();
		}

		#endregion

		private void txt_RichText_TextChanged_1(object sender, EventArgs e)
		{

		}

		private void txt_RichText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control)
			{
				switch(e.KeyCode)
				{
					case Keys.B:
						cmd_Bold.Checked = !cmd_Bold.Checked;
						break;
					case Keys.U:
						cmd_Underline.Checked = !cmd_Underline.Checked;
						break;
					case Keys.I:
						cmd_Italic.Checked = !cmd_Italic.Checked;
						break;
					case Keys.R:
						cmd_Right.Checked = true;
						break;
					case Keys.E:
						cmd_Centre.Checked = true;
						break;
					case Keys.L:
						cmd_Left.Checked = true;
						break;
				}
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter (e);

			// Showing the toolbar on entry overrides any earlier ShowControls setting; a read-only
			// editor keeps it hidden.
			pnl_Controls.Visible = !mb_ReadOnly;
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave (e);
			pnl_Controls.Visible = false;
		}

		private void cmd_Cut_Click(object sender, EventArgs e)
		{
			// The selection goes to the clipboard as RTF so formatting is kept. Setting
			// SelectedRtf to an empty string then removes the selected text.
			Clipboard.SetData (DataFormats.Rtf, txt_RichText.SelectedRtf);
			txt_RichText.SelectedRtf = "";
		}

		private void cmd_Copy_Click(object sender, EventArgs e)
		{
			Clipboard.SetData (DataFormats.Rtf, txt_RichText.SelectedRtf);
		}

		private void cmd_Paste_Click(object sender, EventArgs e)
		{
            // RTF is preferred so that pasted formatting survives; otherwise plain text is
            // inserted in the selection's current format.
            if (Clipboard.ContainsData(DataFormats.Rtf))
            {
                txt_RichText.SelectedRtf = (string)Clipboard.GetData(DataFormats.Rtf);
            }
            else if (Clipboard.ContainsText())
            {
                txt_RichText.SelectedText = Clipboard.GetText();
            }
		}

	}

}
