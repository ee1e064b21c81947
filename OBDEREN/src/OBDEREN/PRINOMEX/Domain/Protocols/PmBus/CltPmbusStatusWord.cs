/*
 * Decodes a 16-bit PMBus STATUS_WORD into named flags and a readable summary. The constructor
 * splits the SmBusWord: its LowByte goes into a CltPmbusStatusByte, which supplies the low-byte
 * flags and text, and its HighByte is kept raw and tested bit by bit by the upper flag properties.
 * AnyFaultBesidesOutputDisabled and FaultSummary both check the low byte's AllClear first, and
 * they combine flags from both halves only when it is not clear. ToString returns FaultSummary,
 * and StatusByte exposes the wrapped low-byte object.
 */
using Linear.Common.PmbusNumLib;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using Newtonsoft.Json.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// STATUS_WORD 
    /// In 1 byte flags
    /// </summary>
    public class CltPmbusStatusWord
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="word">16 bit value</param>
        public CltPmbusStatusWord(SmBusWord word)
        {
            // Both halves are captured once here, and no member of this class reassigns mHighByte
            // or mStatusByte afterwards.
            mStatusByte = new CltPmbusStatusByte(word.LowByte);
            mHighByte = word.HighByte;
        }

        /// <summary>
        /// Vout fault or warning
        /// </summary>
        public bool VOUT_FAULTS_OR_WARNINGS
        {
            // Each upper flag property reads one bit of mHighByte through BitSet, from BIT7 for
            // VOUT down to BIT0 for UNKNOWN_FAULT_OR_WARNING. Nothing is cached, so every read
            // re-tests the stored byte.
            get { return CltNumberTransforms.BitSet(mHighByte, CltNumberTransforms.eBit.BIT7); }
        }

        /// <summary>
        /// Iout or Pout fault or warning
        /// </summary>
        public bool IOUT_POUT_FAULT_OR_WARNING
        {
            get { return CltNumberTransforms.BitSet(mHighByte, CltNumberTransforms.eBit.BIT6); }
        }

        /// <summary>
        /// Input fault or warning
        /// </summary>
        public bool INPUT_FAULT_OR_WARNING
        {
            get { return CltNumberTransforms.BitSet(mHighByte, CltNumberTransforms.eBit.BIT5); }
        }

        /// <summary>
        /// Power Management section {7.1.1.1}
        /// </summary>
        public bool MFR_SPECIFIC
        {
            get { return CltNumberTransforms.BitSet(mHighByte, CltNumberTransforms.eBit.BIT4); }
        }

        /// <summary>
        /// Power Management section {7.1.1.1}
        /// </summary>
        public bool POWER_GOOD_NEGATED
        {
            get { return CltNumberTransforms.BitSet(mHighByte, CltNumberTransforms.eBit.BIT3); }
        }

        /// <summary>
        /// Fan fault or warning
        /// </summary>
        public bool FAN_FAULT_OR_WARNING
        {
            get { return CltNumberTransforms.BitSet(mHighByte, CltNumberTransforms.eBit.BIT2); }
        }

        /// <summary>
        /// Power Management section {7.1.1.1}
        /// </summary>
        public bool OTHER
        {
            get { return CltNumberTransforms.BitSet(mHighByte, CltNumberTransforms.eBit.BIT1); }
        }

        /// <summary>
        /// Power Management section {7.1.1.1}
        /// </summary>
        public bool UNKNOWN_FAULT_OR_WARNING
        {
            get { return CltNumberTransforms.BitSet(mHighByte, CltNumberTransforms.eBit.BIT0); }
        }

        public bool AnyFaultBesidesOutputDisabled
        {
            get
            {
                // The low byte's AllClear decides the early exit. When it is true the result is
                // false whatever mHighByte holds, so a word with only VOUT_FAULTS_OR_WARNINGS set
                // and a clear low byte reports no fault here.
                if (mStatusByte.AllClear())
                {
                    return false;
                }
                // POWER_GOOD_NEGATED is the one upper flag left out of this OR, and only three
                // low-byte flags are consulted. Any other low-byte bit that defeats AllClear still
                // yields false unless one of the listed flags is set.
                return (VOUT_FAULTS_OR_WARNINGS ||
                        UNKNOWN_FAULT_OR_WARNING ||
                        OTHER   ||
                        MFR_SPECIFIC     ||
                        INPUT_FAULT_OR_WARNING ||
                        IOUT_POUT_FAULT_OR_WARNING ||
                        FAN_FAULT_OR_WARNING ||
                        mStatusByte.COM_MEMORY_LOGIC_EVENT ||
                        mStatusByte.TEMPERATURE_FAULT_OR_WARNING ||
                        mStatusByte.NONE_OF_THE_ABOVE)
                        ;
            }
        }

        public string FaultSummary
        {
            get
            {
                // As in AnyFaultBesidesOutputDisabled, a clear low byte returns the fixed text
                // without looking at the high byte.
                if (mStatusByte.AllClear())
                {
                    return "ALL CLEAR";
                }
                else
                {
                    // The low byte's own text comes first. Each set upper flag then appends its
                    // label with a comma separator, in the fixed order below. For example, with
                    // the fan and VOUT bits set, the result is the byte text followed by ",
                    // FAN_FAULT, VOUT_FAULTS_OR_WARNINGS".
                    string msg = mStatusByte.ToString();

                    if (FAN_FAULT_OR_WARNING)
                    {
                        msg += ", FAN_FAULT";
                    }

                    if (INPUT_FAULT_OR_WARNING)
                    {
                        msg += ", INPUT_FAULT";
                    }

                    if (IOUT_POUT_FAULT_OR_WARNING)
                    {
                        msg += ", IOUT_POUT_FAULT";
                    }

                    if (MFR_SPECIFIC)
                    {
                        msg += ", MFR_SPECIFIC";
                    }

                    if (OTHER)
                    {
                        msg += ", OTHER";
                    }

                    if (POWER_GOOD_NEGATED)
                    {
                        // Unlike the other labels, power-good is written in parentheses under a
                        // different name from its property.
                        msg += ", (POWER_GOOD_NOT_YET_ASSERTED)";
                    }

                    if (UNKNOWN_FAULT_OR_WARNING)
                    {
                        msg += ", UNKNOWN_FAULT_OR_WARNING";
                    }

                    if (VOUT_FAULTS_OR_WARNINGS)
                    {
                        msg += ", VOUT_FAULTS_OR_WARNINGS";
                    }

                    return msg;
                                       
                }

            }
        }

        /// <summary>
        /// Description
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return FaultSummary;
        }

        /// <summary>
        /// Returns the same CltPmbusStatusByte built in the constructor, so callers can read the
        /// low-byte flags directly.
        /// </summary>
        public CltPmbusStatusByte  StatusByte
        {
            get { return mStatusByte; }
        }

        /// <summary>
        /// Upper byte of the word as received; only the flag properties above interpret it.
        /// </summary>
        private byte mHighByte;
        private CltPmbusStatusByte mStatusByte;
    }//end class CltPmbusStatusWord
}
