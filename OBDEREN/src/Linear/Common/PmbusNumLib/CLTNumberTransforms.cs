using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Numerics;

namespace Linear.Common.PmbusNumLib
{
    /// <summary>
    /// Functions that support the LINEAR float 5_11 format, PmBus Direct Data Coefficient Format
    /// and custom fixed-point format for the OBDEREN3350.
    /// </summary>
    public class CltNumberTransforms
    {
        /// <summary>
        /// A enumerator makes values for up to 8 bit-fields in a byte or double byte(ushort)
        /// </summary>
        [Flags]
        public enum eBit { BIT7 = 0x80, BIT6 = 0x40, BIT5 = 0x20, BIT4 = 0x10,
                           BIT3 = 0x08, BIT2 = 0x04, BIT1 = 0x02, BIT0 = 0x01};
        #region Interface

        #region Bit Manipulation

        /// <summary>
        /// Return the value of a bit-field in a ushort type data value
        /// </summary>
        /// <param name="data">The data (for PMBus, it would be read from the device)</param>
        /// <param name="startBit">The starting bit of the bit-field (Most significant bit)</param>
        /// <param name="numBits">The number of bits in the bit-field</param>
        static public ushort GetBitField(ushort data, int startBit, int numBits)
        {
            // startBit is the field's most significant bit and the field runs down numBits bits,
            // so bits 15..startBit+1 and loBits-1..0 are masked off. Example: startBit 10, numBits
            // 11 gives hiBits 5, loBits 0, mask 0x07FF.
            int hiBits = 15 - startBit;
            int loBits = startBit - numBits + 1;
            ushort allOnes = 0xffff;
            ushort mask = (ushort)((allOnes >> hiBits) & (allOnes << loBits));
            ushort returnValue = (ushort)(data & mask);
            // Shifting right after masking right-aligns the field, so the result lies between 0
            // and 2^numBits - 1.
            returnValue = (ushort)(returnValue >> loBits);

            return returnValue;

        }

        /// <summary>
        /// Return the value of a bit-field in a ulong type data value
        /// </summary>
        /// <param name="data">The data (for PMBus, it would be read from the device)</param>
        /// <param name="startBit">The starting bit of the bit-field (Most significant bit)</param>
        /// <param name="numBits">The number of bits in the bit-field</param>
        static public ulong GetBitFieldLong(ulong data, int startBit, int numBits)
        {
            // Same scheme as the ushort version, widened to 64 bits; startBit must lie between 0
            // and 63.
            int hiBits = 63 - startBit;
            int loBits = startBit - numBits + 1;

            ulong allOnes = 0xffffffffffffffff;
            ulong mask = (allOnes >> hiBits) & (allOnes << loBits);
            ulong returnValue = data & mask;
            returnValue = returnValue >> loBits;

            return returnValue;

        }

        /// <summary>
        /// Return the value of a bit-field in a variable length bit field
        /// </summary>
        /// <param name="data">The data (for PMBus, it would be read from the device)</param>
        /// <param name="startBit">The starting bit of the bit-field (Most significant bit)</param>
        /// <param name="numBits">The number of bits in the bit-field</param>
        static public BigInteger GetBitField(BigInteger data, int startBit, int numBits)
        {
            // The width is taken from ToByteArray, which includes a sign byte, so the mask covers
            // every byte the value occupies. startBit counts from bit 0 of the least significant
            // byte.
            int LengthOfDataInBytes = data.ToByteArray().Length;
            int hiBits = (LengthOfDataInBytes * 8 -1) - startBit;
            int loBits = startBit - numBits + 1;

            BigInteger allOnes = AllOnes(LengthOfDataInBytes);
            // Every intermediate is ANDed with allOnes because BigInteger shifts are not bounded
            // by a word width, so a left shift would otherwise grow without limit.
            BigInteger mask = (allOnes >> hiBits) & allOnes & ((allOnes << loBits)&allOnes) & allOnes ;
            BigInteger returnValue =  (data & mask);
            returnValue = (returnValue >> loBits)&allOnes;

            return returnValue;
        }

        /// <summary>
        /// Return the value of a bit-field in a variable length bit field (see PmBus spec for register formats)
        /// </summary>
        /// <param name="data">The data (for PMBus, it would be read from the device)</param>
        /// <param name="startBit">The starting bit of the bit-field (Most significant bit)</param>
        /// <param name="numBits">The number of bits in the bit-field</param>
        static public BigInteger GetBitField(byte[] data, int startBit, int numBits)
        {
            // The extra high byte added by the conversion pushes the value wider, but it lies
            // above any startBit that falls inside the original array.
            BigInteger dataAsBigInteger = UnsignedBigIntegerFromByteArray(data);
            return GetBitField(dataAsBigInteger, startBit, numBits);
        }

