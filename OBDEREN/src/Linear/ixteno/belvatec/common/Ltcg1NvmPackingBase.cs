using System;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using System.Resources;
using Linear.common.mh.LabInterfaces;
using Linear.common.mh.PMBus;
namespace Linear.ixteno.belvatec.common
{
    /// <summary>
	/// Base class for packing and unpacking the user NVM image of a device and generating LTPROD files.
	/// </summary>
	public abstract class Ltcg1NvmPackingBase : IPMBusDeviceCommandInformation
	{
	    /// <summary>
	    /// Subclasses must implement a custom method for rebuilding all Dynamic data after the NVM data has been loaded.  For example, the methods needed for this rebuild can also get called 
	    /// at other times when the NVM data has changed (when the micro is switched for example), but this should not be called at those times.
	    /// </summary>
	    public abstract void DataLoaded();

	    private readonly int nPages;

	    private Ltcg1CommandInfo[] definedCommands;

	    private readonly int maxNvmDataBytes;    // 31 per page
	    private readonly int nNvmPages;          // over multiple pages
	    /// <summary>
	    /// nPages drives packing and unpacking, while userPages only limits the pages written to
	    /// and CRC'd in the LTPROD file.
	    /// </summary>
	    private readonly int userPages;             // how many pages does each user command have.  If the NVM shadowed version of device has a single hardware page
	    // then it might still have multiple pages in the mirrored NVM defintions.  So the hardware nPages can be (and often is) different
	    // than the userPages.   

		#region private data and private methods

		/// <summary>
		/// CRC calulator used for LTPROD files.
		/// </summary>
		private LtprodCrc ltprodCRC;

	    /// <summary>
	    /// This is how many 32-byte pages come before the user data in a full NVM dump.
	    /// </summary>
	    private int startNvmUserPages = 2;


		/// <summary>
		/// Called when constructing to build our collection of defined commands.  This is called by subclasses when they eventually call
		/// delegatd constructors.  
		/// </summary>
		/// <param name="nPages">How many pages do our commands have.</param>
		/// <param name="nDefinedCommands">How many commands do we think we have.</param>
		/// <param name="nNvmPages">How many NVM pages do we need to expose all user commands from NVM.  This is often a higher number that nPages due to
		/// a command with 1 page of hardware support having many more NVM save pages.  For example the OBDEREN2977 has paging but many commands (mirrored)
		/// must be replicated for all 15 pages to allow unique settings before/after switching pages.</param>
		protected Ltcg1NvmPackingBase( int nPages, int nDefinedCommands, int nNvmPages )
		{

            this.nPages = nPages;
            // NVM pages hold 31 data bytes each once their CRC byte is removed. For example, 15
            // NVM pages allow 465 packed bytes.
            this.maxNvmDataBytes = nNvmPages*31;
            this.definedCommands = new Ltcg1CommandInfo[ nDefinedCommands ];
            this.nNvmPages = nNvmPages;

			// assume all NVM commands
            this.userPages = nPages;       // will set again on most devices
            this.LtProdDataUser = "Linear.";
            this.LtProdDataModelNumber = "Ltcg1Minhal.Generic.";
		}  // constructor
		#endregion

		#region protected methods
        private bool _checkTypes = true;
        public bool CheckTypes
        {
            get { return _checkTypes; }
            set { _checkTypes = value; }
        }

        /// <summary>
        /// Prefered constructor for NVM commands with multiple pages but generic NVM commands
        /// </summary>
        /// <param name="nPages"></param>
        protected Ltcg1NvmPackingBase(int nPages, int nDefinedCommands, int nNvmPages, int userPages)
        {
            this.nPages = nPages;
            this.maxNvmDataBytes = nNvmPages * 31;
            this.definedCommands = new Ltcg1CommandInfo[nDefinedCommands];
            this.nNvmPages = nNvmPages;

            this.userPages = userPages;       // will set again on most devices
            this.LtProdDataUser = "Linear.";
            this.LtProdDataModelNumber = "Ltcg1Minhal.Generic.";
        }  // alternate constructor for specific NVM pages


		#endregion protected methods

		#region public methods

		/// <summary>
		/// Asks for the specified power minhal command and returns a ref that can then be used to
		/// read or set NVM data.
		/// </summary>
		/// <param name="location">Used to double check our request.</param>
		public Ltcg1CommandInfo FetchCommand( int location )
		{
		    // BinarySearch compares the int with each element, so definedCommands must be sorted
		    // by command location and its elements must be comparable with an int. An unsorted
		    // array can give a false miss.
		    int index = Array.BinarySearch(definedCommands, location);
		    if ((index >= 0))
		    {
		        return definedCommands[index];

		    } else
		    {
		        // An undefined code throws rather than returning null, unlike the lookup by name.
		        // Callers probe with CommandDefined first.
		        throw new System.ApplicationException( "Internal Error: Bad command request");
		    }

   
		}  // FetchCommand  (by location)


