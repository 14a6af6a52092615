using System;
using System.Data;
using System.Xml;
using MyGCore;
using MyGarage;

namespace MyGarage.BO
{
	/// <summary>
	/// Summary description for XMLStore.
	/// </summary>
	internal class XMLStore
	{
		#region Vars
		private PARENT_TYPES m_ParentType;
		private int m_ID;
		private int m_ParentID;
		private XmlDocument mobj_XMLDoc = new XmlDocument();

		private DC.XMLStore objDC = new DC.XMLStore();
		#endregion


		#region Constructor
		public XMLStore(PARENT_TYPES _PType)
		{
			m_ParentType = _PType;
		}
		#endregion


		#region Properties
		#region "ParentType"
		/// <summary>
		/// ParentType of the store
		/// </summary>
		public PARENT_TYPES ParentType
		{
			get { return m_ParentType; }
			set { m_ParentType = value; }
		}
		#endregion
		#region "ParentID"
		/// <summary>
		/// ParentID of the store
		/// </summary>
		public int ParentID
		{
			get { return m_ParentID; }
			set { m_ParentID = value; }
		}
		#endregion
		#region "ID"
		/// <summary>
		/// Id of the currently loaded store
		/// </summary>
		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}
		#endregion

		#region "XMLDocument"
		/// <summary>
		/// The XML Document that this class is meant to serialize
		/// </summary>
		public XmlDocument XMLDocument
		{
			get {
				// An empty document gets an XMLStore root the first time it is read, so callers
				// always find the root node.
				if (mobj_XMLDoc.ChildNodes.Count == 0)
					mobj_XMLDoc.LoadXml("<XMLStore/>");
				return mobj_XMLDoc; 
			}
			set { mobj_XMLDoc = value; }
		}
		#endregion
		#endregion


		#region "Load"
		/// <summary>
		/// Load the store identified by its parent type and index.
		/// </summary>
		/// <param name="p_id">Parent type</param>
		/// <param name="i_Index">Index</param>
		public void Load(PARENT_TYPES p_id, int i_Index)
		{
			DataRow oRow = objDC.Fetch(p_id, i_Index);

			ExtractFromDataRow(oRow);
		}

		/// <summary>
		/// Load the store identified by its primary ID.
		/// </summary>
		/// <param name="_ID">Store ID</param>
		public void Load(int _ID)
		{
			DataRow oRow = objDC.Fetch(_ID);

			ExtractFromDataRow(oRow);
		}
		#endregion

		#region Save
		/// <summary>
		/// Write the store to the Database
		/// </summary>
		public void Save()
		{
			// ID 0 means the store has never been saved, so a new row is inserted; after that the
			// existing row is updated.
			if (ID == 0)
				ID = objDC.AddNew(ID, ParentType, ParentID, mobj_XMLDoc);
			else
				ID = objDC.Update(ID, ParentType, ParentID, mobj_XMLDoc);
		}
		#endregion

		#region Private Functions
		#region ExtractFromDataRow
		/// <summary>
		/// Load the values from the databaserow into the class
		/// </summary>
		/// <param name="oRow">Data row of the store</param>
		private void ExtractFromDataRow(DataRow oRow)
		{
			if (oRow != null) {
				ID = DBFunctions.GetField_Int32(oRow["ID"]);
				ParentType = (PARENT_TYPES)DBFunctions.GetField_Int32(oRow["ParentType"]);
				ParentID = DBFunctions.GetField_Int32(oRow["ParentID"]);
				// Turning off the resolver stops the loaded XML from reaching external resources;
				// text that will not parse leaves an empty XMLStore root instead.
				try {mobj_XMLDoc.XmlResolver = null; mobj_XMLDoc.LoadXml(DBFunctions.GetField_String(oRow["XMLData"]));}
				catch {mobj_XMLDoc.LoadXml("<XMLStore/>");}
			}
		}
		#endregion
		#region GetValue
		/// <summary>
		/// Get the value of the specified XMLNode
		/// </summary>
		/// <param name="s_NodeName"></param>
		/// <returns></returns>
		internal string GetValue(string s_NodeName)
		{
			try {
				// A missing node throws on InnerText and is returned as an empty string, so
				// missing and empty look the same to callers.
				return mobj_XMLDoc.SelectSingleNode("XMLStore/" + s_NodeName).InnerText;
			} catch {
				return "";
			}
		}
		#endregion
		#region GetValueBool
		/// <summary>
		/// Get the value of the specified XMLNode as a Boolean
		/// </summary>
		/// <param name="s_NodeName"></param>
		/// <returns></returns>
		internal bool GetValueBool(string s_NodeName)
		{
			string s = GetValue(s_NodeName);
			// Missing or empty counts as false; any other text must be "True" or "False", or
			// Convert throws.
			if (s == "")
				return false;
			else
				return Convert.ToBoolean(s);
		}
		#endregion
		#region GetValueInt
		/// <summary>
		/// Get the value of the specified XMLNode as an int
		/// </summary>
		/// <param name="s_NodeName"></param>
		/// <returns></returns>
		internal int GetValueInt(string s_NodeName)
		{
			string s_Date = GetValue(s_NodeName);
			// Missing or empty counts as 0; text that is not a number makes Convert throw.
			if (s_Date == "")
				return 0;
			else
				return Convert.ToInt32(s_Date);
		}
		#endregion

		#region SetValue
		/// <summary>
		/// Set the value of the specified XMLNode to the new value
		/// </summary>
		/// <param name="s_NodeName">The XMLNode</param>
		/// <param name="s_Value">The new value</param>
		internal void SetValue(string s_NodeName, string s_Value)
		{
			// A missing node throws here, and the catch adds it as a new child of the XMLStore
			// root.
			try {
				//Check if the value already exists
				if (GetValue(s_NodeName) != s_Value)
					mobj_XMLDoc.SelectSingleNode("XMLStore/" + s_NodeName).InnerText = s_Value;
			} catch {
				//if not, create it and the add it.
				XmlNode oNewNode = mobj_XMLDoc.CreateNode(XmlNodeType.Element,s_NodeName,"");
				oNewNode.InnerText = s_Value;
				// After Clear the document has no root, so one is made before the new node is
				// added.
				if (mobj_XMLDoc.SelectSingleNode("XMLStore") == null)
					mobj_XMLDoc.LoadXml("<XMLStore/>");
				mobj_XMLDoc.SelectSingleNode("XMLStore").AppendChild(oNewNode);
			}

		}
		#endregion


		#region Clear
		public void Clear()
		{
			// The cleared document has no root until XMLDocument or SetValue adds one; Save called
			// straight after Clear writes the empty document.
			mobj_XMLDoc = new XmlDocument();
		}
		#endregion
		#endregion


	}
}
