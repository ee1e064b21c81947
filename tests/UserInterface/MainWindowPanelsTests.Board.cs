using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using global::PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.PropertyStuff;
using Button = System.Windows.Forms.Button;

namespace OBDEREN.Tests.UserInterface
{
    public partial class MainWindowPanelsTests
    {
        /// <summary>
        /// The board jobs on this window: a DC590 dongle (or a DC1613) with an Obderen2978 and an Obderen3882
        /// plugged in, found through the tree's "Enumerate I2C Bus"; the jobs run through the
        /// window's own commands and answer what it asks as a user would. Disposing takes the
        /// window offline again with the chip it added at start, as the re-enumerate test does.
        /// </summary>
        internal class OnBoard : IDisposable
        {
            public const int Ltc2978 = 0x40, Ltc3882 = 0x4F;
            public readonly SimulatedBoard Board;
            private readonly MainWindowPanelsTests _window;
            private readonly List<string> _shown = new List<string>();
            // What the user answers to a window by its title; any other window is closed.
            private readonly Dictionary<string, Action<Form>> _answers = new Dictionary<string, Action<Form>>();
            private readonly System.Windows.Forms.Timer _answer = new System.Windows.Forms.Timer { Interval = 200 };

            public OnBoard(MainWindowPanelsTests window, SimulatedBoard.Firmware firmware = SimulatedBoard.Firmware.Dc590)
            {
                _window = window;
                Board = firmware == SimulatedBoard.Firmware.Dc590 ? new SimulatedBoard("DC590B", "SIM0590", firmware) : new SimulatedBoard();
                Board.AddObderen2978(Ltc2978);
                Board.AddObderen3882(Ltc3882);
                Open();
                GiveEveryRegister(Board, Ltc2978, "Obderen2978");
                GiveEveryRegister(Board, Ltc3882, "Obderen3882");
                FindBoard();
            }

            /// <summary>
            /// The simulated chip holds the registers the test set; a real chip has all of those
            /// its type's command set reads: the chip at that address gets the others, holding the
            /// value a chip of that type is made with.
            /// </summary>
            public static void GiveEveryRegister(SimulatedBoard board, int address, string type)
            {
                foreach (string register in Registers(type))
                {
                    string[] parts = register.Split(' ');
                    int page = int.Parse(parts[0]), code = int.Parse(parts[1]);
                    var bytes = new byte[Math.Max(1, int.Parse(parts[2]))];
                    if (bytes.Length <= 2)                              // the value a chip of that type is made with
                        Array.Copy(BitConverter.GetBytes(ushort.Parse(parts[4])), bytes, bytes.Length);
                    if (board.GetRegister(address, page, code) == null)
                        board.SetRegister(address, page, code, bool.Parse(parts[3]) ? SimulatedBoard.Kind.Block : SimulatedBoard.Kind.Bytes, bytes);
                }
            }

