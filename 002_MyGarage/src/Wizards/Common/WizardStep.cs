using System.Windows.Forms;

namespace MyGarage.Wizards.Common
{
    /// <summary>
    /// One page of a wizard. A page that is not valid keeps the wizard on it and tells the user
    /// why (mstr_InvalidText); the page marked IsFinish ends the wizard.
    /// </summary>
    public class WizardStep : UserControl
    {
        private string mstr_Title = "Wizard Step";
        private bool mb_IsFinish;
        protected string mstr_InvalidText = "";

        public WizardStep()
        {
            Padding = new Padding(10);
        }

        public string Title
        {
            get { return mstr_Title; }
            set { mstr_Title = value; }
        }

        public bool IsFinish
        {
            get { return mb_IsFinish; }
            set { mb_IsFinish = value; }
        }

        public virtual bool IsValid
        {
            get { return true; }
        }

        /// <summary>
        /// Why the page is not valid, as its last IsValid check said.
        /// </summary>
        public string InvalidText
        {
            get { return mstr_InvalidText; }
        }
    }
}
