/*
 * A tree node that shows the label MyGCore.LabelText.Tax with image 22, reports its node type as
 * VEDRECORDS, and turns on the add-VED-record menu option.
 */
using System;
using System.Windows.Forms;

using MyGarage.RO;
using MyGarage.General;
using MyGarage.TreeView;
using MyGarage.BO;

namespace MyGarage.TreeView 
{
	/// <summary>
	/// 
	/// Summary description for VEDRecords.
	/// 
	/// </summary>
	internal class VEDRecords : BaseTreeObject
	{
		public VEDRecords(ViewNode _ParentNode)
			: base()
		{
			// Keeps the node this object hangs under, as passed in by the caller.
			mobj_ParentNode = _ParentNode;
		}
		
		public override string Text 
		{
			get 
			{
				return MyGCore.LabelText.Tax;
			}
		}
		
		public override int ImageIndex 
		{
			get 
			{
				return 22;
			}
		}
        
		public override ViewNodeTypes Type 
		{
			get 
			{
				return ViewNodeTypes.VEDRECORDS;
			}
		}
		
		public override bool MenuOption_AddVEDRecord 
		{
			get 
			{
				return true;
			}
		}
	}
}
