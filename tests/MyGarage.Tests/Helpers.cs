using System;
using System.Reflection;
using System.Windows.Forms;
using MyGarage.General;

namespace MyGarage.Tests
{
    /// <summary>
    /// What the tests share: new records in the stand-in's database, and answering the modal
    /// dialogs the program opens.
    /// </summary>
    internal static class Helpers
    {
        private static int mi_Count;

        private static Forms.MainForm mfrm_Main;

        /// <summary>
        /// The program's one main window, shown, and shared by every test as the program has
        /// only one.
        /// </summary>
        public static Forms.MainForm MainWindow()
        {
            if (mfrm_Main == null)
                mfrm_Main = new Forms.MainForm();
            mfrm_Main.Enabled = true;
            mfrm_Main.Show();
            Application.DoEvents();
            return mfrm_Main;
        }

        /// <summary>
        /// Hides and disables the main window after a test: an enabled window is disabled and
        /// enabled again around every dialog, and under Mono that refreshes every panel, reloading
        /// the home page's list of all the cars the tests made.
        /// </summary>
        public static void HideMainWindow()
        {
            if (mfrm_Main == null) return;
            mfrm_Main.Hide();
            mfrm_Main.Enabled = false;
        }

        /// <summary>
        /// A unique registration, so tests sharing the database never see each other's cars.
        /// </summary>
        public static string NewReg()
        {
            return "T" + DateTime.Now.Ticks % 100000000 + "-" + (++mi_Count);
        }

        public static BO.Vehicle NewCar(int i_Mileage = 1000)
        {
            BO.Vehicle oCar = new BO.Vehicle();
            oCar.Make = "Test";
            oCar.Model = "Car";
            oCar.Registration = NewReg();
            oCar.CurrentMilage = i_Mileage;
            oCar.MilageDate = DateTime.Today;
            oCar.MOTDue = DateTime.Today.AddYears(1);
            oCar.TaxDue = DateTime.Today.AddYears(1);
            oCar.InsuranceDue = DateTime.Today.AddYears(1);
            oCar.Save();
            CacheData.Instance.ResetCache(PARENT_TYPES.PARENT_TYPE_VEHICLE);
            return oCar;
        }

        /// <summary>
        /// Runs _Act on the first open form of type T once it shows (from the modal loop that
        /// opens it), then lets the caller go on.
        /// </summary>
        public static Timer Answer<T>(Action<T> _Act, string s_TypeName = null) where T : Form
        {
            Timer oTimer = new Timer { Interval = 50 };
            oTimer.Tick += delegate
            {
                foreach (Form oForm in Application.OpenForms)
                {
                    T oFound = oForm as T;
                    if (oFound != null && oFound.Visible && (s_TypeName == null || oForm.GetType().Name == s_TypeName))
                    {
                        oTimer.Stop();
                        oTimer.Dispose();
                        _Act(oFound);
                        return;
                    }
                }
            };
            oTimer.Start();
            return oTimer;
        }

        /// <summary>
        /// Answers the next message box with _Result, handing its text to _Read.
        /// </summary>
        public static Timer AnswerMessage(Action<string> _Read, DialogResult _Result = DialogResult.OK)
        {
            return Answer<Form>(_Box =>
            {
                _Read((string)_Box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Box));
                _Box.DialogResult = _Result;
            }, "MessageBoxForm");
        }

        /// <summary>
        /// Lets the program run (its timers included) until the condition holds, at most 10 s.
        /// </summary>
        public static bool WaitFor(Func<bool> _Done)
        {
            DateTime dt_End = DateTime.Now.AddSeconds(10);
            while (!_Done() && DateTime.Now < dt_End)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return _Done();
        }

        /// <summary>
        /// Lets the reload a filter has pending (after a panel's first show) run.
        /// </summary>
        public static void WaitForFilter(BO.Filter.BaseFilter _Filter)
        {
            Timer o_Timer = (Timer)typeof(BO.Filter.BaseFilter).GetField("mo_Timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Filter);
            WaitFor(() => !o_Timer.Enabled);
        }

        /// <summary>
        /// The first control of type T inside _Parent.
        /// </summary>
        public static T OfType<T>(Control _Parent) where T : Control
        {
            foreach (Control oControl in All(_Parent))
                if (oControl is T) return (T)oControl;
            throw new ArgumentException("no " + typeof(T).Name);
        }

        /// <summary>
        /// Clicks a wizard's button by name (cmd_Next, cmd_Finish) as many times as asked.
        /// </summary>
        public static void Click(Control _Form, string s_Button, int i_Times = 1)
        {
            for (int i = 0; i < i_Times; i++)
                Find<Button>(_Form, s_Button).PerformClick();
        }

        /// <summary>
        /// Runs a private member of the program's object, as the event a user would raise.
        /// </summary>
        public static object Private(object _Object, string s_Name, params object[] a_Args)
        {
            return _Object.GetType().GetMethod(s_Name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_Object, a_Args);
        }

        public static object PrivateField(object _Object, string s_Name)
        {
            return _Object.GetType().GetField(s_Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Object);
        }

        /// <summary>
        /// The field an edit dialog shows under a caption: the control after its label.
        /// </summary>
        public static TControl Field<TControl>(Control _Form, string s_Caption) where TControl : Control
        {
            foreach (Control oLabel in All(_Form))
                if (oLabel is Label && oLabel.Text == s_Caption)
                    return (TControl)oLabel.Parent.Controls[oLabel.Parent.Controls.GetChildIndex(oLabel) + 1];
            throw new ArgumentException("no field " + s_Caption);
        }

        internal static System.Collections.Generic.IEnumerable<Control> All(Control _Parent)
        {
            foreach (Control oChild in _Parent.Controls)
            {
                yield return oChild;
                foreach (Control oInner in All(oChild))
                    yield return oInner;
            }
        }

        public static TControl Find<TControl>(Control _Parent, string s_Name) where TControl : Control
        {
            return (TControl)_Parent.Controls.Find(s_Name, true)[0];
        }
    }
}