            private void Open()
            {
                _window._answer.Stop();
                _answer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (!form.Visible || !form.Modal)
                            continue;
                        // Mono's message box paints its text itself.
                        FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        _shown.Add(form.GetType().Name + " " + form.Text + ": " + (message == null ? "" : message.GetValue(form))
                            + string.Join(" ", controls(form).Where(c => c is Label || c is TextBoxBase).Select(l => l.Text))
                            + string.Join("; ", controls(form).OfType<ListView>().SelectMany(l => l.Items.Cast<ListViewItem>())
                                .Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text)))));
                        Action<Form> user;
                        if (_answers.TryGetValue(form.Text, out user))
                            user(form);
                        else
                            form.Close();
                    }
                };
                _answer.Start();
            }

            /// <summary>
            /// Finds the board plugged in, as the user does with "Enumerate I2C Bus" on the system
            /// at the top of the tree, answering Yes to its "Are you sure?"; the window then goes
            /// online and reads it.
            /// </summary>
            public void FindBoard()
            {
                Answer("Warning", "Yes");
                tree.SelectedNode = tree.Nodes[0];
                Run<EnumerateI2CBusCommand>();
                // The start sequence runs to its end (state 8) once the chips are read.
                pumpUntil(() => _window.field<int>("_initDemoState") > 7 && !_window.field<bool>("_inFirstUpdate"), 60);
                // What the user saw on the way (the enumeration's question) is not a job's.
                _shown.Clear();
            }

            /// <summary>Clicks that button of the window with that title whenever it shows.</summary>
            public void Answer(string title, string button)
            {
                Answer(title, form => controls(form).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick());
            }

            /// <summary>Answers the window with that title as the user action given whenever it shows.</summary>
            public void Answer(string title, Action<Form> user)
            {
                _answers[title] = user;
            }

            /// <summary>The windows shown since the last call, with their texts.</summary>
            public string[] Shown()
            {
                var shown = _shown.ToArray();
                _shown.Clear();
                return shown.Concat(_window._errors.Select(e => e.ToString())).ToArray();
            }

            public string[] ChipTypes
            {
                get { return hierarchy.AllChips.Select(c => c.DeviceType + "@" + c.Address.SevenBitAddress.ToString("X2") + (c.Online && c.Found ? "" : " offline")).ToArray(); }
            }

            private static IProjectHierarchy hierarchy
            {
                get { return ObjectFactory.GetInstance<IProjectHierarchy>(); }
            }

            private static IChip chipAt(int address)
            {
                return hierarchy.AllChips.Single(c => c.Address.SevenBitAddress == address);
            }

            /// <summary>Runs the tree command on the selected node, as its toolbar button does.</summary>
            private void Run<T>()
            {
                MenuRegistry.ExecuteCommandForNode<T>((ITreeNode)tree.SelectedNode);
                Application.DoEvents();
            }

            private TreeView tree
            {
                get { return controls(controls(_window._shell).OfType<HierarchyExplorer>().Single()).OfType<TreeView>().First(); }
            }

            /// <summary>Selects the chip at that address in the system tree.</summary>
            public void Select(int address)
            {
                tree.SelectedNode = allNodes(tree.Nodes).OfType<ChipNode>().Single(n => n.Chip == chipAt(address));
                pumpUntil(() => false, 1);
            }

            /// <summary>
            /// Selects the chip at that address in the system tree, then clicks that command of
            /// the tree's toolbar, which must be enabled.
            /// </summary>
            public void Run(int address, string command)
            {
                Select(address);
                ToolStripItem button = field<ToolStrip>("toolStrip").Items.OfType<MenuButton>().Single(b => b.GetType() == typeof(MenuButton) && commandOf(b).GetType().Name == command);
                if (!button.Enabled)
                    throw new InvalidOperationException(command + " is disabled");
                button.PerformClick();
                pumpUntil(() => false, 1);
            }

            /// <summary>
            /// Clicks the group operation of the tree's toolbar for the chip at that address, picks
            /// the operation in the window it opens and clicks OK.
            /// </summary>
            public void Operate(int address, string operation)
            {
                Run(address, "SystemOperationCommand");
                Form dialog = Application.OpenForms.OfType<CommandDialog>().Single();
                ListBox operations = controls(dialog).OfType<ListBox>().Single();
                operations.SelectedItem = operations.Items.Cast<object>().Single(o => o.ToString() == operation);
                ((Button)dialog.AcceptButton).PerformClick();
                pumpUntil(() => false, 1);
            }

            private static ICommand commandOf(MenuButton button)
            {
                return (ICommand)typeof(MenuButton).GetField("m_command", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(button);
            }

            private T field<T>(string name)
            {
                return _window.field<T>(name);
            }

            private static PagePropertyBag bag(int address, int page)
            {
                return ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chipAt(address).DevicePages[page].PageRef);
            }

            /// <summary>A word register of the chip's page as the program holds it.</summary>
            public int Word(int address, int page, string register)
            {
                return bag(address, page).GetFieldValue(register).CurrentValue.RawUShortVal;
            }

            /// <summary>Edits a word register of the chip's page, as the register grid does.</summary>
            public void SetWord(int address, int page, string register, int word)
            {
                bag(address, page).GetFieldValue(register).CurrentValue.RawUShortVal = (ushort)word;
            }

            private static void pumpUntil(Func<bool> done, int seconds)
            {
                var watch = System.Diagnostics.Stopwatch.StartNew();
                while (!done() && watch.Elapsed < TimeSpan.FromSeconds(seconds))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Application.DoEvents();
            }

            /// <summary>
            /// The registers the program reads from a chip of that type, "page code bytes block value"
            /// (page -1 for one common to all pages), as a chip of that type is made offline, so
            /// that the test gives the simulated chips each register a real one has.
            /// </summary>
            public static string[] Registers(string type)
            {
                AppPreferences.Instance.SingleSupportedMfrType = (global::Linear.Common.Interfaces.eMfrType)Enum.Parse(typeof(global::Linear.Common.Interfaces.eMfrType), type);
                IChip chip = CltPmbusSystemFactory.CreateSingleDeviceSystem(hierarchy.NextAvailableChipDef().Address, false, false, false, false)[0];
                var bags = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                return chip.DevicePages.SelectMany((page, index) => bags.GetPageBag(page.PageRef).AllCurrentValues
                        .Where(f => f.HasRealCommand && !f.IsMomentary)
                        .Select(f => string.Format("{0} {1} {2} {3} {4}", f.PmbusCommand.Global ? -1 : index, f.PmbusCommand.Command,
                            f.PmbusCommand.NumDataBytes, f.PmbusCommand.DataType >= PmBusDataValue.eDataType.String, f.CurrentValue.RawUShortVal)))
                    .Distinct().ToArray();
            }

            public void Dispose()
            {
                try
                {
                    Answer("Warning", "Yes");
                    _window.click("offlineToolStripMenuItem");
                    pumpUntil(() => _window.field<ToolStripMenuItem>("offlineToolStripMenuItem").Checked, 20);
                    // The other tests work on the chip the window added offline at start.
                    _window._shell.Controller.ClearTree();
                    AppPreferences.Instance.SingleSupportedMfrType = global::Linear.Common.Interfaces.eMfrType.Ltp8800;
                    _window._shell.Controller.AddNewChip();
                    pumpUntil(() => _window._shell.Controller.FocusedSubject != null && _window._shell.Controller.FocusedSubject.IsDevicePage, 20);
                }
                finally
                {
                    _answer.Dispose();
                    _window._answer.Start();
                    Board.Dispose();
                }
            }
        }
    }
}
