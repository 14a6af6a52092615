/*
 * Drives the program's main window in-process, as a user would, and checks what each section, tree
 * and panel shows. Each test saves its own records through the BO classes, opens sections with
 * ShowFormSet and acts on the Home or Values tree, its context menu and private click handlers. A
 * dialog is answered ahead of time with Helpers.Answer, whose callback fills the fields and saves
 * or deletes, and only then is the menu item that opens it clicked. Changes made outside a dialog
 * are passed on through frm.DataChanged with DCItems. Application.DoEvents lets queued window
 * messages run before the assertions.
 */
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
        /// <summary>
        /// xUnit builds a new instance for every test, so startup runs before each test and Dispose
        /// hides the main window after it.
        /// </summary>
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
            // A gallery on a new car gives the Gallery section at least one row, which the wait
            // inside the loop looks for.
            new BO.Gallery { Name = "Garage", ParentID = Helpers.NewCar().ID, ParentType = PARENT_TYPES.PARENT_TYPE_VEHICLE }.Save();
            MainForm frm = Helpers.MainWindow();
            {
                System.Exception oThrown = null;
                // Only the first exception raised while handling window messages is kept, so a
                // later one cannot hide it; it is checked after each section is shown.
                System.Threading.ThreadExceptionEventHandler oCatch = (_S, _E) => oThrown = oThrown ?? _E.Exception;
                Application.ThreadException += oCatch;
                Assert.False(frm.SoftwareRegistered);
                // Every section is shown in enum order, so the last value's section is still
                // active when the loop ends.
                foreach (formSetTypes _Type in System.Enum.GetValues(typeof(formSetTypes)))
                {
                    frm.ShowFormSet(_Type);
                    // The gallery list fills after the section shows; its rows are then painted again.
                    Helpers.WaitFor(() => _Type != formSetTypes.Gallery || Helpers.All(frm).OfType<Controls.Gallery.GalleryRow>().Any(_R => _R.Visible));
                    frm.Refresh();
                    Application.DoEvents();
                    Assert.Null(oThrown);
                    FormSet oSet = frm.ActiveFormSet;
                    Assert.Equal(_Type, oSet.FormSetType);
                    Assert.True(oSet.NaviPanel.Visible, _Type + " navi pane");
                    Assert.True(oSet.RHSForm.Visible, _Type + " panel");
                }
                // The last section shown is the one whose panel is named Reports.
                Assert.Equal("Reports", frm.ActiveFormSet.RHSForm.Name);
                Application.ThreadException -= oCatch;
            }
        }

        [Fact]
        public void A_car_added_from_the_Home_tree_reaches_the_open_Vehicles_table()
        {
            MainForm frm = Helpers.MainWindow();
            {
                // The Vehicles section is opened first so its panel exists and already holds a
                // list when the car is added from Home.
                frm.ShowFormSet(formSetTypes.Vehicles);
                Application.DoEvents();
                frm.ShowFormSet(formSetTypes.Home);
                Application.DoEvents();

                Navi_Tree oNavi = (Navi_Tree)frm.ActiveFormSet.NaviPanel;
                System.Windows.Forms.TreeView oTree = Helpers.Find<System.Windows.Forms.TreeView>(oNavi, "tv_Main");
                // The first root node is Home, and the new car is later looked for among its
                // children.
                ViewNode oHome = (ViewNode)oTree.Nodes[0];
                oTree.SelectedNode = oHome;
                // The context menu is built for the Home node so that its Add Car item exists
                // before it is clicked.
                oNavi.BuildMenu(oHome);
                string s_Reg = Helpers.NewReg();
                string s_Description = null;
                // The description is read as the dialog opens, before any field is typed into; it
                // must start empty.
                Helpers.Answer<Forms.Dialogue.VehicleDetail>(_Dialog =>
                {
                    s_Description = Helpers.Field<TextBox>(_Dialog, "Description").Text;
                    Helpers.Field<TextBox>(_Dialog, "Make").Text = "Austin";
                    Helpers.Field<TextBox>(_Dialog, "Registration").Text = s_Reg;
                    _Dialog.DoSave();
                });
                // Single fails the test if the menu has no Add Car item or more than one.
                oTree.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(_I => _I.Text == "Add Car").PerformClick();

                Application.DoEvents();

                Assert.Equal("", s_Description);
                Forms.RHS.Vehicles oVehicles = frm.GetFormSet(formSetTypes.Vehicles).RHSForms.OfType<Forms.RHS.Vehicles>().Single();
                // The one save must reach three places: the Vehicles panel's list, the Home page's
                // vehicle table and the tree under Home.
                Assert.Contains(oVehicles.CarsList, _C => _C.Registration == s_Reg && _C.Make == "Austin");
                Forms.RHS.HomePage oPage = frm.ActiveFormSet.RHSForms.OfType<Forms.RHS.HomePage>().Single();
                Assert.Single(Helpers.OfType<Controls.Window.VehicleTable>(oPage).Cars, _C => _C.Registration == s_Reg);
                Assert.Single(oTree.Nodes[0].Nodes.Cast<TreeNode>(), _N => _N.Text.Contains(s_Reg));
            }
        }

        [Fact]
        public void The_Home_tree_keeps_its_place_and_the_vehicles_notes_across_its_dialog_and_falls_back_to_Home_when_it_is_deleted()
        {
            // The notes hold RTF text; the dialog must not show it raw in a text box, and saving
            // must store it unchanged.
            const string RTF = @"{\rtf1\ansi Needs tyres\par}";
            BO.Vehicle oCar = Helpers.NewCar();
            oCar.Notes = RTF;
            oCar.Save();
            MainForm frm = Helpers.MainWindow();
            frm.ShowFormSet(formSetTypes.Home);
            Navi_Tree oNavi = (Navi_Tree)frm.ActiveFormSet.NaviPanel;
            oNavi.Refresh();
            System.Windows.Forms.TreeView oTree = Helpers.Find<System.Windows.Forms.TreeView>(oNavi, "tv_Main");
            // The car's node is matched by both type and ID, as other nodes under Home can carry
            // the same ID.
            ViewNode oNode = oTree.Nodes[0].Nodes.OfType<ViewNode>().Single(_N => _N.Type == ViewNodeTypes.CAR && _N.ID == oCar.ID);
            oTree.SelectedNode = oNode;
            Assert.IsType<Forms.RHS.Vehicle>(frm.ActiveFormSet.RHSForm);

            // It starts true, so if the dialog never opened and the callback never ran, the
            // assertion that it is false fails.
            bool b_ShowsRtf = true;
            Helpers.Answer<Forms.Dialogue.VehicleDetail>(_Dialog =>
            {
                b_ShowsRtf = Helpers.All(_Dialog).Any(_C => _C is TextBox && _C.Text.Contains(@"\rtf1"));
                _Dialog.DoSave();
            });
            Properties(oNavi, oTree);

            Assert.False(b_ShowsRtf);
            // After saving from the dialog, the selection stays on the same car's node.
            Assert.Equal(oCar.ID, ((ViewNode)oTree.SelectedNode).ID);
            BO.Vehicle oSaved = new BO.Vehicle();
            oSaved.Load(oCar.ID);
            Assert.Equal(RTF, oSaved.Notes);

            // The vehicle on screen deleted from its Properties: its node goes, and the Home node
            // it falls back to shows its panel.
            DeleteSelected(oNavi, oTree);
            Assert.Equal(ViewNodeTypes.HOME, ((ViewNode)oTree.SelectedNode).Type);
            Assert.IsType<Forms.RHS.HomePage>(frm.ActiveFormSet.RHSForm);
        }

        /// <summary>
        /// The next edit dialog deletes its record, the user confirming.
        /// </summary>
        private static void AnswerDelete()
        {
            Helpers.Answer<Forms.Dialogue.PropsForm>(_Dialog =>
            {
                // The message answer is set before Delete is clicked, so the confirmation that
                // Delete raises is answered Yes.
                Helpers.AnswerMessage(_Text => { }, DialogResult.Yes);
                Helpers.Click(_Dialog, "cmd_Delete");
            });
        }

        /// <summary>
        /// Opens the selected node's Properties dialog, as the tree's menu runs it; the caller has
        /// set up the dialog's answer.
        /// </summary>
        private static void Properties(Navi_Tree oNavi, System.Windows.Forms.TreeView oTree)
        {
            // The menu is built again for the node selected now, so Properties acts on that node
            // and not on a node selected earlier.
            oNavi.BuildMenu((ViewNode)oTree.SelectedNode);
            oTree.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(_I => _I.Text == "Properties").PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Deletes the selected node's record from its Properties dialog.
        /// </summary>
        private static void DeleteSelected(Navi_Tree oNavi, System.Windows.Forms.TreeView oTree)
        {
            // The answer must be set before the dialog opens, as opening it waits for the dialog
            // to close.
            AnswerDelete();
            Properties(oNavi, oTree);
        }

        [Fact]
        public void A_deleted_node_opens_the_nearest_panel_up_its_path_and_a_section_off_screen_shows_nothing_over_the_one_on_screen()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            BO.Task oTask = new BO.Task(oCar.ID, PARENT_TYPES.PARENT_TYPE_VEHICLE) { Subject = "Task A" };
            oTask.Save();
            MainForm frm = Helpers.MainWindow();
            frm.ShowFormSet(formSetTypes.Home);
            FormSet oHome = frm.ActiveFormSet;
            Navi_Tree oNavi = (Navi_Tree)oHome.NaviPanel;
            oNavi.Refresh();
            System.Windows.Forms.TreeView oTree = Helpers.Find<System.Windows.Forms.TreeView>(oNavi, "tv_Main");
            ViewNode oCarNode = oTree.Nodes[0].Nodes.OfType<ViewNode>().Single(_N => _N.Type == ViewNodeTypes.CAR && _N.ID == oCar.ID);
            // The car and then its Tasks group are expanded before their children are searched, as
            // the search expects them to be in the tree by then.
            oCarNode.Expand();
            ViewNode oTasks = oCarNode.Nodes.OfType<ViewNode>().Single(_N => _N.Type == ViewNodeTypes.TASKS);
            oTasks.Expand();
            oTree.SelectedNode = oTasks.Nodes.OfType<ViewNode>().Single(_N => _N.ID == oTask.ID);
            Assert.IsType<Forms.RHS.Task>(oHome.RHSForm);

            // The task's group has no panel: its car's opens.
            DeleteSelected(oNavi, oTree);
            // After the task goes, the selection falls to its Tasks group, but the panel shown is
            // the car's.
            Assert.Equal(ViewNodeTypes.TASKS, ((ViewNode)oTree.SelectedNode).Type);
            Assert.IsType<Forms.RHS.Vehicle>(oHome.RHSForm);
            Assert.True(oHome.RHSForm.Visible);

            // The car deleted from the Vehicles section: Home falls back unseen, and shows its page on return.
            frm.ShowFormSet(formSetTypes.Vehicles);
            // DoObjectProperties opens the car's dialog without the tree, and the answer prepared
            // just before deletes the car from it.
            AnswerDelete();
            frm.DataChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_VEHICLE, oCar.ID));
            Application.DoEvents();
            // Home's panel has already turned to its home page while it is off screen, but it
            // stays hidden until Home is shown again.
            Assert.IsType<Forms.RHS.HomePage>(oHome.RHSForm);
            Assert.False(oHome.RHSForm.Visible);
            Assert.True(frm.ActiveFormSet.RHSForm.Visible);
            frm.ShowFormSet(formSetTypes.Home);
            Assert.True(oHome.RHSForm.Visible);

            // A price guide moved to another source stays shown, under the new source and with its
            // captions; deleted, as its source has no panel, nor has any node above it, no guide
            // is shown.
            BO.PriceGuideSource oSource = new BO.PriceGuideSource { Name = "Temp guide" };
            oSource.Save();
            // The car's ID in the name keeps this source's name unique, so the combo box item is
            // matched exactly once.
            BO.PriceGuideSource oOther = new BO.PriceGuideSource { Name = "Other guide " + oCar.ID, ValueCaption1 = "Mint" };
            oOther.Save();
            BO.PriceGuide oGuide = new BO.PriceGuide { MakeModel = "Vauxhall Corsa", PriceGuideSourceID = oSource.ID };
            oGuide.Save();
            frm.ShowFormSet(formSetTypes.Values);
            oNavi = (Navi_Tree)frm.ActiveFormSet.NaviPanel;
            oNavi.Refresh();
            oTree = Helpers.Find<System.Windows.Forms.TreeView>(oNavi, "tv_Main");
            TreeNode oSourceNode = oTree.Nodes[0].Nodes.OfType<ViewNode>().Single(_N => _N.ID == oSource.ID);
            oSourceNode.Expand();
            // The guide is the only child of its source, so the first child node is the guide.
            oTree.SelectedNode = oSourceNode.Nodes[0];
            Control uc_Table = Helpers.Find<Control>(frm.ActiveFormSet.RHSForm, "uc_ValuesTable");
            Assert.True(uc_Table.Visible);
            Helpers.Answer<Forms.Dialogue.PropsForm>(_Dialog =>
            {
                ComboBox cmb_Source = Helpers.Field<ComboBox>(_Dialog, "Source");
                cmb_Source.SelectedItem = cmb_Source.Items.Cast<object>().Single(_I => _I.ToString() == oOther.Name);
                Helpers.Click(_Dialog, "cmd_Save");
            });
            Properties(oNavi, oTree);
            // After the move, the selected node is the same guide, now under the other source.
            Assert.Equal(new[] { oOther.ID, oGuide.ID }, new[] { ((ViewNode)oTree.SelectedNode.Parent).ID, ((ViewNode)oTree.SelectedNode).ID });
            Assert.True(uc_Table.Visible);
            // The column header follows the new source's first value caption.
            Assert.Equal("Mint", Helpers.OfType<DataGridView>(uc_Table).Columns["Value1"].HeaderText);
            DeleteSelected(oNavi, oTree);
            Assert.False(uc_Table.Visible);
        }

        [Fact]
        public void The_Home_trees_insurers_follow_their_policies_none_for_a_policy_without_one_and_an_insurer_renamed_in_its_dialog_is_renamed_everywhere()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            // The registration in the name keeps this insurer apart from those made by other
            // tests.
            BO.Contact oInsurer = new BO.Contact { ListName = "Insurer " + oCar.Registration };
            oInsurer.Save();
            MainForm frm = Helpers.MainWindow();
            frm.ShowFormSet(formSetTypes.Contact);
            Forms.RHS.Contacts oContacts = frm.ActiveFormSet.RHSForms.OfType<Forms.RHS.Contacts>().Single();
            frm.ShowFormSet(formSetTypes.Home);
            Navi_Tree oNavi = (Navi_Tree)frm.ActiveFormSet.NaviPanel;
            System.Windows.Forms.TreeView oTree = Helpers.Find<System.Windows.Forms.TreeView>(oNavi, "tv_Main");
            // Runs queued messages, then expands Insurers and returns the node for this insurer,
            // or null when it is not listed.
            System.Func<ViewNode> Listed = () =>
            {
                Application.DoEvents();
                ViewNode oInsurers = oTree.Nodes[0].Nodes.OfType<ViewNode>().Single(_N => _N.Type == ViewNodeTypes.INSURERS);
                oInsurers.Expand();
                return oInsurers.Nodes.OfType<ViewNode>().SingleOrDefault(_N => _N.ID == oInsurer.ID);
            };
            // With no policy yet, the insurer is not listed.
            Assert.Null(Listed());

            // A first policy, as its dialog passes it on, puts the insurer under Insurers; one with
            // no insurer puts nothing there.
            new BO.InsurancePolicy(0) { PolicyNumber = "None " + oCar.Registration, StartDate = System.DateTime.Today, Expires = System.DateTime.Today.AddYears(1) }.Save();
            BO.InsurancePolicy oPolicy = new BO.InsurancePolicy(0) { InsurerID = oInsurer.ID, PolicyNumber = oCar.Registration, StartDate = System.DateTime.Today, Expires = System.DateTime.Today.AddYears(1) };
            oPolicy.Save();
            DataChanged.DCItems oItems = new DataChanged.DCItems();
            oItems.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.InsurancePolicy, oPolicy.ID, oPolicy, true, false));
            frm.DataChanged(oItems);
            // The insurer's node is selected so that Properties opens its Insurer dialog.
            oTree.SelectedNode = Listed();
            Assert.DoesNotContain(Listed().Parent.Nodes.OfType<ViewNode>(), _N => _N.ID == 0);

            // Renamed in the Insurer dialog, from the tree's menu.
            Helpers.Answer<Forms.Dialogue.Insurer>(_D =>
            {
                Helpers.Field<TextBox>(_D, "List name").Text = "Renamed " + oCar.Registration;
                Helpers.Click(_D, "cmd_Save");
            });
            Properties(oNavi, oTree);
            Assert.StartsWith("Renamed", Listed().Text);
            // The rename also reaches the Contacts panel opened at the start.
            Assert.Contains(oContacts.ContactList, _C => _C.ListName == "Renamed " + oCar.Registration);

            // Its last policy deleted, it leaves Insurers.
            oPolicy.Delete();
            oItems = new DataChanged.DCItems();
            oItems.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.InsurancePolicy, oPolicy.ID, oPolicy, false, true));
            frm.DataChanged(oItems);
            Assert.Null(Listed());
        }

        [Fact]
        public void The_Galleries_section_lists_a_gallery_added_elsewhere_and_drops_one_deleted_from_its_dialog()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            MainForm frm = Helpers.MainWindow();
            frm.ShowFormSet(formSetTypes.Gallery);
            BO.Galleries oGalleries = frm.ActiveFormSet.RHSForms.OfType<Forms.RHS.Galleries>().Single().BOGalleries;
            // The count of handlers is taken only after the galleries' filter has settled, so its
            // first load does not change the count.
            Helpers.WaitForFilter(oGalleries.Filter);
            // Reads the private event field by reflection and counts its subscribers.
            System.Func<int> Handlers = () => ((System.Delegate)Helpers.PrivateField(oGalleries, "On_FilterChanged")).GetInvocationList().Length;
            int i_Handlers = Handlers();
            BO.Gallery oGallery = new BO.Gallery { ParentID = oCar.ID, ParentType = PARENT_TYPES.PARENT_TYPE_VEHICLE, Name = "Delete me " + oCar.Registration };
            oGallery.Save();
            DataChanged.DCItems oItems = new DataChanged.DCItems();
            oItems.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.Gallery, oGallery.ID, oGallery, true, false));
            System.Func<bool> Shown = () => Helpers.All(frm).OfType<Controls.Gallery.GalleryRow>().Any(_R => _R.Gallery.ID == oGallery.ID);
            frm.DataChanged(oItems);
            Assert.True(Shown());
            AnswerDelete();
            frm.DataChanged(Common.DoObjectProperties(PARENT_TYPES.PARENT_TYPE_GALLERY, oGallery.ID));
            Assert.False(Shown());
            // The list still rebuilds once on a change of filter.
            Assert.Equal(i_Handlers, Handlers());
        }

        [Fact]
        public void A_deleted_vehicle_is_in_the_Home_tree_with_deleted_items_shown_and_once_restored_from_the_recycle_bin_and_the_options_name_the_activities()
        {
            BO.Vehicle oCar = Helpers.NewCar();
            // The car is deleted before the window opens, so only Show Deleted Items can list it.
            oCar.Delete();
            MainForm frm = Helpers.MainWindow();
            frm.ShowFormSet(formSetTypes.Home);
            // With no saved filter chosen, Show Deleted Items lists the deleted vehicle too.
            Helpers.Find<ComboBox>(frm.ActiveFormSet.NaviPanel, "cmb_Filter").SelectedIndex = -1;
            CheckBox chk_ShowDeleted = Helpers.Find<CheckBox>(frm.ActiveFormSet.NaviPanel, "chk_ShowDeleted");
            chk_ShowDeleted.Checked = true;
            Assert.Contains(((Navi_Home)frm.ActiveFormSet.NaviPanel).Cars, _C => _C.ID == oCar.ID);
            chk_ShowDeleted.Checked = false;
            Assert.DoesNotContain(((Navi_Home)frm.ActiveFormSet.NaviPanel).Cars, _C => _C.ID == oCar.ID);
            // The private menu handler is called directly, as clicking the Recycle Bin menu item
            // would.
            Helpers.Private(frm, "mnu_RecycleBin_Click", null, System.EventArgs.Empty);
            Controls.Window.RecycleBinGrid oBin = Helpers.OfType<Controls.Window.RecycleBinGrid>(frm.ActiveFormSet.RHSForm);
            BO.RecycleBin oItems = (BO.RecycleBin)Helpers.PrivateField(oBin, "mobj_RecycleBin");
            // The row selected is the bin's entry for this vehicle, found by its position in the
            // bin's list.
            Helpers.OfType<Controls.Component.MyGGrid>(oBin).SelectByID(oItems.FindIndex(_I => _I.ParentType == PARENT_TYPES.PARENT_TYPE_VEHICLE && _I.ID == oCar.ID));
            Helpers.Private(oBin, "cmd_Restore_Click", null, System.EventArgs.Empty);
            Application.DoEvents();
            // Once restored, the car is listed on the Home pane with the check box cleared.
            Assert.Contains(((Navi_Home)frm.ActiveFormSet.NaviPanel).Cars, _C => _C.ID == oCar.ID);

            CheckedListBox lst = Helpers.OfType<CheckedListBox>(new Controls.Component.ActivityEntryConfig());
            // No activity in the options list may show a name that begins with ACTIVITY_.
            Assert.DoesNotContain(lst.Items.Cast<object>(), _I => lst.GetItemText(_I).StartsWith("ACTIVITY_"));
        }

        [Fact]
        public void A_filter_saved_on_the_Vehicles_pane_is_offered_and_holds_on_the_Home_pane()
        {
            // One car is sold and one is not, so the filter's effect shows in which of the two is
            // listed.
            BO.Vehicle oSold = Helpers.NewCar();
            oSold.Sold = true;
            oSold.Save();
            BO.Vehicle oKept = Helpers.NewCar();

            MainForm frm = Helpers.MainWindow();
            frm.ShowFormSet(formSetTypes.Vehicles);
            Controls.Filter.Filter uc_Filter = Helpers.OfType<Controls.Filter.Filter>(frm.ActiveFormSet.NaviPanel);
            BO.Filter.Filter oFilter = frm.ActiveFormSet.RHSForms.OfType<Forms.RHS.Vehicles>().Single().CarsList.Filter;
            // The Vehicles panel's own filter is narrowed by sold status before it is saved under
            // a new name.
            oFilter.BySoldStatus = true;
            oFilter.SoldStatus = 2;
            Helpers.Answer<Forms.Popup.SaveFilter>(_Popup =>
            {
                Helpers.Find<TextBox>(_Popup, "txt_FilterName").Text = "Sold " + oSold.Registration;
                Helpers.Click(_Popup, "cmd_New");
            });
            Helpers.Private(uc_Filter, "cmd_Save_Click", null, System.EventArgs.Empty);
            // Saving the filter gives it an ID, by which the Home pane then chooses it.
            int i_Filter = oFilter.ID;

            frm.ShowFormSet(formSetTypes.Home);
            ComboBox cmb_Filter = Helpers.Find<ComboBox>(frm.ActiveFormSet.NaviPanel, "cmb_Filter");
            cmb_Filter.SelectedValue = i_Filter;
            Assert.Equal(i_Filter, cmb_Filter.SelectedValue);
            Forms.RHS.HomePage oHome = frm.ActiveFormSet.RHSForms.OfType<Forms.RHS.HomePage>().Single();
            oHome.Refresh();
            RO.Vehicles oShown = Helpers.OfType<Controls.Window.VehicleTable>(oHome).Cars;
            // On the Home page the saved filter lets the sold car through and keeps the other one
            // out.
            Assert.Contains(oShown, _C => _C.ID == oSold.ID);
            Assert.DoesNotContain(oShown, _C => _C.ID == oKept.ID);

            // The filter goes again, so the other tests see every vehicle.
            oFilter.Delete();
            Helpers.Private(uc_Filter, "cmd_Clear_Click", null, System.EventArgs.Empty);
            DataChanged.DCItems oItems = new DataChanged.DCItems();
            oItems.Append(new DataChanged.DCItem(DataChanged.DataChangeTypes.Filter, i_Filter));
            frm.DataChanged(oItems);
        }
    }
}
