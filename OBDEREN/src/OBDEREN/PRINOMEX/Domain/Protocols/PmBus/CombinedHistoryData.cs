using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The history samples of all 4286 log records, merged in time order (RecIndex order). Each
    /// sample holds one value per log channel (Obderen4286MfrLogConfigRegModel.eLogChan), NaN for a
    /// channel that was not logged.
    /// </summary>
    public class CombinedHistoryData
    {
        private readonly SortedDictionary<FaultLogReadResultObderen4286.RecIndex, double[]> _samples =
            new SortedDictionary<FaultLogReadResultObderen4286.RecIndex, double[]>();

        public void Clear()
        {
            _samples.Clear();
        }

        /// <summary>
        /// A sample at a time already held replaces the one there.
        /// </summary>
        public void AddData(FaultLogReadResultObderen4286.RecIndex index, double[] values)
        {
            _samples[index] = (double[])values.Clone();
        }

        /// <summary>
        /// A header line (time, then the channel names), then one line per sample, oldest first; a
        /// channel with no value leaves its cell empty.
        /// </summary>
        public string ToCsvTable()
        {
            StringBuilder sb = new StringBuilder();
            List<string> line = new List<string> { "Time(s)" };
            foreach (Obderen4286MfrLogConfigRegModel.eLogChan chan in System.Enum.GetValues(typeof(Obderen4286MfrLogConfigRegModel.eLogChan)))
            {
                line.Add(chan.GetDisplayValue());
            }
            sb.AppendLine(string.Join(",", line.ToArray()));

            foreach (KeyValuePair<FaultLogReadResultObderen4286.RecIndex, double[]> sample in _samples)
            {
                line = new List<string> { sample.Key.UptimeSeconds.ToString("F6", CultureInfo.InvariantCulture) };
                foreach (double value in sample.Value)
                {
                    line.Add(double.IsNaN(value) ? string.Empty : value.ToString(CultureInfo.InvariantCulture));
                }
                sb.AppendLine(string.Join(",", line.ToArray()));
            }
            return sb.ToString();
        }
    }
}
