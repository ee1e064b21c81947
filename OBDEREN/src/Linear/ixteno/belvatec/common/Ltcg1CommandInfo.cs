/*
 * Stores the value of one PMBus command at its command location as byte, word or block data, with
 * either one global slot or one slot per page. Every read and write is checked against the
 * command's global flag, data type and page count. Global, DataType and Nvm come from the base,
 * which is built from the data-info word; they decide which constructor may be used and which
 * array is allocated. Each getter and setter first scans the remap list filled by
 * AddRemappedNvmData and, on a match, forwards the call through Parent.FetchCommand to another
 * command. Commands compare and hash by command location.
 */
using System;
using System.Collections;
using Linear.common;
using Linear.common.mh;
using Linear.common.mh.LabInterfaces;

namespace Linear.ixteno.belvatec.common
{
	/// <summary>
	/// Holds 1 PMBus command at its correct location, it can hold 
	/// single or multi-page data and can be Byte, Word or Block type.
	/// </summary>
	public class Ltcg1CommandInfo : Ltcg1DataInfo, IComparable
	{
		#region BELVATEC Specific Declarations

		/// <summary>
		/// Name as given to the constructor; EffectiveName starts as the same string but can be
		/// changed separately.
		/// </summary>
		private readonly string commandName;
        /// <summary>
        /// Block size limits: one entry for a global block command and one per page otherwise. It
        /// stays null for byte and word commands, and its length is the page count used by the
        /// block accessors' range checks.
        /// </summary>
        private readonly int[] maxBlockLength;
		/// <summary>
		/// Command code; it alone drives CompareTo and GetHashCode, and ToString prints it as two
		/// hex digits.
		/// </summary>
		private readonly int commandLocation;
		/// <summary>
		/// Allocated only for byte commands, with length 1 when Global and nPages otherwise, so for
		/// nPages 4 the valid pages are 0 to 3.
		/// </summary>
		private readonly byte[] byteData;
		/// <summary>
		/// Sized the same way as byteData, but allocated only for word commands.
		/// </summary>
		private readonly UInt16[] wordData;
		/// <summary>
		/// One BlockData slot per length limit; slots start null until a setter stores a BlockData,
		/// and the getters return null for an unset slot.
		/// </summary>
		private readonly BlockData[] blockData;
		/// <summary>
		/// NvmCommandRemapping entries in the order they were added; lookups take the first entry
		/// whose RemappedPage matches, so a later entry for the same page is never reached.
		/// </summary>
		private readonly ArrayList remappedNvmData;
		/// <summary>
		/// When false, SetDataWord(data, page), GetDataBlock and GetDataBlock(page) skip their data
		/// type check; only the block constructors assign it from checkTypes.
		/// </summary>
		private bool _checkTypes = true;

		#endregion

		#region Constructors

		/// <summary>
		/// Builds a byte or word command; a block data type is refused here because block commands
		/// need their length limits from one of the other constructors.
		/// </summary>
		internal Ltcg1CommandInfo(string commandName, int commandLocation, int nPages, int dataInfoWord, bool checkTypes)
			:base(dataInfoWord)
		{
			Parent = null;
			this.commandName = commandName;
			this.EffectiveName = commandName;

			// make sure number of pages makes sense
			if (nPages <= 0 || nPages >= NvmInfo.NVM_PAGES)
				throw new ArgumentOutOfRangeException("nPages", "Page Count Has to be greater than 0 and less than 31");

			if (DataType == PMBusDataType.Block)
				throw new ApplicationException("Shouldn't be a block data type command, Please use another constructor");

			this.commandLocation = commandLocation;

            remappedNvmData = new ArrayList();

			// A global command keeps one slot whatever nPages is, so nPages only sizes the arrays
			// of page-varying commands; for example Global with nPages 3 still gives a byteData of
			// length 1.
			if (Global == true)
			{
				if (DataType == PMBusDataType.Byte)
				{
					byteData = new byte[1];
				}
				if (DataType == PMBusDataType.Word)
				{
					wordData = new UInt16[1];
				}
			}
			else
			{
				if (DataType == PMBusDataType.Byte)
				{
					byteData = new byte[nPages];
				}
				if (DataType == PMBusDataType.Word)
				{
					wordData = new UInt16[nPages];
				}
			}
		}

