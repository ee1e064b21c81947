/*
 * Keeps one process-wide table, built on first use, that maps a chip model (eMfrType) to a map
 * from PmBus fault-response command name to the FaultResponseDefinitionBase describing that
 * command's shutdown and retry options. All public methods reach the table through Defs, whose
 * getter runs setupFaultResponseDefinitions first, so whichever method is called first triggers
 * the build. Lookups go by model and then by command.Name. ConvertToString decodes a raw byte
 * through PmBusDataValue and asks the definition, via GetFaultResponseShutdownName, only for the
 * names to print. Many models point at the same command map instance, so they share its definition
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Interfaces;

namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Static registry mapping each chip model and PmBus fault-response command name to the
    /// definition that names its shutdown and retry options and tells whether it is deglitched.
    /// </summary>
    public class FaultResponseDefinitions
    {
        #region Fields

        /// <summary>
        /// Outer key is the model; inner key is the command's Name string, not the command object,
        /// so any CltPmbusCommand whose Name matches a registered one reaches the same entry. Stays
        /// null until the first Defs get, and nothing in this class sets it back to null
        /// afterwards.
        /// </summary>
        static Dictionary<eMfrType, Dictionary<string, FaultResponseDefinitionBase>> _faultResponseDefinitions = null;

        #endregion

        #region Properties
        /// <summary>
        /// Builds the table on first access, so callers never see null after the first get.
        /// </summary>
        public static Dictionary<eMfrType, Dictionary<string, FaultResponseDefinitionBase>> Defs
        {
            // Runs the setup on every get; once the table exists, the null check inside it returns
            // at once. The live dictionary itself is returned, so a caller that adds or removes
            // entries changes what every later lookup here sees.
            get
            {
                setupFaultResponseDefinitions();
                return _faultResponseDefinitions; 
            } 
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Hands back the shutdown display/value pairs of the definition registered for this model
        /// and command.Name, with no filtering or reordering here.
        /// </summary>
        public static object[] GetFaultResponseShutdownDisplayValuePairs(eMfrType mfrType, CltPmbusCommand command)
        {
            // Each of these accessors indexes by model and then by command name and throws
            // KeyNotFoundException on either miss; callers need a registered model and command.
            return Defs[mfrType][command.Name].ShutdownFieldValuePairs;
        }


        /// <summary>
        /// Returns the retry actions the registered definition allows. For example, a model mapped
        /// to the ltm4677 map asking for TON_MAX_FAULT_RESPONSE gets the list from its
        /// FaultResponseDefinitionFenvanixTableXNoDegltich instance.
        /// </summary>
        public static List<eFaultRetryAction> GetFaultResponseRetryActions(eMfrType mfrType, CltPmbusCommand command)
        {
            return Defs[mfrType][command.Name].RetryActions;
        }


        /// <summary>
        /// Returns the description of the given shutdown action, or an empty string when this
        /// command's definition does not list that action. The model and command must still be
        /// registered.
        /// </summary>
        public static string GetFaultResponseShutdownComment(eMfrType mfrType, CltPmbusCommand command, eFaultShutdownAction shutdownAction)
        {
            // Fetched once and reused for both the ContainsKey test and the indexer below.
            FaultResponseDefinitionBase fr = Defs[mfrType][command.Name];
            // Starting from an empty string means an unlisted action yields "" rather than null.
            string comment = string.Empty;

            // The ContainsKey test guards the indexer, which would otherwise throw
            // KeyNotFoundException for an action this definition does not describe.
            if(fr.ShutdownFieldDefs.ContainsKey(shutdownAction))
            {
                // Reads Description, the longer text; GetFaultResponseShutdownName reads Name from
                // the same entry for the short label.
                comment = fr.ShutdownFieldDefs[shutdownAction].Description;
            }

            return comment;
        }

        /// <summary>
        /// Reports the registered definition's IsDeglitched value and takes no raw byte.
        /// ConvertToString does not consult this flag; it decides its DG suffix from the decoded
        /// action and the shutdown name instead.
        /// </summary>
        public static bool IsDeglitched(eMfrType type, CltPmbusCommand command)
        {
            return Defs[type][command.Name].IsDeglitched;
        }
        
        /// <summary>
        /// Formats one raw fault-response byte as text, e.g. "0x80: &lt;shutdown name&gt;,&lt;retry
        /// name&gt;", and for a deglitched action "&lt;shutdown name&gt; DG(&lt;delay_count&gt;)
        /// ,&lt;retry name&gt;". Ignore prints only the shutdown name and Inhibit omits the
        /// retry part. Throws KeyNotFoundException if the model or command has no definition.
        /// </summary>
        public static string ConvertToString(eMfrType type, CltPmbusCommand command, byte b)
        {
            // Looked up before the byte is decoded, so a model or command with no definition
            // throws before any decoding work is done.
            FaultResponseDefinitionBase frd = Defs[type][command.Name];
            // The byte is decoded through the shared PmBus data-value type, so action, retry and
            // delay_count come from that decoder and not from the per-model definition; only the
            // names shown come from frd.
            CltFaultResponseBase fr = PmBusDataValue.CreateByte(b).FaultResponseData;

            // One builder collects the hex prefix, then the shutdown part, then the optional retry
            // part, in that order.
            StringBuilder sb = new StringBuilder();

            // Falls back to the enum name when this model's definition has no entry for the
            // decoded action, so unlisted codes still print instead of throwing.
            string shutdown = GetFaultResponseShutdownName(type, command, fr.action);
            // Taken from the definition's own GetRetryActionName and computed even when Ignore or
            // Inhibit means it will not be printed.
            string retryAction = frd.GetRetryActionName(fr.retry);

            // Prints the byte re-read from the decoded value, as two lowercase hex digits.
            sb.AppendFormat("0x{0:x2}: ", fr.DataValue.ByteValue);

            // This test comes before the deglitch test, so an Ignore action never gets a DG
            // suffix, even if its display name contains "Deglitched".
            if (fr.action == eFaultShutdownAction.Ignore)
            {
                sb.Append(shutdown);
            }
            else
            {
                // Deglitch is detected either from the enum value or from the display name, so a
                // definition whose shutdown name contains "Deglitched" under another action code
                // still gets the DG(delay) suffix. Renaming such a field would drop the delay from
                // the text.
                if (fr.action == eFaultShutdownAction.Deglitched_Off || shutdown.Contains("Deglitched"))
                {
                    // The delay_count is printed in decimal with a space before the comma. For
                    // example, shutdown name "X", delay_count 3 and retry name "Y" give "X DG(3)
                    // ,Y".
                    sb.AppendFormat("{0} DG({1}) ,", shutdown, fr.delay_count);
                }
                else
                {
                    // Non-deglitched actions get the name and a comma with no space, so the retry
                    // name follows directly, as in "X,Y".
                    sb.AppendFormat("{0},", shutdown);
                }

                // The retry text follows the comma written above, so an Inhibit action leaves a
                // trailing comma.
                if (fr.action != eFaultShutdownAction.Inhibit)
                {
                    // A format of just {0} writes the retry name unchanged, so this is the same as
                    // appending it.
                    sb.AppendFormat("{0}", retryAction);
                }
            }
            // For example, with retry name "Y", an Inhibit action named "X" yields "0x..: X," and
            // a plain action yields "0x..: X,Y".
            return sb.ToString();
        }


        /// <summary>
        /// Returns the definition's RetryieldValuePairs array, the retry counterpart of the
        /// shutdown pairs, through the same model-then-command.Name lookup.
        /// </summary>
        public static object[] GetFaultResponseRetryDisplayValuePairs(eMfrType mfrType, CltPmbusCommand command)
        {
            return Defs[mfrType][command.Name].RetryieldValuePairs;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Builds the whole table once, on first access through Defs. The null check has no lock,
        /// so two threads reaching it together could each build a table and one would replace the
        /// other. Every Add here throws ArgumentException on a duplicate model or command key,
        /// which would leave _faultResponseDefinitions half filled and non-null, so later lookups
        /// would miss entries rather than rebuild.
        /// </summary>
        private static void setupFaultResponseDefinitions()
        {
            // The field is assigned before any map is filled, so from the next line on it is
            // non-null, even while the Adds below are still running.
            if (_faultResponseDefinitions == null)
            {
                _faultResponseDefinitions = new Dictionary<eMfrType, Dictionary<string, FaultResponseDefinitionBase>>();

                //load the default fault definitions
                Dictionary<string, FaultResponseDefinitionBase> fenvanix = new Dictionary<string, FaultResponseDefinitionBase>();
                // The writable and read-only VOUT_OV commands each get their own instance of the
                // same definition class, so either command name resolves.
                fenvanix.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixVoutOV());
                fenvanix.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE_READ_ONLY.Name, new FaultResponseDefinitionFenvanixVoutOV());
                // VOUT_UV uses the table class with deglitch, while the VIN_OV, VIN_UV and TON_MAX
                // rows use the table class without it.
                fenvanix.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixTableXWithDeglitch());
                fenvanix.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixIOUT_OC());
                fenvanix.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                fenvanix.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                fenvanix.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());

                // Shared by many models below. These are the same dictionary instance, so changing
                // an entry for one model changes it for all of them.
                Dictionary<string, FaultResponseDefinitionBase> ltm4677 = new Dictionary<string, FaultResponseDefinitionBase>();
                // Holds the seven fenvanix rows plus IOUT_UC, paged OT and UT, IIN_OC and the two
                // GPIO responses, thirteen entries in all.
                ltm4677.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixVoutOV());
                ltm4677.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE_READ_ONLY.Name, new FaultResponseDefinitionFenvanixVoutOV());
                ltm4677.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixTableXWithDeglitch());
                ltm4677.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixIOUT_OC());
                ltm4677.Add(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                ltm4677.Add(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                ltm4677.Add(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                ltm4677.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                ltm4677.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                ltm4677.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                ltm4677.Add(CltPmbusCommand.IIN_OC_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                // The GPIO fault response gets its own definition class, distinct from the table
                // classes used for the rows around it.
                ltm4677.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X.Name, new FaultResponseDefinitionFenvanixInhibitAndIgnoreOnly());
                ltm4677.Add(CltPmbusCommand.MFR_GPIO_RESPONSE_FENVANIXMPW.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());

                // Maps VOUT_OV, VOUT_UV, VIN_OV and IOUT_OC_LV to the voltage class, IOUT_OC to
                // the current class and paged OT and UT to the temperature class. There is no
                // read-only VOUT_OV, VIN_UV or TON_MAX entry, so those lookups throw for Dravelio.
                Dictionary<string, FaultResponseDefinitionBase> dravelio = new Dictionary<string, FaultResponseDefinitionBase>();
                dravelio.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name, new FaultResponseDefinitionDravelioVoltage());
                dravelio.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name, new FaultResponseDefinitionDravelioVoltage());
                dravelio.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Name, new FaultResponseDefinitionDravelioCurrent());
                dravelio.Add(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED.Name,new FaultResponseDefinitionDravelioTemp());
                dravelio.Add(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionDravelioTemp());
                dravelio.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionDravelioVoltage());
                dravelio.Add(CltPmbusCommand.IOUT_OC_LV_FAULT_RESPONSE.Name, new FaultResponseDefinitionDravelioVoltage());

                // Mixes Lt71xx classes for VOUT_OV, IOUT_OC, OT and VIN_OV with shared table
                // classes for VOUT_UV and TON_MAX. OT is keyed by the global command here, so a
                // lookup with OT_FAULT_RESPONSE_PAGED misses for every model on this map.
                Dictionary<string, FaultResponseDefinitionBase> lt7170 = new Dictionary<string, FaultResponseDefinitionBase>();
                lt7170.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name, new FaultResponseDefinitionLt71xxVoutOv());
                lt7170.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixTableXWithDeglitch());
                lt7170.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Name, new FaultResponseDefinitionLt71xxIoutOc());
                lt7170.Add(CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionLt71xxOt());
                lt7170.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionLt71xxImmediateOffOnly());
                lt7170.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                lt7170.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X.Name, new FaultResponseDefinitionFenvanixInhibitAndIgnoreOnly());

                // Has the same thirteen command names as ltm4677 and the same classes for every
                // row except the writable VOUT_OV. Being a separate map, it lets Obderen7880
                // differ without touching the map shared by the other models.
                Dictionary<string, FaultResponseDefinitionBase> obderen7880 = new Dictionary<string, FaultResponseDefinitionBase>();
                obderen7880.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen7880VoutOV());
                // The read-only VOUT_OV entry uses the 3880 definition while the writable one uses
                // the 7880 definition.
                obderen7880.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE_READ_ONLY.Name, new FaultResponseDefinitionFenvanixVoutOV());
                obderen7880.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixTableXWithDeglitch());
                obderen7880.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixIOUT_OC());
                obderen7880.Add(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                obderen7880.Add(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                obderen7880.Add(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                obderen7880.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                obderen7880.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                obderen7880.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                obderen7880.Add(CltPmbusCommand.IIN_OC_FAULT_RESPONSE.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());
                obderen7880.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X.Name, new FaultResponseDefinitionFenvanixInhibitAndIgnoreOnly());
                obderen7880.Add(CltPmbusCommand.MFR_GPIO_RESPONSE_FENVANIXMPW.Name, new FaultResponseDefinitionFenvanixTableXNoDegltich());

                // Only three entries, with one class serving both VOUT commands, so any other
                // command throws for Lt8665S.
                Dictionary<string, FaultResponseDefinitionBase> lt8665s = new Dictionary<string, FaultResponseDefinitionBase>();
                lt8665s.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name, new FaultResponseDefinitionLt8665SVout());
                lt8665s.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name, new FaultResponseDefinitionLt8665SVout());
                lt8665s.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Name, new FaultResponseDefinitionLt8665SIout());
 
                // Each Add maps a model to one of the command maps built above; a model missing
                // here makes every public lookup throw KeyNotFoundException.
                _faultResponseDefinitions.Add(eMfrType.Fenvanix, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Obderen3882Pre, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Obderen3882, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Obderen3882_1, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Obderen3882_2, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Obderen7883, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4675, ltm4677);
                // Lucky is the only model given the fenvanix map; eMfrType.Fenvanix itself is
                // mapped to the ltm4677 map, like the models around it.
                _faultResponseDefinitions.Add(eMfrType.Lucky, fenvanix);
                _faultResponseDefinitions.Add(eMfrType.Ltm4686, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4686B, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4685, ltm4677);

                _faultResponseDefinitions.Add(eMfrType.Ltm4677, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4678, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4678A, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4683, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4682, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4681, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4680, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4664, ltm4677);

                _faultResponseDefinitions.Add(eMfrType.Ltm4700, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4676, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4676A, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Obderen3883, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Obderen3884, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4699, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Obderen7132, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Obderen3887, ltm4677);

                // These nine models share the lt7170 map.
                _faultResponseDefinitions.Add(eMfrType.Lt7182S, lt7170);
                _faultResponseDefinitions.Add(eMfrType.Lt7184S, lt7170);
                _faultResponseDefinitions.Add(eMfrType.Ltm4714, lt7170);
                _faultResponseDefinitions.Add(eMfrType.Lt7171, lt7170);
                _faultResponseDefinitions.Add(eMfrType.Lt7171_1, lt7170);
                _faultResponseDefinitions.Add(eMfrType.Lt7173, lt7170);
                _faultResponseDefinitions.Add(eMfrType.Lt7170, lt7170);
                _faultResponseDefinitions.Add(eMfrType.Lt7170_1, lt7170);
                _faultResponseDefinitions.Add(eMfrType.Lt7172, lt7170);

                _faultResponseDefinitions.Add(eMfrType.Obderen3886, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Obderen3886_1, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4766, ltm4677);

                _faultResponseDefinitions.Add(eMfrType.Obderen3888, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Obderen3888_1, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Obderen3888_9, ltm4677);

                _faultResponseDefinitions.Add(eMfrType.Obderen3889, ltm4677);
                _faultResponseDefinitions.Add(eMfrType.Ltm4706, ltm4677);

                // Obderen7880, Dravelio and Lt8665S each have a map of their own that no other
                // model uses.
                _faultResponseDefinitions.Add(eMfrType.Obderen7880, obderen7880);

                _faultResponseDefinitions.Add(eMfrType.Dravelio, dravelio);

                _faultResponseDefinitions.Add(eMfrType.Lt8665S, lt8665s);

                //load the default fault definitions
                Dictionary<string, FaultResponseDefinitionBase> obderen2978 = new Dictionary<string, FaultResponseDefinitionBase>();
                // Uses global commands for OT, UT, VIN_OV and VIN_UV, puts the deglitch class only
                // on the two VOUT rows and has no IOUT entry.
                obderen2978.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2978WithDeglitch());
                obderen2978.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2978WithDeglitch());
                obderen2978.Add(CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionObderen2978NoDeglitch());
                obderen2978.Add(CltPmbusCommand.UT_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionObderen2978NoDeglitch());
                obderen2978.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionObderen2978NoDeglitch());
                obderen2978.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionObderen2978NoDeglitch());
                obderen2978.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2978NoDeglitch());

                _faultResponseDefinitions.Add(eMfrType.Obderen2978, obderen2978);

                // Shared by several models under the Psm4 name while reusing the 2974 definition
                // classes; it differs from obderen2974 by using the global rather than paged
                // temperature commands and by having no current entries.
                Dictionary<string, FaultResponseDefinitionBase> obderenPsm4 = new Dictionary<string, FaultResponseDefinitionBase>();
                obderenPsm4.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974WithDeglitch());
                obderenPsm4.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974WithDeglitch());
                obderenPsm4.Add(CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderenPsm4.Add(CltPmbusCommand.UT_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderenPsm4.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderenPsm4.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderenPsm4.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974NoDeglitch());

                // Five models share obderenPsm4.
                _faultResponseDefinitions.Add(eMfrType.Obderen2977, obderenPsm4);
                _faultResponseDefinitions.Add(eMfrType.Ltm2987, obderenPsm4);
                _faultResponseDefinitions.Add(eMfrType.Obderen2980, obderenPsm4);
                _faultResponseDefinitions.Add(eMfrType.Obderen2980_24, obderenPsm4);
                _faultResponseDefinitions.Add(eMfrType.Obderen2979, obderenPsm4);

                // Uses paged OT and UT, global VIN_OV and VIN_UV, and the current-with-deglitch
                // class for IOUT_OC and IOUT_UC. It is registered to eight models further down,
                // after the ltp8800 and tmon maps have been built.
                Dictionary<string, FaultResponseDefinitionBase> obderen2974 = new Dictionary<string, FaultResponseDefinitionBase>();
                obderen2974.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974WithDeglitch());
                obderen2974.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974WithDeglitch());
                obderen2974.Add(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderen2974.Add(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderen2974.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderen2974.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderen2974.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderen2974.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974CurrentWithDeglitch());
                obderen2974.Add(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974CurrentWithDeglitch());

                // Twelve entries: generic VOUT_OV, VOUT_UV, UT_FAULT_RESPONSE_GLOBAL, TON_MAX and
                // IOUT_UC names alongside model-specific names. The three MFR rows reuse the 2974
                // no-deglitch class.
                Dictionary<string, FaultResponseDefinitionBase> obderen4286 = new Dictionary<string, FaultResponseDefinitionBase>();
                obderen4286.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974WithDeglitch());
                obderen4286.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974WithDeglitch());
                // This model family uses its own OT, VIN and IOUT_OC command names, so lookups by
                // the generic paged or global command names will not find them here.
                obderen4286.Add(CltPmbusCommand.OT_FAULT_RESPONSE_OBDEREN4286__SLASH__7.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderen4286.Add(CltPmbusCommand.UT_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderen4286.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_OBDEREN4286__SLASH__7.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderen4286.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_OBDEREN4286__SLASH__7.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderen4286.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderen4286.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE_OBDEREN4286__SLASH__7.Name, new FaultResponseDefinitionObderen2974CurrentWithDeglitch());
                obderen4286.Add(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974CurrentWithDeglitch());
                obderen4286.Add(CltPmbusCommand.MFR_PGI_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderen4286.Add(CltPmbusCommand.MFR_FET_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                obderen4286.Add(CltPmbusCommand.MFR_OP_FAULT_RESPONSE.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
 
                // Of its twenty-one rows, six use the IOutOc class (IIN_OC, IOUT_OC and the fast
                // IOUT_OC, IOUT_UC, IIN_OC and ISHARE rows), IOUT_UC alone uses IOutUc, and the
                // other fourteen use the with-deglitch class.
                Dictionary<string, FaultResponseDefinitionBase> ltp8800 = new Dictionary<string, FaultResponseDefinitionBase>();
                ltp8800.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800WithDeglitch());
                ltp8800.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800WithDeglitch());
                ltp8800.Add(CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionLtp8800WithDeglitch());
                ltp8800.Add(CltPmbusCommand.UT_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionLtp8800WithDeglitch());
                ltp8800.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionLtp8800WithDeglitch());
                ltp8800.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionLtp8800WithDeglitch());
                ltp8800.Add(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800WithDeglitch());
                ltp8800.Add(CltPmbusCommand.POUT_OP_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800WithDeglitch());
                ltp8800.Add(CltPmbusCommand.IOUT_OC_LV_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800WithDeglitch());

                ltp8800.Add(CltPmbusCommand.IIN_OC_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800IOutOc());
                ltp8800.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800IOutOc());
                ltp8800.Add(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800IOutUc());
                ltp8800.Add(CltPmbusCommand.MFR_VOUT_OV_FAST_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800WithDeglitch());
                ltp8800.Add(CltPmbusCommand.MFR_IOUT_OC_FAST_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800IOutOc());
                ltp8800.Add(CltPmbusCommand.MFR_IOUT_UC_FAST_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800IOutOc());
                ltp8800.Add(CltPmbusCommand.MFR_IIN_OC_FAST_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800IOutOc());
                ltp8800.Add(CltPmbusCommand.MFR_ISHARE_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800IOutOc());
                ltp8800.Add(CltPmbusCommand.MFR_GPIO1_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800WithDeglitch());
                ltp8800.Add(CltPmbusCommand.MFR_GPIO2_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800WithDeglitch());
                ltp8800.Add(CltPmbusCommand.MFR_GPIO3_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800WithDeglitch());
                ltp8800.Add(CltPmbusCommand.MFR_GPIO4_FAULT_RESPONSE.Name, new FaultResponseDefinitionLtp8800WithDeglitch());

                // Holds only paged OT and UT, both on the 2974 no-deglitch class, and is used only
                // by UberLinTMon.
                Dictionary<string, FaultResponseDefinitionBase> tmon = new Dictionary<string, FaultResponseDefinitionBase>();
                tmon.Add(CltPmbusCommand.OT_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionObderen2974NoDeglitch());
                tmon.Add(CltPmbusCommand.UT_FAULT_RESPONSE_PAGED.Name, new FaultResponseDefinitionObderen2974NoDeglitch());

                _faultResponseDefinitions.Add(eMfrType.Obderen2974, obderen2974);
                _faultResponseDefinitions.Add(eMfrType.Obderen2975, obderen2974);
                _faultResponseDefinitions.Add(eMfrType.Ltm4673, obderen2974);
                _faultResponseDefinitions.Add(eMfrType.Obderen2972, obderen2974);
                _faultResponseDefinitions.Add(eMfrType.Obderen2971, obderen2974);
                _faultResponseDefinitions.Add(eMfrType.Obderen2971_1, obderen2974);
                _faultResponseDefinitions.Add(eMfrType.Obderen2971_2, obderen2974);
                _faultResponseDefinitions.Add(eMfrType.Obderen2971_3, obderen2974);


                // Eleven model variants share the ltp8800 map.
                _faultResponseDefinitions.Add(eMfrType.Ltp8800, ltp8800);
                _faultResponseDefinitions.Add(eMfrType.Ltp8800_1A, ltp8800);
                _faultResponseDefinitions.Add(eMfrType.Ltp8800_2, ltp8800);
                _faultResponseDefinitions.Add(eMfrType.Ltp8800_3, ltp8800);
                _faultResponseDefinitions.Add(eMfrType.Ltp8800_4A, ltp8800);
                _faultResponseDefinitions.Add(eMfrType.Ltp8801, ltp8800);
                _faultResponseDefinitions.Add(eMfrType.Ltp8802, ltp8800);
                _faultResponseDefinitions.Add(eMfrType.Ltp8802A, ltp8800);
                _faultResponseDefinitions.Add(eMfrType.Ltp8802A_1B, ltp8800);
                _faultResponseDefinitions.Add(eMfrType.Ltp8803, ltp8800);
                _faultResponseDefinitions.Add(eMfrType.Ltp8803_1A, ltp8800);

                _faultResponseDefinitions.Add(eMfrType.UberLinTMon, tmon);
                // Obderen4286 and Obderen4287 share the map keyed by the model-specific command
                // names.
                _faultResponseDefinitions.Add(eMfrType.Obderen4286, obderen4286);
                _faultResponseDefinitions.Add(eMfrType.Obderen4287, obderen4286);


                // Registered with no commands, so the model is known but any command lookup on it
                // throws KeyNotFoundException.
                Dictionary<string, FaultResponseDefinitionBase> lt4201 = new Dictionary<string, FaultResponseDefinitionBase>();
                _faultResponseDefinitions.Add(eMfrType.LT4201, lt4201);


                Dictionary<string, FaultResponseDefinitionBase> lt3074 = new Dictionary<string, FaultResponseDefinitionBase>();
                // Uses the plain base definition, so this entry gets only whatever the base class
                // supplies.
                lt3074.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Name, new FaultResponseDefinitionBase());
                _faultResponseDefinitions.Add(eMfrType.Lt3074, lt3074);

                // OT_FAULT_RESPONSE_GLOBAL reuses the Vout class here, while VIN_OV, VIN_UV and
                // the three MAX20860-specific commands each get a class of their own.
                Dictionary<string, FaultResponseDefinitionBase> max20860 = new Dictionary<string, FaultResponseDefinitionBase>();
                max20860.Add(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name, new FaultResponseDefinitionMax20860Vout());
                max20860.Add(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name, new FaultResponseDefinitionMax20860Vout());
                max20860.Add(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Name, new FaultResponseDefinitionMax20860IoutOc());
                max20860.Add(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE.Name, new FaultResponseDefinitionMax20860IoutUc());
                max20860.Add(CltPmbusCommand.OT_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionMax20860Vout());
                max20860.Add(CltPmbusCommand.VIN_OV_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionMax20860VinOv());
                max20860.Add(CltPmbusCommand.VIN_UV_FAULT_RESPONSE_GLOBAL.Name, new FaultResponseDefinitionMax20860VinUv());
                max20860.Add(CltPmbusCommand.SLV_FAULT_RESPONSE_MAX20860.Name, new FaultResponseDefinitionMax20860Slv());
                max20860.Add(CltPmbusCommand.LX_FAULT_RESPONSE_MAX20860.Name, new FaultResponseDefinitionMax20860Lx());
                max20860.Add(CltPmbusCommand.SNSP_FAULT_RESPONSE_MAX20860.Name, new FaultResponseDefinitionMax20860Snsp());

                // Both Max20860 variants point at the same map instance.
                _faultResponseDefinitions.Add(eMfrType.Max20860A, max20860);
                _faultResponseDefinitions.Add(eMfrType.Max20860B, max20860);

                // Left empty on purpose and shared by five models; as with lt4201, any command
                // lookup on them throws.
                Dictionary<string, FaultResponseDefinitionBase> max16550 = new Dictionary<string, FaultResponseDefinitionBase>();

                // fault response base for these is probably suficient, so don't 
                // add the special ones at this time.
                _faultResponseDefinitions.Add(eMfrType.Max16550, max16550);
                _faultResponseDefinitions.Add(eMfrType.Max16551, max16550);
                _faultResponseDefinitions.Add(eMfrType.Max16545, max16550);
                _faultResponseDefinitions.Add(eMfrType.Max17616, max16550);
                _faultResponseDefinitions.Add(eMfrType.Max17616A, max16550);

            }
        }

        /// <summary>
        /// Looks up the display name for a shutdown action, falling back to the enum name when the
        /// definition does not list that action.
        /// </summary>
        private static string GetFaultResponseShutdownName(eMfrType type, CltPmbusCommand command, eFaultShutdownAction action)
        {
            // Repeats the lookup through Defs. When called from ConvertToString, that method's
            // earlier lookup has already succeeded, so the model and command are known to exist.
            FaultResponseDefinitionBase fr = Defs[type][command.Name];
            if (fr.ShutdownFieldDefs.ContainsKey(action))
            {
                return fr.ShutdownFieldDefs[action].Name;
            }
            else
            {
                // Enum ToString gives the identifier, so an unlisted Inhibit action shows as
                // "Inhibit". An unlisted Deglitched_Off shows as "Deglitched_Off", which
                // ConvertToString treats as deglitched both by its action code and by the text
                // test.
                return action.ToString();
            }
        }

        #endregion
    }
}
