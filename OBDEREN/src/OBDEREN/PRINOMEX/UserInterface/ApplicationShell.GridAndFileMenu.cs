/*
 * Handles the main shell's property-grid selection, its search box, its File menu commands and the
 * saving of its docking layout. When settings are selected in propertyGrid2,
 * mGetSelectedSettingNames turns them into command names. mRebuildBuildSelectedAllPagesGrid builds
 * one GroupPropertyBag per name in the shared mSelectedPropertyBags and shows them as one
 * MetaPropertyBag in two grids. File menu actions pass the work to _controller and show any
 * exception in a message box. loadShellPartsIntoIOCContainer must run before the ObjectFactory
 * lookups of IProjectHierarchy made here, because it registers the shell's own hierarchy and panel
 * there.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Numerics;
using System.Reflection;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.Workspace;
using WeifenLuo.WinFormsUI.Docking;
using VisualHint.SmartPropertyGrid;
using Linear.Common.Updater;
using System.IO;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationShell : AdjustableToolPanel, IApplicationShell
        , IListener<HierarchyChanged>
        , IListener<HierarchyNameChanged>
        , IListener<FocusedSubjectChanged>
        , ISystemObserver
        , IListener<LoadingNewProject>
        , IListener<LoadedNewProject>
        , IListener<FirstTimeChipSelect>
        , IListener<AnyStatusChanged>
        , IListener<SelectedRegisterChanged>
        , IListener<SystemOnlineChanged>
        , IMainAppControl
        , IListener<AnyChipLostEvent>
    {
        /// <summary>
        /// Used to safely look up the treenode for a tag
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        TreeNode mRecursiveSearchForNodeTag(TreeNodeCollection nodes, object tag)
        {           
            // Starts as null, so the method returns null for an empty collection or when no node
            // anywhere below carries the tag.
            TreeNode result = null;
            // Walks the tree depth first and checks each node before its children. The first match
            // in that order wins.
            foreach (TreeNode nd in nodes)
            {
                // Both operands are typed object, so this compares references and not values. A
                // boxed value will only match the very same boxed instance.
                if (nd.Tag == tag)
                {
                    return nd;
                }

                // Searches this node's whole subtree before going on to its next sibling. The loop
                // stops as soon as a nested call finds a match.
                result = mRecursiveSearchForNodeTag(nd.Nodes, tag);

                if (result != null)
                {
                    break;
                }
            }

            return result;
        }

        void mUpdateStatus()
        {
        }

        void ConfigState_BagDirtyChanged(object sender, EventArgs e)
        {
        }    

        /// <summary>
        /// This routine keeps the command searcher up to date
        /// whenever new commands are added
        /// </summary>
        void mRebuildCommandSearcher()
        {
            var cmds = Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.Values;
            // Adds only names that are not already in the combo box, so calling this again after
            // new commands appear adds just the new ones. Names are never removed, and new names
            // go in the order the command collection enumerates them.
            foreach (var info in cmds)
            {
                if (!cboSearchProperties.Items.Contains(info.FieldInformation.Name))
                {
                    cboSearchProperties.Items.Add(info.FieldInformation.Name);
                }               
            }
        }
        
        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        void mUpdateFromGUISelection()
        {
            // Asks the config grid to reload its properties so that they match whatever is
            // selected in the GUI.
            propertyGridConfigProperties.ReSyncPropertiesFromGUISelection();
        }

        #region button_events

        void mButtonReadAll_Click(object sender, EventArgs e)
        {
        }

        void propertyGrid1_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
        }

        void propertyGrid2_PropertyChanged(object sender, VisualHint.SmartPropertyGrid.PropertyChangedEventArgs e)
        {            
            // Property changes and property creation both go through the same decoration hook.
            mDecorateProperty(e.PropertyEnum);
        }

        void mDecorateProperty(VisualHint.SmartPropertyGrid.PropertyEnumerator e)
        {
        }

        void propertyGrid2_PropertyCreated(object sender, VisualHint.SmartPropertyGrid.PropertyCreatedEventArgs e)
        {
            mDecorateProperty(e.PropertyEnum);
        }

        #endregion          

        #region Power Management Events
        void mButtonPowerup_Click(object sender, EventArgs e)
        {
        }

        void mButtonResetChip_Click(object sender, EventArgs e)
        {
        }

        void mButtonRunPCore_Click(object sender, EventArgs e)
        {
        }
        void chkPart2Control0_CheckedChanged(object sender, EventArgs e)
        {
        }

        void chkPart2Control1_CheckedChanged(object sender, EventArgs e)
        {
        }

        void chkPart2RunPCore_Click(object sender, EventArgs e)
        {
        }

        void chkPart2VeldazoPowerup_Click(object sender, EventArgs e)
        {
        }
        #endregion

        void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        void mRebuildBuildSelectedAllPagesGrid()
        {
            // Guards against re-entry: while _inAllPagesSelectedPropsChanged is set, the grids
            // keep their current contents.
            if (_inAllPagesSelectedPropsChanged)
            {
                return;
            }
            mUpdateAllPagesTabVisible();
            // Gets the hierarchy from ObjectFactory, which holds the instance that
            // loadShellPartsIntoIOCContainer registered.
            var hierarchy = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>();
            string[] selectedNames = mGetSelectedSettingNames();
            string selectedPropertyName = "";
            // The bags are rebuilt from scratch on every call, so settings that are no longer
            // selected drop out of both grids.
            mSelectedPropertyBags.Clear();
            foreach (string name in mGetSelectedSettingNames())
            {
                GroupPropertyBag bag = null;
                // mGetSelectedSettingNames can return the same name more than once, for example
                // when two selected children share a parent. This check makes sure each name still
                // gets only one bag.
                if (!mSelectedPropertyBags.ContainsKey(name))
                {
                    mSelectedPropertyBags.Add(name, new GroupPropertyBag());
                    mSelectedPropertyBags[name].PropertyName = name;
                }
                bag = mSelectedPropertyBags[name];
                bag.PropertyName = name;
                // Each bag is refilled from the hierarchy at the current viewing altitude. Its
                // Properties then holds one entry per page, and that number is shown as the page
                // count below.
                bag.Rebuild(hierarchy, ViewingAltitudeManager.Instance);
            }
            // A heading is built only when exactly one setting is selected. With zero or several
            // settings selected, the heading is left empty.
            if (selectedNames.Length == 1)
            {
                string name = selectedNames[0];
                // Looks up the command by the selected name, so every name returned by
                // mGetSelectedSettingNames is expected to be a key of AllUserCommands.
                var fvp = Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[name];
                string countText = null;
                int pageCount = mSelectedPropertyBags[name].Properties.Count;
                if (fvp.PmbusCommand.Global)
                {
                    countText = string.Format("{0}", pageCount);
                }
                else
                {
                    countText = string.Format("{0}", pageCount);
                }
                // Spaces become underscores, which keeps the name as a single token ahead of the
                // count. For example, "my setting" with 3 page entries becomes "my_setting 3".
                if (name.Contains(" "))
                {
                    name = name.Replace(" ", "_");
                }
                selectedPropertyName = string.Format("{0} {1}", name, countText);
            }
            else
            {
                selectedPropertyName = "";
            }
            _allPagesInSystemGrid.SelectedPropertyName = selectedPropertyName;
            // A single meta bag wraps all the group bags, and the same instance is shown in both
            // the side grid and the all-pages-in-system grid.
            var metaBag = new MetaPropertyBag(mSelectedPropertyBags, hierarchy, ViewingAltitudeManager.Instance);
            propGridSelectedSettingAllPages.DisplayPropertyMetaBag(metaBag);
            _allPagesInSystemGrid.DisplayPropertyMetaBag(metaBag);
        }

        void mUpdateAllPagesTabVisible()
        {
            bool visible = true;
            SafeTabControl tabControl = contentPanel.TabControl;
            if (visible == false)
            {
                // Removes the page only if it is present, because removing a missing page would be
                // pointless.
                if (tabControl.TabPages.Contains(tabPageSelectedSettingAllPages))
                {
                    tabControl.TabPages.Remove(tabPageSelectedSettingAllPages);
                    return;
                }
            }
            else if (!tabControl.TabPages.Contains(tabPageSelectedSettingAllPages))
            {
                tabControl.TabPages.Add(tabPageSelectedSettingAllPages);
            }
        }
        
        /// <summary>
        /// Returns the command names behind every selected row of propertyGrid2, in the grid's
        /// top-to-bottom order. Duplicates are possible.
        /// </summary>
        private string[] mGetSelectedSettingNames()
        {
            var deepEnumerator = propertyGrid2.SelectedPropertyEnumerator.GetDeepEnumerator();
            List<string> selected = new List<string>();
            // Visits every property from the left bound to the right bound of the deep enumerator,
            // including collapsed children.
            deepEnumerator.MoveToLeftBound();
            while (deepEnumerator != deepEnumerator.RightBound)
            {
                var e = deepEnumerator.GetVisibleDeepEnumerator();
                // Rows with no property object are stepped over. The explicit MoveNext is required
                // here, because the continue skips the one at the bottom of the loop.
                if (e.Property== null)
                {
                    deepEnumerator.MoveNext();
                    continue;
                }
                if (e.Property.Selected == true)
                {
                    // Climbs from the selected row to its parent for as long as the parent holds a
                    // non-null value. A selected sub-field therefore resolves to the setting that
                    // owns it.
                    while (true)
                    {
                        if ((e.HasParent == false) || (e.Parent.Property.Value == null))
                        {
                            break;
                        }
                        e = e.Parent;
                    }
                    if ((e.Property != null) && (e.Property.Name != null) && (e.Property.Name != string.Empty))
                    {
                        {
                            // The display name is the default. Names ending in "Read" get "Read"
                            // added back onto the display name, so Name "FooRead" with DisplayName
                            // "Foo" becomes "FooRead". Names ending in "User" or "System" use the
                            // raw Name in full.
                            string name = e.Property.DisplayName;

                            /* this handles parsing Read which is easy */
                            if (e.Property.Name.EndsWith("Read"))
                            {
                                name = name + "Read";
                            }

                            /* this handles 'user' and 'system' fields */
                            if ((e.Property.Name.EndsWith("User")) || (e.Property.Name.EndsWith("System")))
                            {
                                name = e.Property.Name;
                            }

                            // For rows whose value is a register model, the resolved name is used
                            // as a property name on the target instance, read through reflection.
                            // The PMBus command name of that register is reported instead of the
                            // grid name.
                            if ((e.Property.Value != null) && (e.Property.Value.UnderlyingType.IsSubclassOf(typeof(RegisterModelBase))))
                            {
                                var ruint = e.Property.Value.TargetInstance;
                                var whatyouwant = ruint.GetType().GetProperty(name).GetGetMethod().Invoke(ruint, new Object[] { });
                                // The cast yields null if the reflected property is not a
                                // RegisterModelBase, and the line then throws when it reads Fvp.
                                var fnp = (whatyouwant as RegisterModelBase).Fvp;
                                selected.Add(fnp.PmbusCommand.Name);
                            }
                            else
                            {
                                selected.Add(name);
                            }
                        }
                    }
                }
                
                deepEnumerator.MoveNext();
            }
            return selected.ToArray();
        }

        void chkReadAllAfterWrite_CheckedChanged(object sender, EventArgs e)
        {
        }

        void cboSearchProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
            /* this occurs when the user types out of range */
            if (cboSearchProperties.SelectedIndex == -1)
            {
                // Setting SelectedText raises TextChanged. This flag tells that handler to ignore
                // the one change caused here.
                mResettingText = true;
                cboSearchProperties.SelectedText = "";
                cboSearchProperties.SelectionStart = 0;
                cboSearchProperties.SelectionLength = 0;
                return;
            }

            try
            {
                // Items holds the names that mRebuildCommandSearcher added, so the chosen item is
                // used as a command name.
                string name=(cboSearchProperties.Items[cboSearchProperties.SelectedIndex] as string);

                mSelectProperty(name);
            }
            catch (Exception ex)
            {
                // Any failure while selecting the property is shown to the user rather than passed
                // up out of the event handler.
                MessageBox.Show(ex.Message);

            }
        }

        void mSelectProperty(string name)
        {            
        }
        void cboSearchProperties_TextChanged(object sender, EventArgs e)
        {
            // Uses up the flag set by the out-of-range branch above, so only the single
            // programmatic text change is ignored.
            if (mResettingText==true)
            {
                mResettingText = false;
                return;
            }
        }
    
        private void propertyGrid2_PropertySelected(object sender, PropertySelectedEventArgs e)
        {

        }        

        void mUpdateUndoRedo()
        {
        }
        void toolBtnUndo_Click(object sender, EventArgs e)
        {
        }

        void toolBtnRedo_Click(object sender, EventArgs e)
        {
        }

        void toolBtnRedo_DropDownOpening(object sender, EventArgs e)
        {
        }

        void toolBtnUndo_DropDownOpening(object sender, EventArgs e)
        {
        }

        void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool success = false;
            try
            {
               // Opening is left entirely to the controller. Any exception it throws, such as one
               // from reading a file, is shown in a message box.
               success= _controller.UserOpenProject();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        void exportProductionFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("For the time being, the .lt* file is also the production file, since LTM3-3 files will not fit in a TS4. So 'exporting' a production file is not required");
            // Shows the single shared wizard instance, owned by this window, right after the
            // notice is closed.
            CltLTPreprogrammingWizard.Instance.Show(this);
        }


        void exportTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _controller.UserExportProjectAsTextFile();
        }

        void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _controller.UserSaveProject();
        }

        void propertyGrid2_SelectedObjectChanged(object sender, SelectedObjectChangedEventArgs e)
        {

        } 
        
        void propertyGridConfigProperties_PropertyChanged(object sender, VisualHint.SmartPropertyGrid.PropertyChangedEventArgs e)
        {
        }


        void propertyGridConfigProperties_ValueValidation(object sender, VisualHint.SmartPropertyGrid.ValueValidationEventArgs e)
        {
        }


        void propertyGridConfigProperties_Click(object sender, EventArgs e)
        {

        }

        void entireChipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mCopySelectedSettings();
        }

        void mCopySelectedSettings()
        {
        }


        void propertyGrid2_MouseClick(object sender, MouseEventArgs e)
        {
            // Clears the grid's context menu on every mouse click.
            propertyGrid2.ContextMenuStrip = null;
        }

        void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var m = UserMessage.CreateWarning("New Project", "Do you want to erase all current season, part number, and page information? Saved files will not be erased.");
            // Only a Yes answer resets the project. No and Cancel both leave the current project
            // as it is.
            if (DialogResult.Yes == Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUserYesNoCancel(m))
            {
                try
                {
                    // The reset happens only after the user has confirmed, and a failure is shown
                    // instead of passed up.
                    _controller.UserNewProject();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        
        private void mPromptNewProject()
        {
        }
        
        void loadShellPartsIntoIOCContainer()
        {
            // Registers the shell's own panel and hierarchy objects with ObjectFactory, so later
            // GetInstance calls for these interfaces, such as the one in
            // mRebuildBuildSelectedAllPagesGrid, return them.
            Linear.Common.ObjectFactory.OverrideInstance<IContentPanel>(this.contentPanel);
            Linear.Common.ObjectFactory.OverrideInstance<IProjectHierarchy>(this.hierarchyExplorer.HierarchyNode.Subject);
            Linear.Common.ObjectFactory.OverrideInstance<OBDEREN.PRINOMEX.UserInterface.TreeNodes.IHierarchyNode>(this.hierarchyExplorer.HierarchyNode);
        }

        /// <summary>
        /// The rebuild runs at once rather than being deferred.
        /// </summary>
        void markRebuildSelectedAllPagesGridRequired()
        {
            mRebuildBuildSelectedAllPagesGrid();
        }

        void markRebuildTelemetryGridRequired()
        {
            mUpdateTelemetryTabVisible();
        }

        void dumpCommandInfo()
        {
            // Casts the registered config state to the concrete ProjectConfigState to get the
            // manufacturer-specific command lists, which are keyed by eGUIPromptMfrType.
            var list = (Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>() as Domain.ProjectConfigState).GetAllMfrDeviceCommandsList();

            // b groups commands by tab. bOrdered keeps each tab's categories sorted with
            // SubCategoryComparer. d maps each category, then each manufacturer, to its commands
            // sorted by CommandOrderComparer.
            SortedDictionary<string, List<CommandInfo>> b = new SortedDictionary<string, List<CommandInfo>>(new TabOrderComparer());
            SortedDictionary<string, SortedList<string,string>> bOrdered = new SortedDictionary<string, SortedList<string, string>>(new TabOrderComparer());

            SortedDictionary<string, Dictionary<eGUIPromptMfrType, SortedList<CommandInfo, CommandInfo>>> d = new SortedDictionary<string, Dictionary<eGUIPromptMfrType, SortedList<CommandInfo, CommandInfo>>>(new SubCategoryComparer());
            

            // Writes the field names for one manufacturer type first, before the grouped tables.
            foreach (var csm in list[eGUIPromptMfrType.Fenvanix_Rev2_0])
            {
                Trace.WriteLine(csm.FieldInfo.Name);
            }
            foreach(var mfr in list.Keys)
            {
                var csms = list[mfr];
                foreach (var csm in csms)
                {
                    CommandInfo ci = new CommandInfo(csm);
                    if (b.ContainsKey(ci.TabName) == false)
                    {
                        b.Add(ci.TabName, new List<CommandInfo>());
                        bOrdered.Add(ci.TabName, new SortedList<string, string>(new SubCategoryComparer()));
                    }
                    if (d.ContainsKey(ci.Category) == false)
                    {
                        d.Add(ci.Category, new Dictionary<eGUIPromptMfrType, SortedList<CommandInfo, CommandInfo>>());
                    }
                    b[ci.TabName].Add(ci);
                    if (bOrdered[ci.TabName].ContainsKey(ci.Category) == false)
                    {
                        bOrdered[ci.TabName].Add(ci.Category, ci.Category);
                    }
                    if (d[ci.Category].ContainsKey(mfr) == false)
                    {
                        d[ci.Category].Add(mfr, new SortedList<CommandInfo, CommandInfo>(new CommandOrderComparer()));
                    }
                    // A command that CommandOrderComparer treats as equal to one already listed is
                    // skipped, because SortedList rejects duplicate keys.
                    if (d[ci.Category][mfr].ContainsKey(ci) == false)
                    {
                        d[ci.Category][mfr].Add(ci, ci);
                    }
                }

            }
            // The manufacturer columns follow the enumeration order of list.Keys, and the names
            // used as table headings are kept in that same order.
            List<eGUIPromptMfrType> mfrOrdering = new List<eGUIPromptMfrType>();
            List<string> mfrNames = new List<string>();
            foreach(var mfr in list.Keys)
            {
                mfrOrdering.Add(mfr);
                mfrNames.Add(mfr.ToString());
            }
            foreach (var tabName in b.Keys)
            {
                Trace.WriteLine(string.Format("*********************--tab:{0} ---*******************************", tabName));
                foreach (var cat in bOrdered[tabName].Values)
                {
                    Trace.WriteLine(string.Format("**********{0} ***************", cat));

                    var mList = new List<List<string>>();
                    int rowIndex = 0;
                    var row = new List<string>();
                    bool keepGoing = true;
                    // Builds one table row per rowIndex, holding the rowIndex-th command of each
                    // manufacturer, or a blank where a manufacturer has fewer. For example, with A
                    // holding 3 commands and B holding 1, the rows are [a0,b0], [a1,""] and
                    // [a2,""]. Row index 3 is blank everywhere and ends the loop.
                    while (keepGoing == true)
                    {
                        keepGoing = false;
                        foreach (var mfr in mfrOrdering)
                        {
                            if (d[cat].ContainsKey(mfr))
                            {
                                if (d[cat][mfr].Count > rowIndex)
                                {
                                    keepGoing = true;
                                    row.Add(d[cat][mfr].Values[rowIndex].Name);
                                }
                                else
                                {
                                    row.Add("");
                                }
                            }
                            else
                            {
                                row.Add("");
                            }

                        }
                        // A row is kept only if at least one manufacturer filled it. The all-blank
                        // row that ends the loop is dropped.
                        if (keepGoing == true)
                        {
                            mList.Add(row);
                            row = new List<string>();
                        }
                        ++rowIndex;
                    }
                    var att = Workspace.ProjectRepository.AsciiTextTable.Create(mfrNames, mList);
                    // Puts a row of asterisks in front of every line of the rendered table, so it
                    // stands out in the trace output.
                    Trace.WriteLine("********" + att.ToString().Replace("\n", "\n**********"));
                    Trace.WriteLine("");
                }
            }
        }

        void startPowerRailsExplorer()
        {
            var l = new Label();
            l.Text = "testfield";
        }

        void saveLayout(eLayoutMode mode)
        {
            // Layout is never saved while demo mode is requested, active, being exited or
            // currently shown.
            if ((mode == eLayoutMode.Demo) || (_controller.DemoMode == true)|| (_controller.ExitingDemoMode==true)|| (_existingLayout==eLayoutMode.Demo))
            {
                return; /* currently in demo mode going to save the normal layout */
            }
            // When a layout load is in progress, the save is not done now. Instead the mode is
            // recorded in _deferredSaveMode and _deferredSave is set.
            if (_loadingLayout == true)
            {                
                _deferredSaveMode = mode;
                _deferredSave = true;                
                return; /* don't overlap loading and saving */
            }
            if (mode == eLayoutMode.Demo)
            {
                return; /* never save demo layout */
            }
            // Marks a save in progress. The finally block clears the flag even when writing fails.
            _savingLayout = true;
            try
            {
                Trace.WriteLine(string.Format("Saving layout for mode={0}", mode));
                string layoutFileFullPath = getLayoutFilePath(mode);
                // When saving is turned off, the existing file is deleted instead, so the next
                // load finds no saved layout for this mode.
                if (_saveLayout == true)
                {
                    /*save*/
                    if (System.IO.File.Exists(layoutFileFullPath) == true)
                    {
                        // The old file is deleted before the dock panel writes its XML afresh.
                        System.IO.File.Delete(layoutFileFullPath);
                    }
                    dockPanel.SaveAsXml(layoutFileFullPath);
                    try
                    {
                        // Reads the file just written back in and passes its text to
                        // checkLayoutValidity. Any exception, whether from reading or from the
                        // check, sends control to the fallback below.
                        using (StreamReader reader = new StreamReader(layoutFileFullPath))
                        {
                            checkLayoutValidity(reader.ReadToEnd());
                        }
                    }
                    catch (Exception)
                    {
                        Trace.WriteLine("Layout configuration not found even though saved, restoring default layout");
                        /* default for this mode configuration, apparently something went wrong */
                        var assembly = Assembly.GetAssembly(typeof(ApplicationShell));
                        string filename = getLayoutFilename(mode);
                        // The fallback overwrites the saved file with the layout embedded in the
                        // assembly for this mode, under the resource name
                        // "OBDEREN.PRINOMEX.LayoutFiles." plus the mode's layout file name.
                        using (Stream stream = assembly.GetManifestResourceStream("OBDEREN.PRINOMEX.LayoutFiles." + filename))
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {
                                using (StreamWriter writer = new StreamWriter(layoutFileFullPath))
                                {
                                    writer.Write(reader.ReadToEnd());
                                }
                            }
                        }
                    }
                    Trace.WriteLine(string.Format("Saved layout for mode={0}", mode));
                    return;
                }
                if (System.IO.File.Exists(layoutFileFullPath) == true)
                {
                    System.IO.File.Delete(layoutFileFullPath);
                }

            }
            finally
            {
                _savingLayout = false;
            }
            
        }
    }
}