		/// <summary>
		/// Builds a global block command with a single length limit, refusing page-varying or
		/// non-block data types.
		/// </summary>
		internal Ltcg1CommandInfo(string commandName, int commandLocation, int nPages, int dataInfoWord,
									int maxBlockLength, bool checkTypes)
			:base(dataInfoWord)
		{
			Parent = null;
			this.commandName = commandName;
			this.EffectiveName = commandName;

			// make sure number of pages makes sense
			if (nPages <= 0 || nPages >= NvmInfo.NVM_PAGES)
				throw new ArgumentOutOfRangeException("nPages", "Page Count Has to be greater than 0 and less than 31");

			if (Global == false)
				throw new ApplicationException("Shouldn't call with maxBlockLength parameter for page varying commands");
			if (DataType != PMBusDataType.Block)
				throw new ApplicationException("Should be a block data type command, Please use another constructor");

            // The limit goes into a one-element array so global and paged block commands share the
            // same field and the same length checks.
            this.maxBlockLength = new int[1];
			this.commandLocation = commandLocation;

			this.maxBlockLength[0] = maxBlockLength;
			_checkTypes = checkTypes;

			blockData = new BlockData[1];
            remappedNvmData = new ArrayList();
		}

		/// <summary>
		/// Builds a page-varying block command with one length limit per page; the array must have
		/// exactly nPages entries, for example nPages 2 with limits {32, 16}.
		/// </summary>
		internal Ltcg1CommandInfo(string commandName, int commandLocation, int nPages, int dataInfoWord,
									int[] maxBlockLength, bool checkTypes)
			: base(dataInfoWord)
		{
			Parent = null;
			this.commandName = commandName;
			this.EffectiveName = commandName;

			// make sure number of pages makes sense
			if (nPages <= 0 || nPages >= NvmInfo.NVM_PAGES)
				throw new ArgumentOutOfRangeException("nPages", "Page Count Has to be greater than 0 and less than 31");
            if (nPages != maxBlockLength.Length)
                throw new ArgumentException("Array Length has to match nPages", "maxBlockLength");
			if (Global == true)
				throw new ApplicationException("Shouldn't call with maxBlockLength[] parameter for non-page varying commands");
			if (DataType != PMBusDataType.Block)
				throw new ApplicationException("Should be a block data type command, Please use another constructor");

            // The limits are copied element by element into a new array, so later changes to the
            // caller's array do not alter this command.
            this.maxBlockLength = new int[maxBlockLength.Length];
			this.commandLocation = commandLocation;

			blockData = new BlockData[maxBlockLength.Length];
			for (int i = 0; i < maxBlockLength.Length; i++)
				this.maxBlockLength[i] = maxBlockLength[i];
            remappedNvmData = new ArrayList();
		}

        #endregion

        #region Utility Members / Static Members

