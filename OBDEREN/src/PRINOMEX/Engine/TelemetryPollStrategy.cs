/*
 * Decides which chips and which PMBus values a poll loop reads, behind one shared instance whose
 * state is guarded by one lock. Callers set the chip list and a focus chip and value. Setting the
 * focus rebuilds, for each page property bag, a list of values to poll, plus the set of chips that
 * got any values. SetChipsToPoll does not rebuild them, so the lists reflect the chip list as of
 * the last SetFocusItem. ChipsToPoll and GetFvpsToPoll read the results back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using Linear.Common;
namespace PRINOMEX.Engine
{
	public class TelemetryPollStrategy
	{
		static TelemetryPollStrategy _instance;
		public static TelemetryPollStrategy Instance { [MethodImpl(MethodImplOptions.NoInlining)] get { return _instance; } }

		private bool _registered;
		private bool _anySelected;
		private List<IChip> _chipsToPoll;
		
		/// <summary>
		/// Returns a new list holding the set chips that received values at the last rebuild or are
		/// test benches. The list is empty when no chips were set.
		/// </summary>
		public List<IChip> ChipsToPoll
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				lock (_locker)
				{
					List<IChip> l = new List<IChip>();
					if (_chipsToPoll == null)
					{
						return l;
					}
					foreach (IChip c in _chipsToPoll)
					{
						if (_chipsWithFvpsToPoll == null || _chipsWithFvpsToPoll.Contains(c) || c.IsTestBench)
						{
							l.Add(c);
						}
					}
					return l;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetChipsToPoll(List<IChip> chipsToPoll)
		{
			lock (_locker)
			{
				_anySelected = true;
				_chipsToPoll = chipsToPoll;
			}
		}

		private object _locker;

		/// <summary>
		/// Maps each bag to the values to poll for it. The map is filled only by updateFocusItem.
		/// </summary>
		private Dictionary<PagePropertyBag, List<FieldValuePair>> _fvpsToPollByBag;
		private List<IChip> _chipsWithFvpsToPoll;
		
		/// <summary>
		/// Returns the stored list itself for a known bag, or a new empty list for an unknown one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<FieldValuePair> GetFvpsToPoll(PagePropertyBag bag)
		{
			List<FieldValuePair> l = null;
			lock (_locker)
			{
				if (!_fvpsToPollByBag.ContainsKey(bag))
				{
					l = new List<FieldValuePair>();
				}
				else
				{
					l = _fvpsToPollByBag[bag];
				}
			}

			return l;
		}

		private IChip _focusChip;
		private FieldValuePair _focusFvp;
		private FieldValuePair _focusPlot;

		/// <summary>
		/// A null chip keeps the previous focus chip. The focus value is replaced even with null.
		/// The plot focus changes only for a plottable value. The lists are then rebuilt under the
		/// same lock.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetFocusItem(IChip focusChip, FieldValuePair focusFVP)	// any param can be null
		{
			lock (_locker)
			{
				if (focusChip != null)
				{
					_focusChip = focusChip;
				}

				_focusFvp = focusFVP;
				if (focusFVP != null && focusFVP.IsPlottable)
				{
					_focusPlot = focusFVP;
				}
				updateFocusItem();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ShouldPollChip(IChip chip)
		{
			// When no chip list has been set, every chip is polled.
			if (_chipsToPoll == null)
			{
				return true;
			}

			return _chipsToPoll.Contains(chip);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TelemetryPollStrategy()
		{
			_instance = new TelemetryPollStrategy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TelemetryPollStrategy()
		{
			_locker = new object();
			_fvpsToPollByBag = new Dictionary<PagePropertyBag, List<FieldValuePair>>();
			_chipsWithFvpsToPoll = new List<IChip>();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateFocusItem()
		{
			// Pages whose reference has no bag in the registry are skipped below.
			IPagePropertyRegistry reg = ObjectFactory.GetInstance<IPagePropertyRegistry>();

			// Clearing first means a null chip list leaves nothing to poll.
			_fvpsToPollByBag.Clear();
			_chipsWithFvpsToPoll.Clear();

			if (_chipsToPoll == null)
			{
				return;
			}

			// When this is set, each filter below drops values whose command name the chip's
			// manufacturer telemetry already includes.
			bool useTelemetry = AppPreferences.Instance.UseMfrTelemetryToPollTelemetry;

			foreach (IChip chip in _chipsToPoll)
			{
				foreach (IDevicePage page in chip.DevicePages)
				{
					if (reg.HasPageBag(page.PageRef))
					{
						PagePropertyBag bag = reg.GetPageBag(page.PageRef);
							_fvpsToPollByBag.Add(bag, new List<FieldValuePair>());

							// In the exhaustive strategy, every status value of the bag is kept,
							// whatever the focus.
							if (AppPreferences.Instance.TelemetryPollStrategy == AppPreferences.ePollStrategy.Exhaustive)
							{
								foreach (FieldValuePair fvp in bag.AllGlobalVals)
								{
                                    if (fvp.IsStatus)
                                    {
										if (!useTelemetry || !chip.GetChipInfo.MfrTelemetryIncludes(fvp.PmbusCommand.Name))
										{
											_fvpsToPollByBag[bag].Add(fvp);
										}
									}
								}

								foreach (FieldValuePair fvp in bag.AllPageVals)
								{
                                    if (fvp.IsStatus)
                                    {
										if (!useTelemetry || !chip.GetChipInfo.MfrTelemetryIncludes(fvp.PmbusCommand.Name))
										{
											_fvpsToPollByBag[bag].Add(fvp);
										}
									}
								}
							}
							else
							{
								// A global value is kept if its command matches the focus value's
								// command, or it is READ_VOUT, or its chip is the focus chip (or
								// there is no focus chip), or it is a status value that is not
								// telemetry. Example: with focus chip A and focus value X, a
								// telemetry value on chip B other than X or READ_VOUT is dropped,
								// while a status-only value on B stays.
								foreach (FieldValuePair fvp in bag.AllGlobalVals)
								{
										if (!useTelemetry || !chip.GetChipInfo.MfrTelemetryIncludes(fvp.PmbusCommand.Name))
										{
											if (!(_focusFvp == null || fvp.PmbusCommand.Command != _focusFvp.PmbusCommand.Command))
											{
												_fvpsToPollByBag[bag].Add(fvp);
											}
											else
											{
												if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_VOUT))
												{
													_fvpsToPollByBag[bag].Add(fvp);
												}
												else
												{
                                                    if (_focusChip == null || chip == _focusChip)
                                                    {
														_fvpsToPollByBag[bag].Add(fvp);
													}
													else
													{
														if (fvp.IsStatus && !fvp.IsTelemetry)
														{
															_fvpsToPollByBag[bag].Add(fvp);
														}
													}
												}
											}
										}
								}
								
								foreach (FieldValuePair fvp in bag.AllPageVals)
								{
										if (!useTelemetry || !chip.GetChipInfo.MfrTelemetryIncludes(fvp.PmbusCommand.Name))
										{
											// For page values, a focus-command match counts only
											// when the value also has a real command and is a
											// status value. Otherwise the same READ_VOUT,
											// focus-chip and status rules apply.
											if (fvp.HasRealCommand && fvp.IsStatus && (!(_focusFvp == null || fvp.PmbusCommand.Command != _focusFvp.PmbusCommand.Command)))
											{
												_fvpsToPollByBag[bag].Add(fvp);
											}
											else
											{
												if (fvp.PmbusCommand.Equals(CltPmbusCommand.READ_VOUT))
												{
													_fvpsToPollByBag[bag].Add(fvp);
												}
                                                else if (_focusChip == null || chip == _focusChip)
                                                {
													_fvpsToPollByBag[bag].Add(fvp);
												}
												else
												{
													if (fvp.IsStatus && !fvp.IsTelemetry)
													{
														_fvpsToPollByBag[bag].Add(fvp);
													}
												}
											}
										}
								}
							}

							// AllGlobalVals and AllPageVals both hold every value of the bag: each is
							// polled once (the global telemetry read keys its values by name).
							_fvpsToPollByBag[bag] = _fvpsToPollByBag[bag].Distinct().ToList();
							// A chip joins the list once any of its bags holds a value. The
							// Contains check keeps it from repeating across its pages.
							if (_fvpsToPollByBag[bag].Count > 0)
							{
								if (!_chipsWithFvpsToPoll.Contains(chip))
								{
									_chipsWithFvpsToPoll.Add(chip);
								}
							}
					}
				}
			}
		}
	}
}
