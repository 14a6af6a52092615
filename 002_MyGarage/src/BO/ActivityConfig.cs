using System;

namespace MyGarage.BO
{
    /// <summary>
    /// What an activity list shows: which kinds of line, and how many days back and ahead. Kept
    /// in the XML store of the list's configuration set.
    /// </summary>
    internal class ActivityConfig
    {
        private XMLStore mobj_Store = new XMLStore(PARENT_TYPES.PARENT_TYPE_ACTIVITYTABLE_CONFIG);

        public ActivityConfig(ACTIVITY_CONFIG_SETS _Set)
        {
            mobj_Store.ParentID = (int)_Set;
            mobj_Store.Load(PARENT_TYPES.PARENT_TYPE_ACTIVITYTABLE_CONFIG, (int)_Set);
            mobj_Store.ParentID = (int)_Set;
        }

        /// <summary>
        /// Every kind of line is shown unless the configuration hides it.
        /// </summary>
        public bool Show(ACTIVITY_TYPES _Type)
        {
            return !mobj_Store.GetValueBool("Hide_" + _Type.ToString());
        }

        public void SetShow(ACTIVITY_TYPES _Type, bool b_Show)
        {
            mobj_Store.SetValue("Hide_" + _Type.ToString(), (!b_Show).ToString());
        }

        /// <summary>
        /// How far back the list goes (30 days unless set).
        /// </summary>
        public int DaysBack
        {
            get { string s = mobj_Store.GetValue("DaysBack"); return s == "" ? 30 : Convert.ToInt32(s); }
            set { mobj_Store.SetValue("DaysBack", value.ToString()); }
        }

        /// <summary>
        /// How far ahead the list looks (60 days unless set).
        /// </summary>
        public int DaysAhead
        {
            get { string s = mobj_Store.GetValue("DaysAhead"); return s == "" ? 60 : Convert.ToInt32(s); }
            set { mobj_Store.SetValue("DaysAhead", value.ToString()); }
        }

        public void Save()
        {
            mobj_Store.Save();
        }
    }
}