		/// <summary>
		/// Asks for the specified power minhal command and returns a ref that can then be used to
		/// read or set data.
		/// </summary>
		/// <param name="commandName">Command name to match.</param>
		public Ltcg1CommandInfo FetchCommand( string commandName )
		{
		    foreach (Ltcg1CommandInfo c in definedCommands)
		    {
		        // This is a linear scan with ordinal equality, and the first match wins. It
		        // returns null when nothing matches.
		        if (c.CommandName == commandName)
		            return c;
		    }
		    return null;
		}  // FetchCommand ( by commandName )


		/// <summary>
		/// This method is used to set our array of data from a NvmByteStream.  We need it
		/// because of array lengths and such.
		/// </summary>
		/// <param name="byteStream">The stream of data as downloaded from a device.</param>
		/// <remarks> If byteStream has a length longer than than maximum length MaxNvmDataBytes we throw an
		/// approriate exception.</remarks>
		public void SetUserByteStream( NvmByteStream byteStream )
		{
			this.SetUserByteStream( byteStream.DataBytes );
		}  // SetUserByteStream


		/// <summary>
		/// This method sets our user NVM array from a complete array of <i>all</i> Nvm commands.  This would be
		/// all user parameters as well as all manufacturing NVM commands.
		/// </summary>
		/// <param name="byteStream">The stream of data as downloaded from a device.</param>
		public void SetAllByteStream( NvmByteStream byteStream )
		{
			this.SetAllByteStream( byteStream.DataBytes );
		}  // SetAllByteStream


		/// <summary>
		/// This method strips off 1 or more bytes contained in a block data member.
		/// </summary>
		/// <param name="dataBytes">Raw user data stream.</param>
		/// <param name="position">Where in the raw data stream to grab the block.  This method also increments it for the next guy.</param>
		/// <returns>Array of bytes found to be part of the block.</returns>
		static private byte[] StripBlockData( byte[] dataBytes, ref int position )
		{
			byte[]		 blockData = null;

			// The first byte is the block length, from 0 to 255, and it does not count itself. The
			// position moves past it even when the length is 0.
			int blockDataLength =  dataBytes[ position++ ];


			if ( blockDataLength > 0 ) 
			{
				// extract the block data
                blockData = new byte[blockDataLength];
                // This throws if the stated length runs past the end of dataBytes.
                System.Array.Copy(dataBytes, position, blockData, 0, blockData.Length);
                position += blockData.Length;
			}

			return blockData;

		}  // StripBlockData

		/// <summary>
		/// This method takes a raw block data, such as may be read from blockData, and converts
		/// it to the expected byte order for the raw data stream.
		/// </summary>
		/// <param name="blockData">Raw block data to be packed.</param>
		/// <returns>Array.  This array will comprise 1 byte containing index count
		/// followed by the specified raw block data.</returns>
		/// <remarks>If blockData is null, then the returned byte array will be of length 1 and will
		/// have the 0th byte equal to 0.</remarks>
		static private byte[] MakeBlockData( byte[] blockData )
		{
			int blockDataLength = 1;

			if ( blockData != null )
			{
				blockDataLength += blockData.Length;
			} 

			byte[] result = new byte[ blockDataLength ];	// 1 byte for tcb

			// 0th byte is TCB byte being raw block length (which excludes the tcb byte).
			result[ 0 ] = (byte ) (result.Length - 1);
		
			// copy block data
			if ( blockData != null )
			{
                System.Array.Copy(blockData, 0, result, 1, blockData.Length);
			}

			return result;
		} // MakeBlockData


