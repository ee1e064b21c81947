/*
 * Holds a device's table of PMBus command settings and converts it to and from a packed user-NVM
 * byte image and an LtProd script file. Subclasses fill the table through AddCommand or
 * AddCommand1, and every lookup then finds entries by binary search on command location.
 * GetUserByteStream and SetUserByteStream walk the same order, global commands at locations 0 to
 * 255 and then paged commands once per page, so an image written by one reads back through the
 * other. GenerateLtProdFile validates a raw NVM dump, loads it through SetUserByteStream,
 * accumulates a CRC in the ltprodCRC field and writes the script.
 */
using Linear.common.mh;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
namespace Linear.ixteno.fenvanix.common
{
	using LabInterfaces = Linear.common.mh.LabInterfaces;
	using PMBus = Linear.common.mh.PMBus;
	public abstract class NvmPackingBase : LabInterfaces.IPMBusDeviceCommandInformation
	{
		/// <summary>
		/// Number of pages each paged command holds a value for; it drives the per-page loops and
		/// is passed to every CommandInfo.
		/// </summary>
		private readonly int nPages;

		/// <summary>
		/// Indexed by the nth argument of AddCommand, but searched by location, so entries must sit
		/// in ascending location order for the binary search to work.
		/// </summary>
		private CommandInfo[] definedCommands;

		/// <summary>
		/// User bytes available across all NVM pages: 31 per page.
		/// </summary>
		private readonly int maxNvmDataBytes;

		private readonly int nNvmPages;

