/*
 * Maps the model text a power chip reports to an eMfrType value, or to eMfrType.None when nothing
 * matches. FromMfrModel and the one-argument FromIcDeviceId decode bytes with Encoding.Default and
 * then match the text by prefix, by exact value, or by building an enum member name and parsing it
 * with case ignored. The two-argument FromIcDeviceId uses a 16-bit special ID either to fall back
 * to that text matching or to build a name from a base part string plus the device ID bytes read
 * as BCD. Misses on the device ID path are reported to AppObservability. RequiresIcDeviceId
 * reports whether a special ID lies in the range that holds every case the two-argument overload
 * switches on.
 */
namespace PRINOMEX
{
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using Linear.Common.Interfaces;
    using Linear.Common.Utilities;
    using Microsoft.VisualBasic;
    using System;
    using System.Diagnostics;
    using System.Text;

    /// <summary>
    /// This class is responsible for chip de-enumeration.  Being given the MFR_MODEL string or the IC_DEVICE_ID string
    /// it will provide the eMfrType type that represents the part type for the hardware.
    /// </summary>
    public static class ChipIdentification
    {
        /// <summary>
        /// De enumeration with the result from the MFR_MODEL command as a starting point.
        /// </summary>
        /// <param name="mfrModel">MFR_MODEL byte array</param>
        /// <returns>Actual part type from the hardware</returns>
        public static eMfrType FromMfrModel(byte[] mfrModel)
        {
            // Bytes become text through the platform's default code page before any matching, so
            // padding or non-text bytes stay in the string and take part in every comparison
            // below.
            return ChipIdentification.FromMfrModel(Encoding.Default.GetString(mfrModel));
        }

