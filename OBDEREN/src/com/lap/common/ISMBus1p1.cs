using System;

namespace com.lap.common
{
    /// <summary>
    /// This is an interface for using a Power Management Bus (PMBus) through an interface that uses
    /// System Management Bus (SMBus).  This interface follows SMBus Version 1.1 which was published on
    /// December, 11 1998 and PMBus Version 1.2 which was approved June 30, 2006 as closely as
    /// possible.
    /// 
    /// System Management Bus (SMBus), Version 1.1, December 11, 1998
    /// http://www.smbus.org/specs/SMBus_1_1_20081218.pdf
    /// 
    /// Power Management Bus (PMBus), Version 1.2, TL-9000 Revision 4.0, June 30, 2006
    /// http://pmbus.org/Specifications/CurrentSpecification.aspx
    /// </summary>
    /// <remarks>
    /// 1. All SMBus Transactions support Packet Error Checking (PEC).
    /// 2. The preamble for Read Transactions can be configured for ReStart or Stop conditions.
    /// 3. SMBus (up to v1.1) specifies a minimum clock of 0.01 MHz and a maximum clock of
    /// 0.10 MHz.
    /// 4. PMBus (up to v1.2) specifies the same minimum clock of 0.01 MHz but a maximum clock of 1.0 
    /// MHz.
    /// 5. SMBus transactions specify data writes and reads as unsigned integers, two’s complement integers,
    /// or floating point data.  This must be addressed by the programmer when reading and writing data.
    /// </remarks>
    public interface ISMBus1p1
    {
        /************************************************************************************************
         * Supported SMBus 1.1 command protocols interface functions
         ************************************************************************************************/

        /// <summary>
        /// Send a device 7-bit address and Read/Write bit in a single frame (Command Code = Don't Care).
        /// The receiving client should not acknowledge and should prepare to receive the next frame.
        /// Any access to the device null address space will cause a safe shutdown and disable any 
        /// further changes to the registers.
        /// </summary>
        /// <param name="address">7-bit address of target device</param>
        /// <param name="read">bit[0] 1 for read, 0 for write to target device</param>
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        /// <exception cref="ArgumentException">Invalid data length</exception>
        /// <exception cref="Exception">Invalid 7-bit address format</exception>
        void QuickCommand(int address, bool read);

        /// <summary>
        /// Send a single message with a 7-bit address and Read/Write bit followed by a data 
        /// byte for a Write to the target device.  There is no acknowledgement response after 
        /// the data.
        /// </summary>
        /// <param name="address">7-bit address of target device</param>
        /// <param name="command">Command code</param>
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        /// <exception cref="ArgumentException">Invalid data length</exception>
        /// <exception cref="Exception">Invalid 7-bit address format</exception>
        void SendCommand(int address, byte command);

        /// <summary>
        /// Send a single message with a 7-bit address and Read/Write bit configured for a read.
        /// of target device.  After the receiver acknowledges receipt of the address, the 
        /// device will exit the Command Phase and enter the Data Phase and return a single byte of 
        /// data without a command byte and without any other internal register addressing.  
        /// This protocol should only be used with a device that does not require additional internal 
        /// register addressing to read data after receiving a slave address.
        /// </summary>
        /// <param name="address">7-bit address of target device</param>
        /// <returns>Data returned from slave</returns>        
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        /// <exception cref="ArgumentException">Invalid data length</exception>
        /// <exception cref="Exception">Invalid 7-bit address format</exception>
        byte ReceiveByte(int address);

        /// <summary>
        /// Send a message with a 7-bit address and Read/Write bit configured for a Write.
        /// This is followed by the Command and a single byte of data. 
        /// </summary>
        /// <param name="address">7-bit address of target device</param>
        /// <param name="register">Command code</param>
        /// <param name="wrData">Single byte of Write Data</param>
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        /// <exception cref="ArgumentException">Invalid data length</exception>
        /// <exception cref="Exception">Invalid 7-bit address format</exception>
        void WriteByte(int address, byte register, byte wrData);

        /// <summary>
        /// Send a single message with a 7-bit address and Read/Write bit configured for Write.
        /// of target device.  After the receiver acknowledges receipt of the address, the 
        /// device will exit the Command Phase and enter the Data Phase and return a 16-bit word.
        /// </summary>
        /// <param name="address">7-bit address of target device</param>
        /// <param name="register">Command code</param>
        /// <param name="wrData">2 byte write data word</param>
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        /// <exception cref="ArgumentException">Invalid data length</exception>
        /// <exception cref="Exception">Invalid 7-bit address format</exception>
        void WriteWord(int address, byte register, ushort wrData);

        /// <summary>
        /// Send a single message with a 7-bit address, Read/Write bit configured for Write,
        /// and the Command byte of target device.  After the receiver acknowledges receipt 
        /// of the address, the device will exit the Command Phase and enter the Data Phase 
        /// sending byte count as the first block of data.
        /// </summary>
        /// <param name="address">7-bit address of target device</param>
        /// <param name="register">Command code</param>
        /// <param name="wrData">1 to 32 bytes of write data starting with the data block counter</param>
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        /// <exception cref="ArgumentException">Invalid data length</exception>
        /// <exception cref="Exception">Invalid 7-bit address format</exception>
        void WriteBlock(int address, byte register, byte[] wrData);