        /// <summary>
        /// Builds a multi-line dump: a header with the name and hex location, the base text, then
        /// the stored value or, for block commands, each limit, data length and the bytes. It reads
        /// the local arrays directly, so a remapped slot shows this command's own stored value, not
        /// the forwarded one.
        /// </summary>
        public override string ToString()
		{
			string s = string.Format("***** Command {0} 0x{1:x2} [Command Info] *****\r\n", commandName, commandLocation);

			s += base.ToString();

			if (DataType == PMBusDataType.Byte)
			{
				if (Global == true)
				{
					s += string.Format("Data: {0}\r\n", byteData[0]);
				}
				else
				{
					for (int i = 0; i < byteData.Length; i++)
					{
						s += string.Format("Page {0}: {1}\r\n", i, byteData[i]);
					}
				}
			}

			if (DataType == PMBusDataType.Word)
			{
				if (Global == true)
				{
					s += string.Format("Data: {0}\r\n", wordData[0]);
				}
				else
				{
					for (int i = 0; i < wordData.Length; i++)
					{
						s += string.Format("Page {0}: {1}\r\n", i, wordData[i]);
					}
				}
			}
			// Block dumps also validate the stored slots and throw when the slot array is missing,
			// has the wrong length, or holds data longer than its limit.
			if (DataType == PMBusDataType.Block)
			{
				if (Global == true)
				{
					s += string.Format("Max Block Length: {0}\r\n", maxBlockLength[0]);
					if (blockData == null)
						throw new ApplicationException("Block Data Not Set");
					if (blockData.Length != 1)
						throw new ApplicationException("Block Data Length mismatch");
					if (blockData[0].Data.Length > maxBlockLength[0])
						throw new ApplicationException("Block Data Length Greater than Max allowed length");
					s += string.Format("Data Length: {0}\r\n", blockData[0].Data.Length);
					for (int dc = 0; dc < blockData[0].Data.Length; dc++)
					{
						s += string.Format("{0} ", blockData[0].Data[dc]);
					}
				}
				else
				{
					if (blockData == null)
						throw new ApplicationException("Block Data Not Set");
					if (blockData.Length != maxBlockLength.Length)
						throw new ApplicationException("Block Data Length mismatch");
					for (int i = 0; i < maxBlockLength.Length; i++)
					{
						if (blockData[i].Data.Length > maxBlockLength[i])
							throw new ApplicationException("Block Data Length Greater than Max allowed length");
						s += string.Format("Max Block Length {0}: {1}\r\n", i, maxBlockLength[i]);
						s += string.Format("Data Length in {0}: {1}\r\n", i, blockData[i].Data.Length);
						for (int dc = 0; dc < blockData[i].Data.Length; dc++)
						{
							s += string.Format("{0} ", blockData[i].Data[dc]);
						}
					}
				}
			}
			return s;
		}

		/// <summary>
		/// Returns the command location, in step with CompareTo, which treats equal locations as
		/// equal.
		/// </summary>
		public override int GetHashCode()
		{
			return commandLocation;
		}

		/// <summary>
		/// Records that one page of this command is served by a page of the command named
		/// useCommandName. The accessors test RemappedPage and ToCommandPage against 255 as the
		/// global slot, so both values must lie in 0..255. Entries are only appended, never
		/// replaced.
		/// </summary>
		internal void AddRemappedNvmData(int pageRemapped, string useCommandName, int useCommandPage)
		{
			if (pageRemapped < 0 || pageRemapped > 255)
				throw new ArgumentOutOfRangeException("pageRemapped", pageRemapped, "The Page Remapping Value is Out of Range");
			if (useCommandPage < 0 || useCommandPage > 255)
				throw new ArgumentOutOfRangeException("useCommandPage", useCommandPage, "The UseCommandPage Value is Out of Range");

			// add to the remapping data
            NvmCommandRemapping tmp = new NvmCommandRemapping(pageRemapped, useCommandName, useCommandPage);
            remappedNvmData.Add(tmp);
		}

        #endregion

        #region BELVATEC Specific GET / SET Members

