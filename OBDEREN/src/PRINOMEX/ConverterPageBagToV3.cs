/*
 * Builds a version 3 ProjectConfig from the in-memory chip hierarchy and configuration state,
 * ready to be written as a project file. GetConfig makes two passes over the chips. The first pass
 * maps each chip's current name to its positional "Chip{n}" name. The second builds one ChipConfig
 * per chip, using that map through fixMuxChan to rewrite mux channel references. Global register
 * values come from each chip's page 0 bag and per-page values from each page's own bag, while the
 * model number and silicon revision come from the manufacturer type. Multiphase rail groups,
 * device sets and wizard settings are added afterwards only when the state holds them, each
 * flattened by a small helper into comma-joined text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization.Formatters;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;
using PRINOMEX.PropertyStuff;

namespace PRINOMEX
{
    /// <summary>
    /// This class has the responsibility of converting our in memory ChipConfigSettings
    /// into the format required for generating .ltpp version 3 project files.
    /// </summary>
    public class ConverterPageBagToV3
    {
        /// <summary>
        /// Entry point: reads structure and names from the hierarchy, and register values, CRCs and
        /// the optional multiphase, device set and wizard data from the config state. A chip type
        /// missing from getModelNumber, or an unsupported revision in getSiliconRev, throws
        /// NotImplementedException out of this method, so no partial config is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ProjectConfig GetConfig(IPersistedProjectHierarchy heirarchy, IProjectConfigState configState)
        {
            //
            // Add all header information to project configuration.
            //

            ProjectConfig projectConfig = new ProjectConfig(false);

            //
            // PMBUS config
            //

            projectConfig.ChipConfigs = new ChipConfig[heirarchy.AllChips.Length];

            // Maps each chip's current name to the name it is saved under, so mux channel
            // references can be rewritten in the second pass. If two chips share a
            // NameWithoutAddress that differs from their saved name, the first mapping is kept.
            Dictionary<string, string> nameChanges = new Dictionary<string, string>();
            // Position counter for the first pass; it yields the name each chip gets in the file,
            // which matches the array slot the second pass writes to.
            int chipIndex = 0;
            // AllChips is an array, so both passes visit chips in the same order, and index k here
            // names the chip stored at ChipConfigs[k] below.
            foreach (IChipStructurePersistence chip in heirarchy.AllChips)
            {
                // Pixie chips should be named after their index in the project file.
                // If not we computed a list of "changed" names so we can fixup mux channels later.
                string pixieNewChipName = String.Format("Chip{0}", chipIndex);
                // Example: the chip at index 2 named "Chip2" adds nothing, while one named "U7"
                // adds "U7" -> "Chip2". The ContainsKey check keeps Dictionary.Add from throwing
                // on a repeated name.
                if (!chip.NameWithoutAddress.Equals(pixieNewChipName) && !nameChanges.ContainsKey(chip.NameWithoutAddress))
                {
                    // Name changed so remember mapping in case we need to fix-up mux channels.
                    nameChanges.Add(chip.NameWithoutAddress, pixieNewChipName);
                }
                // Incremented for every chip, including those already named after their index, so
                // the counter always equals the chip's position.
                chipIndex++;
            }

            // Reset so the second pass writes each ChipConfig into the slot matching the name
            // computed for it in the first pass. Without the reset, the first write would index
            // one past the end of the array and throw.
            chipIndex = 0;
            // Second pass: nameChanges is complete by now, so a mux channel that points at any
            // chip, even one later in the list, can be rewritten.
            foreach (IChipStructurePersistence chip in heirarchy.AllChips)
            {
                // Chip-level settings are copied field by field from the persisted chip; of these,
                // only the model number, silicon revision and mux channel are derived by helpers
                // in this class.
                ChipConfig chipConfig = new ChipConfig();
                chipConfig.SevenBitAddress = chip.Address.SevenBitAddress;
                // Throws for any manufacturer type without a case in getModelNumber.
                chipConfig.ModelNumber = getModelNumber(chip.MfrType);
                // Chosen from the manufacturer type and, for two types, from the chip's single
                // supported revision; see getSiliconRev.
                chipConfig.SiliconRev = getSiliconRev(chip);

                chipConfig.CustomerComments = chip.CustomerComments;
                chipConfig.IsTestBench = chip.IsTestBench;

                // Bug #42496
                chipConfig.CustomerReferenceDesignator = chip.CustomerReferenceDesignator;
                chipConfig.CustomerPartNumber = chip.CustomerPartNumber;

                // Bug #62082
                chipConfig.ModuleIndex = chip.ModuleIndex;
                // Module and submodule indexes are copied as they are; no range check is done
                // here.
                chipConfig.SubModuleIndex = chip.SubModuleIndex;

                // Bug #93096
                chipConfig.HSRSenseValue = chip.HSRSenseValue;

                chipConfig.HSRSense1Value = chip.HSRSense1Value;
                chipConfig.HSRSense2Value = chip.HSRSense2Value;

                // Bug #103744
                chipConfig.MonitorRSenseValue = chip.MonitorRSenseValue;

                // Bug #101703
                chipConfig.Gpio2ScaleFactor = chip.Gpio2ScaleFactor;
                chipConfig.Gpio2OffsetValue = chip.Gpio2OffsetValue;
                chipConfig.Gpio3ScaleFactor = chip.Gpio3ScaleFactor;
                chipConfig.Gpio3OffsetValue = chip.Gpio3OffsetValue;

                /* these are hard coded in the DeviceSettings.ltdc file for OBDEREN3884 */
                chipConfig.Item0ScaleFactor = chip.Item0ScaleFactor;
                // The four Item slots are copied as parallel groups of scale, offset and unit
                // name, with indexes 0 to 3 lining up across the three groups.
                chipConfig.Item1ScaleFactor = chip.Item1ScaleFactor;
                chipConfig.Item2ScaleFactor = chip.Item2ScaleFactor;
                chipConfig.Item3ScaleFactor = chip.Item3ScaleFactor;
                chipConfig.Item0OffsetFactor = chip.Item0OffsetFactor;
                chipConfig.Item1OffsetFactor = chip.Item1OffsetFactor;
                chipConfig.Item2OffsetFactor = chip.Item2OffsetFactor;
                chipConfig.Item3OffsetFactor = chip.Item3OffsetFactor;
                chipConfig.Item0UnitName = chip.Item0UnitName;
                chipConfig.Item1UnitName = chip.Item1UnitName;
                chipConfig.Item2UnitName = chip.Item2UnitName;
                chipConfig.Item3UnitName = chip.Item3UnitName;

                // Bug #207891: save chip's mux channel to project file
                chipConfig.MuxChan = fixMuxChan(chip.MuxChan, nameChanges);

                // The same ChipId builds the PageRef used just below to fetch the page 0 bag.
                chipConfig.ChipId = chip.ChipId;

                // Get the crc of all the part numbers in the chip's original state
                // so that we can compare this value after the project has been loaded.
                // This will serve as a bandaid to the cases where the file has been changed by the user.
               

                GlobalConfig globalConfig = new GlobalConfig();
                // Global
                // Get the global bag associated with the chip. We can always use the 0 page

                // Global
                List<RegValue> globalRegs = new List<RegValue>();


                PageRef pageRef = new PageRef(chip.ChipId, 0);
                PagePropertyBag bag = configState.GetBag(pageRef);
                // The CRC is computed by the config state for the whole chip, not from the bag
                // just fetched, and is stored before any register values are gathered.
                uint crc = configState.ComputeChipCrc(chip);
                chipConfig.ChipCrc = crc;
                // SortedCurrentWritableValues fixes the order of RegValues in the file. Both flags
                // must hold: a register not marked for saving is dropped even when global, and
                // non-global registers are left for the per-page pass.
                foreach (FieldValuePair register in bag.SortedCurrentWritableValues)
                {
                    if (register.PmbusCommand.Global == true && register.ShouldSaveToProjectFile == true)
                    {
                        RegValue regVal = new RegValue();

                        regVal.CmdId = register.PmbusCommand.Command;
                        // Encoding rule for one register: string commands keep their text,
                        // commands wider than 8 bytes keep their byte block, and the rest fit in
                        // the 64-bit RawULongVal. For example, a 2-byte command stores Value with
                        // IsByteArray false and DataLen 2, while a 16-byte command stores
                        // ByteArray with IsByteArray true and DataLen 16.
                        if (register.PmbusCommand.DataType == PmBusDataValue.eDataType.String)
                        {
                            regVal.IsByteArray = true;
                            regVal.StringValue = register.CurrentValue.StringValue;
                        }
                        else if (register.PmbusCommand.NumDataBytes > 8)
                        {
                            regVal.IsByteArray = true;
                            regVal.ByteArray = register.CurrentValue.ByteBlockValue;
                        }
                        else
                        {
                            regVal.IsByteArray = false;
                            regVal.Value = register.CurrentValue.RawULongVal;
                        }
                        // DataLen is set in every branch, strings included, and comes from the
                        // command definition rather than from the length of the stored value.
                        regVal.DataLen = (byte)register.PmbusCommand.NumDataBytes;

                        globalRegs.Add(regVal);
                    }
                }
                // An empty array, not null, is stored when the chip has no savable global
                // registers.
                globalConfig.RegValues = globalRegs.ToArray();
                chipConfig.GlobalConfig = globalConfig;

                // PAGES ----------------------------------
                List<PageConfig> pageConfigs = new List<PageConfig>();
                // Each persisted page yields one PageConfig, in DevicePages order, with registers
                // taken from that page's own bag.
                foreach (IPageStructurePersistence page in chip.DevicePages)
                {

                    // If page 0 is among DevicePages, its bag is read again here, this time
                    // keeping only the non-global registers.
                    PagePropertyBag pageBag = configState.GetBag(page.PageRef);
                   
                    // Page-level display, scaling, rail and phase settings are copied unchanged
                    // from the persisted page.
                    PageConfig pageConfig = new PageConfig();

                    pageConfig.CustomerComments = page.CustomerComments;

                    pageConfig.VoutScaleValue = page.VoutScaleValue;
                    
                    pageConfig.VoutDisplayUnit = page.VoutDisplayUnit;

                    pageConfig.VoutOffsetValue = page.VoutOffsetValue;

                    // Page Rail properties
                    // Bug #57855: isolated input rails of each page
                    pageConfig.InputSupplyRail = page.InputSupplyRail;
                    pageConfig.IoutScaleValue = page.IoutScaleValue;
                    pageConfig.IoutOffsetValue = page.IoutOffsetValue;
                    pageConfig.ADCVRef = page.ADCVRef;

                    // Bug #60397: isolated power-up machine on/off
                    pageConfig.IgnoreInBoardBringUpSequence = page.IgnoreInBoardBringUpSequence;

                    // Bug #101703
                    pageConfig.ADCUnitName = page.ADCUnitName;
                    pageConfig.ADCSenseType = page.ADCSenseType;
                    pageConfig.ADCEnablePolling = page.ADCEnablePolling;

                    // Takes its value from the page's CalculateReadTotalIOut property; the source
                    // and target names differ.
                    pageConfig.CalculateTotalIOut = page.CalculateReadTotalIOut;
                    pageConfig.NumSlavePhases = page.NumSlavePhases;
                    pageConfig.SlaveToMasterSharingRatio = page.SlaveToMasterSharingRatio;
                    List<RegValue> pageRegs = new List<RegValue>();
                    // Same sort order as the global pass; the Global == false filter keeps each
                    // global command out of the page lists, so it is saved once per chip.
                    foreach (FieldValuePair register in pageBag.SortedCurrentWritableValues)
                    {

                        if (register.PmbusCommand.Global == false && register.ShouldSaveToProjectFile == true)
                        {                          
                            RegValue regVal = new RegValue();

                            regVal.CmdId = register.PmbusCommand.Command;
                            // Same three-way encoding as the global registers above; the two
                            // blocks are duplicates, so a change to the encoding has to be made in
                            // both.
                            if (register.PmbusCommand.DataType == PmBusDataValue.eDataType.String)
                            {
                                regVal.IsByteArray = true;
                                regVal.StringValue = register.CurrentValue.StringValue;
                            }
                            else if (register.PmbusCommand.NumDataBytes > 8)
                            {
                                regVal.IsByteArray = true;
                                regVal.ByteArray = register.CurrentValue.ByteBlockValue;
                            }
                            else
                            {
                                regVal.IsByteArray = false;
                                regVal.Value = register.CurrentValue.RawULongVal;
                            }
                            // As in the global pass, the length comes from the command definition
                            // in all three branches.
                            regVal.DataLen = (byte)register.PmbusCommand.NumDataBytes;

                            pageRegs.Add(regVal);
                        }
                    }

                    // Bug 143315: add list cnt that count count the number of valid pages.
                    int listCnt = 0;
                    // Because this runs inside a loop over chip.DevicePages, that array has at
                    // least one element. listCnt therefore ends as 1 in both branches, and every
                    // page is written, even one whose pageRegs is empty.
                    if (pageRegs.Count > 0)
                    {
                        listCnt = 1;
                    }
                    else if (chip.DevicePages.Length >= 1)
                    {
                        listCnt = 1;
                    }

                    if (listCnt > 0)
                    {
                        // PageNum comes from the page reference, not the loop position, so a chip
                        // whose pages are numbered 0 and 2 keeps those numbers in the file.
                        pageConfig.PageNum = page.PageRef.PageNum;
                        pageConfig.PageName = page.Name;
                        // pageRegs may be empty, which gives a page entry holding only its copied
                        // settings.
                        pageConfig.RegValues = pageRegs.ToArray();
                        pageConfigs.Add(pageConfig);
                    }

                    
                }
                // Pages are stored in DevicePages order.
                chipConfig.PageConfigs = pageConfigs.ToArray();
                // Stored at the chip's position, so ChipConfigs lines up with AllChips and with
                // the names recorded in nameChanges.
                projectConfig.ChipConfigs[chipIndex] = chipConfig;
                chipIndex++;
            }

            //saving multiphase v3 settings if any
            if (configState.MultiphaseConfigState != null && configState.MultiphaseConfigState.RailGroups.Count > 0)
            {
                // Runs before the rail groups and chip configs are read, so the values converted
                // below include whatever this call derives from the current state.
                configState.MultiphaseConfigState.InferNewWizardSettingsFromConfigState(configState);
                List<MultiphaseRailGroupV3Config> railGroups = new List<MultiphaseRailGroupV3Config>();
                List<MultiphaseChipConfigV3> chipConfigs = new List<MultiphaseChipConfigV3>();
                // Each rail group is flattened by CreateRailGroupV3 into comma-joined chip:page
                // text.
                foreach (MultiphaseRailGroup group in configState.MultiphaseConfigState.RailGroups)
                {
                    railGroups.Add(CreateRailGroupV3(group));
                }

                // Multiphase chip settings are converted separately from the rail groups, and both
                // lists are handed to MultiPhaseConfigV3.Create together.
                foreach (MultiphaseChipConfig config in configState.MultiphaseConfigState.ChipConfigs)
                {
                    chipConfigs.Add(CreateChipConfigV3(config));
                }
                // MultiPhaseConfigV3 is assigned only in this branch; with no multiphase state or
                // no rail groups, this method leaves it untouched.
                projectConfig.MultiPhaseConfigV3 = MultiPhaseConfigV3.Create(railGroups, chipConfigs);
            }

            // Save device sets config
            if (configState.DeviceSetsConfig != null && configState.DeviceSetsConfig.DeviceSets.Count > 0)
            {
                // Reached only when at least one device set exists; each set becomes a name plus a
                // comma-joined member list.
                List<DeviceSetV3Config> deviceSetConfigs = new List<DeviceSetV3Config>();
                foreach (DeviceSet deviceSet in configState.DeviceSetsConfig.DeviceSets)
                {
                    deviceSetConfigs.Add(CreateDeviceSetConfigV3(deviceSet));
                }

                // Device sets are attached after the multiphase settings, each converted by
                // CreateDeviceSetConfigV3.
                projectConfig.DeviceSetsConfigV3 = DeviceSetsConfigV3.Create(deviceSetConfigs);
            }

            // Wizard settings are written only when the state reports them; otherwise the property
            // stays as the ProjectConfig constructor left it.
            if (configState.HasWizardConfiguration)
            {
                // Only InvertOffSequence and SystemName from the wizard state are carried into the
                // file.
                projectConfig.WizardConfigurationV3 = new WizardConfigurationV3(configState.WizardConfigurationConfig.InvertOffSequence, configState.WizardConfigurationConfig.SystemName);
            }

            // By this point every ChipConfigs slot has been filled, because the second pass visits
            // each chip once.
            return projectConfig;
        }


        /*******************************
         * This method is used to convert PMBus chip model number enumeration 
         * provided by Powerplay into a corresponding enumeration that is more friendly to distinguish chip families
         * in our project files.  
         * *********************************/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static eModelNumber getModelNumber(eMfrType type)
        {
            // Several source types fold into one model: both Obderen3882Pre and Obderen3882 save
            // as OBDEREN3882, so the silicon revision is what tells them apart in the file.
            switch (type)
            {
                // Most cases map a manufacturer type to the model of the same name. A few, such as
                // Lucky, UberLinTMon and Obderen3885CyberShuttle, map to models with different
                // names, which are kept below as they stand.
                case eMfrType.Obderen2933:
                    return eModelNumber.OBDEREN2933;
                case eMfrType.Obderen2936:
                    return eModelNumber.OBDEREN2936;
                case eMfrType.Obderen2937:
                    return eModelNumber.OBDEREN2937;
                case eMfrType.Obderen2970:
                    return eModelNumber.OBDEREN2970;
                case eMfrType.Ltm4708:
                    return eModelNumber.LTM4708;
                case eMfrType.Obderen2974:
                    return eModelNumber.OBDEREN2974;
                case eMfrType.Obderen2975:
                    return eModelNumber.OBDEREN2975;
                case eMfrType.Ltm4673:
                    return eModelNumber.LTM4673;
                case eMfrType.Obderen2972:
                    return eModelNumber.OBDEREN2972;
                case eMfrType.Obderen2971:
                    return eModelNumber.OBDEREN2971;
                case eMfrType.Obderen2971_1:  
                    return eModelNumber.OBDEREN2971_1;
                case eMfrType.Obderen2971_2:
                    return eModelNumber.OBDEREN2971_2;
                case eMfrType.Obderen2971_3:
                    return eModelNumber.OBDEREN2971_3;
                case eMfrType.Obderen2978:
                    return eModelNumber.OBDEREN2978;
                case eMfrType.Ltm2987:
                    return eModelNumber.LTM2987;
                case eMfrType.Obderen2980:
                    return eModelNumber.OBDEREN2980;
                case eMfrType.Obderen2980_24:
                    return eModelNumber.OBDEREN2980_24;
                case eMfrType.Obderen2979:
                    return eModelNumber.OBDEREN2979;
                case eMfrType.Obderen2977:
                    return eModelNumber.OBDEREN2977;
                case eMfrType.Fenvanix:
                    return eModelNumber.FENVANIX;
                case eMfrType.Obderen3882Pre:
                case eMfrType.Obderen3882:
                    return eModelNumber.OBDEREN3882;
                case eMfrType.Obderen3882_1:
                    return eModelNumber.OBDEREN3882_1;
                case eMfrType.Obderen3882_2:
                    return eModelNumber.OBDEREN3882_2;
                case eMfrType.Obderen7883:
                    return eModelNumber.OBDEREN7883;
                case eMfrType.Obderen3883:
                    return eModelNumber.OBDEREN3883;
                case eMfrType.Obderen3884:
                    return eModelNumber.OBDEREN3884;
                case eMfrType.Ltm4699:
                    return eModelNumber.LTM4699;
                case eMfrType.Obderen7132:
                    return eModelNumber.OBDEREN7132;
                case eMfrType.Obderen3887:
                    return eModelNumber.OBDEREN3887;
                case eMfrType.Lt7182S:
                    return eModelNumber.LT7182S;
                case eMfrType.Lt7184S:
                    return eModelNumber.LT7184S;
                case eMfrType.Ltm4714:
                    return eModelNumber.LTM4714;
                case eMfrType.Lt7171:
                    return eModelNumber.LT7171;
                case eMfrType.Lt7171_1:
                    return eModelNumber.LT7171_1;
                case eMfrType.Lt7173:
                    return eModelNumber.LT7173;
                case eMfrType.Lt7170:
                    return eModelNumber.LT7170;
                case eMfrType.Lt7170_1:
                    return eModelNumber.LT7170_1;
                case eMfrType.Lt7172:
                    return eModelNumber.LT7172;
                case eMfrType.Obderen3886:
                    return eModelNumber.OBDEREN3886;
                case eMfrType.Obderen3886_1:
                    return eModelNumber.OBDEREN3886_1;
                case eMfrType.Ltm4766:
                    return eModelNumber.LTM4766;
                case eMfrType.Obderen3888:
                    return eModelNumber.OBDEREN3888;
                case eMfrType.Obderen3888_1:
                    return eModelNumber.OBDEREN3888_1;
                case eMfrType.Obderen3888_9:
                    return eModelNumber.OBDEREN3888_9;
                case eMfrType.Obderen3889:
                    return eModelNumber.OBDEREN3889;
                case eMfrType.Ltm4706:
                    return eModelNumber.LTM4706;
                case eMfrType.Obderen7880:
                    return eModelNumber.OBDEREN7880;
                case eMfrType.Ltm4675:
                    return eModelNumber.LTM4675;
                case eMfrType.Lucky:
                    return eModelNumber.RANDOM;
                case eMfrType.Ltm4686:
                    return eModelNumber.LTM4686;
                case eMfrType.Ltm4686B:
                    return eModelNumber.LTM4686B;
                case eMfrType.Ltm4685:
                    return eModelNumber.LTM4685;
                case eMfrType.Ltm4676:
                    return eModelNumber.LTM4676;
                case eMfrType.Ltm4676A:
                    return eModelNumber.LTM4676A;
                case eMfrType.Ltm4677:
                    return eModelNumber.LTM4677;
                case eMfrType.Ltm4678:
                    return eModelNumber.LTM4678;
                case eMfrType.Ltm4678A:
                    return eModelNumber.LTM4678A;
                case eMfrType.Ltm4683:
                    return eModelNumber.LTM4683;
                case eMfrType.Ltm4682:
                    return eModelNumber.LTM4682;
                case eMfrType.Ltm4681:
                    return eModelNumber.LTM4681;
                case eMfrType.Ltm4680:
                    return eModelNumber.LTM4680;
                case eMfrType.Ltm4664:
                    return eModelNumber.LTM4664;
                case eMfrType.Ltm4700:
                    return eModelNumber.LTM4700;
                case eMfrType.Obderen3815:
                    return eModelNumber.OBDEREN3815;
                case eMfrType.Obderen7131:
                    return eModelNumber.OBDEREN7131;
                case eMfrType.Obderen7131_1:
                    return eModelNumber.OBDEREN7131_1;
                case eMfrType.Ltm4698:
                    return eModelNumber.LTM4698;
                case eMfrType.Obderen7841:
                    return eModelNumber.OBDEREN7841;
                case eMfrType.Obderen7106:
                    return eModelNumber.OBDEREN7106;
                case eMfrType.Ltm4710:
                    return eModelNumber.LTM4710;
                case eMfrType.Obderen7842:
                    return eModelNumber.OBDEREN7842;
                case eMfrType.Obderen2499:
                    return eModelNumber.OBDEREN2499;
                case eMfrType.Obderen2497:
                    return eModelNumber.OBDEREN2497;
                case eMfrType.Obderen2637:
                    return eModelNumber.OBDEREN2637;
                case eMfrType.Lt8665S:
                    return eModelNumber.LT8665S;
                case eMfrType.UberLinTMon:
                    return eModelNumber.OBDEREN2900;
                case eMfrType.Obderen3885CyberShuttle:
                    return eModelNumber.OBDEREN3885;
                case eMfrType.Obderen4282:
                    return eModelNumber.OBDEREN4282;
                case eMfrType.Obderen4281:
                    return eModelNumber.OBDEREN4281;
                case eMfrType.Obderen4284:
                    return eModelNumber.OBDEREN4284;
                case eMfrType.Obderen4283:
                    return eModelNumber.OBDEREN4283;
                case eMfrType.Obderen4286:
                    return eModelNumber.OBDEREN4286;
                case eMfrType.Obderen4287:
                    return eModelNumber.OBDEREN4287;
                case eMfrType.Obderen3337:
                     return eModelNumber.OBDEREN3337;
                case eMfrType.Ltm4719:
					return eModelNumber.LTM4719;
				 case eMfrType.LT4201:
                    return eModelNumber.LT4201;
                case eMfrType.Lt3074:
                    return eModelNumber.LT3074;
				case eMfrType.Ltm3360A:
                    return eModelNumber.LTM3360A;
                case eMfrType.Max20860A:
                    return eModelNumber.MAX20860A;
                case eMfrType.Max20860B:
                    return eModelNumber.MAX20860B;
                case eMfrType.Max16545:
                    return eModelNumber.MAX16545;
                case eMfrType.Max16550:
                    return eModelNumber.MAX16550;
                case eMfrType.Max16551:
                    return eModelNumber.MAX16551;
                case eMfrType.Max17616:
                    return eModelNumber.MAX17616;
                case eMfrType.Max17616A:
                    return eModelNumber.MAX17616A;
				case eMfrType.Adm1272:
                    return eModelNumber.ADM1272;
                case eMfrType.Adm1273:
                    return eModelNumber.ADM1273;
                case eMfrType.Adm1275:
                    return eModelNumber.ADM1275;
                case eMfrType.Adm1276:
                    return eModelNumber.ADM1276;
                case eMfrType.Adm1278:
                    return eModelNumber.ADM1278;
                case eMfrType.Adm1281:
                    return eModelNumber.ADM1281;
				case eMfrType.Ltp8800:
				    return eModelNumber.LTP8800;
				case eMfrType.Ltp8800_1A:
				    return eModelNumber.LTP8800_1A;
				case eMfrType.Ltp8800_2:
				    return eModelNumber.LTP8800_2;
				case eMfrType.Ltp8800_3:
				    return eModelNumber.LTP8800_3;
				case eMfrType.Ltp8800_4A:
				    return eModelNumber.LTP8800_4A;
				case eMfrType.Ltp8801:
				    return eModelNumber.LTP8801;
				case eMfrType.Ltp8802:
                   return eModelNumber.LTP8802;
				case eMfrType.Ltp8802A:
				    return eModelNumber.LTP8802A;
                case eMfrType.Ltp8802A_1B:
                    return eModelNumber.LTP8802A_1B;
                case eMfrType.Ltp8803:
				    return eModelNumber.LTP8803;
				case eMfrType.Ltp8803_1A:
				    return eModelNumber.LTP8803_1A;
                case eMfrType.Obderen4215:
				    return eModelNumber.OBDEREN4215;
                case eMfrType.Obderen9899:
				    return eModelNumber.OBDEREN9899;
                case eMfrType.Obderen4260:
                    return eModelNumber.OBDEREN4260;
                case eMfrType.Obderen4280:
                    return eModelNumber.OBDEREN4280;
                case eMfrType.Obderen4261:
                    return eModelNumber.OBDEREN4261;
                case eMfrType.Obderen4151:
                    return eModelNumber.OBDEREN4151;
                case eMfrType.Obderen4305:
                    return eModelNumber.OBDEREN4305;
				case eMfrType.Obderen4306:
                    return eModelNumber.OBDEREN4306;
				case eMfrType.TCA9545:
				    return eModelNumber.TCA9545;
				case eMfrType.TCA9548:
				    return eModelNumber.TCA9548;
                case eMfrType.Dravelio:
                    return eModelNumber.Dravelio;

                // Any type added to eMfrType without a case here throws NotImplementedException,
                // which propagates out of GetConfig and stops the save for every chip.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Flattens a device set into its name and a comma-separated list of member internal names.
        /// Members whose internal names are A and B give "A,B", in MemberChips order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DeviceSetV3Config CreateDeviceSetConfigV3(DeviceSet deviceSet)
        {
            List<string> names = new List<string>();
            foreach (IChip chip in deviceSet.MemberChips)
            {
                //Bug:137655
                names.Add(chip.GetInternalNameWithoutAddress(true));
            }
            // Stays empty when the set has no members.
            string devicesMembers = "";
            if (names.Count  > 0)
            {
                devicesMembers = string.Join(",", names.ToArray());
            }

            return new DeviceSetV3Config(deviceSet.DeviceSetName, devicesMembers);
        }

        /// <summary>
        /// Builds the multiphase entry for one chip: its internal name and address, frequency and
        /// max duty as text, and one phase field whose content depends on the chip family.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static MultiphaseChipConfigV3 CreateChipConfigV3(MultiphaseChipConfig config)
        {
            //Bug:137655
            string nameInternal = config.Chip.GetInternalNameWithoutAddress(true);
            string frequency = MultiphaseChipConfig.IntegerFrequencyHzToString(config.FrequencyInkHz);
            string maxDuty = MultiphaseChipConfig.FloatMaxDutyToString(config.MaxDuty);
            string phaseAnglesOrConfig88 = string.Empty;
            // Chips derived from the 3888 family save PhaseConfig88 as text, and all others save
            // their phase angles as text. The same field holds either form, so a reader must know
            // the chip's family to interpret it.
            if (config.Chip.GetChipInfo.IsDerivedFrom3888)
            {
                phaseAnglesOrConfig88 = config.PhaseConfig88.ToString();
            }
            else
            {
                phaseAnglesOrConfig88 = MultiphaseChipConfig.ConverPhaseAnglesToString(config.PhaseAngles);
            }
            return new MultiphaseChipConfigV3(nameInternal, config.ChipAddress, frequency, phaseAnglesOrConfig88, maxDuty);
        }

        /// <summary>
        /// Flattens a rail group into text: each member becomes a "name:page" item, joined by
        /// commas. Pages 0 and 1 of a chip with internal name A give "A:0,A:1".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static MultiphaseRailGroupV3Config CreateRailGroupV3(MultiphaseRailGroup group)
        {
            List<string> members = new List<string>();
            foreach (IDevicePage page in group.MemberChannels)
            {
                //Bug:137655
                members.Add(String.Format("{0}:{1}", page.Chip.GetInternalNameWithoutAddress(true), page.PageRef.PageNum));
            }
            string selectedMembers = string.Join(",", members.ToArray());

            // Holds the fault sharing subset only when it is partial. With four member channels
            // and two of them sharing faults, it gets two items; with four of four, it stays
            // empty.
            List<string> badFaultSharing = new List<string>();
            // If all pages in the fault sharing collection, then we only need
            // the normal fault sharing attribute (bug 174820).
            if (group.FaultSharingMemberChannels.Count < group.MemberChannels.Count)
            {
                // Uses the same "name:page" format as the member list above.
                foreach (IDevicePage page in group.FaultSharingMemberChannels)
                {
                    //Bug:137655
                    badFaultSharing.Add(String.Format("{0}:{1}", page.Chip.GetInternalNameWithoutAddress(true), page.PageRef.PageNum));
                }
            }

            // string.Join over an empty list gives an empty string, which is what is saved when
            // every member shares faults.
            string selectedMembersWithBadFaultSharing = string.Join(",", badFaultSharing.ToArray());

            // Phase count, phase management flag and rail address are passed through from the
            // group unchanged.
            return new MultiphaseRailGroupV3Config(group.RailName, selectedMembers, group.NumberOfPhases,
                                                   group.ManagePhases, group.SevenBitRailAddress, selectedMembersWithBadFaultSharing);
        }

        /// <summary>
        /// This method is used to compute a version number to record with the
        /// specified chip.
        /// </summary>
        /// <param name="chip"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static System.Version getSiliconRev(IChipStructurePersistence chip)
        {
            // Implement the minor revision number of the chip based on our knowledge of the 
            // firmware chip details as opposed to "requiring" the different firmware version.

            switch (chip.MfrType)
            {
                // The revision follows from the manufacturer type alone for every case except
                // Obderen2978 and Fenvanix, which consult the chip's single supported revision.
                case eMfrType.Obderen2975:
                case eMfrType.Obderen2937:
                case eMfrType.Obderen2933:
                case eMfrType.Obderen2936:
                case eMfrType.Obderen2970:
                case eMfrType.Ltm4708:
                case eMfrType.Obderen2972:
                case eMfrType.Obderen2971:
                case eMfrType.Obderen2971_1:
                case eMfrType.Obderen2971_2:
                case eMfrType.Obderen2971_3:
                case eMfrType.Ltm4673:
                case eMfrType.Obderen3885CyberShuttle:
                case eMfrType.Obderen2977:
                    return new System.Version(1, 0);

                // 2.0 here, versus 4.0 for Obderen3882 just below.
                case eMfrType.Obderen3882Pre:
                    return new System.Version(2, 0);

                case eMfrType.Obderen3882:
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                    return new System.Version(4, 0);

                case eMfrType.Obderen3883:
                    return new System.Version(2, 0);
                
                case eMfrType.Obderen3884:
                case eMfrType.Ltm4699:
                    return new System.Version(2, 0);

                case eMfrType.Obderen7132:
                    return new System.Version(2, 0);

                case eMfrType.Ltm4675:
                case eMfrType.Ltm4686:
                case eMfrType.Ltm4686B:
                case eMfrType.Ltm4685:
                case eMfrType.Ltm4676A:
                case eMfrType.Ltm4677:
                case eMfrType.Obderen3887:
                    return new System.Version(2, 0);

                case eMfrType.Lt7182S:
                case eMfrType.Lt7184S:
                case eMfrType.Ltm4714:
                    return new System.Version(1, 0);

                case eMfrType.Ltm4678:
                case eMfrType.Ltm4678A:
                case eMfrType.Ltm4681:
                case eMfrType.Ltm4682:
                case eMfrType.Ltm4683:
                case eMfrType.Ltm4680:
                case eMfrType.Ltm4700:
                case eMfrType.Ltm4664:
                    return new System.Version(2, 0);

                case eMfrType.Obderen3886:
                    return new System.Version(2, 0);

                case eMfrType.Obderen3886_1:
                case eMfrType.Ltm4766:
                    return new System.Version(2, 0);

                case eMfrType.Obderen3888:
                case eMfrType.Obderen3888_1:
                case eMfrType.Obderen3888_9:
                    return new System.Version(2, 0);

                case eMfrType.Ltm4706:
                case eMfrType.Obderen3889:
                    return new System.Version(2, 0);

                case eMfrType.Obderen7880:
                    return new System.Version(2, 0);

                case eMfrType.Ltm4676:
                    return new System.Version(2, 0);

                case eMfrType.Ltm2987:
                case eMfrType.Obderen2980:
                case eMfrType.Obderen2980_24:
                    return new System.Version(1, 0);

                case eMfrType.Obderen2979:
                    return new System.Version(1, 0);

                // Maps the single supported Obderen2978 revision to a version; Rev1_1, for
                // example, gives 1.1. Any other revision value throws NotImplementedException,
                // which aborts GetConfig.
                case eMfrType.Obderen2978:
                    switch (chip.ChipInfo.SingleSupportedObderen2978Rev)
                    {
                        case eObderen2978Rev.Obderen2978Rev1_0: return new System.Version(1, 0);
                        case eObderen2978Rev.Obderen2978Rev1_1: return new System.Version(1, 1);
                        case eObderen2978Rev.Obderen2978Rev2_0: return new System.Version(2, 0);
                        default: throw new NotImplementedException();
                    }
                // Fenvanix accepts only revision 2.0; any other supported revision throws.
                case eMfrType.Fenvanix:
                    switch (chip.ChipInfo.SingleSupportedFenvanixRev)
                    {
                        case eFenvanixRev.FenvanixRev2_0: return new System.Version(2, 0);
                        default: throw new NotImplementedException();
                    }
                // Any type without a case here, including many that getModelNumber does map, gets
                // version 1.0 rather than an exception.
                default:
                    // Must have been /6x.
                    return new System.Version(1, 0);
            }
        }

        /// <summary>
        /// This method makes sure that if a chip name changes from the
        /// chip name that was read from the chip PMBus device ID, then
        /// any mux channel specification that points to this chip is
        /// changed to the new chip name.
        /// A mux channel specification is a colon delimited list of chip
        /// names and channel numbers where the first item is a chip
        /// name and where the chips are connected via a mux.
        /// </summary>
        /// <param name="muxChanToFix">mux channel specification</param>
        /// <param name="nameChanges">Key-value pairs where key is
        /// chip name read from PMBus and value is name that was
        /// computed when project file saved (stored in this project file)</param>
        /// <returns>corrected mux channel specification (maybe original specification)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string fixMuxChan(string muxChanToFix, Dictionary<string, string> nameChanges)
        {
            // Starts from the input, so null, empty, or unrenamed values are returned as given.
            string fixedMuxChan = muxChanToFix;
            if (!string.IsNullOrEmpty(muxChanToFix))
            {
                // An individal mux channel specification has the form:
                // <chipName>:<channelNum>
                string[] tokens = muxChanToFix.Split(':');
                // Only the first token is looked up and replaced; channel numbers and any later
                // tokens are kept. Example: "U7:3" with "U7" -> "Chip2" becomes "Chip2:3". A value
                // with no colon is treated as a bare chip name.
                if (nameChanges.ContainsKey(tokens[0]))
                {
                    // This chip was renamed when project file was saved (in file).
                    tokens[0] = nameChanges[tokens[0]];
                    // Rebuild mux channel specification.
                    fixedMuxChan = string.Join(":", tokens);
                }
            }

            // return at least the original mux channel specification.
            return fixedMuxChan;

        }

    }
}
