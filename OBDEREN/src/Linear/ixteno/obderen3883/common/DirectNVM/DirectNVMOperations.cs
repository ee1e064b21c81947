/*
 * Drives a device's non-volatile memory through a PMBus-style master by writing a fixed register
 * sequence for each operation code and then polling a status register. Check, Compare, Restore and
 * Store each map a partition number of 1, 2, 3 or 5 to one or more operation codes. Each code goes
 * to the private ExectueOperation, which runs the whole handshake against the device address fixed
 * at construction. The instance keeps no state between calls beyond its two readonly fields, so
 * the public methods can be called in any order. Every failure reaches the caller as an
 * ApplicationException whose inner exceptions carry the lower-level cause.
 */
using Linear.common.mh.LabInterfaces;
using System;

namespace Linear.ixteno.obderen3883.common.DirectNVM
{
    /// <summary>
    /// Direct NVM operations
    /// </summary>
    public class DirectNvmOperations
    {
        /// <summary>
        /// Direct NVM status register
        /// </summary>
        public const Byte MFR_EEPROM_STATUS = 0xF1;
        /// <summary>
        /// Direct NVM operation register
        /// </summary>
        public const Byte MFR_EEPROM_OPERATION = 0xF2;

        /// <summary>
        /// Both fields are set once in the constructor and used by every operation, so one instance
        /// always targets the same master and device address.
        /// </summary>
        readonly IPMBusMaster1p2 master;
        readonly int deviceAddress;

        /// <summary>
        /// Constructor for the Direct NVM operations
        /// </summary>
        /// <param name="master">Master interface</param>
        /// <param name="deviceAddress">Target device address</param>
        public DirectNvmOperations(IPMBusMaster1p2 master, int deviceAddress)
        {
            this.master = master;
            this.deviceAddress = deviceAddress;

            if ( master == null )
                throw new System.ApplicationException( "Master interface cannot be null" );
            // The range is inclusive at both ends, so 0 and 119 are accepted while -1 and 120
            // throw.
            if ( deviceAddress < 0 || deviceAddress > 119 )
                throw new System.ApplicationException( "Device address is out of range, expect 0~119" );
        }

        /// <summary>
        /// Execute direct NVM operations, refer to the datasheet obderen3883.pdf for more details.
        /// </summary>
        /// <param name="operation">Direct NVM operation number</param>
        private void ExectueOperation(Byte operation)
        {
            // Any exception from the steps below, including the explicit status checks, stops the
            // sequence at that point and is rethrown wrapped by the catch at the end.
            try
            {
                // Unlock the device
                master.WriteByte(deviceAddress, 0x00, 0xE0);
                // Reading register 0x00 back and comparing it with the value just written confirms
                // the write took effect. On a mismatch the method throws before the operation
                // number is written.
                if ( master.ReadByte( deviceAddress, 0x00 ) != 0xE0 )
                    throw new System.ApplicationException( "Failed to unlock device" );

                // Page selection : 0x00 on one device
                master.WriteByte(deviceAddress, 0x00, 0x00);

                // Command 0x10 
                master.WriteByte(deviceAddress, 0x10, 0x00);

                // Write operation number
                master.WriteByte(deviceAddress, MFR_EEPROM_OPERATION, operation);

                // Clean status
                master.WriteByte( deviceAddress, MFR_EEPROM_STATUS, 0 );

                // Send operation to NVM block
                master.SendCommand( deviceAddress, 0x16 );

                // Polling status until the operation is done
                Byte status = master.ReadByteLoopMask( deviceAddress, MFR_EEPROM_STATUS, 2000, 0xC0, 0x00 );

                // Read back status
                if ( (status & 0xF0) != 0 )
                    throw new System.ApplicationException( string.Format( "The NVM operation failed, status: 0x{0:X2}", status ) );
            }
            catch ( System.Exception ex )
            {
                // This catch also traps the ApplicationExceptions thrown above, so the caller sees
                // this generic message with the specific reason as the inner exception. For
                // example, a final status of 0x40 fails the 0xF0 test and ends up nested here.
                throw new System.ApplicationException( "Failed to execute dirct NVM operation", ex );
            }
        }