        /// <summary>
        /// Returns a NvmByteStream containing the full user NVM dump contained
        /// within this packing class.
        /// </summary>
        /// <returns></returns>
        public NvmByteStream GetUserByteStream()
        {
            // Any space left over after the last command stays 0xAA padding, so the output is
            // always maxNvmDataBytes long. Packing more data than fits throws IndexOutOfRange.
            byte[] rawData = new byte[maxNvmDataBytes];
            // 0xAA == most devices erased NVM value
            for (int i = 0; i < rawData.Length; i++)
            {
                rawData[i] = 0xAA;
            }

            int next = 0;

            // Only command codes 0..255 are packed. The order here must stay identical to
            // SetUserByteStream so that packing and then unpacking round-trips.
            for (int cmd = 0; cmd < 256; cmd++)
            {
                Ltcg1CommandInfo ci = CommandDefined(cmd) ? FetchCommand(cmd) : null;
                if (ci != null && ci.Global && ci.UserNvm)
                {
                    if (ci.DataType == PMBusDataType.Byte)
                    {
                        rawData[next++] = ci.GetDataByte( );
                    }
                    if (ci.DataType == PMBusDataType.Word)
                    {
                        ushort wordData = ci.GetDataWord();
                        // Words go out high byte first, which mirrors the unpacking.
                        rawData[next++] = (byte)((wordData >> 8) & 0xFF);
                        rawData[next++] = (byte)(wordData & 0xFF);
                    }
                    if (ci.DataType == PMBusDataType.Block)
                    {
                        // This is one length byte followed by the data. A null block packs as the
                        // single byte 0.
                        byte[] blockData = MakeBlockData(ci.GetDataBlock( ));
                        System.Array.Copy(blockData, 0, rawData, next, blockData.Length);
                        next += blockData.Length;
                    }
                }
            }
            // now rip over each page
            for (int page = 0; page < nPages; page++)
            {
                for (int cmd = 0; cmd < 256; cmd++)
                {
                    Ltcg1CommandInfo ci = CommandDefined(cmd) ? FetchCommand(cmd) : null;
                    if (ci != null && (!ci.Global) && ci.UserNvm)
                    {
                        if (ci.DataType == PMBusDataType.Byte)
                        {
                            rawData[next++] = ci.GetDataByte(page);
                        }
                        if (ci.DataType == PMBusDataType.Word)
                        {
                            ushort wordData = ci.GetDataWord(page);
                            rawData[next++] = (byte)((wordData >> 8) & 0xFF);
                            rawData[next++] = (byte)(wordData & 0xFF);
                        }
                        if (ci.DataType == PMBusDataType.Block)
                        {
                            byte[] blockData = MakeBlockData(ci.GetDataBlock(page));
                            System.Array.Copy(blockData, 0, rawData, next, blockData.Length);
                            next += blockData.Length;
                        }
                    }
                }
            }

            return new NvmByteStream(rawData);
        }
		/// <summary>
		/// WARNING... changes to this method have serious CRC implications.  
		/// This method is called from several key places...
		/// -Call from the FLASH DLL when attempting to download.  This is hit by pretty much all LorveRia
		///  programs to allow downloading data to the device.
		/// -Internal calls in the generation of an LTPROD file.
		/// -Call to restore an LTPROD file (in Minhal as well as the FLASH tools).
		/// </summary>
		/// <param name="rawNvmDataBytes">The raw NVM dump data from either third party source, loaded from LTPROD, or a product section of a device.</param>
		internal void SetUserByteStream( byte[] rawNvmDataBytes )
		{
			// Bytes are consumed strictly in the order that GetUserByteStream writes them. First
			// come global commands by ascending code, then each page's paged commands by ascending
			// code. Reordering either loop would shift every later value and change the LTPROD
			// CRC.
			int nextByteToStrip = 0;

            // A shorter array is accepted, but it throws IndexOutOfRange partway through if the
            // defined commands need more bytes than were supplied. In that case the commands
            // before the failure keep their new values.
            if (rawNvmDataBytes.Length > this.maxNvmDataBytes)
            {
                throw new System.ArgumentException( "Internal Error: SetUserByteStream() passed an array of NVM data that exceeds the maxNvmDataBytes supported for this device.", "rawNvmDataBytes" );
            }

		

            for (int cmd = 0; cmd < 256; cmd++)
            {
                Ltcg1CommandInfo ci = CommandDefined(cmd) ? FetchCommand(cmd) : null;
                // command info may be null if the command has not been defined in the LorveRia resource file.  But the command still exists in the NVM image and 
                // we still need to validate it (or have it be included in LTProd)
                if (ci != null && ci.Global && ci.UserNvm)
                {

                    if (ci.DataType == PMBusDataType.Byte)
                    {
                        ci.SetDataByte(rawNvmDataBytes[nextByteToStrip++]);						// Byte on both systems is a single byte... assign it and move on
                    }
                    if (ci.DataType == PMBusDataType.Word)
                    {
                        // raw NVM words are stored high byte first
                        ushort wordData = (ushort)((rawNvmDataBytes[nextByteToStrip++] << 8) | (rawNvmDataBytes[nextByteToStrip++]));
                        ci.SetDataWord(wordData);
                    }
                    if (ci.DataType == PMBusDataType.Block)
                    {   // we could (should?) check tcb to make sure the data is right, but since data is right devices could (and do) have different upper limits

                        // A length byte of zero stores null rather than an empty array.
                        // MakeBlockData turns null back into the single byte 0.
                        ci.SetDataBlock(StripBlockData(rawNvmDataBytes, ref nextByteToStrip));
                    }
                }
            }

            // now rip over each page for paged commnds
            for (int page = 0; page < nPages; page++)
            {

                for (int cmd = 0; cmd < 256; cmd++)
                {
                    Ltcg1CommandInfo ci = CommandDefined(cmd) ? FetchCommand(cmd) : null;

                    // command info may be null if the command has not been defined in the LorveRia resource file.  But the command still exists in the NVM image and 
                    // we still need to validate it (or have it be included in LTProd)
                    if (ci != null && !ci.Global && ci.UserNvm)
                    {

                        if (ci.DataType == PMBusDataType.Byte)
                        {
                            ci.SetDataByte(rawNvmDataBytes[nextByteToStrip++], page);						// Byte on both systems is a single byte... assign it and move on
                        }
                        if (ci.DataType == PMBusDataType.Word)
                        {
                            // The high byte comes first, the same as for global words.
                            ushort wordData = (ushort)((rawNvmDataBytes[nextByteToStrip++] << 8) | (rawNvmDataBytes[nextByteToStrip++]));
                            ci.SetDataWord(wordData, page);
                        }
                        if (ci.DataType == PMBusDataType.Block)
                        {
                            ci.SetDataBlock(StripBlockData(rawNvmDataBytes, ref nextByteToStrip), page);
                        }
                    }
                }
            }

		}  // SetUserByteStream(byte[])


