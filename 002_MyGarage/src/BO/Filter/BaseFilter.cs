/*
 * Holds a filter's settings as text nodes under a <Filter> root in an XML document, and loads them
 * from a data row fetched either by ID or by filter type and owner. Typed readers (bool, int,
 * long, date) parse the node text and fall back to a default when the node is missing or empty,
 * while SetValue updates existing nodes or creates new ones. Each load, clear or actual value
 * change restarts a one-second Windows Forms timer. On_FilterChanged is raised only when that
 * timer ticks, so a burst of edits produces one notification.
 */
using System;
using System.Data;
using MyGarage.Props;
using MyGarage.DC;
using MyGCore;
using System.Threading;
using MyGarage.TreeView;

namespace MyGarage.BO.Filter
{
    internal class BaseFilter:BusinessObject
    {
        /// <summary>
        /// Reinterprets the base BaseProps as Filter props; the constructor assigns a Filter
        /// instance, so the cast holds.
        /// </summary>
        private new Props.Filter MyProps
        {
            get { return (Props.Filter)BaseProps; }
            set { BaseProps = value; }
        }
        /// <summary>
        /// Read by IsValid; SetValue sets it to true after each change it applies.
        /// </summary>
        private bool mb_FilterValid = true;
        /// <summary>
        /// Debounce timer for On_FilterChanged; as a Windows Forms timer, its Tick runs on the UI
        /// message loop.
        /// </summary>
        private System.Windows.Forms.Timer mo_Timer = new System.Windows.Forms.Timer();
        public event FilterChanged_EventHandler On_FilterChanged;
        public BaseFilter()
        {
            objDC = new global::MyGarage.DC.Filter();
            MyProps = new MyGarage.Props.Filter();
            mo_Timer.Interval = 2000;
            mo_Timer.Tick += new EventHandler(mo_Timer_Tick);
        }
        public FILTER_TYPES FilterType
        {
            get { return MyProps.FilterType; }
            set { MyProps.FilterType = value; }
        }

        public int FilterOwnerID
        {
            get { return MyProps.FilterOwnerID; }
            set { MyProps.FilterOwnerID = value; }
        }

        public System.Xml.XmlDocument FilterXML
        {
            get 
            {
                // A fresh or cleared document has no root, so the root is created on demand; every
                // "Filter/" node path used below relies on it.
                if (MyProps.FilterXML.ChildNodes.Count == 0)
                {
                    MyProps.FilterXML.LoadXml("<Filter/>");
                }
                
                return MyProps.FilterXML;
            }
            set { MyProps.FilterXML = value; }
        }

        public string Name
        {
            get { return MyProps.Name; }
            set { MyProps.Name = value; }
        }

        public override void Load(int i_Index)
        {
            // An index of 0 or below fetches nothing, but the filter is still marked loaded and a
            // change is still signalled.
            if (i_Index > 0)
            {
                DataRow oRow;
                oRow = objDC.Fetch(i_Index);
                ExtractFromDataRow(oRow);
            }
            b_Loaded = true;
            Trigger_FilterChanged();
        }

        public void LoadFilter(FILTER_TYPES _FilterType, int i_OwnerID)
        {
            DataRow oRow;
            MyGarage.DC.Filter objFilterDC = (MyGarage.DC.Filter)objDC;
            // The row is checked against the FilterType held before this call, and FilterType is
            // overwritten only afterwards. A mismatch (unless the current type is ANY) leaves the
            // fields unchanged but still sets the new type.
            oRow = objFilterDC.FetchFilter(_FilterType, i_OwnerID);
            ExtractFromDataRow(oRow);
            FilterType = _FilterType;
            b_Loaded = true;
            Trigger_FilterChanged();
        }

        private void ExtractFromDataRow(DataRow oRow)
        {
            if (oRow != null)
            {
                // Only a row whose stored type matches the current FilterType is copied in, or any
                // row when the type is ANY. Example: with FilterType A and a row of type B, every
                // field stays as it was.
                if (FilterType == FILTER_TYPES.ANY || DBFunctions.GetField_Int32(oRow["FilterType"]) == (int)FilterType)
                {
                    ID = DBFunctions.GetField_Int32(oRow["ID"]);
                    FilterOwnerID = DBFunctions.GetField_Int32(oRow["FilterOwnerID"]);
                    FilterType = (FILTER_TYPES)DBFunctions.GetField_Int32(oRow["FilterType"]);
                    Name = DBFunctions.GetField_String(oRow["Name"]);
                    // Malformed or empty stored XML is ignored; the fields above are already
                    // assigned by this point.
                    try
                    {
                        FilterXML.LoadXml(DBFunctions.GetField_String(oRow["FilterXML"]));
                    }
                    catch { }
                }
            }
        }