        /// <summary>
        /// Return the value of a bit-field in a negative number (for example, a sign extended 2's complement number)
        /// 
        /// Note that the numbers returned from this method are well within the range of a signed byte, so the return type
        /// is a byte.
        /// </summary>
        /// <param name="data">The data (for PMBus, it would be read from the device)</param>
        /// <param name="startBit">The starting bit of the bit-field (Most significant bit)</param>
        /// <param name="numBits">The number of bits in the bit-field</param>
        static public sbyte GetSignedBitField(byte data, int startBit, int numBits)
        {
            //get the bit field in the normal way
            int hiBits = 7 - startBit;
            int loBits = startBit - numBits + 1;

            byte allOnes = 0xff;

            //is the MSB on in data?
            bool MSBon = ((sbyte)(data << hiBits) < 0);

            byte mask = (byte)((allOnes >> hiBits) & ((allOnes << loBits)));
            sbyte returnValue = (sbyte)((sbyte)data & (sbyte)mask);
            // The right shift of an sbyte is arithmetic and the cast moves bit 7 into the sign, so
            // a field that includes bit 7 arrives already sign extended.
            returnValue >>= loBits;

            //need to sign extend since this is a negative number (there is no bit 7)
            if (MSBon)
            {
                // This fills the bits above the field with ones. Example: field value 0b101 with
                // numBits 3 becomes 0b11111101, which is -3.
                returnValue |= (sbyte)(0xff << numBits);
            }

            return returnValue;

        }

        /// <summary>
        /// 
        /// Set the value of a bit-field in a byte data value
        /// 
        /// Typically used to put 'read' PMBusCommand data into a copy that does not have the 
        /// bit-field of interest properly valued
        /// 
        /// </summary>
        /// <param name="data">The data (for PMBus, it would have been read from the device)</param>
        /// <param name="startBit">The starting bit of the bit-field (Most significant bit)</param>
        /// <param name="numBits">The number of bits in the bit-field</param>
        /// <param name="bitFieldValue">the new value of the bit field</param>
        static public byte SetBitField(ref byte data, int startBit, int numBits, byte bitFieldValue)
        {
            // The byte is widened to a ushort so the 16-bit routine can do the work; the narrowing
            // back keeps only the low 8 bits, so startBit must be 7 or less.
            ushort localData = data;
            SetBitField(ref localData, startBit, numBits, bitFieldValue);
            data = (byte)localData;

            return data;
        }

        /// <summary>
        /// 
        /// Set the value of a bit-field in a PMBus command, where this value comes from casting a enum to a ushort
        /// 
        /// Typically used to put 'read' PMBusCommand data into a copy that does not have the 
        /// bit-field of interest properly valued
        /// 
        /// </summary>
        /// <param name="data">The data (for PMBus, it would have been read from the device)</param>
        /// <param name="startBit">The starting bit of the bit-field (Most significant bit)</param>
        /// <param name="numBits">The number of bits in the bit-field</param>
        /// <param name="bitFieldValue">the new value of the bit field</param>
        static public ushort SetBitField(ref ushort data, int startBit, int numBits, ushort bitFieldValue)
        {
            int hiBits = 15 - startBit;
            int loBits = startBit - numBits + 1;

            ushort allOnes = 0xffff;
            ushort mask = (ushort)((allOnes >> hiBits) & (allOnes << loBits));

            //Buh bye
            ushort returnValue = (ushort)(data & ~mask);

            // The new value is shifted to the field position and then ANDed with the mask, so any
            // bits beyond numBits are dropped and never reach neighbouring fields.
            ushort localvalue = (ushort)(bitFieldValue << loBits);

            localvalue &= mask;

            returnValue |= localvalue;

            data = returnValue;

            return returnValue;

        }

        /// <summary>
        /// 
        /// Set the value of a bit-field in a PMBus ulong (64 bit), where this value comes from casting a enum to a ulong
        /// 
        /// Typically used to put 'read' PMBusCommand data into a copy that does not have the 
        /// bit-field of interest properly valued
        /// 
        /// </summary>
        /// <param name="data">The data (for PMBus, it would have been read from the device)</param>
        /// <param name="startBit">The starting bit of the bit-field (Most significant bit)</param>
        /// <param name="numBits">The number of bits in the bit-field</param>
        /// <param name="bitFieldValue">the new value of the bit field</param>
        static public ulong SetBitFieldLong(ref ulong data, int startBit, int numBits, ulong bitFieldValue)
        {
            int hiBits = 63 - startBit;
            int loBits = startBit - numBits + 1;

            ulong allOnes = 0xffffffffffffffff;
            ulong mask = (allOnes >> hiBits) & (allOnes << loBits);

            ulong returnValue = (data & ~mask);

            ulong localvalue = (bitFieldValue << loBits);

            localvalue &= mask;

            returnValue |= localvalue;

            data = returnValue;

            return returnValue;

        }