		/// <summary>
		/// This method sets our user NVM array from a complete array of <i>all</i> Nvm commands.  This would be
		/// all user parameters as well as all manufacturing NVM commands.
		/// </summary>
		/// <param name="rawNvmDataBytes">The raw NVM dump data from either third party source, loaded from LTPROD, or a product section of a device. This should include all commands regardless of if they
        /// are mapped into mirrored NVM.</param>
		internal void SetAllByteStream( byte[] rawNvmDataBytes )
		{
		
            // Each page in the dump is 32 bytes, the 31 data bytes plus a CRC byte. The CRC byte
            // of each page is dropped so the block matches the 31-bytes-per-page layout that
            // SetUserByteStream expects.
            byte [] userBlock = new byte[31 * nNvmPages];

            // This skips the pages ahead of the user data. With the default StartNvmUserPages of
            // 2, copying starts at byte 64. The source array must hold at least (start +
            // nNvmPages) * 32 bytes or Array.Copy throws.
            for (int p = 0; p < nNvmPages; p++)
            {
                System.Array.Copy(rawNvmDataBytes, (startNvmUserPages + p) * 32, userBlock, p * 31, 31);
            }
     

            SetUserByteStream(userBlock);
		}  // SetAllByteStream(byte[])


		/// <summary>
		/// Every OBDEREN device will have a custom implementation of this method.  It merely fills in our
		/// array for us.
		/// </summary>
		/// <param name="nth">The index to assign.</param>
		/// <param name="commandName">Descriptive name for command.</param>
		/// <param name="location">Actual command byte.</param>
        /// <param name="dataInfoWord">Data word, to allow both type length checking as well as access rights checking.</param>
        protected void AddCommand( int nth, string commandName, int location, UInt16 dataInfoWord )
		{
			// Slots must be filled in ascending location order, because lookups use binary search
			// over this array.
			this.definedCommands[ nth ] = new Ltcg1CommandInfo( commandName,
                location, nPages, dataInfoWord, _checkTypes );
            this.definedCommands[nth].Parent = this;
		}  // AddCommand
			
        /// <summary>
        /// Adds a block command.
        /// </summary>
        /// <param name="nth">The index to assign.</param>
        /// <param name="commandName">Descriptive name for command.</param>
        /// <param name="location">Actual command byte.</param>
        /// <param name="dataInfoWord">Data word, to allow both type length checking as well as access rights checking.</param>
        /// <param name="maxBlockLength">Maximum length of the block.</param>
        protected void AddCommand( int nth, string commandName, int location, UInt16 dataInfoWord, int maxBlockLength )
		{
			this.definedCommands[ nth ] = new Ltcg1CommandInfo( commandName,
                location, this.nPages, dataInfoWord, maxBlockLength, _checkTypes ); 
            this.definedCommands[nth].Parent = this;
		}  // AddCommand

        protected void AddCommand( int nth, string commandName, int location, UInt16 dataInfoWord, int [] maxBlockLength )
		{
			this.definedCommands[ nth ] = new Ltcg1CommandInfo( commandName,
                location, this.nPages, dataInfoWord, maxBlockLength, _checkTypes );
            this.definedCommands[nth].Parent = this;
		}  // AddCommand

        /// <summary>
        /// Variant of adding a command that includes commandRxInfo.
        /// </summary>
        /// <param name="nth"></param>
        /// <param name="commandName"></param>
        /// <param name="location"></param>
        /// <param name="dataInfoWord"></param>
        /// <param name="commandRxInfo"></param>
        protected void AddCommand1( int nth, string commandName, int location, UInt16 dataInfoWord, byte commandRxInfo )
        {
            this.definedCommands[ nth ] = new Ltcg1CommandInfo( commandName,
                location, this.nPages, dataInfoWord, _checkTypes );
            this.definedCommands[ nth ].CommandRxInfo = new Ltcg1CommandRxInfo( commandRxInfo );
            this.definedCommands[nth].Parent = this;
        }  // AddCommand

        /// <summary>
        /// Variant of adding a command that includes commandRxInfo and maxBlockLength.
        /// </summary>
        /// <param name="nth"></param>
        /// <param name="commandName"></param>
        /// <param name="location"></param>
        /// <param name="dataInfoWord"></param>
        /// <param name="commandRxInfo"></param>
        protected void AddCommand1( int nth, string commandName, int location, UInt16 dataInfoWord, byte commandRxInfo, int maxBlockLength )
        {
            this.definedCommands[ nth ] = new Ltcg1CommandInfo( commandName,
                location, this.nPages, dataInfoWord, maxBlockLength, _checkTypes);
            this.definedCommands[ nth ].CommandRxInfo = new Ltcg1CommandRxInfo( commandRxInfo );
            this.definedCommands[nth].Parent = this;
        }  // AddCommand

