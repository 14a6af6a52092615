/*
 * Root node of the tree view: it reports fixed values (text Home, image index 18, type HOME, root
 * parent type, ID 1) and turns on the add-car, refresh and group-by-year menu options.
 */
using System;
using MyGarage.BO;
using MyGCore;
using static MyGCore.Enums;

namespace MyGarage.TreeView
{
    public class Home:BaseTreeObject
    {
        override public string Text { get { return "Home"; } }
        override public int ImageIndex { get { return 18; } }
        override public ViewNodeTypes Type { get { return ViewNodeTypes.HOME; } }
        override public MyGarage.PARENT_TYPES ParentType { get { return MyGarage.PARENT_TYPES.PARENT_TYPE_ROOT; } }
        override public int ID { get { return 1; } }

        override public bool MenuOption_AddCar { get { return true; } }
        override public bool MenuOption_Refresh { get { return true; } }
        override public bool MenuOption_GroupByYear { get { return true; } }
    }
}
