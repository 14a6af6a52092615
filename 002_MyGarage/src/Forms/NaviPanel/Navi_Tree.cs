using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MyGarage.DataChanged;
using MyGarage.TreeView;

namespace MyGarage.Forms.NaviPanel
{
	/// <summary>
	/// Base of the tree navigation panes. A node's children are put in when it is first expanded,
	/// chosen by the node's type; selecting a node opens its panel, and the right-click menu offers
	/// what the node's object allows (its MenuOption_*), running the edit dialogs.
	/// </summary>
	public class Navi_Tree : NAVIForm
	{
		protected System.Windows.Forms.TreeView tv_Main;
		private ImageList img_Tree;
		private ContextMenuStrip mnu_Tree;
		private bool mb_IncludeDeleted;
		private List<string> mo_Place = new List<string>();
		public bool StopSelection;

		public Navi_Tree()
		{
			img_Tree = new ImageList();
			// One blank icon per entry of TreeIcon_Indexes.
			foreach (TreeIcon_Indexes _Icon in Enum.GetValues(typeof(TreeIcon_Indexes)))
				img_Tree.Images.Add(_Icon.ToString(), new Bitmap(16, 16));
			mnu_Tree = new ContextMenuStrip();
			tv_Main = new System.Windows.Forms.TreeView();
			tv_Main.Dock = DockStyle.Fill;
			tv_Main.ImageList = img_Tree;
			tv_Main.ShowNodeToolTips = true;
			tv_Main.HideSelection = false;
			tv_Main.BorderStyle = BorderStyle.None;
			tv_Main.Name = "tv_Main";
			tv_Main.ContextMenuStrip = mnu_Tree;
			mnu_Tree.Opening += new System.ComponentModel.CancelEventHandler(mnu_Tree_Opening);
			tv_Main.BeforeExpand += new TreeViewCancelEventHandler(tv_Main_BeforeExpand);
			tv_Main.AfterSelect += new TreeViewEventHandler(tv_Main_AfterSelect);
			tv_Main.NodeMouseClick += new TreeNodeMouseClickEventHandler(tv_Main_NodeMouseClick);
			tv_Main.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(tv_Main_NodeMouseDoubleClick);
			Controls.Add(tv_Main);
		}

		public bool IncludeDeleted
		{
			get { return mb_IncludeDeleted; }
			set { mb_IncludeDeleted = value; }
		}

		/// <summary>
		/// Clears the tree, remembering the path to the selected node so that Refresh can go back
		/// there once the tree is rebuilt.
		/// </summary>
		public void ClearTreeNodes()
		{
			mo_Place.Clear();
			for (TreeNode n = tv_Main.SelectedNode; n != null; n = n.Parent)
				mo_Place.Insert(0, KeyOf(n));
			tv_Main.Nodes.Clear();
		}

		private static string KeyOf(TreeNode _Node)
		{
			ViewNode v = _Node as ViewNode;
			return v == null ? _Node.Text : v.Type + ":" + v.ID;
		}

		/// <summary>
		/// After a rebuild the user's node is expanded to and selected again, without opening its
		/// panel a second time. When it is gone (deleted), the nearest node still there is selected,
		/// and the panel of the nearest node up its path that has one opens; where none has (the
		/// price guide tree), the section's panel shows no guide.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			TreeNode o_Place = null;
			TreeNodeCollection o_Nodes = tv_Main.Nodes;
			int i = 0;
			for (; i < mo_Place.Count; i++)
			{
				TreeNode o_Next = null;
				foreach (TreeNode n in o_Nodes)
					if (KeyOf(n) == mo_Place[i]) { o_Next = n; break; }
				// The last node, not under its old parent, may have moved to another of the same
				// type (a guide to another source).
				if (o_Next == null && o_Place != null && i == mo_Place.Count - 1)
					o_Next = FindMoved(o_Place, mo_Place[i]);
				if (o_Next == null) break;
				o_Place = o_Next;
				if (i < mo_Place.Count - 1) o_Place.Expand();
				o_Nodes = o_Place.Nodes;
			}
			if (o_Place == null) return;
			StopSelection = true;
			tv_Main.SelectedNode = o_Place;
			StopSelection = false;
			if (i == mo_Place.Count || FormSet == null) return;
			for (TreeNode n = o_Place; n != null; n = n.Parent)
				if (OpenPanel(n as ViewNode)) return;
			((RHS.Values)FormSet.DisplayRHS(formSet_RHS.Values)).Show(0);
		}