        /// <summary>
        /// Variant of adding a command that includes comandRx and maxBlockLength.
        /// </summary>
        /// <param name="nth"></param>
        /// <param name="commandName"></param>
        /// <param name="location"></param>
        /// <param name="dataInfoWord"></param>
        /// <param name="commandRxInfo"></param>
        protected void AddCommand1( int nth, string commandName, int location, UInt16 dataInfoWord, byte commandRxInfo, int [] maxBlockLength )
        {
            this.definedCommands[ nth ] = new Ltcg1CommandInfo( commandName,
                location, this.nPages, dataInfoWord, maxBlockLength, _checkTypes);
            this.definedCommands[nth].CommandRxInfo = new Ltcg1CommandRxInfo( commandRxInfo );
            this.definedCommands[nth].Parent = this;
        }  // AddCommand


        /// <summary>
        /// The slot at nth must already have been filled by AddCommand, or this throws a
        /// NullReferenceException.
        /// </summary>
        protected void AddRemappedNvmData(int nth, int page, string remappedCommandName, int remappedCommandPage )
        {
            this.definedCommands[nth].AddRemappedNvmData(page, remappedCommandName, remappedCommandPage);
        }

	    /// <summary>
	    /// CommandDefined() allows us to check if the ObderenCommand we are passed 
	    /// is defined.  We do this by actually checking our dictionary.
	    /// </summary>
	    /// <param name="commandLocation">The command byte of the PM Bus command.</param>
	    /// <returns> true/false respectively if command is defined.</returns>
	    public bool CommandDefined(int commandLocation)
	    {
            // return false if not defined
            return System.Array.BinarySearch(definedCommands, commandLocation) >= 0;
	    }  // CommandDefined	

	    /// <summary>
	    /// Returns true if the command is paged.
	    /// </summary>
	    /// <param name="commandLocation"></param>
	    /// <returns></returns>
	    public bool CommandPaged(int commandLocation)
	    {
            // This throws for an undefined command instead of returning false.
            return !FetchCommand(commandLocation).Global;
	    }

	    /// <summary>
	    /// CommandType returns the PMBusCommands.DataType for the passed PM Bus command.  This will
	    /// given the user an idea of what type of data member to use alongside the command byte.
	    /// </summary>
	    /// <param name="commandLocation"></param>
	    /// <returns>PMBusCommands.DataType, using the 3 member enumeration scheme outlined in
	    /// PMBusCommands.</returns>
	    public PMBusDataType CommandType(int commandLocation)
	    {
	        return FetchCommand(commandLocation).DataType;
	    }  // CommandlType

	    public int MaximumBlockLength(int commandLocation)
	    {
            return FetchCommand(commandLocation).GetMaxBlockLength();
	    }

	    public int MaximumBlockLength(int commandLocation, byte page)
	    {
	        return FetchCommand(commandLocation).GetMaxBlockLength(page);
	    }

	    public int NPages
	    {
	        get { return nPages; }
	    }

	    #region get and set calls
		/// <summary>
		/// GetDataByte() returns the byte for the passed PM Bus command code.  It then
		/// passes off this work to a class specific implementation of our AbstractCommanderInfo.
		/// </summary>
		/// <param name="commandLocation"></param>
		/// <returns>the byte value for the passed in command.</returns>
		public byte GetCommandByte( int commandLocation )
		{
			return this.FetchCommand( commandLocation).GetDataByte();
		}  // GetDataByte


		public byte GetCommandByte( int commandLocation, byte page )
		{
			return this.FetchCommand( commandLocation).GetDataByte( page );
		}  // GetDataByte


		/// <summary>
		/// GetDataWord() returns the 16 bit word for the passed PM Bus command code.  It then
		/// passes off this work to a class specific implementation of our AbstractCommanderInfo.
		/// </summary>
		/// <param name="commandLocation"></param>
		/// <returns>the 16 bit word.</returns>
		public ushort GetCommandWord( int commandLocation )
		{
			return this.FetchCommand( commandLocation).GetDataWord();
		}  // GetDataWord


		public ushort GetCommandWord( int commandLocation, byte page )
		{
			return this.FetchCommand( commandLocation).GetDataWord( page );
		}  // GetDataWord


		/// <summary>
		/// GetDataBlock() returns the macro PM Bus block for the passed PM Bus command code.  
		/// It then passes off this work to a class specific implementation of our AbstractCommanderInfo.
		/// </summary>
		/// <param name="commandLocation"></param>
		/// <returns>the macro array byte[] of length MAXBLOCKLENGTH</returns>
		public byte[] GetCommandBlock( int commandLocation )
		{
			return this.FetchCommand( commandLocation).GetDataBlock();
		}  // GetDataBlock


