/*
 * Wraps an IPMBusMaster given at construction in properties that pass straight through to it, and
 * defines an exception for invalid responses. Each property get or set calls the master every
 * time. Nothing is cached here, so two reads can differ if the master's state changes between
 * them. Derived classes reach the same master through the protected Master property.
 * PMBusInvalidResponseException appends a fixed note to its message, saying the error comes from
 * the connected device rather than from the master.
 */
using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces.lap
{
    /// <summary>
    /// Marked serializable and paired with the serialization constructor below, so the exception
    /// can be written out and read back.
    /// </summary>
    [Serializable]
    public class PMBusInvalidResponseException : ApplicationException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PMBusInvalidResponseException()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PMBusInvalidResponseException(string message)
            : base(message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PMBusInvalidResponseException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Restores the base exception fields from info when a serialized instance is read back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PMBusInvalidResponseException(System.Runtime.Serialization.SerializationInfo info,
                                             System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public override string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The note is joined after the base message on every read, so Message always has
                // two parts, even for the parameterless constructor.
                String message = "This exception was not not thrown by the PMBus Master indictated above,\r\n"+
                                 "but is a property of the device connected to it.";
                return (base.Message + Environment.NewLine + message);
            }
        }
    }

    public class PMBusMasterBase
    {
        private readonly IPMBusMaster master;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PMBusMasterBase(IPMBusMaster master)
        {
            // A null master is refused with ApplicationException, so every property below can call
            // Master without a null check.
            if (master == null) throw new ApplicationException("The PMBus master is null");
            this.master = master;
        }

        /// <summary>
        /// Lets derived classes call master members that this wrapper does not expose.
        /// </summary>
        protected IPMBusMaster Master
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return master; }
        }

        /// <summary>
        /// Run0 to Run3 and Gpio0b to Gpio3b below forward reads and writes unchanged to the
        /// master's properties of the same names.
        /// </summary>
        public bool Run0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Master.Run0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Master.Run0 = value; }
        }

        public bool Run1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Master.Run1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Master.Run1 = value; }
        }

        public bool Run2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Master.Run2; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Master.Run2 = value; }
        }

        public bool Run3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Master.Run3; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Master.Run3 = value; }
        }

        public bool Gpio0b
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Master.Gpio0b; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Master.Gpio0b = value; }
        }

        public bool Gpio1b
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Master.Gpio1b; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Master.Gpio1b = value; }
        }

        public bool Gpio2b
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Master.Gpio2b; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Master.Gpio2b = value; }
        }

        public bool Gpio3b
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Master.Gpio3b; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Master.Gpio3b = value; }
        }

        /// <summary>
        /// Read-only: each read queries the master through SMBAlertActive().
        /// </summary>
        public bool SMBAlertActive
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Master.SMBAlertActive(); }
        }

        /// <summary>
        /// Maps to the master's GetBusSpeed and SetBusSpeed pair, so units and allowed values are
        /// decided by the master.
        /// </summary>
        public int BusSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Master.GetBusSpeed();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Master.SetBusSpeed(value);
            }
        }

        /// <summary>
        /// Read-only: each read calls ReadARA() on the master.
        /// </summary>
        public int ActiveARA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Master.ReadARA();
            }
        }
        

        /// <summary>
        /// Maps to IsPecEnabled and SetPecEnabled on the master.
        /// </summary>
        public bool PecEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Master.IsPecEnabled(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Master.SetPecEnabled(value); }
        }

        public bool HwTmEn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Master.HwTmEn; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Master.HwTmEn = value; }
        }

        public bool ExcludeStop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Master.ExcludeStop; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Master.ExcludeStop = value; }
        }
    }
}
