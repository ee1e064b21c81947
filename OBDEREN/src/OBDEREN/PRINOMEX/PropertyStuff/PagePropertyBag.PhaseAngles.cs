/*
 * Converts between per-page phase angle arrays and the chip-specific PHASE enum stored in this
 * bag's MFR_PWM_CONFIG field, and reports whether this page is in a power-good enable mask.
 * SetPhaseAngles builds an enum member name from the angles, and for some chips the max duty. It
 * picks the enum type and field by _chipInfo.MfrType, parses the name and writes it into the
 * field's current value. GetPhaseAngles and GetMaxDuty go the other way: each parses the string
 * from getPhaseEnumString through MultiphaseChipConfig.ParseMDPhaseString. IsInPgoodMask tests
 * this page's bit in a mask read from another bag.
 */
using System;
using System.Collections.Generic;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public partial class PagePropertyBag : PropertyBag, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IIOutInfo
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetPhaseAngles(float[] phaseAngles, float maxDuty)
        {
            // Each angle is formatted with float.ToString, which follows the current culture. The
            // joined name must match an enum member's spelling exactly, or Enum.Parse below
            // throws.
            var phaseStrings = new List<string>();
            foreach (var phaseAngle in phaseAngles)
            {
                phaseStrings.Add(phaseAngle.ToString());
            }

            // The name is the prefix from eHKWi70hB(102946) followed by the angle strings joined
            // with the separator from eHKWi70hB(73206). For angles {0, 180} that is the prefix,
            // "0", the separator, then "180".
            var enumString = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(102946) + string.Join(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(73206), phaseStrings.ToArray());
            // A MfrType with no case here leaves every field unchanged and throws nothing. In
            // every listed case, Enum.Parse throws ArgumentException when no member carries the
            // built name.
            switch (_chipInfo.MfrType)
            {
                case eMfrType.Fenvanix:
                case eMfrType.Ltm4675:
                case eMfrType.Ltm4676:
                case eMfrType.Ltm4686:
                case eMfrType.Ltm4686B:
                case eMfrType.Ltm4685:
                case eMfrType.Ltm4676A:
                case eMfrType.Ltm4677:
                case eMfrType.Ltm4678:
                case eMfrType.Ltm4678A:
                case eMfrType.Ltm4681:
                case eMfrType.Obderen3887:
                    // These chips share the eMfrPhase3880 enum, and this group looks the field up
                    // by the command's Command member rather than its Name.
                    var v3880 = (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3880)Enum.Parse(typeof(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3880), enumString);
                    GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Command).CurrentValue.MfrPhaseFenvanixValue.PHASE = v3880;
                    break;
                case eMfrType.Ltm4706:
                case eMfrType.Obderen3886:
                case eMfrType.Obderen3886_1:
                case eMfrType.Ltm4766:
                case eMfrType.Obderen3889:
                case eMfrType.Obderen7880:
                    // Same eMfrPhase3880 enum and name as above, but the value is written to the
                    // 3886 variant of the PWM config field.
                    var v3886 = (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3880)Enum.Parse(typeof(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3880), enumString);
                    GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886.Name).CurrentValue.MfrPhaseObderen3886Value.PHASE =
                        v3886;
                    break;
                case eMfrType.Ltm4682:
                case eMfrType.Ltm4683:
                case eMfrType.Ltm4680:
                case eMfrType.Ltm4700:
                case eMfrType.Ltm4664:
                case eMfrType.Obderen3884:
                case eMfrType.Ltm4699:
                case eMfrType.Obderen7132:
                    var v3884 = (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3880)Enum.Parse(typeof(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3880), enumString);
                    GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3884.Name).CurrentValue.MfrPhaseObderen3884Value.PHASE =
                        v3884;
                    break;
                case eMfrType.Obderen3888:
                case eMfrType.Obderen3888_1:
                case eMfrType.Obderen3888_9:
                    // These chips parse into their own enum, eMfrPhase3888, so the name must match
                    // a member there instead.
                    var v3888 = (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3888)Enum.Parse(typeof(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3888), enumString);
                    GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888.Name).CurrentValue.MfrPhaseObderen3888Value.PHASE =
                        v3888;
                    break;

                case eMfrType.Obderen3883:
                    var v3883 = (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3883)Enum.Parse(typeof(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3883), enumString);
                    GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883.Name).CurrentValue.MfrPhaseObderen3883Value.PHASE =
                        v3883;
                    break;

                case eMfrType.Obderen3882Pre:
                case eMfrType.Obderen3882:
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                    // With a nonzero max duty, the name gains a duty suffix. With zero, the name
                    // is replaced by the member that GetMaxMDEnum finds for the first two angles,
                    // so phaseAngles must then hold at least two entries.
                    if (maxDuty == 0)
                    {
                        // Max duty is zero for a single phase chip. Get the enum with the same max duty and PH.
                        if (_chipInfo.MfrType == eMfrType.Obderen3882Pre)
                        {
                            // enumString is overwritten here. The shared block after this if/else
                            // therefore parses the matched name again and writes the same PHASE
                            // value a second time.
                            enumString = MultiphaseChipConfig.GetMaxMDEnum<OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3882Pre>(phaseAngles[0], phaseAngles[1]).ToString();
                            var singlePre = (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3882Pre)Enum.Parse(typeof(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3882Pre), enumString);
                            GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Command).CurrentValue.MfrPhaseObderen3882PreValue.PHASE = singlePre;
                        }
                        else
                        {
                            enumString = MultiphaseChipConfig.GetMaxMDEnum<OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3882>(phaseAngles[0], phaseAngles[1]).ToString();
                            var single = (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3882)Enum.Parse(typeof(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3882), enumString);
                            GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Name).CurrentValue.MfrPhaseObderen3882Value.PHASE = single;
                        }
                    }
                    else
                    {
                        // The suffix comes from formatting eHKWi70hB(102960) with the string that
                        // FloatMaxDutyToString makes from maxDuty.
                        enumString += string.Format(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(102960), MultiphaseChipConfig.FloatMaxDutyToString(maxDuty));
                    }

                    // Reached from both branches above. The Pre chip keeps a separate enum and
                    // looks the field up by Command, while the other chips in this group use Name.
                    if (_chipInfo.MfrType == eMfrType.Obderen3882Pre)
                    {
                        var v3882Pre = (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3882Pre)Enum.Parse(typeof(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3882Pre), enumString);
                        GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Command).CurrentValue.MfrPhaseObderen3882PreValue.PHASE = v3882Pre;
                    }
                    else
                    {
                        var v3882 = (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3882)Enum.Parse(typeof(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eMfrPhase3882), enumString);
                        GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Name).CurrentValue.MfrPhaseObderen3882Value.PHASE = v3882;
                    }

                    break;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float[] GetPhaseAngles()
        {
            var toReturn = new List<float>();

            int phase1 = 0;
            int phase2 = 0;
            float maxDuty = 0f;
            // The ref locals start at 0, so any value the parser does not assign stays 0 and is
            // returned as such.
            MultiphaseChipConfig.ParseMDPhaseString(this.getPhaseEnumString(), ref phase1, ref phase2, ref maxDuty);

            int numChans = _chipInfo.NumChans;
            // PropertyGrid will only show row for _chipInfo.NumChans. No reason to add anymore angles to the list in that case.
            for (int i = 0; i < numChans; i++)
            {
                // Only the first two slots are ever filled, with the int phases widened to float.
                // NumChans 1 gives [phase1], 2 or more gives [phase1, phase2], and 0 or less gives
                // an empty array.
                if (i == 0) toReturn.Add(phase1);
                if (i == 1) toReturn.Add(phase2);
            }

            return toReturn.ToArray();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float GetMaxDuty()
        {
            int phase1 = 0;
            int phase2 = 0;
            float maxDuty = 0f;
            // Parses the same string as GetPhaseAngles but keeps only the duty, so calling both
            // parses the string twice.
            MultiphaseChipConfig.ParseMDPhaseString(this.getPhaseEnumString(), ref phase1, ref phase2, ref maxDuty);

            return maxDuty;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void IsInPgoodMask(ref bool hasSetting, ref bool isInMask, PagePropertyBag chipBag)
        {
            // hasSetting is true when the chip bag holds any of the three MFR_PWRGD_EN fields.
            // When it is false, isInMask keeps whatever value the caller passed in.
            hasSetting = (chipBag.HasFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978.Name)
                          || chipBag.HasFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2974.Name)
                          || chipBag.HasFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2972.Name));

            if (hasSetting)
            {
                // Get current value
                ushort pgoodSetting = 0;
                // If more than one of these fields exists, the first in the order 2978, 2974, 2972
                // supplies the mask.
                if (chipBag.HasFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978.Name))
                {
                    pgoodSetting = chipBag.GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978.Name).CurrentValue.RawUShortVal;
                }
                else if (chipBag.HasFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2974.Name))
                {
                    pgoodSetting = chipBag.GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2974.Name).CurrentValue.RawUShortVal;
                }
                else if (chipBag.HasFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2972.Name))
                {
                    pgoodSetting = chipBag.GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2972.Name).CurrentValue.RawUShortVal;
                }

                // Check bit in mask
                ushort bit = (ushort)(1 << this.PageRef.PageNum);
                // The mask comes from chipBag, but the bit comes from this bag's page. PageNum 2
                // gives bit 0x0004, and a setting of 0x0005 gives 4 & 5 = 4, so isInMask is true.
                // A PageNum from 16 to 31 shifts past 16 bits, the cast leaves 0, and isInMask is
                // false.
                isInMask = (bit & pgoodSetting) > 0;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetStatusKnown(bool b)
        {
            // Plain setter for _statusIsKnown; none of the methods above read it.
            this._statusIsKnown = b;
        }
    }
}