		/// <summary>
		/// Replaced on each GenerateLtProdFile call and fed by both CalculateCrc overloads, so the
		/// CRC covers only that call's commands.
		/// </summary>
		private LabInterfaces.LtprodCrc ltprodCRC;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal NvmPackingBase(int nPages, int nDefinedCommands, int nNvmPages)
		{
			this.nPages = nPages;
			// For example, 4 NVM pages give 124 user bytes; the 32nd byte of each page is not user
			// data.
			maxNvmDataBytes = nNvmPages * 31;
			definedCommands = new CommandInfo[nDefinedCommands];
			this.nNvmPages = nNvmPages;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CommandInfo FetchCommand(int location)
		{
			// Array.BinarySearch compares each CommandInfo against the int location and returns a
			// negative index when no entry matches.
			int index = Array.BinarySearch(definedCommands, location);
			if (index < 0)
			{
				// Every public getter and setter below reaches the table through this method, so
				// an undefined location raises this exception from all of them.
				throw new ApplicationException("The requested command is not defined.");
			}
			return definedCommands[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] StripBlockData(byte[] dataBytes, ref int position)
		{
			byte[] result = null;
			// The first byte is the block length. A zero length returns null after advancing
			// position past that one byte; for example [3, a, b, c] returns three bytes and
			// advances position by 4.
			int blockLength = dataBytes[position++];
			if (blockLength > 0)
			{
				result = new byte[blockLength];
				Array.Copy(dataBytes, position, result, 0, result.Length);
				position += result.Length;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] MakeBlockData(byte[] blockData)
		{
			// Produces the layout StripBlockData reads: a length byte followed by the data. A null
			// block packs to the single byte 0, and a two-byte block packs to [2, x, y].
			int packedLength = 1;
			if (blockData != null)
			{
				packedLength += blockData.Length;
			}
			byte[] packed = new byte[packedLength];
			packed[0] = (byte)(packed.Length - 1);
			if (blockData != null)
			{
				Array.Copy(blockData, 0, packed, 1, blockData.Length);
			}
			return packed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PMBus.NvmByteStream GetUserByteStream()
		{
			// Unused space stays filled with the padding value 170. The packed commands must fit
			// in maxNvmDataBytes, otherwise an array write fails.
			byte[] image = new byte[maxNvmDataBytes];
			for (int i = 0; i < image.Length; i++)
			{
				image[i] = 170;
			}
			int position = 0;
			int location = 0;
			// The first pass packs global commands only, in ascending location order; commands
			// without the UserNvm flag take no space.
			while (location < 256)
			{
				CommandInfo commandInfo = (!CommandDefined(location)) ? null : FetchCommand(location);
				if (commandInfo != null && commandInfo.Global && commandInfo.UserNvm)
				{
					if (commandInfo.DataType == LabInterfaces.PMBusDataType.Byte)
					{
						// The three type tests are separate ifs, but each command has a single
						// DataType, so at most one branch runs.
						image[position++] = commandInfo.GetDataByte();
					}
					if (commandInfo.DataType == LabInterfaces.PMBusDataType.Word)
					{
						ushort dataWord = commandInfo.GetDataWord();
						// Words are stored high byte first, so 0x1234 becomes 0x12, 0x34.
						image[position++] = (byte)(dataWord >> 8);
						image[position++] = (byte)dataWord;
					}
					if (commandInfo.DataType == LabInterfaces.PMBusDataType.Block)
					{
						byte[] blockBytes = MakeBlockData(commandInfo.GetDataBlock());
						Array.Copy(blockBytes, 0, image, position, blockBytes.Length);
						position += blockBytes.Length;
					}
				}
				location++;
			}
			// The second pass repeats the full location scan once per page, so all of page 0's
			// paged values come before page 1's.
			for (int page = 0; page < nPages; page++)
			{
				int pagedLocation = 0;
				while (pagedLocation < 256)
				{
					CommandInfo pagedCommandInfo = (!CommandDefined(pagedLocation)) ? null : FetchCommand(pagedLocation);
					if (pagedCommandInfo != null && !pagedCommandInfo.Global && pagedCommandInfo.UserNvm)
					{
						if (pagedCommandInfo.DataType == LabInterfaces.PMBusDataType.Byte)
						{
							image[position++] = pagedCommandInfo.GetDataByte(page);
						}
						if (pagedCommandInfo.DataType == LabInterfaces.PMBusDataType.Word)
						{
							ushort pagedDataWord = pagedCommandInfo.GetDataWord(page);
							image[position++] = (byte)(pagedDataWord >> 8);
							image[position++] = (byte)pagedDataWord;
						}
						if (pagedCommandInfo.DataType == LabInterfaces.PMBusDataType.Block)
						{
							byte[] pagedBlockBytes = MakeBlockData(pagedCommandInfo.GetDataBlock(page));
							Array.Copy(pagedBlockBytes, 0, image, position, pagedBlockBytes.Length);
							position += pagedBlockBytes.Length;
						}
					}
					pagedLocation++;
				}
			}
			return new PMBus.NvmByteStream(image);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetUserByteStream(byte[] rawNvmDataBytes)
		{
			int position = 0;
			// Only a longer array is rejected here; a shorter array fails during reading if the
			// commands need more bytes than it holds.
			if (rawNvmDataBytes.Length > maxNvmDataBytes)
			{
				throw new ArgumentException("Too many NVM data bytes.", "rawNvmDataBytes");
			}
			// Reads in exactly the order GetUserByteStream writes: global commands first, then
			// paged commands page by page.
			for (int location = 0; location < 256; location++)
			{
				CommandInfo commandInfo = (!CommandDefined(location)) ? null : FetchCommand(location);
				if (commandInfo != null && commandInfo.Global && commandInfo.UserNvm)
				{
					if (commandInfo.DataType == LabInterfaces.PMBusDataType.Byte)
					{
						commandInfo.SetDataByte(rawNvmDataBytes[position++]);
					}
					if (commandInfo.DataType == LabInterfaces.PMBusDataType.Word)
					{
						// C# evaluates the left operand first, so the first byte becomes the high
						// byte: 0x12, 0x34 gives 0x1234.
						ushort data = (ushort)((rawNvmDataBytes[position++] << 8) | rawNvmDataBytes[position++]);
						commandInfo.SetDataWord(data);
					}
					if (commandInfo.DataType == LabInterfaces.PMBusDataType.Block)
					{
						// Position is passed by reference so the length byte and the block data
						// are both consumed.
						commandInfo.SetDataBlock(StripBlockData(rawNvmDataBytes, ref position));
					}
				}
			}
			for (int page = 0; page < nPages; page++)
			{
				int pagedLocation = 0;
				while (pagedLocation < 256)
				{
					CommandInfo pagedCommandInfo = (!CommandDefined(pagedLocation)) ? null : FetchCommand(pagedLocation);
					if (pagedCommandInfo != null && !pagedCommandInfo.Global && pagedCommandInfo.UserNvm)
					{
						if (pagedCommandInfo.DataType == LabInterfaces.PMBusDataType.Byte)
						{
							pagedCommandInfo.SetDataByte(rawNvmDataBytes[position++], page);
						}
						if (pagedCommandInfo.DataType == LabInterfaces.PMBusDataType.Word)
						{
							ushort pagedData = (ushort)((rawNvmDataBytes[position++] << 8) | rawNvmDataBytes[position++]);
							pagedCommandInfo.SetDataWord(pagedData, page);
						}
						if (pagedCommandInfo.DataType == LabInterfaces.PMBusDataType.Block)
						{
							pagedCommandInfo.SetDataBlock(StripBlockData(rawNvmDataBytes, ref position), page);
						}
					}
					pagedLocation++;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetUserByteStream(PMBus.NvmByteStream byteStream)
		{
			// Unwraps the stream's bytes and applies the same length check and ordering.
			SetUserByteStream(byteStream.DataBytes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void AddCommand(int nth, string commandName, int location, ushort dataInfoWord)
		{
			// Stores into slot nth without checking whether the slot is already filled or whether
			// the location order still holds.
			definedCommands[nth] = new CommandInfo(commandName, location, nPages, dataInfoWord);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void AddCommand(int nth, string commandName, int location, ushort dataInfoWord, int maxBlockLength)
		{
			definedCommands[nth] = new CommandInfo(commandName, location, nPages, dataInfoWord, maxBlockLength);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void AddCommand(int nth, string commandName, int location, ushort dataInfoWord, int[] maxBlockLength)
		{
			definedCommands[nth] = new CommandInfo(commandName, location, nPages, dataInfoWord, maxBlockLength);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void AddCommand1(int nth, string commandName, int location, ushort dataInfoWord, byte commandRxInfo)
		{
			// AddCommand1 also attaches a CommandRxInfo built from the given byte.
			// GenerateLtProdFile reads its IsWritable flag, while commands added without one are
			// treated as writable.
			definedCommands[nth] = new CommandInfo(commandName, location, nPages, dataInfoWord);
			definedCommands[nth].CommandRxInfo = new CommandRxInfo(commandRxInfo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void AddCommand1(int nth, string commandName, int location, ushort dataInfoWord, byte commandRxInfo, int maxBlockLength)
		{
			definedCommands[nth] = new CommandInfo(commandName, location, nPages, dataInfoWord, maxBlockLength);
			definedCommands[nth].CommandRxInfo = new CommandRxInfo(commandRxInfo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void AddCommand1(int nth, string commandName, int location, ushort dataInfoWord, byte commandRxInfo, int[] maxBlockLength)
		{
			definedCommands[nth] = new CommandInfo(commandName, location, nPages, dataInfoWord, maxBlockLength);
			definedCommands[nth].CommandRxInfo = new CommandRxInfo(commandRxInfo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CommandDefined(int commandLocation)
		{
			// A non-negative search result means an entry at this location exists.
			return Array.BinarySearch(definedCommands, commandLocation) >= 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CommandPaged(int commandLocation)
		{
			// Paged means not global; an undefined location throws through FetchCommand.
			return !FetchCommand(commandLocation).Global;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LabInterfaces.PMBusDataType CommandType(int commandLocation)
		{
			return FetchCommand(commandLocation).DataType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int MaximumBlockLength(int commandLocation)
		{
			// The overload without a page and the one with a page pass straight through to
			// CommandInfo; each overload pair below follows the same pattern.
			return FetchCommand(commandLocation).GetMaxBlockLength();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int MaximumBlockLength(int commandLocation, byte page)
		{
			return FetchCommand(commandLocation).GetMaxBlockLength(page);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte GetCommandByte(int commandLocation)
		{
			return FetchCommand(commandLocation).GetDataByte();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte GetCommandByte(int commandLocation, byte page)
		{
			return FetchCommand(commandLocation).GetDataByte(page);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ushort GetCommandWord(int commandLocation)
		{
			return FetchCommand(commandLocation).GetDataWord();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ushort GetCommandWord(int commandLocation, byte page)
		{
			return FetchCommand(commandLocation).GetDataWord(page);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] GetCommandBlock(int commandLocation)
		{
			return FetchCommand(commandLocation).GetDataBlock();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] GetCommandBlock(int commandLocation, byte page)
		{
			return FetchCommand(commandLocation).GetDataBlock(page);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCommandByte(int commandLocation, byte data)
		{
			FetchCommand(commandLocation).SetDataByte(data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCommandByte(int commandLocation, byte page, byte data)
		{
			FetchCommand(commandLocation).SetDataByte(data, page);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCommandWord(int commandLocation, ushort data)
		{
			FetchCommand(commandLocation).SetDataWord(data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCommandWord(int commandLocation, byte page, ushort data)
		{
			FetchCommand(commandLocation).SetDataWord(data, page);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCommandBlock(int commandLocation, byte[] data)
		{
			FetchCommand(commandLocation).SetDataBlock(data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCommandBlock(int commandLocation, byte page, byte[] data)
		{
			FetchCommand(commandLocation).SetDataBlock(data, page);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GenerateLtProdFile(ushort[] allNvmDumpData, string fileName)
		{
			// The words become bytes with the high byte first, so 256 words give the required 512
			// bytes.
			LabInterfaces.WordData wordData = new LabInterfaces.WordData(allNvmDumpData);
			wordData.BigEndean = true;
			byte[] byteData = wordData.ByteData;
			// The accumulator is reset before validation, so a failed call still leaves a fresh,
			// empty CRC.
			ltprodCRC = new LabInterfaces.LtprodCrc();
			if (byteData.Length != 512)
			{
				throw new ArgumentOutOfRangeException("allNvmDumpData", "The NVM dump must hold 512 bytes.");
			}
			byte[] nvmArea = new byte[nNvmPages * 32];
			// The NVM area starts at byte 64 of the dump. With 4 pages it spans bytes 64 to 191.
			Array.Copy(byteData, 64, nvmArea, 0, nNvmPages * 32);
			LabInterfaces.Crc8Calculator crc8Calculator = new LabInterfaces.Crc8Calculator();
			// The dump is accepted only when the CRC-8 over the whole area comes out zero.
			if (crc8Calculator.Calculate(nvmArea) != 0)
			{
				throw new ApplicationException("The NVM data CRC check failed.");
			}
			byte[] userBytes = new byte[maxNvmDataBytes];
			// Keeps the first 31 bytes of each 32-byte page and packs them contiguously, matching
			// the maxNvmDataBytes layout.
			for (int i = 0; i < nNvmPages; i++)
			{
				Array.Copy(nvmArea, i * 32, userBytes, i * 31, 31);
			}
			// Loading happens before the file is opened, so bad dump data throws without creating
			// or overwriting the output file.
			SetUserByteStream(userBytes);
			StreamWriter streamWriter = new StreamWriter(fileName, false, Encoding.ASCII);
			// The time is captured once so the CLASS line uses a single consistent timestamp.
			DateTime utcNow = DateTime.UtcNow;
			try
			{
				// The CRC pass uses the Nvm flag rather than UserNvm and skips commands whose
				// receive info marks them not writable. Paged commands contribute once per page,
				// in page order.
				for (int j = 0; j < 256; j++)
				{
					CommandInfo commandInfo = (!CommandDefined(j)) ? null : FetchCommand(j);
					CommandRxInfo commandRxInfo = (commandInfo != null) ? commandInfo.CommandRxInfo : null;
					bool includeInCrc = true;
					if (commandRxInfo != null && !commandRxInfo.IsWritable)
					{
						includeInCrc = false;
					}
					if ((commandInfo != null && commandInfo.Nvm) && includeInCrc)
					{
						if (commandInfo.Global)
						{
							CalculateCrc(commandInfo);
						}
						else
						{
							for (int k = 0; k < nPages; k++)
							{
								CalculateCrc(commandInfo, k);
							}
						}
					}
				}
				streamWriter.WriteLine("import LtProd2");

				// The CRC is complete before it is written here and again on the NVM_CRC line.
				streamWriter.WriteLine("EXPECTED_NVM_CRC={0:X4}", ltprodCRC.Crc);
				streamWriter.WriteLine("addMeasurements()");
				streamWriter.WriteLine("# write the expected result file:");
				streamWriter.WriteLine("#    [exp_pass_lo, exp_pass_hi, exp_value, precision, multiplier, is_returned_from_meas_func, data_type, format_string, units ]");
				streamWriter.WriteLine("log(LtProd2.fileEou, ['CLASS', 'PROD', {0:d4}, {1:d2}, {2:d2}, {3:d2}, {4:d2}])", new object[]
				{
					utcNow.Year,
					utcNow.DayOfYear,
					utcNow.Hour,
					utcNow.Minute,
					utcNow.Second
				});
				streamWriter.WriteLine("log(LtProd2.fileEou, ['TEST', 0, '222222f'])");
				streamWriter.WriteLine("# device settings");
				streamWriter.WriteLine("log(LtProd2.fileEou, ['REV', 0, '{0}'])", SiliconRevision);
				streamWriter.WriteLine("log(LtProd2.fileEou, ['NVM_CRC', 0, '{0:X4}'])", ltprodCRC.Crc);
				streamWriter.WriteLine("log(LtProd2.fileEou, ['OPERATION', 0, 'LtProd2', 0, 0, 0, 0, 2, '', ''])");
				// The scan runs to 511, but any location of 256 or above is marked as a comment,
				// and WriteLtProdLine writes nothing for marked commands. Only writable commands
				// below 256 therefore produce lines.
				for (int l = 0; l < 512; l++)
				{
					CommandInfo scriptCommandInfo = (!CommandDefined(l)) ? null : FetchCommand(l);
					CommandRxInfo scriptCommandRxInfo = (scriptCommandInfo != null) ? scriptCommandInfo.CommandRxInfo : null;
					bool commentCommand = false;
					if (scriptCommandRxInfo != null && !scriptCommandRxInfo.IsWritable)
					{
						commentCommand = true;
					}
					if (l >= 256)
					{
						commentCommand = true;
					}
					if (scriptCommandInfo != null && scriptCommandInfo.Nvm)
					{
						if (scriptCommandInfo.Global)
						{
							WriteLtProdLine(streamWriter, scriptCommandInfo, commentCommand);
						}
						else
						{
							for (int m = 0; m < nPages; m++)
							{
								WriteLtProdLine(streamWriter, scriptCommandInfo, commentCommand, m);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure while writing, including a missing command value, is wrapped in this
				// exception; the finally block still closes the file.
				throw new ApplicationException("Unable to write the LtProd file.", ex);
			}
			finally
			{
				streamWriter.Close();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ReworkCommandName(CommandInfo ci)
		{
			// Returns EffectiveName unchanged; both WriteLtProdLine overloads take command names
			// from here.
			return ci.EffectiveName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteLtProdLine(TextWriter ltprodFile, CommandInfo ci, bool commentCommand)
		{
			// Comment-marked commands produce no output at all. Block commands also fall through
			// both type tests and write nothing.
			if (commentCommand)
			{
				return;
			}
			if (ci.DataType == LabInterfaces.PMBusDataType.Byte)
			{
				// Bytes print as two hex digits and words as five, so a word 0x1234 appears as
				// 0x01234. The ninth field is 0 for a byte and 1 for a word.
				ltprodFile.WriteLine("log(LtProd2.fileEou, ['NVM_PACKING', 0x{0:X2}, 0x{1:X2}, 0xFF, 0, 0, 0, 0, 0, '', '', '{2}', ''])", ci.CommandLocation, ci.GetDataByte(), ReworkCommandName(ci));
			}
			if (ci.DataType == LabInterfaces.PMBusDataType.Word)
			{
				ltprodFile.WriteLine("log(LtProd2.fileEou, ['NVM_PACKING', 0x{0:X2}, 0x{1:X5}, 0xFF, 0, 0, 0, 0, 1, '', '', '{2}', ''])", ci.CommandLocation, ci.GetDataWord(), ReworkCommandName(ci));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteLtProdLine(TextWriter ltprodFile, CommandInfo ci, bool commentCommand, int page)
		{
			// Labels each page's line, for example "NAME (page 1)". The label is built even when
			// the command is then skipped.
			string pagedName = string.Format("{0} (page {1})", ReworkCommandName(ci), page);
			if (commentCommand)
			{
				return;
			}
			if (ci.DataType == LabInterfaces.PMBusDataType.Byte)
			{
				ltprodFile.WriteLine("log(LtProd2.fileEou, ['NVM_PACKING', 0x{0:X2}, 0x{1:X2}, 0xFF, 0, 0, 0, 0, 0, '', '', '{2}', ''])", ci.CommandLocation, ci.GetDataByte(page), pagedName);
			}
			if (ci.DataType == LabInterfaces.PMBusDataType.Word)
			{
				ltprodFile.WriteLine("log(LtProd2.fileEou, ['NVM_PACKING', 0x{0:X2}, 0x{1:X5}, 0xFF, 0, 0, 0, 0, 1, '', '', '{2}', ''])", ci.CommandLocation, ci.GetDataWord(page), pagedName);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateCrc(CommandInfo ci)
		{
			if (ci.DataType == LabInterfaces.PMBusDataType.Byte)
			{
				// Each entry adds the location's low byte followed by the data.
				ltprodCRC.AddByte((byte)(ci.CommandLocation & 0xFF));
				ltprodCRC.AddByte(ci.GetDataByte());
			}
			if (ci.DataType == LabInterfaces.PMBusDataType.Word)
			{
				ltprodCRC.AddByte((byte)(ci.CommandLocation & 0xFF));
				// Unlike the big-endian NVM image, words enter the CRC low byte first: location
				// 0x21 with value 0x1234 adds 0x21, 0x34, 0x12.
				ltprodCRC.AddByte((byte)(ci.GetDataWord() & 0xFF));
				ltprodCRC.AddByte((byte)((ci.GetDataWord() >> 8) & 0xFF));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateCrc(CommandInfo ci, int page)
		{
			if (ci.DataType == LabInterfaces.PMBusDataType.Byte)
			{
				// Same byte order as the global overload, using the value stored for the given
				// page.
				ltprodCRC.AddByte((byte)(ci.CommandLocation & 0xFF));
				ltprodCRC.AddByte(ci.GetDataByte(page));
			}
			if (ci.DataType == LabInterfaces.PMBusDataType.Word)
			{
				ltprodCRC.AddByte((byte)(ci.CommandLocation & 0xFF));
				ltprodCRC.AddByte((byte)(ci.GetDataWord(page) & 0xFF));
				ltprodCRC.AddByte((byte)((ci.GetDataWord(page) >> 8) & 0xFF));
			}
		}

		/// <summary>
		/// Left to subclasses; nothing in this class calls it.
		/// </summary>
		internal abstract void DataLoaded();

		internal CommandInfo[] DefinedCommands
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return definedCommands;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// A replacement array must also be in ascending location order, or lookups can
				// miss defined commands.
				definedCommands = value;
			}
		}

		/// <summary>
		/// Written into the script's REV line.
		/// </summary>
		internal abstract string SiliconRevision
		{
			get;
		}

		/// <summary>
		/// Exposes the page count fixed at construction.
		/// </summary>
		public int NPages
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return nPages;
			}
		}
	}
}
