using System.Windows.Forms;
using MyGarage.DataChanged;
using MyGarage.BO;
using MyGarage.Forms;

namespace MyGarage.Forms.RHS
{
    public class RHSPanel : MyGarage.Forms.SharedForm 
    {
        public delegate void FormVisibilityChanged_EventHandler(object sender, bool Visible);

        private FormSet moobj_FormSet = null;  // Each panel needs to know who owns it so that it
                                         // can manage its own visible state.


        public FormSet FormSet
        {
            set
            {
                moobj_FormSet = value;
            }
            get
            {
                return moobj_FormSet;
            }
        }

        public virtual void DataChangeNew(DCItem DataChanged)
        {
        }

        /// <summary>
        /// FormSet must be assigned before this is called. The panel is shown first, and then its
        /// owner is told it is visible.
        /// </summary>
        public virtual void Show()
        {
            MyGarage.Main.ShowSubForm(this);
            moobj_FormSet.SetPanelVisible(this, true);
        }
    }
}