        /// <summary>
        /// Returns the global block length limit, or the limit of the command that a 255 remap
        /// entry points to.
        /// </summary>
        public int GetMaxBlockLength()
		{
			if (Global == false)
				throw new ApplicationException("Can only call for GLOBAL commands, please supply a page also");
			if (DataType != PMBusDataType.Block)
				throw new ApplicationException("Can only call for BLOCK data type commands");

			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					// A RemappedPage of 255 marks a remap of the global slot; for example an entry
					// (255, "X", 1) makes this call return X.GetMaxBlockLength(1).
					if (tmp.RemappedPage == 255)
					{
						// this command wants to remap from this page
						// pick the block length from the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						// ToCommandPage 255 means the target is global too, so its no-page
						// overload is called, and the target's own flag and type checks then
						// apply.
						if (tmp.ToCommandPage == 255)
							return useInfo.GetMaxBlockLength();
						return useInfo.GetMaxBlockLength(tmp.ToCommandPage);
					}
				}
			}
			return maxBlockLength[0];
		}

		/// <summary>
		/// Page-varying form: the page must fall inside the limit array before the remap list is
		/// searched, and a match forwards to the target exactly as the global form does.
		/// </summary>
		public int GetMaxBlockLength(int page)
		{
			if (Global == true)
                throw new ApplicationException("Can only call for NON-GLOBAL commands, please don't supply a page also");
			if (DataType != PMBusDataType.Block)
				throw new ApplicationException("Can only call for BLOCK data type commands");
			if (page < 0)
				throw new ArgumentOutOfRangeException("page", "Page maybe Greater Than or Equal 0");
			if (page >= maxBlockLength.Length)
				throw new ArgumentOutOfRangeException("page", "Page maybe Less Than the available pages");

			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					if (tmp.RemappedPage == page)
					{
						// this command wants to remap from this page
						// pick the block length from the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						if (tmp.ToCommandPage == 255)
							return useInfo.GetMaxBlockLength();
						return useInfo.GetMaxBlockLength(tmp.ToCommandPage);
					}
				}
			}
			return maxBlockLength[page];
		}

		/// <summary>
		/// Global byte read: a 255 remap entry forwards to the target's byte getter, which may
		/// remap again, so chains are followed call by call; otherwise slot 0 is returned.
		/// </summary>
		public byte GetDataByte()
		{
			if (Global == false)
				throw new ApplicationException("Can only call for GLOBAL commands, please supply a page also");
			if (DataType != PMBusDataType.Byte)
				throw new ApplicationException("DataType is not BYTE");

			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					if (tmp.RemappedPage == 255)
					{
						// this command wants to remap from this page
						// pick the data from the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						if (tmp.ToCommandPage == 255)
							return useInfo.GetDataByte();
						return useInfo.GetDataByte(tmp.ToCommandPage);
					}
				}
			}
			return byteData[0];
		}

		/// <summary>
		/// Per-page byte read. For example, with an entry (2, "X", 255), GetDataByte(2) returns
		/// X.GetDataByte() while GetDataByte(1) returns byteData[1]. The page is checked against
		/// this command's own page count before any remap lookup.
		/// </summary>
		public byte GetDataByte(int page)
		{
			if (Global == true)
                throw new ApplicationException("Can only call for NON-GLOBAL commands, please don't supply a page also");
			if (DataType != PMBusDataType.Byte)
				throw new ApplicationException("DataType is not BYTE");

			if (page < 0)
				throw new ArgumentOutOfRangeException("page", "Page maybe Greater Than or Equal 0");
			if (page >= byteData.Length)
				throw new ArgumentOutOfRangeException("page", "Page maybe Less Than the available pages");
			
			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					if (tmp.RemappedPage == page)
					{
						// this command wants to remap from this page
						// pick the data from the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						if (tmp.ToCommandPage == 255)
							return useInfo.GetDataByte();
						return useInfo.GetDataByte(tmp.ToCommandPage);
					}
				}
			}
			return byteData[page];
		}

		/// <summary>
		/// Global byte write: on a 255 remap entry the value goes to the target and nothing is
		/// stored locally, so this command's own slot keeps its old value.
		/// </summary>
		public void SetDataByte(byte data)
        {
			if (Global == false)
				throw new ApplicationException("Can only call for GLOBAL commands, please supply a page also");
			if (DataType != PMBusDataType.Byte)
				throw new ApplicationException("DataType is not BYTE");

			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					if (tmp.RemappedPage == 255)
					{
						// this command wants to remap from this page
						// pass the data to the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						if (tmp.ToCommandPage == 255)
							useInfo.SetDataByte(data);
						else
							useInfo.SetDataByte(data, tmp.ToCommandPage);
						return;
					}
				}
			}
            byteData[0] = data;
		}

		/// <summary>
		/// Per-page byte write with the page range checked first; a matching remap entry sends the
		/// value to the target instead of to byteData[page].
		/// </summary>
		public void SetDataByte(byte data, int page)
        {
			if (Global == true)
                throw new ApplicationException("Can only call for NON-GLOBAL commands, please don't supply a page also");
			if (DataType != PMBusDataType.Byte)
				throw new ApplicationException("DataType is not BYTE");

			if (page < 0)
				throw new ArgumentOutOfRangeException("page", "Page maybe Greater Than or Equal 0");
			if (page >= byteData.Length)
				throw new ArgumentOutOfRangeException("page", "Page maybe Less Than the available pages");

			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					if (tmp.RemappedPage == page)
					{
						// this command wants to remap from this page
						// pass the data to the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						if (tmp.ToCommandPage == 255)
							useInfo.SetDataByte(data);
						else
							useInfo.SetDataByte(data, tmp.ToCommandPage);
                        return;
					}
				}
			}
            byteData[page] = data;
		}

		/// <summary>
		/// Global word read, resolved through a 255 remap entry in the same way as GetDataByte.
		/// </summary>
		public UInt16 GetDataWord()
		{
			if (Global == false)
				throw new ApplicationException("Can only call for GLOBAL commands, please supply a page also");
			if (DataType != PMBusDataType.Word)
				throw new ApplicationException("DataType is not Word");

			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					if (tmp.RemappedPage == 255)
					{
						// this command wants to remap from this page
						// pick the data from the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						if (tmp.ToCommandPage == 255)
							return useInfo.GetDataWord();
						return useInfo.GetDataWord(tmp.ToCommandPage);
					}
				}
			}
			return wordData[0];
		}

		/// <summary>
		/// Per-page word read, with the same range check, remap search and forwarding order as
		/// GetDataByte(page).
		/// </summary>
		public UInt16 GetDataWord(int page)
		{
			if (Global == true)
                throw new ApplicationException("Can only call for NON-GLOBAL commands, please don't supply a page also");
			if (DataType != PMBusDataType.Word)
				throw new ApplicationException("DataType is not Word");
			if (page < 0)
				throw new ArgumentOutOfRangeException("page", "Page maybe Greater Than or Equal 0");
			if (page >= wordData.Length)
				throw new ArgumentOutOfRangeException("page", "Page maybe Less Than the available pages");

			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					if (tmp.RemappedPage == page)
					{
						// this command wants to remap from this page
						// pick the data from the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						if (tmp.ToCommandPage == 255)
							return useInfo.GetDataWord();
						return useInfo.GetDataWord(tmp.ToCommandPage);
					}
				}
			}
			return wordData[page];
		}

		/// <summary>
		/// Global word write: a 255 remap entry forwards the value and returns without touching
		/// wordData.
		/// </summary>
		public void SetDataWord(UInt16 data)
        {
			if (Global == false)
                throw new ApplicationException("Can only call for GLOBAL commands, please supply a page also");
			if (DataType != PMBusDataType.Word)
				throw new ApplicationException("DataType is not Word");

			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					if (tmp.RemappedPage == 255)
					{
						// this command wants to remap from this page
						// pass the data to the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						if (tmp.ToCommandPage == 255)
							useInfo.SetDataWord(data);
						else
							useInfo.SetDataWord(data, tmp.ToCommandPage);
                        return;
					}
				}
			}
			wordData[0] = data;
		}

		/// <summary>
		/// Per-page word write; unlike the other word accessors, its type check is skipped when
		/// _checkTypes is false.
		/// </summary>
		public void SetDataWord(UInt16 data, int page)
        {
			if (Global == true)
				throw new ApplicationException("Can only call for NON-GLOBAL commands, please don't supply a page also");
            if (_checkTypes == true)
            {
                if (DataType != PMBusDataType.Word)
                    throw new ApplicationException("DataType is not Word");
            }
			if (page < 0)
				throw new ArgumentOutOfRangeException("page", "Page maybe Greater Than or Equal 0");
			if (page >= wordData.Length)
				throw new ArgumentOutOfRangeException("page", "Page maybe Less Than the available pages");

			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					if (tmp.RemappedPage == page)
					{
						// this command wants to remap from this page
						// pass the data to the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						if (tmp.ToCommandPage == 255)
							useInfo.SetDataWord(data);
						else
							useInfo.SetDataWord(data, tmp.ToCommandPage);
                        return;
					}
				}
			}
			wordData[page] = data;
		}

		/// <summary>
		/// Global block read: returns null when no block has been stored yet, otherwise the Data of
		/// the stored BlockData.
		/// </summary>
		public byte[] GetDataBlock()
		{
			if (Global == false)
				throw new ApplicationException("Can only call for GLOBAL commands, please supply a page also");
            if (_checkTypes == true)
            {
                if (DataType != PMBusDataType.Block)
                    throw new ApplicationException("Can only call for BLOCK data type commands");
            }

			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					if (tmp.RemappedPage == 255)
					{
						// this command wants to remap from this page
						// pick the data from the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						if (tmp.ToCommandPage == 255)
							return useInfo.GetDataBlock();
						return useInfo.GetDataBlock(tmp.ToCommandPage);
					}
				}
			}

			if (blockData[0] == null)
				return null;
            return blockData[0].Data;
		}

		/// <summary>
		/// Per-page block read: the page is checked against the number of length limits, then the
		/// remap list is searched, then the slot is read, giving null for a page that was never
		/// set.
		/// </summary>
		public byte[] GetDataBlock(int page)
		{
			if (Global == true)
                throw new ApplicationException("Can only call for NON-GLOBAL commands, please don't supply a page also");
            if (_checkTypes == true)
            {
                if (DataType != PMBusDataType.Block)
                    throw new ApplicationException("Can only call for BLOCK data type commands");
            }
			if (page < 0)
				throw new ArgumentOutOfRangeException("page", "Page maybe Greater Than or Equal 0");
			if (page >= maxBlockLength.Length)
				throw new ArgumentOutOfRangeException("page", "Page maybe Less Than the available pages");

			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					if (tmp.RemappedPage == page)
					{
						// this command wants to remap from this page
						// pick the data from the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						if (tmp.ToCommandPage == 255)
							return useInfo.GetDataBlock();
						return useInfo.GetDataBlock(tmp.ToCommandPage);
					}
				}
			}
			
			if (blockData[page] == null)
				return null;
            return blockData[page].Data;
		}

		/// <summary>
		/// Global block write; null data is accepted and stored as a BlockData built from null,
		/// while a non-null array longer than the limit throws.
		/// </summary>
		public void SetDataBlock(byte[] data)
        {
			if (Global == false)
				throw new ApplicationException("Can only call for GLOBAL commands, please supply a page also");
			if (DataType != PMBusDataType.Block)
				throw new ApplicationException("Can only call for BLOCK data type commands");

			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					if (tmp.RemappedPage == 255)
					{
						// this command wants to remap from this page
						// pass the data to the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						if (tmp.ToCommandPage == 255)
							useInfo.SetDataBlock(data);
						else
							useInfo.SetDataBlock(data, tmp.ToCommandPage);
                        return;
					}
				}
			}

			// The limit is checked only after the remap search, so forwarded data is measured by
			// the target's setter against the target's limit, not this one.
			if (data != null && data.Length > maxBlockLength[0])
				throw new ApplicationException("Block Data Length Greater than Max allowed length");
			blockData[0] = new BlockData(data);
		}

		/// <summary>
		/// Per-page block write. For example, with limits {32, 16}, writing 20 bytes to page 1
		/// throws, while page 0 accepts them.
		/// </summary>
		public void SetDataBlock(byte[] data, int page)
        {
			if (Global == true)
                throw new ApplicationException("Can only call for NON-GLOBAL commands, please don't supply a page also");
			if (DataType != PMBusDataType.Block)
				throw new ApplicationException("Can only call for BLOCK data type commands");

			// The remap list is searched before the page range checks, so a page with a remap
			// entry is forwarded even when it lies outside this command's own pages.
			if (remappedNvmData.Count > 0)
			{
				foreach (NvmCommandRemapping tmp in remappedNvmData)
				{
					if (tmp.RemappedPage == page)
					{
						// this command wants to remap from this page
						// pass the data to the intended command
						Ltcg1CommandInfo useInfo = Parent.FetchCommand(tmp.ToCommandName);
						if (tmp.ToCommandPage == 255)
							useInfo.SetDataBlock(data);
						else
							useInfo.SetDataBlock(data, tmp.ToCommandPage);
                        return;
					}
				}
			}

			if (page < 0)
				throw new ArgumentOutOfRangeException("page", "Page maybe Greater Than or Equal 0");
			if (page >= maxBlockLength.Length)
				throw new ArgumentOutOfRangeException("page", "Page maybe Less Than the available pages");
			if (data != null && data.Length > maxBlockLength[page])
				throw new ApplicationException("Block Data Length Greater than Max allowed length");
			blockData[page] = new BlockData(data);
        }

        #endregion

        #region Comparable Members   

        /// <summary>
        /// Orders by command location and accepts another command, a boxed byte or a boxed int, so
        /// a command can be compared with a bare location; any other type throws. For example, this
        /// at 0x20 gives 1 against the int 0x10 and -1 against 0x30. A null obj fails the first
        /// type test and then throws at obj.GetType().
        /// </summary>
        public int CompareTo(object obj)
		{
			int otherCommandLocation;
			if (obj is Ltcg1CommandInfo)
			{
				otherCommandLocation = ((Ltcg1CommandInfo)obj).commandLocation;
			}
			else if (obj.GetType().FullName == "System.Byte")
			{
				otherCommandLocation = (byte)obj;
			}
            else if (obj.GetType().FullName == "System.Int32")
            {
                otherCommandLocation = (int)obj;
            }
            else
				throw new ApplicationException("Unsupported Type During Comparison");

			if (otherCommandLocation == commandLocation)
				return 0;

			if (otherCommandLocation < commandLocation)
				return 1;
			return -1;
		}

		#endregion

        #region Public Members

        public Ltcg1CommandRxInfo CommandRxInfo { get; set; }

        public int CommandLocation
        {
            get
            {
                return commandLocation;
            }
        }

        public string CommandName
        {
            get
            {
                return commandName;
            }
        }

        /// <summary>
        /// Starts equal to the command name in every constructor and can be reassigned without
        /// affecting CommandName.
        /// </summary>
        public string EffectiveName { get; set; }

        /// <summary>
        /// True when the base Nvm flag is set, or when the command has at least one remap entry
        /// even though Nvm is false.
        /// </summary>
        public bool IsUserNvm
        {
            get
            {
                if (Nvm == true)
                {
                    return true;
                }
                else
                {
                    if (remappedNvmData.Count > 0)
                    {
                        return true;
                    }
                }   
                return false;
            }
        }

        /// <summary>
        /// Returns the same list instance the accessors search, so entries added through it also
        /// change how pages are resolved.
        /// </summary>
        public ArrayList RemappedNvmData { get { return remappedNvmData; } }

        /// <summary>
        /// Every constructor sets this to null, and FetchCommand is called on it whenever an
        /// accessor meets a matching remap entry, so it has to be assigned before such a call.
        /// </summary>
        public Ltcg1NvmPackingBase Parent { get; set; }

        #endregion
    }

}