        /// <summary>
        /// De enumeration with the result from the MFR_MODEL command as a starting point.
        /// </summary>
        /// <param name="strMfrModel">MFR_MODEL string.</param>
        /// <returns>Actual part type from the hardware</returns>
        public static eMfrType FromMfrModel(string strMfrModel)
        {
            eMfrType retVal = eMfrType.None;

            // Long form: at least 14 characters, starting with "LTM" and ending with "EV".
            // Characters 0 to 6 are the base name and character 7 is a revision. Character 8 is
            // read as an extra suffix only when the string is longer than 14 characters.
            if (strMfrModel.Length >= 14 && strMfrModel.StartsWith("LTM") && strMfrModel.EndsWith("EV"))
            {
                string pmLetter = strMfrModel.Substring(0, 7);
                string pmRevision = strMfrModel.Substring(7, 1);
                string ltmNum = strMfrModel.Length == 14 ? "" : strMfrModel.Substring(8, 1);

                // A nonzero digit revision adds "D_" and the digit, except for LTM9103, which
                // takes a plain "_". A letter revision adds "_" and the letter. A revision of '0',
                // or any other character, leaves the base name unchanged.
                if (char.IsDigit(pmRevision, 0) && !pmRevision.Equals("0"))
                {
                    if (pmLetter.Equals("LTM9103"))
                    {
                        pmLetter = String.Format("{0}_{1}", pmLetter, pmRevision);
                    }
                    else
                    {
                        pmLetter = String.Format("{0}D_{1}", pmLetter, pmRevision);
                    }
                }

                else if (char.IsLetter(pmRevision, 0))
                {
                    pmLetter = String.Format("{0}_{1}", pmLetter, pmRevision);
                }

                // The extra character is appended unless it is blank, or unless the name still
                // equals LTM4681 and the character is '0'. Example: base LTM4681 with revision '0'
                // and extra '0' stays "LTM4681". With revision '2' and extra '0' it becomes
                // "LTM4681D_2_0", because the name no longer equals LTM4681 when this check runs.
                if (!string.IsNullOrEmpty(ltmNum.Trim()) && (!pmLetter.Equals("LTM4681") || !ltmNum.Equals("0")))
                {
                    pmLetter = String.Format("{0}_{1}", pmLetter, ltmNum);
                }

                // The match ignores case. On failure TryParse sets the out value to the enum's
                // zero value, which need not be None, so retVal is reset explicitly.
                if (!Enum.TryParse(pmLetter, true, out retVal))
                {
                    retVal = eMfrType.None;
                }
            }
            else if (strMfrModel.Length > 8 && strMfrModel.StartsWith("LTM"))
            {
                string pmLetter = strMfrModel.Substring(0, 7);
                string pmRevision = strMfrModel.Substring(7, 1);

                if (char.IsDigit(pmRevision, 0) && !pmRevision.Equals("0"))
                {
                    if (pmLetter.Equals("LTM9103"))
                    {
                        pmLetter = String.Format("{0}_{1}", pmLetter, pmRevision);
                    }
                    else
                    {
                        pmLetter = String.Format("{0}D_{1}", pmLetter, pmRevision);
                    }
                }
                else if (char.IsLetter(pmRevision, 0))
                {
                    pmLetter = String.Format("{0}_{1}", pmLetter, pmRevision);
                }

                // LTM4686, LTM4686 with letter revision A, and LTM4673 gain "_O", while a bare
                // LTM4681 gains "_M". Example: base LTM4686 with revision 'A' becomes "LTM4686_A"
                // and then "LTM4686_A_O".
                if (pmLetter.Equals("LTM4686") || pmLetter.Equals("LTM4686_A") || pmLetter.Equals("LTM4673"))
                {
                    pmLetter = String.Format("{0}_O", pmLetter);
                }
                else if (pmLetter.Equals("LTM4681"))
                {
                    pmLetter = String.Format("{0}_M", pmLetter);
                }

                if (!Enum.TryParse(pmLetter, true, out retVal))
                {
                    retVal = eMfrType.None;
                }
            }
            else if (strMfrModel.Equals("ADP1050ACPZ"))
            {
                retVal = eMfrType.Lt7182S;
            }
            else if (strMfrModel.StartsWith("ADM1272"))
            {
                retVal = eMfrType.Adm1272;
            }
            else if (strMfrModel.StartsWith("ADM1273"))
            {
                retVal = eMfrType.Adm1273;
            }
            else if (strMfrModel.StartsWith("ADM1275"))
            {
                retVal = eMfrType.Adm1275;
            }
            else if (strMfrModel.StartsWith("ADM1276"))
            {
                retVal = eMfrType.Adm1276;
            }
            else if (strMfrModel.StartsWith("ADM1278"))
            {
                retVal = eMfrType.Adm1278;
            }
            else if (strMfrModel.StartsWith("ADM1281"))
            {
                retVal = eMfrType.Adm1281;
            }
            else if (strMfrModel.Equals("MAX16550"))
            {
                retVal = eMfrType.Max16550;
            }
            else if (strMfrModel.Equals("MAX16551"))
            {
                retVal = eMfrType.Max16551;
            }
            else if (strMfrModel.Equals("MAX16545A") || strMfrModel.Equals("MAX16545B"))
            {
                retVal = eMfrType.Max16545;
            }
            else if (strMfrModel.Equals("MAX17616"))
            {
                retVal = eMfrType.Max17616;
            }
            else if (strMfrModel.Equals("MAX17616A"))
            {
                retVal = eMfrType.Max17616A;
            }
            else if (strMfrModel.Equals("OBDEREN7890"))
            {
                retVal = eMfrType.Lt7184S;
            }
            else if (strMfrModel.Equals("LTM4714"))
            {
                retVal = eMfrType.Ltm4714;
            }

            // Debug.WriteLine is compiled only into builds that define DEBUG.
            Debug.WriteLine(string.Format("MfrModel string: {0}, produced {1}", strMfrModel, retVal));

            return retVal;
        }

        /// <summary>
        /// De enumeration with the result from the IC_DEVICE_ID command as a starting point.
        /// </summary>
        /// <param name="icDeviceId">IC_DEVICE_ID byte array.</param>
        /// <returns>Actual part type from the hardware.</returns>
        public static eMfrType FromIcDeviceId(byte[] icDeviceId)
        {
            // The bytes are decoded with the default code page and then matched by the string
            // overload, which also reports a miss.
            return ChipIdentification.FromIcDeviceId(Encoding.Default.GetString(icDeviceId));
        }

