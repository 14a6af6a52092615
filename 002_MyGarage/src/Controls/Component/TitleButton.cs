/*
 * Provides a fixed-size square button that shows one icon from an image list loaded from the
 * class's resources. The icon is chosen either by number through IconIndex or by enum through
 * IconName, which casts to and from the same index. When no tooltip text has been set, choosing an
 * icon fills in a default tooltip for some icons. InitializeComponent must run before either
 * property is used, because it creates the image list and tooltip they rely on.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace MyGarage.Controls.Component
{
    public class TitleButton : Button
    {
        private System.Windows.Forms.ImageList imgIcons;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip ToolTips;

        /// <summary>
        /// Names the image list entries in stored order, so each key's index matches the IconNames
        /// value declared at the same position.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TitleButton));
            imgIcons = new System.Windows.Forms.ImageList(components);
            ToolTips = new System.Windows.Forms.ToolTip(components);
            SuspendLayout();
            imgIcons.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imgIcons.ImageStream");
            imgIcons.TransparentColor = System.Drawing.Color.Transparent;
            imgIcons.Images.SetKeyName(0, "add.png");
            imgIcons.Images.SetKeyName(1, "arrow_up_blue.png");
            imgIcons.Images.SetKeyName(2, "arrow_down_blue.png");
            imgIcons.Images.SetKeyName(3, "window_information.png");
            imgIcons.Images.SetKeyName(4, "photo_scenery.png");
            imgIcons.Images.SetKeyName(5, "pie-chart.png");
            imgIcons.Images.SetKeyName(6, "copy.png");
            imgIcons.Images.SetKeyName(7, "star_yellow.png");
            imgIcons.Images.SetKeyName(8, "view.png");
            imgIcons.Images.SetKeyName(9, "note.png");
            imgIcons.Images.SetKeyName(10, "paste.png");
            imgIcons.Images.SetKeyName(11, "document_exchange.png");
            imgIcons.Images.SetKeyName(12, "save_as.png");
            imgIcons.Images.SetKeyName(13, "delete.png");
            imgIcons.Images.SetKeyName(14, "printer.png");
            imgIcons.Images.SetKeyName(15, "gear_add.png");
            imgIcons.Images.SetKeyName(16, "funnel_preferences.png");
            imgIcons.Images.SetKeyName(17, "funnel_delete.png");
            imgIcons.Images.SetKeyName(18, "sort_ascending.png");
            imgIcons.Images.SetKeyName(19, "sort_descending.png");
            imgIcons.Images.SetKeyName(20, "clock_stop.png");
            imgIcons.Images.SetKeyName(21, "clock_run.png");
            imgIcons.Images.SetKeyName(22, "table.png");
            imgIcons.Images.SetKeyName(23, "line-chart.png");
            imgIcons.Images.SetKeyName(24, "layout_west.ico");
            imgIcons.Images.SetKeyName(25, "layout_south.ico");
            imgIcons.Images.SetKeyName(26, "palette.ico");
            imgIcons.Images.SetKeyName(27, "wrench1.ico");
            imgIcons.Images.SetKeyName(28, "folder_add.png");
            imgIcons.Images.SetKeyName(29, "id_card2.ico");
            ResumeLayout(false);
        }

        /// <summary>
        /// The container owns the image list and tooltip, so disposing it frees both before the
        /// base button is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Properties"
        /// <summary>
        /// Used for width, height, minimum and maximum size alike, so layout cannot stretch the
        /// button away from 23 by 23 pixels.
        /// </summary>
        private int BUTTON_SIZE = 23;
        private string mstr_ToolTip = "";
        
        /// <summary>
        /// InitializeComponent comes first because the size setup and the property setters below
        /// depend on the objects it creates.
        /// </summary>
        public TitleButton()
        {
            InitializeComponent();
            Width = BUTTON_SIZE;
            Height = BUTTON_SIZE;
            MaximumSize = new System.Drawing.Size(BUTTON_SIZE, BUTTON_SIZE);
            MinimumSize = new System.Drawing.Size(BUTTON_SIZE, BUTTON_SIZE);
            Margin = new System.Windows.Forms.Padding(0);
            Padding = new System.Windows.Forms.Padding(0);
            Anchor =  AnchorStyles.Top | AnchorStyles.Right;
            // Sits 4 pixels below the parent's top and, through the anchor, stays pinned to the
            // right edge as the parent resizes.
            Top = 4;
            Text = "";

        }
        public string ToolTipText
        {
            get { return mstr_ToolTip; }
            // Applies the text at once; setting it before the icon also stops the icon setter from
            // filling in a default.
            set
            {
                mstr_ToolTip = value;
                ToolTips.SetToolTip(this, mstr_ToolTip);
            }
        }
        private int mi_IconIndex;
        public int IconIndex
        {
            get { return mi_IconIndex; }
            set
            {
                // Values outside 0 to 29 (the 30 named images) are ignored, keeping the previous
                // icon and index.
                if (value >= 0 && value < imgIcons.Images.Count)
                {
                    mi_IconIndex = value;
                    Image = imgIcons.Images[mi_IconIndex];
                    // Clears any caption so only the image shows.
                    Text = "";

                    // A default is chosen only while no tooltip exists, so after Add sets "Add new
                    // item", switching to another icon keeps that text; icons without a case, such
                    // as icon_Up, leave an empty tooltip.
                    if (mstr_ToolTip == "")
                    {
                        switch (mi_IconIndex)
                        {
                            case (int)IconNames.icon_Add:
                                mstr_ToolTip = "Add new item";
                                break;
                            case (int)IconNames.icon_Copy:
                                mstr_ToolTip = "Copy image to clipboard";
                                break;
                            case (int)IconNames.icon_Down:
                                mstr_ToolTip = "Move Down";
                                break;
                            case (int)IconNames.icon_Random:
                                mstr_ToolTip = "Select Random Picture";
                                break;
                            case (int)IconNames.icon_Properties:
                                mstr_ToolTip = "Properties";
                                break;
                            case (int)IconNames.icon_Picture:
                                mstr_ToolTip = "View Picture";
                                break;
                            case (int)IconNames.icon_Piechart:
                                mstr_ToolTip = "Breakdown";
                                break;
                            case (int)IconNames.icon_View:
                                mstr_ToolTip = "View";
                                break;
                            case (int)IconNames.icon_Note:
                                mstr_ToolTip = "Notes";
                                break;
                            case (int)IconNames.icon_FilterClear:
                                mstr_ToolTip = "Clear Filter";
                                break;
                            case (int)IconNames.icon_FilterSave:
                                mstr_ToolTip = "Save Filter";
                                break;
                            case (int)IconNames.icon_Settings:
                                mstr_ToolTip = "Settings";
                                break;
                        }
                        ToolTips.SetToolTip(this, mstr_ToolTip);
                    }
                }
            }
        }
        /// <summary>
        /// Goes through IconIndex, so the same range check applies to enum values.
        /// </summary>
        public IconNames IconName
        {
            get { return (IconNames)IconIndex; }
            set { IconIndex = (int)value; }
        }

        /// <summary>
        /// Each value is the position of its image in imgIcons, so reordering either list changes
        /// which image a name shows.
        /// </summary>
        public enum IconNames
        {
            icon_Add = 0,
            icon_Up = 1,
            icon_Down = 2,
            icon_Properties = 3,
            icon_Picture = 4,
            icon_Piechart = 5,
            icon_Copy = 6,
            icon_Random = 7,
            icon_View = 8,
            icon_Note = 9,
            icon_Paste = 10,
            icon_Rotate = 11,
            icon_SaveAs = 12,
            icon_Delete = 13,
            icon_Print = 14,
            icon_AddTask = 15,
            icon_FilterSave = 16,
            icon_FilterClear = 17,
            icon_SortAscending = 18,
            icon_SortDescending = 19,
            icon_ClockStop = 20,
            icon_ClockRun = 21,
            icon_Table = 22,
            icon_LineChart = 23,
            icon_OrientationWest = 24,
            icon_OrientationSouth = 25,
            icon_Palette = 26,
            icon_Settings = 27,
            icon_BulkImageUpload = 28,
            icon_MakeSelection = 29
        }
        #endregion
    }
}