		/// <summary>
		/// The node with the key under another node of the same type and parent as _Old, which
		/// is expanded to it; null where there is none.
		/// </summary>
		private TreeNode FindMoved(TreeNode _Old, string s_Key)
		{
			ViewNode o_Old = _Old as ViewNode;
			if (o_Old == null || _Old.Parent == null) return null;
			foreach (TreeNode n in _Old.Parent.Nodes)
			{
				ViewNode o_Other = n as ViewNode;
				if (o_Other == null || o_Other.Type != o_Old.Type) continue;
				if (!o_Other.ChildrenLoaded) LoadChildren(o_Other);
				foreach (TreeNode c in o_Other.Nodes)
					if (KeyOf(c) == s_Key) { o_Other.Expand(); return c; }
			}
			return null;
		}

		/// <summary>
		/// Under Mono a modal dialog disables and enables every open form, this pane too, and that
		/// calls Refresh, which would reload the tree around every dialog (Windows does not); the
		/// pane's enabled state needs nothing else, as the main window's holds its input.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
		}

		/// <summary>
		/// A node for the object; a node that can have children gets a placeholder child until it
		/// is expanded.
		/// </summary>
		public ViewNode AddNodeToTree(TreeNodeCollection _Nodes, BaseTreeObject _Object)
		{
			ViewNode oNode = new ViewNode(_Object);
			_Nodes.Add(oNode);
			if (HasChildren(oNode.Type))
				oNode.Nodes.Add(new TreeNode("..."));
			return oNode;
		}

		internal void AddCarToTree(ViewNode _Parent, RO.Vehicle _Car)
		{
			AddNodeToTree(_Parent.Nodes, new TreeView.Vehicle(_Car));
		}

		/// <summary>
		/// The price guide sources, each with its guides below.
		/// </summary>
		public void LoadPriceGuides()
		{
			StopSelection = true;
			tv_Main.BeginUpdate();
			ClearTreeNodes();
			ViewNode oRoot = AddNodeToTree(tv_Main.Nodes, new PriceGuideRoot());
			LoadChildren(oRoot);
			oRoot.Expand();
			tv_Main.EndUpdate();
			StopSelection = false;
		}

		private static bool HasChildren(ViewNodeTypes _Type)
		{
			switch (_Type)
			{
				case ViewNodeTypes.CAR:
				case ViewNodeTypes.TASKS:
				case ViewNodeTypes.TASK:
				case ViewNodeTypes.GALLERIES:
				case ViewNodeTypes.COSTS:
				case ViewNodeTypes.INSURERS:
				case ViewNodeTypes.INSURER:
				case ViewNodeTypes.VEDRECORDS:
				case ViewNodeTypes.OWNERS:
				case ViewNodeTypes.PRICEGUIDEROOT:
				case ViewNodeTypes.PRICEGUIDESOURCE:
					return true;
				default:
					return false;
			}
		}

		private void tv_Main_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			ViewNode oNode = e.Node as ViewNode;
			if (oNode != null && !oNode.ChildrenLoaded)
			{
				tv_Main.BeginUpdate();
				LoadChildren(oNode);
				tv_Main.EndUpdate();
			}
		}

		/// <summary>
		/// Puts in the children of a node, by its type.
		/// </summary>
		private void LoadChildren(ViewNode _Node)
		{
			_Node.Nodes.Clear();
			_Node.ChildrenLoaded = true;
			switch (_Node.Type)
			{
				case ViewNodeTypes.CAR:
					AddNodeToTree(_Node.Nodes, new TreeView.Tasks(_Node));
					AddNodeToTree(_Node.Nodes, new TreeView.Galleries(_Node));
					AddNodeToTree(_Node.Nodes, new TreeView.Reminders(_Node));
					AddNodeToTree(_Node.Nodes, new TreeView.Costs(_Node));
					AddNodeToTree(_Node.Nodes, new TreeView.VEDRecords(_Node));
					AddNodeToTree(_Node.Nodes, new TreeView.Owners(_Node));
					break;
				case ViewNodeTypes.TASKS:
				case ViewNodeTypes.TASK:
					BO.Tasks oTasks = new BO.Tasks();
					oTasks.Load(_Node.ID, _Node.ParentType, mb_IncludeDeleted, false);
					foreach (BO.Task oTask in oTasks)
						AddNodeToTree(_Node.Nodes, new TreeView.Task(oTask));
					if (_Node.Type == ViewNodeTypes.TASK)
						AddNodeToTree(_Node.Nodes, new TreeView.Galleries(_Node));
					break;
				case ViewNodeTypes.GALLERIES:
					BO.Galleries oGalleries = new BO.Galleries();
					oGalleries.Load(_Node.ParentType, _Node.ID);
					foreach (BO.Gallery oGallery in oGalleries)
						AddNodeToTree(_Node.Nodes, new TreeView.Gallery(oGallery));
					break;
				case ViewNodeTypes.COSTS:
					BO.Costs oCosts = new BO.Costs(_Node.ID, _Node.ParentType);
					SortedSet<int> o_Years = new SortedSet<int>();
					foreach (BO.Cost oCost in oCosts) o_Years.Add(oCost.DateStamp.Year);
					foreach (int i_Year in o_Years)
						AddNodeToTree(_Node.Nodes, new TreeView.Year(_Node, i_Year));
					break;
				case ViewNodeTypes.INSURERS:
					foreach (RO.Contact oContact in General.CacheData.Instance.ROContacts_Insurers)
					{
						BO.Insurer oInsurer = new BO.Insurer();
						oInsurer.Load(oContact.ID);
						AddNodeToTree(_Node.Nodes, new TreeView.Insurer(oInsurer));
					}
					break;
				case ViewNodeTypes.INSURER:
					BO.InsurancePolicies oPolicies = new BO.InsurancePolicies();
					oPolicies.Load(INSURANCE_POLICY_FILTER.INSURER, _Node.ID);
					foreach (BO.InsurancePolicy oPolicy in oPolicies)
						AddNodeToTree(_Node.Nodes, new TreeView.InsurancePolicy(oPolicy));
					break;
				case ViewNodeTypes.VEDRECORDS:
					BO.VEDRecords oRecords = new BO.VEDRecords();
					oRecords.Load(_Node.ID, mb_IncludeDeleted);
					foreach (BO.VEDRecord oRecord in oRecords)
						AddNodeToTree(_Node.Nodes, new TreeView.VEDRecord(oRecord));
					break;
				case ViewNodeTypes.OWNERS:
					BO.Owners oOwners = new BO.Owners();
					oOwners.Load(_Node.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE);
					foreach (BO.Owner oOwner in oOwners)
						AddNodeToTree(_Node.Nodes, new TreeView.Owner(oOwner));
					break;
				case ViewNodeTypes.PRICEGUIDEROOT:
					DataTable oSources = new DC.PriceGuideSource().FetchIDs();
					if (oSources != null)
					{
						foreach (DataRow oRow in oSources.Rows)
						{
							BO.PriceGuideSource oSource = new BO.PriceGuideSource();
							oSource.Load(MyGCore.DBFunctions.GetField_Int32(oRow[0]));
							AddNodeToTree(_Node.Nodes, new TreeView.PriceGuideSource(oSource));
						}
					}
					break;
				case ViewNodeTypes.PRICEGUIDESOURCE:
					BO.PriceGuides oGuides = new BO.PriceGuides();
					oGuides.Load(_Node.ID);
					foreach (BO.PriceGuide oGuide in oGuides)
						AddNodeToTree(_Node.Nodes, new TreeView.PriceGuide(oGuide));
					break;
			}
		}

		/// <summary>
		/// Opens the panel of the selected node.
		/// </summary>
		private void tv_Main_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (StopSelection || FormSet == null) return;
			OpenPanel(e.Node as ViewNode);
		}

		/// <summary>
		/// Opens the node's panel; false for a node that has none.
		/// </summary>
		private bool OpenPanel(ViewNode oNode)
		{
			if (oNode == null) return false;
			switch (oNode.Type)
			{
				case ViewNodeTypes.HOME:
					FormSet.DisplayRHS(formSet_RHS.Home);
					break;
				case ViewNodeTypes.CAR:
					((RHS.Vehicle)FormSet.DisplayRHS(formSet_RHS.Vehicle)).Show(oNode.ID);
					break;
				case ViewNodeTypes.TASK:
					((RHS.Task)FormSet.DisplayRHS(formSet_RHS.Task)).Show(oNode.ID);
					break;
				case ViewNodeTypes.GALLERY:
					((RHS.Gallery)FormSet.DisplayRHS(formSet_RHS.Gallery)).Show(oNode.ID);
					break;
				case ViewNodeTypes.PRICEGUIDE:
					((RHS.Values)FormSet.DisplayRHS(formSet_RHS.Values)).Show(oNode.ID);
					break;
				default:
					return false;
			}
			return true;
		}

		private void tv_Main_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			ViewNode oNode = e.Node as ViewNode;
			if (oNode != null && oNode.TreeObject.MenuOption_Properties)
				DoChange(Properties(oNode));
		}

		/// <summary>
		/// A right click selects the node, so the menu is the menu of that node.
		/// </summary>
		private void tv_Main_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				tv_Main.SelectedNode = e.Node;
		}

		/// <summary>
		/// The menu offers what the selected node allows; a node that allows nothing has none.
		/// </summary>
		private void mnu_Tree_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ViewNode oNode = tv_Main.SelectedNode as ViewNode;
			if (oNode != null) BuildMenu(oNode);
			e.Cancel = oNode == null || mnu_Tree.Items.Count == 0;
		}

		/// <summary>
		/// The menu entries a node's object allows, each running its action on that node.
		/// </summary>
		internal void BuildMenu(ViewNode _Node)
		{
			BaseTreeObject o = _Node.TreeObject;
			int i_ID = _Node.ID;
			PARENT_TYPES _Type = _Node.ParentType;
			mnu_Tree.Items.Clear();
			AddMenu(o.MenuOption_AddCar, "Add Car", () => Edit(PARENT_TYPES.PARENT_TYPE_VEHICLE, new BO.Vehicle()));
			AddMenu(o.MenuOption_AddFuel, "Add Fuel", () => { BO.Fuel oFuel = new BO.Fuel(); oFuel.CarID = CarOf(_Node); Edit(PARENT_TYPES.PARENT_TYPE_FUEL, oFuel); });
			AddMenu(o.MenuOption_AddTask, "Add Task", () => Edit(PARENT_TYPES.PARENT_TYPE_TASK, _Type == PARENT_TYPES.PARENT_TYPE_TASK ? new BO.Task(i_ID, _Type) : new BO.Task(CarOf(_Node), PARENT_TYPES.PARENT_TYPE_VEHICLE)));
			AddMenu(o.MenuOption_AddCost, "Add Cost", () => Edit(PARENT_TYPES.PARENT_TYPE_COST, _Type == PARENT_TYPES.PARENT_TYPE_TASK ? new BO.Cost(i_ID, _Type)
				: CarOf(_Node) > 0 ? new BO.Cost(CarOf(_Node), PARENT_TYPES.PARENT_TYPE_VEHICLE) : new BO.Cost(0, PARENT_TYPES.PARENT_TYPE_ROOT)));
			AddMenu(o.MenuOption_AddGallery, "Add Gallery", () => { BO.Gallery oGallery = new BO.Gallery(); oGallery.ParentID = i_ID; oGallery.ParentType = _Type; Edit(PARENT_TYPES.PARENT_TYPE_GALLERY, oGallery); });
			AddMenu(o.MenuOption_AddReminder, "Add Reminder", () => Edit(PARENT_TYPES.PARENT_TYPE_REMINDER, new BO.Reminder(i_ID, _Type)));
			AddMenu(o.MenuOption_AddInsurancePolicy, "Add Insurance Policy", () => { BO.InsurancePolicy oPolicy = new BO.InsurancePolicy(0); if (_Type == PARENT_TYPES.PARENT_TYPE_CONTACT) oPolicy.InsurerID = i_ID; Edit(PARENT_TYPES.PARENT_TYPE_INSURANCEPOLICY, oPolicy); });
			AddMenu(o.MenuOption_AddPriceSource, "Add price source", () => Edit(PARENT_TYPES.PARENT_TYPE_PRICEGUIDESOURCE, new BO.PriceGuideSource()));
			AddMenu(o.MenuOption_AddPriceGuide, "Add price guide", () => { BO.PriceGuide oGuide = new BO.PriceGuide(); oGuide.PriceGuideSourceID = i_ID; Edit(PARENT_TYPES.PARENT_TYPE_PRICEGUIDE, oGuide); });
			AddMenu(o.MenuOption_AddPriceGuideValue, "Add price guide value", () => { BO.PriceGuide oGuide = new BO.PriceGuide(); oGuide.LoadWithValues(i_ID, true); Edit(PARENT_TYPES.PARENT_TYPE_PRICEGUIDEVALUE, oGuide.Add()); });
			AddMenu(o.MenuOption_AddVEDRecord, "Add " + MyGCore.LabelText.Tax + " record", () => { BO.VEDRecord oRecord = new BO.VEDRecord(); oRecord.CarID = CarOf(_Node); Edit(PARENT_TYPES.PARENT_TYPE_VED, oRecord); });
			AddMenu(o.MenuOption_AddOwner, "Add Owner", () => { BO.Owner oOwner = new BO.Owner(); oOwner.CarID = CarOf(_Node); Edit(PARENT_TYPES.PARENT_TYPE_OWNER, oOwner); });
			AddMenu(o.MenuOption_GroupByYear, "Group by Year", () => { DCItems oItems = new DCItems(); oItems.Append(new DCItem(DataChangeTypes.GroupByYear)); DoChange(oItems); });
			AddMenu(o.MenuOption_Refresh, "Refresh", () => Refresh());
			AddMenu(o.MenuOption_Properties, "Properties", () => DoChange(Properties(_Node)));
		}

		private void AddMenu(bool b_Show, string s_Text, Action _Action)
		{
			if (b_Show)
				mnu_Tree.Items.Add(s_Text, null, delegate { _Action(); });
		}

		/// <summary>
		/// The vehicle a node belongs to: its own, or the nearest vehicle above it (0 for none).
		/// </summary>
		private static int CarOf(ViewNode _Node)
		{
			for (TreeNode n = _Node; n != null; n = n.Parent)
			{
				ViewNode v = n as ViewNode;
				if (v != null && v.Type == ViewNodeTypes.CAR) return v.ID;
			}
			return 0;
		}

		/// <summary>
		/// The node's dialog: an insurer's own (with its number of policies), or its parent type's.
		/// </summary>
		private static DCItems Properties(ViewNode _Node)
		{
			if (_Node.Type != ViewNodeTypes.INSURER)
				return General.Common.DoObjectProperties(_Node.ParentType, _Node.ID);
			using (Forms.Dialogue.Insurer frm = new Forms.Dialogue.Insurer())
			{
				// The dialog passes on nothing itself: a save or a delete is its contact's change.
				if (frm.ShowDialog(_Node.ID) != DialogResult.OK) return null;
				DCItems oItems = new DCItems();
				oItems.Append(new DCItem(DataChangeTypes.Contact, _Node.ID, frm._Contact, false, frm._Contact.IsDeleted));
				return oItems;
			}
		}

		private void Edit(PARENT_TYPES _Type, object _BO)
		{
			DoChange(General.Common.DoObjectProperties(_Type, _BO));
		}

		/// <summary>
		/// Tells the whole program what changed.
		/// </summary>
		private void DoChange(DCItems _Items)
		{
			if (_Items == null || _Items.Count == 0) return;
			if (FormSet != null && FormSet.MainForm != null)
				FormSet.MainForm.DataChanged(_Items);
			else
				DataChanged(_Items);
		}

		/// <summary>
		/// A change to anything the tree shows rebuilds it.
		/// </summary>
		public override void DataChanged(DCItems DCItems)
		{
			foreach (DCItem oItem in DCItems)
			{
				switch (oItem.ChangeType)
				{
					case DataChangeTypes.Filter:
					case DataChangeTypes.Config:
					case DataChangeTypes.None:
						continue;
					default:
						// The tree reloads once every panel has taken the change: the home table
						// adds a new car to the list it shares with the tree, so a list reloaded
						// before that would get the car twice.
						if (IsHandleCreated) BeginInvoke(new MethodInvoker(Refresh));
						else Refresh();
						return;
				}
			}
		}
	}
}