        /// <summary>
        /// De enumeration with the result from the IC_DEVICE_ID command as a starting point, using the optional mfrSpecialID feature.
        /// </summary>
        /// <param name="icDeviceId">IC_DEVICE_ID byte array.</param>
        /// <param name="mfrSpecialId">Highly unique mfrSpecialID value.</param>
        /// <returns></returns>
        public static eMfrType FromIcDeviceId(byte[] icDeviceId, ushort mfrSpecialId)
        {
            eMfrType retVal = eMfrType.None;
            string baseChipNum = string.Empty;
            string operationalCode = string.Empty;

            // A special ID of zero or 0x1C1D sends the device ID bytes through the one-argument
            // overload as plain text.
            if ((mfrSpecialId == 0) || (mfrSpecialId == 0x1C1D))
            {
                retVal = ChipIdentification.FromIcDeviceId(icDeviceId);
            }
            else
            {
                // Special ID - Construct the key from the remaining bytes of the IC_DEVICE_ID.
                switch (mfrSpecialId)
                {
                    case 0x1CA0:
                        baseChipNum = "Obderen7150h";
                        break;

                    case 0x1CA1:
                        baseChipNum = "Obderen4283";
                        break;

                    case 0x1CFB:
                        baseChipNum = "Lt7170";
                        operationalCode = "Lw";
                        break;

                    case 0x1CFC:
                        baseChipNum = "Lt7171";
                        break;

                    case 0x1CFD:
                        baseChipNum = "Obderen4287";
                        break;

                    case 0x1CFE:
                        baseChipNum = "Lt7170";
                        break;

                    case 0x1CFF:
                        baseChipNum = "Lt7171";
                        break;
                }
                // The key is the base name, then the device ID bytes read as BCD, then the code.
                // Example: special ID 0x1CFB with bytes 0x01 and 0x23 gives 1 and then 123, so the
                // key is "Lt7170123Lw". A leading zero digit does not appear in the key.
                var specialIDString = string.Format("{0}{1}{2}", baseChipNum, ChipIdentification.BcdToInt(icDeviceId), operationalCode);

                // The empty check runs first, so an unknown special ID never reaches TryParse. The
                // case-insensitive parse is the only thing that links the built key to an enum
                // member.
                if (string.IsNullOrEmpty(baseChipNum) || !Enum.TryParse(specialIDString, true, out retVal))
                {
                    retVal = eMfrType.None;
                }
            }

            // Trace.WriteLine is kept only when TRACE is defined. The bytes are logged as hex,
            // with printable characters beside them, since they may be BCD rather than text.
            Trace.WriteLine(string.Format("IC_DEVICE_ID: {0}, MfrSpecialId: {1}, eMfrType: {2}", ChipIdentification.byteArrayToString(icDeviceId), mfrSpecialId, retVal));
            // On the text fallback path the string overload has already added an entry for the
            // decoded text, so a miss there produces a second entry showing the raw bytes.
            if (retVal == eMfrType.None)
            {
                AppObservability.Instance.AddEnumerationLogEntry(ChipIdentification.byteArrayToString(icDeviceId), false);
            }

            return retVal;
        }

