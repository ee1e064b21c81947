/*
 * Holds one immutable remapping entry made of a remapped page, a target command name and a target
 * command page. The constructor throws ArgumentOutOfRangeException unless both pages lie in
 * 0x00..0xFF, so each fits in one byte; the name is stored without any check.
 */
using System;

namespace Linear.ixteno.belvatec.common
{
	public class NvmCommandRemapping
	{
		private readonly int remappedPage;
		private readonly string toCommandName;
		private readonly int toCommandPage;

		public NvmCommandRemapping(
			int remappedPage,
			string toCommandName,
			int toCommandPage)
		{
			if (remappedPage < 0 || remappedPage > 0xFF)
				throw new ArgumentOutOfRangeException("remappedPage", remappedPage, "remappedPage must be in [0x00..0xFF]");
			if (toCommandPage < 0 || toCommandPage > 0xFF)
				throw new ArgumentOutOfRangeException("toCommandPage", toCommandPage, "toCommandPage must be in [0x00..0xFF]");
			this.remappedPage = remappedPage;
			this.toCommandName = toCommandName;
			this.toCommandPage = toCommandPage;
		}
		
		public int RemappedPage
		{
			get
			{
				return remappedPage;
			}
		}

		public string ToCommandName
		{
			get
			{
				return toCommandName;
			}
		}

		public int ToCommandPage
		{
			get
			{
				return toCommandPage;
			}
		}
		}
	}