        /// <summary>
        /// 
        /// Set the value of a bit-field in a PMBus  command block of unlimited size, where this value comes from casting a enum to a big integer
        /// 
        /// Typically used to put 'read' PMBusCommand data into a copy that does not have the 
        /// bit-field of interest properly valued
        /// 
        /// </summary>
        /// <param name="data">The data (for PMBus, it would have been read from the device)</param>
        /// <param name="startBit">The starting bit of the bit-field (Most significant bit)</param>
        /// <param name="numBits">The number of bits in the bit-field</param>
        /// <param name="bitFieldValue">the new value of the bit field</param>
        static public BigInteger SetBitField(ref BigInteger data, int startBit, int numBits, BigInteger bitFieldValue)
        {
            // The width comes from the current data, so a field that lies above the data's present
            // byte length cannot be written through this overload.
            int LengthOfDataInBytes = data.ToByteArray().Length;
            int hiBits = (LengthOfDataInBytes * 8 - 1) - startBit;
            int loBits = startBit - numBits + 1;

            BigInteger allOnes = AllOnes(LengthOfDataInBytes);
            BigInteger mask = (allOnes >> hiBits) & allOnes & ((allOnes << loBits) & allOnes) & allOnes;

            // Bitwise NOT on a nonnegative BigInteger gives a negative value. The result stays
            // nonnegative only because of the final AND with allOnes.
            BigInteger returnValue = (data & ~mask);

            BigInteger localvalue = (bitFieldValue << loBits) & allOnes;

            localvalue = (localvalue & mask) & allOnes;

            returnValue = (returnValue | localvalue) & allOnes;

            data = returnValue;

            return returnValue;

        }

        /// <summary>
        /// 
        /// Set the value of a bit-field in a PMBus command, where this value has been calculated as a signed value
        /// 
        /// Typically used to put 'read' PMBusCommand data into a copy that does not have the 
        /// bit-field of interest properly valued
        /// 
        /// </summary>
        /// <param name="data">The data (for PMBus, it would have been read from the device)</param>
        /// <param name="startBit">The starting bit of the bit-field (Most significant bit)</param>
        /// <param name="numBits">The number of bits in the bit-field</param>
        /// <param name="bitFieldValue">the new value of the bit field</param>
        static public byte SetSignedBitField(ref byte data, int startBit, int numBits, sbyte bitFieldValue)
        {
            int hiBits = 7 - startBit;
            int loBits = startBit - numBits + 1;


            byte allOnes = 0xff;

            byte mask = (byte)((allOnes >> hiBits) & (allOnes << loBits));

            //Buh bye
            byte returnValue = (byte)(data & ~mask);

            // A negative bitFieldValue carries its sign bits into the shift, and the mask step
            // below trims them to numBits bits of two's complement.
            byte localvalue = (byte)(bitFieldValue << loBits);

            localvalue &= mask;

            returnValue |= localvalue;

            data = returnValue;

            return (returnValue);

        }


        /// <summary>
        /// 
        /// Set the value of a bit field in a PMBus block, where this value comes from casting a enum to a ushort
        /// 
        /// Typically used to put 'read' PMBusCommand data into a copy that does not have the 
        /// bit-field of interest properly valued
        /// 
        /// The return value is sized to fit the data in the block.  
        /// 
        /// </summary>
        /// <param name="data">The data (for PMBus, it would have been read from the device)</param>
        /// <param name="startBit">The starting bit of the bit-field (Most significant bit)</param>
        /// <param name="numBits">The number of bits in the bit-field</param>
        /// <param name="bitFieldValue">the new value of the bit field</param>
        static public byte[] SetBitField(ref byte[] data, int startBit, int numBits, BigInteger bitFieldValue)
        {
            // The data is read as an unsigned little-endian value. The array is written back in
            // place, and its length stays the same.
            BigInteger localVal = UnsignedBigIntegerFromByteArray(data);

            SetBitField(ref localVal, startBit, numBits, bitFieldValue);

            // The array passed in is both overwritten and returned, so the caller's reference and
            // the return value point to the same array.
            data = BigIntegerToByteArray(localVal, ref data);

            return data;
        }

        /// <summary>
        /// Return the signed interpretation of a bit-field in the data value.
        /// </summary>
        /// <param name="data">The data value</param>
        /// <param name="startBit">The starting bit of the bit-field (Most significant bit)</param>
        /// <param name="numBits">The number of bits in the bit-field</param>
        static public int BitsToSignedInt(ushort data, int startBit, int numBits)
        {

            int hiBits = 15 - startBit;
            int loBits = startBit - numBits + 1;

            //is the MSB on in data?
            bool MSBon = ((Int16)(data << hiBits) < 0);

            ushort mask = (ushort)((0xFFFF >> hiBits) & (0xFFFF << loBits));
            Int16 returnValue = (Int16)(data & mask);

            // The right shift on Int16 is arithmetic, so a field whose top is bit 15 is sign
            // extended by the shift itself.
            returnValue >>= loBits;

            //need to sign extend since this is a negative number
            if (MSBon)
            {
                // Example: 5-bit exponent 0b11110 gives 30, and ORing 0xFFE0 turns it into -2.
                returnValue |= (Int16)((ushort)returnValue | (ushort)(0xFFFF << numBits));
            }

            return returnValue;

        }
        #endregion

