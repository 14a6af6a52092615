using System.Linq;
using System.Windows.Forms;
using MyGarage.Forms;
using MyGarage.Forms.NaviPanel;
using MyGarage.General;
using MyGarage.TreeView;
using Xunit;

namespace MyGarage.Tests
{
    /// <summary>
    /// The program as it starts: the main window, its sections, and a vehicle added from the
    /// Home tree reaching the open Vehicles panel.
    /// </summary>
    public class AppTests : System.IDisposable
    {
        public AppTests()
        {
            Startup.DoStartup();
        }

        public void Dispose()
        {
            Helpers.HideMainWindow();
        }

        [Fact]
        public void The_main_window_opens_every_section_with_its_navi_pane_and_panel()
        {
            MainForm frm = Helpers.MainWindow();
            {
                Assert.False(frm.SoftwareRegistered);
                foreach (formSetTypes _Type in System.Enum.GetValues(typeof(formSetTypes)))
                {
                    frm.ShowFormSet(_Type);
                    Application.DoEvents();
                    FormSet oSet = frm.ActiveFormSet;
                    Assert.Equal(_Type, oSet.FormSetType);
                    Assert.True(oSet.NaviPanel.Visible, _Type + " navi pane");
                    Assert.True(oSet.RHSForm.Visible, _Type + " panel");
                }
                Assert.Equal("Reports", frm.ActiveFormSet.RHSForm.Name);
            }
        }

        [Fact]
        public void A_car_added_from_the_Home_tree_reaches_the_open_Vehicles_table()
        {
            MainForm frm = Helpers.MainWindow();
            {
                frm.ShowFormSet(formSetTypes.Vehicles);
                Application.DoEvents();
                frm.ShowFormSet(formSetTypes.Home);
                Application.DoEvents();

                Navi_Tree oNavi = (Navi_Tree)frm.ActiveFormSet.NaviPanel;
                System.Windows.Forms.TreeView oTree = Helpers.Find<System.Windows.Forms.TreeView>(oNavi, "tv_Main");
                ViewNode oHome = (ViewNode)oTree.Nodes[0];
                oTree.SelectedNode = oHome;
                oNavi.BuildMenu(oHome);
                string s_Reg = Helpers.NewReg();
                Helpers.Answer<Forms.Dialogue.VehicleDetail>(_Dialog =>
                {
                    Helpers.Field<TextBox>(_Dialog, "Make").Text = "Austin";
                    Helpers.Field<TextBox>(_Dialog, "Registration").Text = s_Reg;
                    _Dialog.DoSave();
                });
                oTree.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(_I => _I.Text == "Add Car").PerformClick();

                Forms.RHS.Vehicles oVehicles = frm.GetFormSet(formSetTypes.Vehicles).RHSForms.OfType<Forms.RHS.Vehicles>().Single();
                Assert.Contains(oVehicles.CarsList, _C => _C.Registration == s_Reg && _C.Make == "Austin");
            }
        }

        [Fact]
        public void The_saved_filter_chosen_on_the_Home_pane_still_holds_when_the_home_page_reloads()
        {
            BO.Vehicle oSold = Helpers.NewCar();
            oSold.Sold = true;
            oSold.Save();
            BO.Vehicle oKept = Helpers.NewCar();
            BO.Filter.Filter oFilter = new BO.Filter.Filter(FILTER_TYPES.VEHICLES) { Name = "Sold " + oSold.Registration, BySoldStatus = true, SoldStatus = 2 };
            oFilter.Save();

            MainForm frm = Helpers.MainWindow();
            frm.ShowFormSet(formSetTypes.Home);
            DataChanged.DCItems oItems = new DataChanged.DCItems();
            oItems.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.Filter, oFilter.ID));
            frm.DataChanged(oItems);
            Helpers.Find<ComboBox>(frm.ActiveFormSet.NaviPanel, "cmb_Filter").SelectedValue = oFilter.ID;
            Forms.RHS.HomePage oHome = frm.ActiveFormSet.RHSForms.OfType<Forms.RHS.HomePage>().Single();
            oHome.Refresh();

            RO.Vehicles oShown = Helpers.OfType<Controls.Window.VehicleTable>(oHome).Cars;
            Assert.Contains(oShown, _C => _C.ID == oSold.ID);
            Assert.DoesNotContain(oShown, _C => _C.ID == oKept.ID);
        }
    }
}
