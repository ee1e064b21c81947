/*
 * Holds a byte buffer of at most 255 bytes and turns it into text. A buffer made only of printable
 * ASCII is shown as characters; any other buffer is shown as one hex string. The constructor
 * stores its argument through the Data setter, so the length limit applies at construction too.
 */
using System;
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces
{
    public class BlockData
    {
        private byte[] data;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BlockData(byte[] data)
        {
            // Going through the property rather than the field makes the 255-byte check run here
            // as well; a null array is accepted and stored.
            Data = data;
        }

        public byte[] Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return data; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            {
                // Null skips the length check, so a null buffer is allowed and later renders as an
                // empty string.
                if (value != null)
                {
                    // A 255-byte array is accepted and a 256-byte one throws.
                    if (value.Length > 255)
                    {
                        throw new System.ApplicationException("Block Data cannot be longer than 255 bytes");
                    }
                }
                data = value; 
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            string returnValue = "";

            if (data != null)
            {
                // goodData stays true only if every byte lies in 32..126, the printable ASCII
                // range; one control or high byte switches the whole buffer to hex.
                bool goodData = true;
                for (int index = 0; index < data.Length; index++)
                {

                    if (data[index] < 32)
                    {
                        goodData = false;
                    }

                    if (data[index] > 126)
                    {
                        goodData = false;
                    }

                }

                if (goodData)
                {
                    for (int index = 0; index < data.Length; index++)
                    {
                        returnValue += ((char)data[index]).ToString();
                    }
                }
                else
                {
                    returnValue += "0x";
                    for (int index = 0; index < data.Length; index++)
                    {
                        // "{0:x}" writes lower-case digits with no zero padding, so {0x01, 0xAB}
                        // becomes "0x1ab" and each byte takes one or two digits.
                        returnValue += string.Format("{0:x}", data[index]);
                    }
                }
            }

            // An empty array passes the printable test and appends nothing, so it also returns "".
            return returnValue;
        }
    
    
    }
}