        /// <summary>
        /// Check a given partition
        /// </summary>
        /// <param name="partition">Number of the partition : 1/2/3/5</param>
        public void Check( int partition )
        {
            try
            {
                // Each partition maps to exactly one operation code, so Check(2), for example,
                // sends 0x1C.
                switch ( partition )
                {
                    case 1:
                        ExectueOperation( 0x1B );
                        break;
                    case 2:
                        ExectueOperation( 0x1C );
                        break;
                    case 3:
                        ExectueOperation( 0x1D );
                        break;
                    case 5:
                        ExectueOperation( 0x27 );
                        break;
                    default:
                        // This throw sits inside the try, so an invalid partition such as 4 is
                        // also reported wrapped, as "Failed to check partition 4".
                        throw new System.ApplicationException( "Partition number is invalid" );
                }
            }
            catch ( System.Exception ex )
            {
                throw new System.ApplicationException( string.Format( "Failed to check partition {0}", partition ), ex );
            }
        }

        /// <summary>
        /// Compare a given partition
        /// </summary>
        /// <param name="partition">Number of the partition : 1/2/3/5</param>
        public void Compare( int partition )
        {
            try
            {
                // Each partition again maps to one code, sent through the same handshake as Check;
                // Compare(5), for example, sends 0x26.
                switch ( partition )
                {
                    case 1:
                        ExectueOperation( 0x0C );
                        break;
                    case 2:
                        ExectueOperation( 0x0D );
                        break;
                    case 3:
                        ExectueOperation( 0x0E );
                        break;
                    case 5:
                        ExectueOperation( 0x26 );
                        break;
                    default:
                        throw new System.ApplicationException( "Partition number is invalid" );
                }
            }
            catch ( System.Exception ex )
            {
                throw new System.ApplicationException( string.Format( "Failed to check partition {0}", partition ), ex );
            }
        }

        /// <summary>
        /// Restore to a given partition
        /// </summary>
        /// <param name="partition">Number of the partition : 1/2/3/5</param>
        public void Restore( int partition )
        {
            try
            {
                // Partitions 1 to 3 use the consecutive codes 0x09, 0x0A and 0x0B, while partition
                // 5 uses 0x25.
                switch ( partition )
                {
                    case 1:
                        ExectueOperation( 0x09 );
                        break;
                    case 2:
                        ExectueOperation( 0x0A );
                        break;
                    case 3:
                        ExectueOperation( 0x0B );
                        break;
                    case 5:
                        ExectueOperation( 0x25 );
                        break;
                    default:
                        throw new System.ApplicationException( "Partition number is invalid" );
                }
            }
            catch ( System.Exception ex )
            {
                throw new System.ApplicationException( string.Format( "Failed to restore partition {0}", partition ), ex );
            }
        }

        /// <summary>
        /// Store to a given partition
        /// </summary>
        /// <param name="partition">Number of the partition : 1/2/3/5</param>
        public void Store( int partition )
        {
            try
            {
                // Store sends three operations in a fixed order, and the third is the same code
                // Check sends for that partition, so Store(1) sends 0x0F, 0x06 and then 0x1B. If
                // one fails, the later ones are not sent and the error is wrapped as "Failed to
                // store partition 1".
                switch ( partition )
                {
                    case 1:
                        ExectueOperation( 0x0F );
                        ExectueOperation( 0x06 );
                        ExectueOperation( 0x1B );
                        break;
                    case 2:
                        ExectueOperation( 0x10 );
                        ExectueOperation( 0x07 );
                        ExectueOperation( 0x1C );
                        break;
                    case 3:
                        ExectueOperation( 0x11 );
                        ExectueOperation( 0x08 );
                        ExectueOperation( 0x1D );
                        break;
                    case 5:
                        ExectueOperation( 0x23 );
                        ExectueOperation( 0x24 );
                        ExectueOperation( 0x27 );
                        break;
                    default:
                        throw new System.ApplicationException( "Partition number is invalid" );
                }
            }
            catch ( System.Exception ex )
            {
                throw new System.ApplicationException( string.Format( "Failed to store partition {0}", partition ), ex );
            }
        }

        /// <summary>
        /// Gets the master
        /// </summary>
        public IPMBusMaster1p2 Master
        {
            // Returns the instance checked as non-null in the constructor.
            get { return master; }
        }

        /// <summary>
        /// Gets the target device address
        /// </summary>
        public int DeviceAddress
        {
            get { return deviceAddress; }
        }
    }
}
