using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    /// <summary>
    /// Record with an always-empty payload. The setter ignores whatever it is given.
    /// </summary>
    class RecordPMBusWriteEEData : RecordPMBusBase
    {
        static int _payloadLength = 0;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            return string.Format("{0}", base.RecordDataToString());
        }


        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // Returns an empty array rather than null, unlike the send-byte records.
                return new byte[0];
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
            }
        }
    }
}