        #region LINEAR5_11

        /// <summary>
        /// The generator is shared and static, and only RandomError uses it.
        /// </summary>
        static Random msRandom = new Random();

        /// <summary>
        /// Calculate the L11 mantissa and exponent values for the raw desiredVal.
        /// </summary>
        /// <param name="desiredVal">The value to find the mantissa and exponent for.</param>
        /// <param name="mantissa">The output mantissa.</param>
        /// <param name="exp">The output exponent.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LinearFloatingPoint(double desiredVal, out int mantissa, out int exp)
        {
            // LINEAR11 packs a 5-bit two's complement exponent in bits 15..11 and an 11-bit two's
            // complement mantissa in bits 10..0.
            mLinearFloatingPoint(11, 5, desiredVal, out mantissa, out exp);
        }

        /// <summary>
        /// This generic version of LinearFloadingPoint will convert a floating point value to a LINEAR5_11 number giveb the
        /// desired exponent.
        /// </summary>
        /// <param name="desiredVal">The floating point desired value</param>
        /// <param name="desiredExponent">The desired exponent value (LSB value)</param>
        /// <param name="mantissa">The output mantissa value</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void LinearFloatingPoint(double desiredVal,  int desiredExponent, out int mantissa)
        {
            mLinearFloatingPoint(11, 5, desiredVal, desiredExponent, out mantissa);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static public float LinearFloatingPointValue(ushort wordValue,
            double scale, double offset)
        {
            // Example: 0xD3E8 has exponent 0b11010, which is -6, and mantissa 0x3E8, which is
            // 1000, so the value is 1000 * 2^-6 = 15.625.
            int exp =  CltNumberTransforms.BitsToSignedInt(wordValue, 15, 5);
            int mantissa = CltNumberTransforms.BitsToSignedInt(wordValue, 10, 11);
            return (float)((float)(Math.Pow(2.0, exp) * mantissa) * scale + offset);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static public float LinearFloatingPointValue(ushort wordValue)
        {
            return (LinearFloatingPointValue(wordValue, 1.0, 0.0));
        }

        /// <summary>
        /// The pmbus Direct Format floating point value is Y = mX + b where Y is the two byte read from the device
        /// and X is what is desired.
        /// </summary>
        /// <param name="Y">The value in the two byte register</param>
        /// <param name="coefficients"> The stuff that makes the The direct format value</param>
        /// <returns>The value expressed in acintual engineering units (like volts, amps, degrees centigrade, units vary by command)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float PmBusDirectFloatingPointValue(short Y, PmBusDirectCoefficients coefficients)
        {
            return (PmBusDirectFloatingPointValue(Y, coefficients.m, coefficients.b, coefficients.R));
        }

        /// <summary>
        /// The pmbus Direct Format floating point value is Y = mX + b where Y is the two byte read from the device
        /// and X is what is desired..
        /// </summary>
        /// <param name="Y">The value in the two byte register</param>
        /// <param name="m">The slope correction term (not the actual slope, that is determined by the exponent)</param>
        /// <param name="b">The offset correct term</param>
        /// <param name="R">The exponent (power of 10) (equivalent to slope)</param>
        /// <returns>The value expressed in acintual engineering units (like volts, amps, degrees centigrade, units vary by command)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float PmBusDirectFloatingPointValue(short Y, float m, short b, sbyte R)
        {
            if (m == 0.0f) throw new ArgumentException("m == 0 is an illegal value, LinearWordPmBusDirectFloatingPointValue");

            // This inverts Y = (mX + b) * 10^R, giving X = (Y * 10^-R - b) / m. Example: m 2, b 0,
            // R -1 and Y 50 give X = 50 * 10 / 2 = 250.
            return (float)((1.0f/m) * ((Y * Math.Pow(10.0, (R * -1.0))) - b));
        }

        /// <summary>
        /// This method will take an IEEE single precison float and convert it to a LINEAR 5_11 format value.
        ///
        /// the conversion is done in two parts
        /// 1) the exponent (-16 to +15) is found
        /// 2) the mantissa (-1024 to +1023) is found
        /// </summary>
        /// <param name="floatValue">The floating point desired value</param>
        /// <returns>a bit-accurate LINEAR5_11 representation of that value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public ushort FloatingPointToLinearWord5_11(float floatValue)
        {
            //The exponent 5 bit 2's comp. value
            int exp = 0;

            //the 11 bit 2's comp mantissa value
            int mantissa = 0;

            //solve for the values
            LinearFloatingPoint(floatValue, out mantissa, out exp);

            //NOTE: the sign is already on the value of the mantissa because its 2's comp representation.

            return (ushort)(((ushort)exp << 11) | (mantissa & 0x7FF));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static public ushort FloatingPointToFixedExponent5_11(float floatValue, int exponent)
        {
            int mantissa = 0;

            //solve for the values
            LinearFloatingPoint(floatValue, exponent, out mantissa);

            //NOTE: the sign is already on the value of the mantissa because its 2's comp representation.

            return (ushort)(((ushort)exponent << 11) | (mantissa & 0x7FF));
        }


        /// <summary>
        /// This method will take an IEEE single precison float and convert it to a LINEAR L16 format value.
        /// </summary>
        /// <param name="value">The floating point desired value</param>
        /// <param name="scaleFactor">a scale multiply factor for the raw L16</param>
        /// <param name="offsetValue">a value to add to the raw L16</param>
        /// <param name="mLinearExponent">the lsb</param>
        /// <returns>a bit-accurate LINEAR representation of that value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ushort FloatingPointToLinearWord16(float value, double scaleFactor, double offsetValue, int mLinearExponent)
        {
            //Time to figure out of the value is 'representable in this format; is it inside the range of the physical register?
            double rawValue = (value - offsetValue) / scaleFactor;

            double exceptionLowBound = offsetValue * scaleFactor;

            // This figure is only reported in the exception message and plays no part in the range
            // checks.
            double maximumEnggUnitVal = 65535.0 * Math.Pow(2.0, mLinearExponent);

            maximumEnggUnitVal *= scaleFactor;
            maximumEnggUnitVal += offsetValue;

            if (rawValue < 0)
            {
                throw new ArgumentException(String.Format("Linear16 - {0} is not representable (exponent = {1}, scaleFactor = {2}, offsetValue ={3}, "
                                            + "low engg = {4}, high engg = {5}",
                                            value, mLinearExponent, scaleFactor, offsetValue, exceptionLowBound, maximumEnggUnitVal));
            }


            // Example: exponent -2 and value 10.3 give 10.3 / 0.25 = 41.2, which rounds to a
            // mantissa of 41.
            uint mantissa = (uint)Math.Round(rawValue / Math.Pow(2.0, mLinearExponent));

            if ((mantissa < 0) || (mantissa > (0xFFFF + 1)))
            {
                //Oops.  the input is outside the range
                throw new ArgumentException(String.Format("Linear16 - {0} is not representable (exponent = {1}, scaleFactor = {2}, offsetValue ={3}, "
                                            + "low engg = {4}, high engg = {5}",
                                            value, mLinearExponent, scaleFactor, offsetValue, exceptionLowBound, maximumEnggUnitVal));

            }

            // A value that rounds up to exactly 65536 is clamped to 0xFFFF instead of being
            // rejected.
            if (mantissa == 0xFFFF + 1)
                mantissa = 0xFFFF;

            return ((ushort)mantissa);
        }


        /// <summary>
        /// This method will take an IEEE single precison float and convert it to a LINEAR L16 format value.
        /// </summary>
        /// <param name="value">The floating point desired value</param>
        /// <param name="scaleFactor">a scale multiply factor for the raw L16</param>
        /// <param name="offsetValue">a value to add to the raw L16</param>
        /// <param name="mLinearExponent">the lsb</param>
        /// <returns>a bit-accurate LINEAR representation of that value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static short FloatingPointToLinearWord16s(float value, double scaleFactor, double offsetValue, int mLinearExponent)
        {
            //Time to figure out of the value is 'representable in this format; is it inside the range of the physical register?
            double rawValue = (value - offsetValue) / scaleFactor;

            double lowestRepresentation = -Math.Pow(2, 15);
            double highestRepresentation = -lowestRepresentation - 1;

            double maximumEnggUnitVal = highestRepresentation * Math.Pow(2.0, mLinearExponent) * scaleFactor;
            maximumEnggUnitVal += offsetValue;

            double lowestEnggUnitVal = lowestRepresentation * Math.Pow(2.0, mLinearExponent) * scaleFactor;
            lowestEnggUnitVal += offsetValue;

            if (rawValue < lowestRepresentation * Math.Pow(2.0, mLinearExponent) || rawValue > highestRepresentation * Math.Pow(2.0, mLinearExponent))
            {
                throw new ArgumentException(String.Format("Linear16 - {0} is not representable (exponent = {1}, scaleFactor = {2}, offsetValue ={3}, "
                                            + "low engg = {4}, high engg = {5}",
                                            value, mLinearExponent, scaleFactor, offsetValue, lowestEnggUnitVal, maximumEnggUnitVal));
            }


            // The result is the signed mantissa, in steps of 2^mLinearExponent.
            int mantissa = (int)Math.Round(rawValue / Math.Pow(2.0, mLinearExponent));

            if ((mantissa < lowestRepresentation) || (mantissa > highestRepresentation))
            {
                //Oops.  the input is outside the range
                throw new ArgumentException(String.Format("Linear16 - {0} is not representable (exponent = {1}, scaleFactor = {2}, offsetValue ={3}, "
                                            + "low engg = {4}, high engg = {5}",
                                            value, mLinearExponent, scaleFactor, offsetValue, lowestEnggUnitVal, maximumEnggUnitVal));

            }

            if (mantissa == highestRepresentation + 1)
                mantissa = (int)highestRepresentation;

            return ((short)mantissa);
        }

        /// <summary>
        /// Using the pmbus direct format, convert the float X value into a 2 byte value.
        /// </summary>
        /// <param name="X">The floating point value</param>
        /// <param name="coefficients">A struct containing the m, b, R vlaues specific to the 2 byte command to convert</param>
        /// <returns>the Y part of the relation Y = mX + b for the value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public ushort FloatingPointToPmBusDirect(float X, PmBusDirectCoefficients coefficients)
        {
            return (FloatingPointToPmBusDirect(X, coefficients.m, coefficients.b, coefficients.R));
        }

        /// <summary>
        /// Using the PmBusDirect format, convert the floagitting point value X to a 2 byte value.
        /// </summary>
        /// <param name="X">The floating point value</param>
        /// <param name="m">the m coefficient specific to the PmBus command</param>
        /// <param name="b">the b coefficient specific to the PmBus command</param>
        /// <param name="R">the exponent specific to the PmBus command</param>
        /// <returns>the Y part of the relation y = mX + b for the value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public ushort FloatingPointToPmBusDirect(float X, float m, short b, sbyte R)
        {
            // Example: m 2, b 0, R -1 and X 250 give (500) * 0.1 = 50. Midpoints round away from
            // zero.
            return ((ushort)(int) Math.Round((m * X + b) * Math.Pow(10.0, R), MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Returns true if the bit is set. Otherwise false.
        /// </summary>
        /// <param name="data">the ushort to check data</param>
        /// <param name="bit">the bit to check</param>
        static public bool BitSet(ushort data, eBit bit)
        {
            // eBit holds single-bit masks only in bits 0 to 7, so this tests the low byte of data.
            return (data & Convert.ToUInt16(bit)) != 0;
        }
        #endregion


        #region Help supporting the LINEAR (L5_11) floating point format -- utility methods for PMBus commands

        /// <summary>
        /// Return the L11 value one increment away from the "val" value
        /// </summary>
        /// <param name="val">The value of interest</param>
        /// <param name="up">is the increment supposed to be up?</param>
        static public float NextLinear5_11Value(double val, bool up)
        {
            int mantissa;
            int exp;

            //obtain the mantissa and exponent for the value val
            LinearFloatingPoint(val, out mantissa, out exp);

            //up cannot be incremented
            if ((up == true) && (exp == 15) && (mantissa == 1023))
                throw new InvalidOperationException(String.Format("Number:{0} is already at largest representable", val));

            //down cannot be decremented
            if ((up == false) && (exp == 15) && (mantissa == -1024))
                throw new InvalidOperationException(String.Format("Number:{0} is already at smallest representable", val));

            float ans = 0.0f;

            if (up)
            {
                // is mantissa = 0 and exponent = -16.  if so, simply set the representation to its smalllest possible val
                if (mantissa == 0)
                    ans =  (float)Math.Pow(2, -16);

                else if (mantissa == 1023) 
                    ans = 512f * (float)Math.Pow(2.0, exp + 1);

                else if (mantissa == -513)
                    ans = -1024f * (float)Math.Pow(2.0, exp-1);

                else
                    ans =  ((mantissa + 1) * (float)Math.Pow(2.0, exp));

            }

            else
            {
                // the answers will be the next lower val
                if (mantissa == 0)
                    ans =  (float)Math.Pow(2.0, -16) * -1.0f;

                else if (mantissa == 512)
                    ans =  1023 * (float)Math.Pow(2.0, exp -1);

                else if (mantissa == -1024)
                    ans = -513f * (float)Math.Pow(2.0, exp + 1);

                else
                    ans = ((mantissa - 1) * (float)Math.Pow(2.0, exp));

            }

            return (ans);

        }

        /// <summary>
        /// A L11 number processed by a pmbus binary format has a available -2^15 to 2^15 -1.
        /// 
        /// This method just keeps the value withing that range.
        /// </summary>
        /// <param name="scaledVal">the value of interest</param>
        static public double ClipL11Number(double scaledVal)
        {
            
            int minExp = (int)(-Math.Pow(2.0, 4.0));
            int maxExp = -minExp - 1;

            int maxMantissa = (int)Math.Pow(2.0, 10.0) - 1;
            int minMantissa = (int)(-Math.Pow(2.0, 10.0));

            // Example: 1023 * 2^15 = 33,521,664 is the largest LINEAR11 value, and -1024 * 2^15 =
            // -33,554,432 is the smallest.
            float maxValue = (float)(maxMantissa * Math.Pow(2.0, maxExp));
            float minValue = (float)(minMantissa * Math.Pow(2.0, maxExp));

            double ans = scaledVal;
            ans = Math.Max(minValue, ans);
            ans = Math.Min(maxValue, ans);

            return (ans);

        }

        /// <summary>
        /// 
        /// Return a random 'error' given the 'value'
        /// 
        /// </summary>
        /// <param name="value">The value to 'error'</param>
        /// <param name="percentError">The percent error</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RandomError(double value, double percentError)
        {
            double max = (value * 2.0) * percentError;

            // The result is spread evenly across value ± value*percentError, where percentError is
            // a fraction such as 0.05, not a whole number percentage.
            return (msRandom.NextDouble() * max + value - (max / 2.0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static private void mLinearFloatingPoint(int nMantissaBits, int nExpBits, double desiredVal, out int mantissa, out int exp)
        {
            int minExp = (int)(-Math.Pow(2, (nExpBits - 1)));
            int maxExp = -minExp - 1;

            // The search starts at the smallest exponent, for the finest resolution, and doubles
            // the step until mid_val fits the mantissa range. This way each value gets the
            // smallest exponent that can hold it.
            double scale = Math.Pow(2, minExp);

            double mid_val = desiredVal / scale;

            int max_mantissa = (int)Math.Pow(2, (nMantissaBits - 1)) - 1;
            int min_mantissa = (int)(-Math.Pow(2, (nMantissaBits - 1)));

            exp = minExp;
            while ((mid_val < min_mantissa) || (mid_val > max_mantissa))
            {
                scale *= 2;
                mid_val = desiredVal / scale;
                exp++;
            }

            // Rounding takes place after the exponent is chosen, so a mid_val just under the top
            // of the range can round up to max_mantissa + 1.
            mantissa = (int)Math.Round(mid_val, 0, MidpointRounding.AwayFromZero);

            // The range check runs after the loop. A value that is too large has already been
            // pushed to an exponent past maxExp before this throws.
            if (exp > maxExp)
            {
                throw new Exception(String.Format("This number \nis not representable with a LINEAR5-11 format, \nit is outside the range of\n +/- (2^15 x 2^16) = +/- {0}.  Please signifigantly divide the value you want to represent.",(min_mantissa * Math.Pow(2.0, maxExp)),(max_mantissa * Math.Pow(2.0, maxExp))));
            }
        }

        /// <summary>
        /// Algorithm:
        /// 1) Determine the desired_mantissa = (salVal / 2 ^ desiredExponent),
        /// 2) Then use BitFieldsCommons.LinearFloatingPoint(...)
        /// </summary>
        /// <param name="desiredVal">Desired double prevision value</param>
        /// <param name="desiredExponent">desired L*_* exponent</param>
        /// <param name="mantissa">the mantissa equal or as close as possible to the exponent value</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private void mLinearFloatingPoint(int numberOfMantissaBits, int numberOfExponentBits, double desiredVal, int desiredExponent, out int mantissa)
        {
            double scale = Math.Pow(2, desiredExponent);
            double mid_val = desiredVal / scale;

            int minExp = (int)(-Math.Pow(2, (numberOfExponentBits - 1)));
            int maxExp = -minExp - 1;

            int minMantissa = (int)(-Math.Pow(2, (numberOfMantissaBits - 1)));
            int maxMantissa = -minMantissa - 1;

            // Rounding happens before the range checks, so a value just past the limit can round
            // down into range and be accepted.
            mantissa = (int)Math.Round(mid_val, 0, MidpointRounding.AwayFromZero);

            if ((desiredExponent < minExp) || (desiredExponent > maxExp))
            {
                throw new ArgumentOutOfRangeException(String.Format("This requires an exponent between {0} and {1}", minExp, maxExp));
            }

            if (mantissa < minMantissa || mantissa > maxMantissa)
            {
                throw new ArgumentOutOfRangeException(String.Format("This number \nis not representable with the given exponent, \nit is outside the range of\n +/- (2^15 x 2^16) = +/- {0}.  Please signifigantly divide the value you want to represent.", (minMantissa * scale), (maxMantissa * scale)));
            }

        }


        #endregion

        #region HalfFloat

        /// <summary>
        /// This method will take a PMBus raw unsigned short value and convert it to an floating point value
        /// </summary>
        /// <param name="rawUShortVal">the raw value</param>
        /// <returns>a floating point single precision result</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public float IEEEHalfFloatValue(ushort rawUShortVal)
        {
            return (HalfFloat.halfFloatToSingle(rawUShortVal));
        }

        /// <summary>
        /// This method will clip a floating point value to the half float range
        /// </summary>
        /// <param name="floatValue">the floating point value</param>
        /// <returns>the clipped floating point value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public float ClipHalfFloat(float floatValue)
        {
            return (HalfFloat.ClipValue(floatValue));
        }

        /// <summary>
        /// This method will take a floating point value and convert it to an unsigned short value
        /// </summary>
        /// <param name="floatValue">the floating point value</param>
        /// <returns>the unsigned short value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public ushort FloatingPointToHalfFloatWord(float floatValue)
        {
            return (HalfFloat.SingleToHalfFloat(floatValue));
        }

        /// <summary>
        /// This method will take a floating point engineering unit value and convert it to a 16 bit ISOFloat.
        /// </summary>
        /// <param name="floatValue">The floating point desired value</param>
        /// <param name="scaleFactor">a scale multiply factor for the raw ISOFloat</param>
        /// <param name="offsetValue">a value to add to the raw ISOFloat</param>
        /// <returns>a bit-accurate ISO Float representation of that value</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ushort FloatingPointToHalfFloatWord(float floatValue, double scaleFactor, double offsetValue)
        {
            // scaleFactor and offsetValue are accepted but not applied in this overload.
            return (HalfFloat.SingleToHalfFloat(floatValue));
        }
        #endregion
        #endregion

        #region Private
        #region Big Integer bit manipulation

        /// <summary>
        /// 
        /// Accept a byte array (of unknown length) and produce a BigInteger equivaleqnt to the byte array
        /// 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BigInteger UnsignedBigIntegerFromByteArray(byte[] data)
        {
            // The extra top byte is what makes BigInteger read the array as a positive value.
            // Because it is 0x01 rather than 0x00, it adds 2^(8*length) to the value. The
            // bit-field methods never reach that bit, and BigIntegerToByteArray leaves it out.
            byte[] bytes = new byte[data.Length + 1];
            for (int i = 0; i < data.Length; i++)
            {
                bytes[i] = data[i];
            }
            //make sure its a unit positive integer
            bytes[data.Length] = 0x01;

            return (new BigInteger(bytes));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] BigIntegerToByteArray(BigInteger data, ref byte[] dataArray)
        {
            //setup the byte array length to be equal to the incoming array of byte
            byte[] dataAsByteArray = data.ToByteArray();

            int len = dataArray.Length;
            // The result carries one byte more than the target array, the added top byte, and that
            // byte is dropped.
            if (dataAsByteArray.Length == (len + 1))
            {
                //ignore the last byte - it should be zero
                for (int i = 0; i < len; i++)
                {
                    dataArray[i] = dataAsByteArray[i];
                }
            }
            else //just a quick and dirty way to see if this is the case, otherwise its a problem... 
            {
                // A shorter result is copied and the remaining high bytes are zero-filled. A
                // longer result would go past the array's end.
                for (int i = 0; i < dataAsByteArray.Length; i++)
                {
                    dataArray[i] = dataAsByteArray[i];
                }
                //Look out for an inadvertent negative sign
                for (int i = dataAsByteArray.Length; i < len; i++)
                {
                    dataArray[i] = 0;
                }
            }
            return (dataArray);
        }

        /// <summary>
        /// 
        /// for masking purposes, return a BigInteger the appropriate size with all ones.
        /// 
        /// </summary>
        /// <param name="numBytes">number of bytes this should be representative of</param>
        private static BigInteger AllOnes(int numBytes)
        {
            //this will be 'length + 1' bytes in size
            byte[] ret = new byte[numBytes + 1];

            for (int i = 0; i < numBytes; i++)
            {
                ret[i] = 0xff;
            }

            //the last one has to be zero because we are working with unsigned big integers.
            ret[numBytes] = 0x00;

            // The trailing zero byte keeps the BigInteger positive, so the value is 2^(8*numBytes)
            // - 1.
            return (new BigInteger(ret));
        }

        #endregion

        #endregion

    }

    /// <summary>
    /// A helper class to contain the m, b, and R coefficients of the PMBus Direct Command Format relation:
    /// 
    /// Y = (mX + b) * 10^R
    /// 
    /// </summary>
    [Serializable]
    public class PmBusDirectCoefficients
    {
        private float _m;

        /// <summary>
        /// Assigning through the m property means a zero slope is checked both here and in the
        /// setter.
        /// </summary>
        public PmBusDirectCoefficients(float slopeCoefficient, short offset, sbyte exponent)
        {
            if (slopeCoefficient == 0) throw new ArgumentException("m correction factor of zero is an illegal argument");

            m = slopeCoefficient;
            b = offset;
            R = exponent;
        }

        /// <summary>
        /// The slope coefficient
        /// </summary>
        public float m
        {

            get { return _m; }

            set
            {
                // m is a divisor in PmBusDirectFloatingPointValue, so zero is rejected at every
                // assignment.
                if (value == 0.0f)
                    throw new InvalidOperationException("m cannot have a value of zero.");

                _m = value;
            }
        }

        private short _b;
        /// <summary>
        /// The offset coefficient
        /// </summary>
        public short b
        {
            get { return _b; }
            set { _b = value; }
        }

        private sbyte _R;
        /// <summary>
        /// the exponent coefficient
        /// </summary>
        public sbyte R
        {
            get { return _R; }
            set { _R = value; }
        }
    }
}
