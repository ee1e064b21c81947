/*
 * Turns a PMBus command's raw data into display text with units, and builds empty typed data
 * values that match the command's data type. convertWordToStringWithUnits branches on mDataType.
 * Block types give a placeholder, byte and word types give hex plus a bit decoding picked by
 * matching this command against known status and mask commands, and linear float types give a
 * scaled number. Unit labels come from GetUnitTypeString through unitTypeString, which reads
 * UnitType and, for temperature and percent-of-Vout units, app-wide preferences. CreateValue
 * switches on the same mDataType to build a PmBusDataValue, then passes it the working modes.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  using System;
  using System.Runtime.CompilerServices;
  using PRINOMEX.Domain.Protocols.SmBus;
  using global::PRINOMEX.PropertyStuff;
  using System.Runtime.Serialization;
  using System.Diagnostics.CodeAnalysis;

  using static Linear.Common.PmbusNumLib.CltNumberTransforms;


  public partial class CltPmbusCommand : SmBusCommand,
    IEquatable<CltPmbusCommand>, ISerializable
  {
    /// <summary>
    /// This lets the property grid control show the Type converter that the class is using for 
    /// the read/write properties.
    /// </summary>
    public System.Type UITypeConverter
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // _typeConverter is filled from uiTypeConverter on the first read and reused after that;
        // while uiTypeConverter is null, the check repeats on every read.
        if (_typeConverter == null)
          _typeConverter = uiTypeConverter;
        return _typeConverter;
      }
    }


    /// <summary>
    /// wordVal carries the raw register bits, and chipInfo supplies the chip's VOUT format,
    /// VOUT_MODE exponent, VOUT display unit and manufacturer type used by some branches.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private string convertWordToStringWithUnits(int wordVal, FieldValuePair.IWorkingModes chipInfo)
    {
      // Starts as the command's own unit label; the byte/word and LinearFloat5_11 paths use it,
      // while the LinearFloat16 path replaces it with chip-based text.
      var unitString = unitTypeString;

      switch (mDataType)
      {
        // Block data types are not rendered from the word and always return "--".
        case PmBusDataValue.eDataType.FixedByteBlock: // No Data returned
        case PmBusDataValue.eDataType.ByteBlockRead:
          return "--";

        case PmBusDataValue.eDataType.Byte:
        case PmBusDataValue.eDataType.Word:
        case PmBusDataValue.eDataType.SendByte: // No Data returned

          // Stays empty when no decoder below matches, so only the hex value and unit label are
          // shown.
          String strBits = String.Empty;

          // The first matching command wins. A status register and its MASK_ counterpart share one
          // decoder. Most decoders receive the low byte through the (byte) cast, while
          // STATUS_WORD, MFR_STATUS_UNKNOWN_LTP88XX and the MFR_PADS_ commands keep 16 bits
          // through UInt16.
          if (this.Equals(MFR_COMMON))
            strBits = MfrCommon.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_BYTE) || this.Equals(MASK_STATUS_BYTE))
            strBits = new CltPmbusStatusByte((byte)wordVal).ToString();
          else if (this.Equals(STATUS_WORD) || this.Equals(MASK_STATUS_WORD))
            strBits = new CltPmbusStatusWord(new SmBusWord((UInt16)wordVal)).ToString();
          else if (this.Equals(MASK_STATUS_TEMP) || this.Equals(MASK_STATUS_TEMP_GLOBAL) || this.Equals(STATUS_TEMP_GLOBAL) || this.Equals(STATUS_TEMP_PAGED))
            strBits = StatusTemperature.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_CML) || this.Equals(MASK_STATUS_CML))
            strBits = StatusCml.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_INPUT) || this.Equals(STATUS_INPUT_PAGED) || this.Equals(MASK_STATUS_INPUT) || this.Equals(MASK_STATUS_INPUT_PAGED))
            strBits = StatusInput.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_INPUT_7880_PAGED))
            strBits = StatusInput7880.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_IOUT) || this.Equals(MASK_STATUS_IOUT))
            strBits = StatusIOut.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_VOUT) || this.Equals(MASK_STATUS_VOUT))
            strBits = StatusVOut.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_MFR_SPECIFIC_OBDEREN2978))
            strBits = StatusMfrSpecificObderen2978.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_MFR_SPECIFIC_LTP88XX) || this.Equals(MASK_STATUS_MFR_SPECIFIC_LTP88XX))
            strBits = StatusMfrSpecificLtp8800.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_MFR_SPECIFIC_LT717X) || this.Equals(MASK_STATUS_MFR_SPECIFIC_LT717X))
            strBits = StatusMfrSpecificLt717x.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_MFR_SPECIFIC_LT7182S) || this.Equals(MASK_STATUS_MFR_SPECIFIC_LT7182S))
            strBits = StatusMfrSpecificLt7182S.Create((byte)wordVal).ToString();
          else if(this.Equals(MFR_STATUS_2_OBDEREN297X))
            strBits = StatusMfrSpecific2Obderen297x.Create((byte)wordVal).ToString();
          else if (this.Equals(MFR_STATUS_UNKNOWN_LTP88XX))
            strBits = StatusMfrUnknownLtp8800.Create((UInt16)wordVal).ToString();
          else if (this.Equals(STATUS_MFR_SPECIFIC_OBDEREN2974))
            strBits = StatusMfrSpecificObderen2974.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_MFR_SPECIFIC_LTCUBER))
            strBits = StatusMfrSpecificUberLinTMon.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_MFR_SPECIFIC_OBDEREN388X) || this.Equals(MASK_STATUS_MFR_SPECIFIC_OBDEREN388X))
            strBits = StatusMfrSpecificFenvanix_Rev2_0.Create((byte)wordVal).ToString();
          else if (this.Equals(MFR_FAULT_LOG_STATUS_OBDEREN))
            strBits = MfrFaultLogStatusObderen.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_MFR_SPECIFIC_FENVANIXMPW))
            strBits = StatusMfrSpecificFenvanix.Create((byte)wordVal).ToString();
          else if (this.Equals(MFR_PADS_FENVANIX) || this.Equals(MFR_PADS_FENVANIXMPW))
            strBits = MfrPadsFenvanix.Create((UInt16)wordVal).ToString();
          else if (this.Equals(MFR_PADS_OBDEREN3882))
            strBits = MfrPadsObderen3882.Create((UInt16)wordVal).ToString();
          else if (this.Equals(MFR_PADS_OBDEREN3886))
            strBits = MfrPadsObderen3886.Create((UInt16)wordVal).ToString();
          else if (this.Equals(MFR_PADS_OBDEREN3888))
            strBits = MfrPadsObderen3888.Create((UInt16)wordVal).ToString();
          else if (this.Equals(MFR_PADS_OBDEREN3883))
            strBits = MfrPadsObderen3883.Create((UInt16)wordVal).ToString();
          else if (this.Equals(MFR_COMMON_DRAVELIO))
            strBits = MfrCommonDravelio.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_MFR_SPECIFIC_DRAVELIO) || this.Equals(MASK_STATUS_MFR_SPECIFIC_DRAVELIO))
            strBits = StatusMfrSpecificDravelio.Create((byte)wordVal).ToString();
          else if (this.Equals(STATUS_OTHER_DRAVELIO) || this.Equals(MASK_STATUS_OTHER_DRAVELIO))
            strBits = StatusOtherDravelio.Create((byte)wordVal).ToString();
          else if (this.Equals(MFR_STATUS_ALL_DRAVELIO) || this.Equals(MASK_MFR_STATUS_ALL_DRAVELIO))
            strBits = CltMfrStatusAllDravelio.Create((byte)wordVal).ToString();
          else if (this.Equals(MFR_STATUS_DIAG_DRAVELIO) || this.Equals(MASK_MFR_STATUS_DIAG_DRAVELIO))
            strBits = MfrStatusDiagDravelio.Create((byte)wordVal).ToString();
          else if (this.IsFaultResponse)
          {
            // Fault-response commands return only the decoder's text, with no hex or unit; the
            // decoding depends on chipInfo.MfrType.
            strBits = FaultResponseDefinitions.ConvertToString(chipInfo.MfrType, this, (byte)wordVal);
            return strBits;
          }



          // Example: wordVal 0xA5, strBits "bits" and unit "kHz" give "0x00A5  [bits]kHz"; the hex
          // is always padded to four digits and the bracketed part is dropped when strBits is
          // empty.
          return String.Format("0x{0:X4}{1}{2}", wordVal, strBits == String.Empty ? "" : String.Format("  [{0}]", strBits), unitString);


        // For this type the unit text always comes from chipInfo rather than from UnitType, on
        // both branches below.
        case PmBusDataValue.eDataType.LinearFloat16:
          unitString = "V";

          // READ_VOUT on a chip whose VOUT format is Linear5_11 gets an "L5:11: " prefix and falls
          // back to "V" when the chip has no display unit; every other case uses
          // chipInfo.VoutDisplayUnit unchanged, even when it is empty.
          if ((this.Equals(READ_VOUT) && (chipInfo.VoltageFormat == FieldValuePair.eVoutFormat.Linear5_11)))
          {
            var badVoltageFormatPowerString = string.IsNullOrEmpty(chipInfo.VoutDisplayUnit) ? "V" : chipInfo.VoutDisplayUnit;

            unitString = "L5:11: " + badVoltageFormatPowerString;
          }
          else
            unitString = chipInfo.VoutDisplayUnit;

          // The value is created with the chip's VOUT_MODE exponent before the raw 16 bits are
          // loaded, and chipInfo is passed again to the conversion below.
          PmBusDataValue lf16Val = PmBusDataValue.CreateLinearFloat16(0, chipInfo.VoutModeExponent);
          lf16Val.SetInternalValue((UInt16)wordVal);

          // Shows four decimal places and a space before the unit.
          return String.Format("{0:0.0000} {1}", lf16Val.GetLinearFloatValue16(chipInfo), unitString);

        case PmBusDataValue.eDataType.LinearFloat5_11:
          // Decoded by LinearFloatingPointValue from the statically imported CltNumberTransforms,
          // with the command's own unit label.
          return String.Format("{0:0.0000} {1}", LinearFloatingPointValue((UInt16)wordVal), unitString);


        // Shows the integer as decimal digits, not as characters.
        case PmBusDataValue.eDataType.String:
          return String.Format("{0}", wordVal);


        // Any other data type, such as Direct or PseudoFloat, returns null, so callers must handle
        // a null result.
        default:
          return null;

      }
    }



    /// <summary>
    /// Returns specific strings (degrees C, V, A, kHz, etc) based on what the UnitType is set to
    /// </summary>
    private string unitTypeString
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Computed on every read, so a change to UnitType or to a preference shows up at the next
        // call.
        return GetUnitTypeString(UnitType);
      }
    }


    /// <summary>
    /// Static, so it can label units without a command instance; any unit type not listed returns
    /// an empty string.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetUnitTypeString(eUnitType unitType)
    {
      string unitTypeString = string.Empty;

      switch (unitType)
      {




        case eUnitType.kHz:
          unitTypeString = "kHz";
          break;

        case eUnitType.Temperature:
        case eUnitType.TemperatureOffset:
          // Only the label changes here: "C" becomes "F" when the preference to show temperatures
          // in C is off.
          unitTypeString = "C";

          if (!AppPreferences.Instance.DisplayTemperaturesInC)
            unitTypeString = "F";

          break;

        case eUnitType.mVPerDegreeC:
          unitTypeString = "mV/C";
          break;

        case eUnitType.Decibels:
          unitTypeString = "dB";
          break;

        case eUnitType.Time:
          unitTypeString = "uS";
          break;

        case eUnitType.Voltage:
          unitTypeString = "V";
          break;


        case eUnitType.MilliVoltsHiRes:
          unitTypeString = "mVhirange";
          break;

        case eUnitType.MilliVoltsAbsolute:
          unitTypeString = "mVAbs";
          break;

        // Explicitly maps to an empty label, the same result as an unlisted unit type.
        case eUnitType.MfrIOutSenseVoltageAbsoluteMilliVolts:
          unitTypeString = "";
          break;


        // MfrReadIoutAmps shares the plain Amperes label.
        case eUnitType.MfrReadIoutAmps:
        case eUnitType.Amperes:
          unitTypeString = "A";
          break;

        case eUnitType.MicroAmps:
          unitTypeString = "uA";
          break;

        case eUnitType.Percent:
          unitTypeString = "%";
          break;

        case eUnitType.mVPerUs:
          unitTypeString = "mV/us";
          break;

        case eUnitType.PercentFS:
          unitTypeString = "%FS";
          break;

        case eUnitType.PpmPerDegreeC:
          unitTypeString = "ppm/C";
          break;

        case eUnitType.mOhms:
          unitTypeString = "mΩ";
          break;

        case eUnitType.kOhms:
          unitTypeString = "kΩ";
          break;

        case eUnitType.Ohms:
          unitTypeString = "Ω";
          break;

        case eUnitType.Watt:
          unitTypeString = "W";
          break;

        // Always shows percent of Vout, regardless of the preference used in the case below.
        case eUnitType.AlwaysPercentOfVout:
          unitTypeString = "% of Vout";
          break;

        case eUnitType.PercentOfVout:
          // Shows "V" unless the RepresentOutputsAsPercentOfVout preference is set.
          unitTypeString = "V";
          if (AppPreferences.Instance.RepresentOutputsAsPercentOfVout)
          {
            unitTypeString = "% of Vout";
          }
          break;

        case eUnitType.DegreesCPerWatt:
          unitTypeString = "(°C)/W";
          break;
        case eUnitType.Degrees:
          unitTypeString = "deg";
          break;

      }

      return unitTypeString;
    }





    /// <summary>
    /// Factory Method to create Data Values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public PmBusDataValue CreateValue(FieldValuePair.IWorkingModes workingModes 
      )
    {
      // A null coefs makes the Direct and DirectByte cases fall back to the command's DirectCoefs.
      return CreateValue( workingModes, null );
    }


    /// <summary>
    /// Factory Method to create Data Values, overriding the default coefficients for DIRECT format.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public PmBusDataValue CreateValue( FieldValuePair.IWorkingModes workingModes,
      DirectCoefficients coefs )
    {
      // Stays null for SendByte, and for FixedExponentLinear11 when FixedExponent is null; both
      // then return null.
      PmBusDataValue pmbDataVal = null;

      switch (mDataType)
      {
        case PmBusDataValue.eDataType.SendByte:
          break;

        case PmBusDataValue.eDataType.ByteBlockRead:
          // A zero mNumDataBytes selects the parameterless block-read factory; otherwise the
          // factory gets the byte count.
          if (mNumDataBytes == 0)
            pmbDataVal = PmBusDataValue.CreateByteBlockRead();
          else
            pmbDataVal = PmBusDataValue.CreateByteBlockRead(mNumDataBytes);
          break;

        case PmBusDataValue.eDataType.FixedByteBlock:
          pmbDataVal = PmBusDataValue.CreateFixedByteBlock(mNumDataBytes);
          break;

        case PmBusDataValue.eDataType.Byte:
          pmbDataVal = PmBusDataValue.CreateByte(0);
          break;

        // SendByteData is built as a byte value, the same as Byte.
        case PmBusDataValue.eDataType.SendByteData:  // used by user-defined command
          pmbDataVal = PmBusDataValue.CreateByte(0);
          break;

        case PmBusDataValue.eDataType.Word:
          pmbDataVal = PmBusDataValue.CreateWord(0);
          break;

        case PmBusDataValue.eDataType.Direct:                                         
          // Caller-supplied coefficients take precedence over the command's DirectCoefs.
          DirectCoefficients dc = coefs;
          if (coefs == null)
            dc = DirectCoefs;

          pmbDataVal = PmBusDataValue.CreateDirect(dc, 0);
          break;

 

        case PmBusDataValue.eDataType.DirectByte:
          DirectCoefficients dcByte = coefs;
          if (coefs == null)
            dcByte = DirectCoefs;

          pmbDataVal = PmBusDataValue.CreateDirectByte( dcByte, 0);
          break;

        case PmBusDataValue.eDataType.PmBusDirect:
          // Always uses PmBusDirectCoefficients; the coefs argument has no effect here.
          pmbDataVal = PmBusDataValue.CreatePmBusDirect(PmBusDirectCoefficients, 0);
          break;

        case PmBusDataValue.eDataType.LinearFloat16:
          // Both linear16 variants take VoutModeExponent from workingModes at creation time.
          pmbDataVal = PmBusDataValue.CreateLinearFloat16(0, workingModes.VoutModeExponent);
          break;

        case PmBusDataValue.eDataType.LinearFloat16s:
          pmbDataVal = PmBusDataValue.CreateLinearFloat16s(0, workingModes.VoutModeExponent);
          break;

        case PmBusDataValue.eDataType.LinearFloat5_11:
          pmbDataVal = PmBusDataValue.CreateLinearFloat5_11(0);
          break;

        case PmBusDataValue.eDataType.String:
          pmbDataVal = PmBusDataValue.CreateString(string.Empty);
          break;



        case PmBusDataValue.eDataType.PseudoFloat:
          pmbDataVal = PmBusDataValue.CreatePseudoFloat(0);
          break;

        case PmBusDataValue.eDataType.FixedExponentLinear11:
          // With no FixedExponent set, no value is created and the method returns null.
          if (FixedExponent == null)
            break;
        
          pmbDataVal = PmBusDataValue.CreateFixedExponentLinear11(0,
            FixedExponent.Value);
          break;

        default:
          // Any data type not listed throws, unlike convertWordToStringWithUnits, which returns
          // null for unknown types.
          throw new NotImplementedException();
      }

      // Working modes are set only on a created value, so the null results above skip this call.
      if (pmbDataVal != null)
      {
        pmbDataVal.SetWorkingModes(workingModes);
      }

      return pmbDataVal;
    } // CreateValue()
  } // CltPmbusCommand
} // namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