        /// <summary>
        /// De enumeration with the result from the IC_DEVICE_ID command as a starting point.
        /// </summary>
        /// <param name="strIcDeviceId">IC_DEVICE_ID string.</param>
        /// <returns>Actual part type from the hardware</returns>
        public static eMfrType FromIcDeviceId(string strIcDeviceId)
        {
            eMfrType retVal = eMfrType.None;

            // Exact, case-sensitive matches are tried first. Several order-code strings map to the
            // same member. MAX16550A and MAX16551A map to members without the trailing A, unlike
            // MAX17616A.
            switch (strIcDeviceId)
            {
                case "LT7170POW#TRPBF":
                    retVal = eMfrType.Lt7170;
                    break;

                case "LT7170ALW#TRPBF":
                    retVal = eMfrType.Lt7170_1;
                    break;

                case "LT7171PQW#TRPBF":
                    retVal = eMfrType.Lt7171;
                    break;

                case "LT7171MPQW#TRPBF":
                    retVal = eMfrType.Lt7171_1;
                    break;

                case "LT7172":
                    retVal = eMfrType.Lt7172;
                    break;

                case "LT7173PQW#TRPBF":
                    retVal = eMfrType.Lt7173;
                    break;

                case "LTP8800-2":
                    retVal = eMfrType.Ltp8800;
                    break;

                case "OBDEREN2992CUWPBF":
                case "OBDEREN2992CUWTRPBF":
                    retVal = eMfrType.Dravelio;
                    break;

                case "OBDEREN4287#BZTRPBF":
                    retVal = eMfrType.Obderen4287;
                    break;

                case "OBDEREN4286#BZTRPBF":
                    retVal = eMfrType.Obderen4286;
                    break;

                case "LT4201-DEVICE-ID-1":
                case "LT4201-DEVICE-ID-2":
                    retVal = eMfrType.LT4201;
                    break;

                case "LT3074 3074 085":
                    retVal = eMfrType.Lt3074;
                    break;

                case "MAX20860ASEN CS16F":
                    retVal = eMfrType.Max20860A;
                    break;

                case "MAX20860BSEN CS10F":
                    retVal = eMfrType.Max20860B;
                    break;

                case "MAX16550A":
                    retVal = eMfrType.Max16550;
                    break;

                case "MAX16551A":
                    retVal = eMfrType.Max16551;
                    break;

                case "MAX16545A":
                case "MAX16545B":
                    retVal = eMfrType.Max16545;
                    break;

                case "MAX17616":
                    retVal = eMfrType.Max17616;
                    break;

                case "MAX17616A":
                    retVal = eMfrType.Max17616A;
                    break;

                default:

                    // Any other string is tried as an enum member name with case ignored, so a
                    // device that reports text equal to a member name needs no case of its own.
                    if (!Enum.TryParse(strIcDeviceId, true, out retVal))
                    {
                        retVal = eMfrType.None;
                    }

                    break;
            }

            // Every miss is recorded with the text as decoded, including an empty string.
            if (retVal == eMfrType.None)
            {
                AppObservability.Instance.AddEnumerationLogEntry(strIcDeviceId, false);
            }

            return retVal;
        }

        /// <summary>
        /// Return indicates that the given MFR_SPECIAL_ID requires an IC_DEVICE_ID value.
        /// </summary>
        /// <param name="mfrSpecialId">MFR_SPECIAL_ID.</param>
        /// <returns>True (is included in the valid range of MFR_SPECIAL_IDs, false otherwise.</returns>
        public static bool RequiresIcDeviceId(ushort mfrSpecialId)
        {
            // The range 0x1C00 to 0x1CFF is inclusive. It contains 0x1C1D and every case of the
            // two-argument FromIcDeviceId switch, so an in-range ID with no case there still
            // yields None.
            return ((mfrSpecialId >= 0x1C00) && (mfrSpecialId <= 0x1CFF));
        }

        /// <summary>
        /// Each byte is read as two decimal digits, with the high nibble as tens, and the earlier
        /// digits shift left by two places. Example: 0x12, 0x34 gives 0*100+10+2=12, then
        /// 12*100+30+4=1234. An empty array gives 0. Nibbles above 9 are added as they are.
        /// </summary>
        private static int BcdToInt(byte[] bytesToConvert)
        {
            int retVal = 0;
            foreach (var bcdByte in bytesToConvert)
            {
                retVal = retVal * 100;
                retVal = retVal + 10 * (bcdByte >> 4);
                retVal = retVal + (bcdByte & 0x0f);
            }
            return retVal;
        }

        /// <summary>
        /// Each byte is written as "[XX]" in uppercase hex. When it is printable ASCII (0x20 to
        /// 0x7E) the character is added in parentheses, so 0x41 becomes "[41](A)" and 0x05 becomes
        /// just "[05]".
        /// </summary>
        private static string byteArrayToString(byte[] arrayToConvert)
        {
            var sb = new StringBuilder();

            foreach (var bcdByte in arrayToConvert)
            {
                sb.Append(String.Format("[{0:X2}]", bcdByte));

                if ((bcdByte >= 0x20) && (bcdByte <= 0x7e))
                {
                    sb.Append(String.Format("({0})", (char)bcdByte));
                }
            }

            return sb.ToString();
        }
    }
}