		public byte[] GetCommandBlock( int commandLocation, byte page )
		{
			return this.FetchCommand( commandLocation).GetDataBlock( page );
		}  // GetDataBlock


		/// <summary>
		/// SetDataByte() takes in the command code that we are to be setting and the actual 
		/// byte data that we want to be setting.  We use the specified definedCommands[ index ]
		/// class specific implementation to this work for us, making sure that it is of the
		/// byte type.
		/// </summary>
		/// <param name="commandLocation">PM Bus command code that we are to set</param>
		/// <param name="data">The byte data that we are to set</param>
		public void SetCommandByte( int commandLocation, byte data )
		{
			this.FetchCommand( commandLocation).SetDataByte( data );
		}  // SetDataByte


		public void SetCommandByte( int commandLocation, byte page, byte data )
		{
			this.FetchCommand( commandLocation).SetDataByte( data, page );
		}  // SetDataByte


		/// <summary>
		/// SetDataWord() takes in the command code that we are to be setting and the actual 
		/// byte data that we want to be setting.  We use the specified definedCommands[ index ]
		/// class specific implementation to this work for us, making sure that it is of the
		/// byte type.
		/// </summary>
		/// <param name="commandLocation">PM Bus command code that we are to set</param>
		/// <param name="data">The data word that we are to set</param>
		public void SetCommandWord( int commandLocation, ushort data )
		{
			this.FetchCommand( commandLocation).SetDataWord( data );
		}  // SetDataWord


		public void SetCommandWord( int commandLocation, byte page, ushort data )
		{
			this.FetchCommand( commandLocation).SetDataWord( data, page );
		}  // SetDataWord


		/// <summary>
		/// SetDataBlock() takes in the command code that we are to be setting and the actual 
		/// byte data that we want to be setting.  We use the specified definedCommands[ index ]
		/// class specific implementation to this work for us, making sure that it is of the
		/// byte type.
		/// </summary>
		/// <param name="commandLocation">PM Bus command code that we are to set</param>
		/// <param name="data">The data block that we are to set</param>
        public void SetCommandBlock( int commandLocation, byte [] data )
		{
			this.FetchCommand( commandLocation).SetDataBlock( data );
		}  // SetDataBlock


		public void SetCommandBlock( int commandLocation, byte page, byte[] data )
		{
			this.FetchCommand( commandLocation).SetDataBlock( data, page );
		}  // SetDataBlock



