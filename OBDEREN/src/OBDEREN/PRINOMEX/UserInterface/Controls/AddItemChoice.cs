using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using global::PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Content of the "add chip" dialog: it tells what is added; the dialog's Create button adds it.
    /// Also holds the design templates the design wizard and the rail views show.
    /// </summary>
    public class AddItemChoice : UserControl, IAddItemChoiceCommand
    {
        private readonly Label _message = new Label { Dock = DockStyle.Fill };
        private readonly Panel _corner = new Panel { Dock = DockStyle.Bottom, Height = 1 };

        public event VoidHandler OnChange;
        public event VoidHandler OnDone;

        public AddItemChoice()
        {
            Size = new Size(300, 80);
            Controls.Add(_message);
            Controls.Add(_corner);
        }

        /// <summary>
        /// The OK and Create buttons are placed against this control.
        /// </summary>
        public Control BottomRightControl
        {
            get { return _corner; }
        }

        public void InitDisplay()
        {
            _message.Text = Text;
            OnChange?.Invoke();
        }

        protected void done()
        {
            OnDone?.Invoke();
        }

        /// <summary>
        /// A design of chips and rails that the design wizard fills in and the rail diagram draws.
        /// The name may hold {0}, which GetName fills with the part name.
        /// </summary>
        public class GeneriDesignTemplate : IDesignTemplate
        {
            private readonly string _name;
            private readonly string _description;
            private readonly List<ChipConfig> _chipConfigs;
            private readonly List<RailConfig> _railConfigs;
            private readonly int[] _numChipsPerPackage;

            public GeneriDesignTemplate(string name, string description, List<ChipConfig> chipConfigs, List<RailConfig> railConfigs, int[] numChipsPerPackage)
            {
                _name = name;
                _description = description;
                _chipConfigs = chipConfigs;
                _railConfigs = railConfigs;
                _numChipsPerPackage = numChipsPerPackage;
            }

            public string Name
            {
                get { return _name; }
            }

            public string Description
            {
                get { return _description; }
            }

            public string GetName(eMfrType mfrType)
            {
                return string.Format(_name, mfrType.ToString().ToUpper());
            }

            public List<ChipConfig> ChipConfigs
            {
                get { return _chipConfigs; }
            }

            public List<RailConfig> RailConfigs
            {
                get { return _railConfigs; }
            }

            public int NumChips
            {
                get { return _chipConfigs.Count; }
            }

            public int NumRails
            {
                get { return _railConfigs.Count; }
            }

            /// <summary>
            /// Chips per package, one entry a package; null when the chips are not in packages.
            /// </summary>
            public int[] NumChipsPerPackage
            {
                get { return _numChipsPerPackage; }
            }

            public int NumPackages
            {
                get { return _numChipsPerPackage == null ? 0 : _numChipsPerPackage.Length; }
            }

            public float VIN_OV_FAULT_LIMIT { get; set; }
            public float VIN_UV_WARN_LIMIT { get; set; }
            public float VIN_ON { get; set; }
            public float VIN_OFF { get; set; }
            public eFrequencySwitch3880_2_0 FrequencySwitch { get; set; }
            public eFrequencySwitch7182 FrequencySwitch7182 { get; set; }
            public int FrequencyMasterChip { get; set; }

            public bool AllChipsAreLT718x()
            {
                return _chipConfigs.Count > 0 && _chipConfigs.All(c => global::PRINOMEX.ChipInfo.MfrIsLT718x(c.MfrType));
            }

            public bool AppliesToMfrType(eMfrType mfrType)
            {
                return _chipConfigs.Any(c => c.MfrType == mfrType);
            }
        }

        /// <summary>
        /// The design of the present project, read from its multiphase configuration: one chip
        /// config per multiphase chip and one rail config per rail group.
        /// </summary>
        public class DesignTemplate : GeneriDesignTemplate
        {
            public DesignTemplate(IMultiphaseConfigState state)
                : base("Project", "Multiphase configuration of the project", chipsOf(state), railsOf(state), null)
            {
            }

            private static List<ChipConfig> chipsOf(IMultiphaseConfigState state)
            {
                var chips = new List<ChipConfig>();
                foreach (MultiphaseChipConfig c in state.ChipConfigs)
                {
                    eMfrType mfrType = c.Chip != null ? c.Chip.GetChipInfo.MfrType : default(eMfrType);
                    chips.Add(new ChipConfig(mfrType, c.ChipAddress, c.FrequencyInkHz * 1000, c.ChipPhaseValue, c.PhaseAngles));
                }
                return chips;
            }

            private static List<RailConfig> railsOf(IMultiphaseConfigState state)
            {
                var registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                var rails = new List<RailConfig>();
                foreach (MultiphaseRailGroup group in state.RailGroups)
                {
                    var channels = new List<ChipChannel>();
                    float nominalVoltage = 0;
                    foreach (IDevicePage page in group.MemberChannels)
                    {
                        int chipNum = state.ChipConfigs.FindIndex(c => c.ChipAddress == page.Chip.Address.SevenBitAddress);
                        if (chipNum < 0)
                        {
                            continue;
                        }
                        int chanNum = page.PageRef.PageNum;
                        float[] angles = state.ChipConfigs[chipNum].PhaseAngles;
                        float angle = angles != null && chanNum < angles.Length ? angles[chanNum] : 0;
                        channels.Add(ChipChannel.Create(chipNum, chanNum, angle));

                        PagePropertyBag bag = registry.GetPageBag(page.PageRef);
                        if (nominalVoltage == 0 && bag != null && bag.HasFieldValue(CltPmbusCommand.VOUT_COMMAND.Name))
                        {
                            nominalVoltage = bag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal;
                        }
                    }
                    var rail = new RailConfig(group.RailName, nominalVoltage, group.NumberOfPhases, new RailDiagram.RailMembership(channels));
                    rail.RailAddress = group.SevenBitRailAddress;
                    rails.Add(rail);
                }
                return rails;
            }
        }
    }
}