        /// <summary>
        /// Send a single message with a 7-bit address and Read/Write bit configured for Write
        /// followed by a command code to the target device.
        /// Send a second message with a 7-bit address and Read/Write bit configured so that
        /// the following messages will be from the target device.  After the receiver
        /// acknowledges receipt of the address, the target device will exit the Command Phase 
        /// and enter the Data Phase and return a single byte of data.
        /// 
        /// SDA : | Start Write address command code [Ack] 
        ///  
        /// SDA : | Start Read address [Ack] Receive 
        /// </summary>
        /// <param name="address">7-bit address of target device</param>
        /// <param name="register">Command code</param>
        /// <returns>Data returned from slave</returns>
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        /// <exception cref="ArgumentException">Invalid data length</exception>
        /// <exception cref="Exception">Invalid 7-bit address format</exception>
        byte ReadByte(int address, byte register);

        /// <summary>
        /// Send a single message with a 7-bit address and Read/Write bit configured for Write
        /// followed by a command code to the target device.
        /// Send a second message with a 7-bit address and Read/Write bit configured so that
        /// the following messages will be from the target device.  After the receiver
        /// acknowledges receipt of the address, the target device will exit the Command Phase 
        /// and enter the Data Phase and return a 16-bit word.
        /// 
        /// SDA : | Start Write address command code [Ack] 
        ///  
        /// SDA : | Start Read address [Ack] Receive 
        /// </summary>
        /// <param name="address">7-bit address of target device</param>
        /// <param name="register">Command code</param>
        /// <returns>Data returned from slave</returns>        
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        /// <exception cref="ArgumentException">Invalid data length</exception>
        /// <exception cref="Exception">Invalid 7-bit address format</exception>
        ushort ReadWord(int address, byte register);

        /// <summary>
        /// Send a single message with a 7-bit address and Read/Write bit configured for Write
        /// followed by a command code to the target device.
        /// Send a second message with a 7-bit address and Read/Write bit configured so that
        /// the following messages will be from the target device.  After the receiver
        /// acknowledges receipt of the address, the target device will exit the Command Phase 
        /// and enter the Data Phase and return a 16-bit word.
        /// 
        /// SDA : | Start Write address command code [Ack] 
        ///  
        /// SDA : | Start Read address [Ack] Receive 
        /// </summary>
        /// <param name="address">7-bit address of target device</param>
        /// <param name="register">Command code</param>
        /// <returns>Data returned from slave, returns a byte array with the first element 
        /// as a byte array of size or count of data bytes being sent back if PEC disabled.
        /// If PEC is enabled, the first element is the count of byte packets being sent back followed
        /// by the PEC byte.  If data is all zeroes, the count is returned as zero.</returns>        
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        /// <exception cref="ArgumentException">Invalid data length</exception>
        /// <exception cref="Exception">Invalid 7-bit address format</exception>
        byte[] ReadBlock(int address, byte register);

        /// <summary>
        /// This protocol is the combination of a write word followed by a read word by using a 
        /// repeated start condition between the write and read portions of the command.
        /// Lock bit can be enabled to prevent master conflicts when two masters are accessing the bus.
        /// 
        /// SDA : | Start Write address command code Data Low Data High [Ack] 
        /// 
        /// SDA : | ReStart Read address [Ack] Receive data low Receive data high
        /// </summary>
        /// <param name="address">7-bit address of target device</param>
        /// <param name="register">Command code</param>
        /// <param name="wrData">2-byte data</param>
        /// <returns>2-byte data returned from slave</returns>        
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        /// <exception cref="ArgumentException">Invalid data length</exception>
        /// <exception cref="Exception">Invalid 7-bit address format</exception>
        ushort ProcessCall(int address, byte register, ushort wrData);


        /************************************************************************************************
         * Other SMBus 1.1 command protocols functions
         ************************************************************************************************/
        /// <summary>
        /// Reads the 7-bit address of the device driving the SMBALERT# signal.
        /// The ARA command protocol provides a mechanism for the device to return its address
        /// when it has unmasked its SMBALERT# signal meaning the target device will keep its
        /// SMBALERT# line low until its address is read back.
        /// </summary>
        /// <returns>7-bit address of slave device who wants to communicate</returns>
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        /// <exception cref="ArgumentException">Invalid data length</exception>
        int ReadARA();

        /// <summary>
        /// Sends the ARA command sequence but also reads back the device address to port
        /// identify if SMBAlert# is active or not.
        /// </summary>
        /// <returns>True if SMBAlert# active, false otherwise</returns>
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        bool SMBAlertActive();

        /// <summary>
        /// Checks to see if the bus supports PEC or not.
        /// </summary>
        /// <returns>True if PEC enabled, false otherwise</returns>
        bool IsPecEnabled();

        /// <summary>
        /// Configures the chip to use PEC or not.
        /// </summary>
        /// <param name="pecState">True to enable PEC, false otherwise</param>
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        void SetPecEnabled(bool pecState);

        /// <summary>
        /// Gets the bus speed operating frequency.
        /// </summary>
        /// <returns>Bus speed in KHz</returns>
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        int GetBusSpeed();

        /// <summary>
        /// Sets the bus speed operating frequency.
        /// </summary>
        /// <param name="busSpeed">Bust speed in KHz</param>
        /// <exception cref="SMBusException">see SMBusException.ErrorCode list</exception>
        void SetBusSpeed(int busSpeed);
    }
}