		/// <summary>
		/// GenerateLtProdFile() generates an LTPROD file for the caller.  LTPROD contains only
		/// user commands from the NVM image.
		/// </summary>
		/// <param name="allNvmDumpData">Data comprising the full NVM dump for the device (256 words).  The mirrored
        /// user data should be defined in the standard LTP file format (byte order and word order).</param>
		/// <param name="fileName">Path string for file that we are to write.</param>
		/// <remarks>LtProdDataModelNumber and LtProdModelRevision must have been set prior to calling.  This class does not track the device type and can have NO possibility of
        /// determining what the chip model or revision should be (even for pseudo-devices).  Only the individual console software has enough information on the chip to determine what
        /// these properties should be set to.</remarks>
		public void GenerateLtProdFile( ushort[] allNvmDumpData, string fileName )
		{

			// First we use allNvmDumpData (read in by our caller) to set our user NVM
			WordData wordResults = new WordData( allNvmDumpData );
            wordResults.BigEndean = false;

            this.ltprodCRC = new LtprodCrc();

            // Little-endian byte order is used so the flattened dump lines up with the raw NVM
            // bytes. With a 256-word input this yields the 512 bytes checked below.
            byte[] dumpData = wordResults.ByteData;

            if (dumpData.Length != 512)
            {
                throw new System.ArgumentOutOfRangeException("allNvmDumpData", "AllNvmDumpData parameter should be 256 word array.  Only a 480 byte array is used to load the device (in 31 byte chunks with CRC plus 1 byte blank), so this parameter is almost twice to big to catch issues with accidentally getting a byte count instead of a word count.");
            }


            // feature buffer should have all user data starting at page 2 and it is also before any extra space used for migration.  If the feature buffer has CRC errors then we should see those.
            byte[] dumpUserBlock = new byte[nNvmPages*32];
            // User data begins StartNvmUserPages 32-byte pages in, which is byte 64 for the
            // default of 2.
            System.Array.Copy(dumpData, startNvmUserPages * 32, dumpUserBlock, 0, dumpUserBlock.Length);

            Crc8Calculator crc = new Crc8Calculator();

            // Each page carries its own CRC byte, so a clean image makes the CRC8 over the whole
            // block come out to zero. A nonzero result means at least one page is corrupt, and the
            // method stops before any file is opened.
            if (crc.Calculate(dumpUserBlock) != 0)
            {
                throw new System.ApplicationException("Unable to generate LTPROD file because data in flash (or the stored dump) appears to have a CRC error.");
            }

            byte[] rawMergeData = new byte[maxNvmDataBytes];

            // convert to 31 byte format (strip off per page CRC).
            for (int p = 0; p < nNvmPages; p++)
            {
                // This drops the 32nd byte of every page, which is its CRC. For example, page 1
                // bytes 32..62 land at 31..61 and byte 63 is discarded. The result matches the
                // 31-bytes-per-page layout that SetUserByteStream expects.
                System.Array.Copy(dumpUserBlock, p * 32, rawMergeData, p * 31, 31);
            }

            this.SetUserByteStream(rawMergeData);

			// The file is opened only after the CRC check passes. Any write failure is wrapped in
			// an ApplicationException, and the finally block always closes the file.
			StreamWriter ltprod = new StreamWriter( fileName, false, Encoding.ASCII );

            DateTime cdt = DateTime.UtcNow;

	        try
	        {
                // This takes in user information and then calculates the 
                // CRC that is used for the LTPROD emission.
                // add all comands to calculate the crc
                for (int cmd = 0; cmd < 256; cmd++)
                {
                    Ltcg1CommandInfo ci = this.CommandDefined(cmd) ? this.FetchCommand(cmd) : null;
                    Ltcg1CommandRxInfo rx = ci != null ? ci.CommandRxInfo : null;
                    // Despite the name, a value of true means the command is included in the CRC.
                    // Commands whose receive info says they are not writable are dropped from it.
                    // Commands with no receive info are kept.
                    bool isReadOnly = true;

                    // commands whose meta-data says they are not writable are left out of the CRC
                    if (rx != null && !rx.IsWritable)       // these are set externally, no way to know easily from NVM map if it is safe to change
                        isReadOnly = false;  

                    if (ci != null && ci.IsUserNvm  && isReadOnly)
                    {
                        if (ci.Global)
                        {
                            CalculateCrc(ci);
                        }
                        else
                        {
                            // Only the first userPages pages are hashed. This may be fewer or more
                            // than the pages the command stores.
                            for (int page = 0; page < userPages; page++)
                            {
                                CalculateCrc(ci, page);
                            }
                        }
                    }
                }

		        ltprod.WriteLine("; LTPROD.TXT  LorveRia PMBus/I2C generic configuration data.");

		        // The same CRC appears in both the header and the USER_CRC line. It covers exactly
		        // the lines that are emitted, so the CRC filter and the emission filter must stay
		        // in agreement.
		        ltprod.WriteLine("HEADER_VERSION, 4, CRC32, 0x{0:x8}", ltprodCRC.Crc);

		        ltprod.WriteLine("; Below are values to initialize the demo board on power up. Unless stated otherwise,");
		        ltprod.WriteLine("; all commands pertain to the PMBus device only and do not affect the DC1613.");
		        ltprod.WriteLine("USER_DATA, {0}", LtProdDataUser );
                // The time is UTC. DayOfYear runs from 1 to 366 and nothing is zero-padded. For
                // example, 5 Feb 2020 at 09:03:07 becomes 2020.36.9.3.7.
                ltprod.WriteLine("{0}.{1}.{2}.{3}.{4}", cdt.Year, cdt.DayOfYear, cdt.Hour, cdt.Minute, cdt.Second);
		        ltprod.WriteLine("; Format is yyyy.d.h.m.s (year . day of that year . hour . minute . second)");

                ltprod.WriteLine("MODEL_NUMBER, {0}", LtProdDataModelNumber);

                // SiliconRevision is abstract, so each device supplies its revision here.
                ltprod.WriteLine("MODEL_REVISION, {0}", SiliconRevision);

                ltprod.WriteLine("USER_CRC, 0x{0:x8}", ltprodCRC.Crc);

		        ltprod.WriteLine("");

                // now emit every user command; commands that are not writable (or beyond the command byte range) are skipped
                for (int cmd = 0; cmd < 512; cmd++)
                {
                    Ltcg1CommandInfo ci = this.CommandDefined(cmd) ? this.FetchCommand(cmd) : null;
                    Ltcg1CommandRxInfo rx = ci != null ? ci.CommandRxInfo : null;
                    bool commentCommand = false;

                    if (rx != null && !rx.IsWritable)
                        commentCommand = true;

                    if (cmd >= 256)
                        commentCommand = true;

                    if (ci != null && ci.IsUserNvm)
                    {
                        if (ci.Global)
                        {
                            WriteLtProdLine(ltprod, ci, commentCommand);
                        }
                        else
                        {
                            for (int page = 0; page < userPages; page++)
                            {
                                WriteLtProdLine(ltprod, ci, commentCommand, page);
                            }
                        }
                    }
                }
	        }
	        catch (Exception e)
	        {
	            throw new System.ApplicationException("Unable to create and/or write to the LTPROD file.", e);
	        }
	        finally
	        {
	            ltprod.Close();
	        }
		}  // GenerateLtProdFile


        internal Ltcg1CommandInfo [] DefinedCommands
        {
            get { return definedCommands; }
            set { definedCommands = value; }
	    }