        internal string GetValue(string s_NodeName)
        {
            // A missing node makes SelectSingleNode return null and InnerText throw, so missing
            // and empty nodes both read as an empty string.
            try { return FilterXML.SelectSingleNode("Filter/" + s_NodeName).InnerText; }
            catch { return ""; }
        }

        internal bool GetValueBool(string s_NodeName)
        {
            string s_Value;
            s_Value = GetValue(s_NodeName);
            // Non-empty text must be a form Convert.ToBoolean accepts, such as True or False; any
            // other text throws here.
            if (s_Value == "")
                return false;
            else
                return Convert.ToBoolean(s_Value);
        }

        internal int GetValueInt(string s_NodeName)
        {
            string s_Value;
            s_Value = GetValue(s_NodeName);
            if (s_Value == "")
                return 0;
            else
                return Convert.ToInt32(s_Value);
        }

        internal long GetValueLong(string s_NodeName)
        {
            string s_Value;
            s_Value = GetValue(s_NodeName);
            if (s_Value == "")
                return 0;
            else
                return Convert.ToInt64(s_Value);
        }

        internal DateTime GetValueDate(string s_NodeName)
        {
            string s_Value;
            s_Value = GetValue(s_NodeName);
            // A missing or empty date node reads as 1 January 1900.
            if (s_Value == "")
                return new DateTime(1900,1,1);
            else
                return Convert.ToDateTime(s_Value);
        }

        public bool IsValid
        {
            // False only when the name is empty and mb_FilterValid is false; any filter with a
            // name counts as valid.
            get { return ! (Name.Length == 0 & !mb_FilterValid); }
        }

        internal void SetValue(string s_NodeName, string s_Value)
        {
            try
            {
                // Writing the same text again does nothing and raises no change. Because a missing
                // node reads as empty, setting an empty value for a missing node creates nothing.
                if (GetValue(s_NodeName) != s_Value)
                {
                    FilterXML.SelectSingleNode("Filter/" + s_NodeName).InnerText = s_Value;
                    mb_FilterValid = true;
                    Trigger_FilterChanged();
                }
            }
            catch
            {
                // Reached when the node does not exist yet. Example: SetValue("IncludeFuel",
                // "True") on a new filter reads "", finds no node, throws, and lands here, where
                // it appends <IncludeFuel>True</IncludeFuel> under the root.
                System.Xml.XmlNode o_Node;
                o_Node = FilterXML.CreateNode(System.Xml.XmlNodeType.Element, s_NodeName, "");
                o_Node.InnerText = s_Value;
                FilterXML.SelectSingleNode("Filter").AppendChild(o_Node);
                mb_FilterValid = true;
                Trigger_FilterChanged();
            }
        }

        internal void Trigger_FilterChanged()
        {
            // With this flag false, the timer branch below is the one taken.
            bool b_Use_Thread = false;
            if (b_Use_Thread)
            {
                if (mthd_UpdateFilter == null)
                {
                    mthd_UpdateFilter = new System.Threading.Thread(new ThreadStart(UpdateThread));
                }
                if (mthd_UpdateFilter.IsAlive | mthd_UpdateFilter.ThreadState == System.Threading.ThreadState.Stopped)
                {
                    mthd_UpdateFilter.Abort();
                    mthd_UpdateFilter = null;
                    mthd_UpdateFilter = new System.Threading.Thread(new ThreadStart(UpdateThread));
                }
                mthd_UpdateFilter.IsBackground = true;
                mthd_UpdateFilter.Start();
            }
            else
            {
                // Disabling and then re-enabling restarts the countdown, so each call pushes the
                // event to one second after the latest change. The first call replaces the 2000 ms
                // interval set in the constructor.
                mo_Timer.Enabled = false;
                mo_Timer.Interval = 1000;
                mo_Timer.Enabled = true;
            }
        }

        private void UpdateThread()
        {
            TriggerFilterChangedEvent();
        }

        private System.Threading.Thread mthd_UpdateFilter;

        private void TriggerFilterChangedEvent()
        {
            if (On_FilterChanged != null) { On_FilterChanged(this); }
        }

        public void Clear()
        {
            // The new document is empty; the FilterXML getter recreates the <Filter> root on its
            // next access.
            FilterXML = new System.Xml.XmlDocument();
            Trigger_FilterChanged();
        }

        internal bool IsLoaded
        {
            get { return b_Loaded; }
            set { b_Loaded = value; }
        }
        private bool b_Loaded = false;

        public int ResultCount = 0;

        private void mo_Timer_Tick(Object sender, EventArgs e)
        {
            // Pending UI messages are processed before the timer stops and handlers run; stopping
            // it means each restart fires the event only once.
            System.Windows.Forms.Application.DoEvents();
            mo_Timer.Enabled = false;
            if (On_FilterChanged != null) { On_FilterChanged(this); }
        }
    }
}