	    /// <summary>
	    /// This value tells us how many NVM pages precede the user data in a full NVM dump.  The NVM control calls need to ignore these pages
	    /// and record how many pages of offset they have.  This variable tracks that.
	    /// </summary>
	    public int StartNvmUserPages
	    {
	        get { return startNvmUserPages; }
	        set
	        {
	            if (value < 0) { throw new ArgumentException("StartNvmUserPages must be >= 0!"); }
                // The user pages and the skipped offset together must fit in 15 pages.
                if (value + nNvmPages > 15)
	            {
	                throw new ArgumentException("Too many pages have been defined for the device, relative to the offset being skipped at the start.");
	            }
	            startNvmUserPages = value;
	        }

	    }

        /// <summary>
        /// This is the userPages value that is a direct replacement for the internal private nPages for users and the UI.
        /// </summary>
        public int UserPages
        {
            get { return userPages; }
        }

        private string ltProdDataUser;
	    public string LtProdDataUser
	    {
	        get { return ltProdDataUser; }
	        set { ltProdDataUser = value; }
	    }

        private string ltProdDataModelNumber;
	    public string LtProdDataModelNumber
	    {
	        get { return ltProdDataModelNumber; }
	        set { ltProdDataModelNumber = value; }
	    }

        public abstract string SiliconRevision { get; }

	    #endregion paged and non-paged get's

		#endregion

	    private static string ReworkCommandName(Ltcg1CommandInfo ci)
        {
            return ci.EffectiveName;
        }
        private static void WriteLtProdLine( TextWriter ltprodFile, Ltcg1CommandInfo ci, bool commentCommand )
        {
            // Suppressed commands write nothing at all, not even a commented-out line. Block
            // commands are never written to LTPROD.
            if (commentCommand) return ;

            if (ci.DataType == PMBusDataType.Byte)
            {
                ltprodFile.WriteLine("WRITE_BYTE, {0}, {1}, ; {2}", ci.CommandLocation, ci.GetDataByte(), ReworkCommandName( ci ) );
            }
            if (ci.DataType == PMBusDataType.Word)
            {
                ltprodFile.WriteLine("WRITE_WORD, {0}, {1}, ; {2}", ci.CommandLocation, ci.GetDataWord(), ReworkCommandName( ci ) );
            }
        }
        private static void WriteLtProdLine(TextWriter ltprodFile, Ltcg1CommandInfo ci, bool commentCommand, int page)
        {
            // Funky rework to avoid boatloads of comments bloating LTPROD
            string commandName = string.Format("{0}[{1}]", ReworkCommandName( ci ), page);
            if (commentCommand) return;

            if (ci.DataType == PMBusDataType.Byte)
            {
                ltprodFile.WriteLine("WRITE_BYTE, {0}, {1}, ; {2}", ci.CommandLocation, ci.GetDataByte(page), commandName );
            }
            if (ci.DataType == PMBusDataType.Word)
            {
                ltprodFile.WriteLine("WRITE_WORD, {0}, {1}, ; {2}", ci.CommandLocation, ci.GetDataWord(page), commandName );
            }

        }
        /// <summary>
        /// Simple calculateCrc method that calculates the CRC based on the input
        /// commander info family.
        /// </summary>
        private void CalculateCrc(Ltcg1CommandInfo ci)
        {
            if (ci.DataType == PMBusDataType.Byte)
            {
                // Only the low 8 bits of the location go into the CRC.
                this.ltprodCRC.AddByte((byte)(ci.CommandLocation & 0x00FF));
                this.ltprodCRC.AddByte(ci.GetDataByte());
            }
            if (ci.DataType == PMBusDataType.Word)
            {
                this.ltprodCRC.AddByte((byte)(ci.CommandLocation & 0x00FF));
                // The low byte goes first, which is the reverse of the NVM packing order. Swapping
                // the order would change every LTPROD CRC.
                this.ltprodCRC.AddByte((byte)(ci.GetDataWord() & 0x00FF));						// assume little endean... byteData[0]
                this.ltprodCRC.AddByte((byte)((ci.GetDataWord() >> 8) & 0x00FF));		// assume little endean
            }
        }   // end calculateCRC
        private void CalculateCrc(Ltcg1CommandInfo ci, int page)
        {
            if (ci.DataType == PMBusDataType.Byte)
            {
                this.ltprodCRC.AddByte((byte)(ci.CommandLocation & 0x00FF));
                this.ltprodCRC.AddByte(ci.GetDataByte(page));
            }
            if (ci.DataType == PMBusDataType.Word)
            {
                this.ltprodCRC.AddByte((byte)(ci.CommandLocation & 0x00FF));
                // The paged form uses the same low-byte-first order as the global one.
                this.ltprodCRC.AddByte((byte)(ci.GetDataWord(page) & 0x00FF));						// assume little endean... byteData[0]
                this.ltprodCRC.AddByte((byte)((ci.GetDataWord(page) >> 8) & 0x00FF));		// assume little endean
            }
        }   // end calculateCRC
	}  // end class
}  // end namespace
