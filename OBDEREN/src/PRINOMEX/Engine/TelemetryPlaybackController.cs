/*
 * Plays back a comma-separated telemetry log against the loaded project. It moves a time playhead
 * through one selected segment of the file and pushes the row values at that time into the
 * project's field values and the plot history. LoadFile scans the file once, recording each data
 * row's time by line index, the segment boundaries (each timestamp header row starts a segment)
 * and any comment markers in the second column; it fails if a header's device references do not
 * match the project. A 100 ms Windows Forms timer drives UpdateData, which advances the playhead
 * by elapsed wall-clock time scaled by the play rate, loops or stops at the segment ends, and then
 * rereads the file in GetParamDataAtTime. Transport methods move the playhead and force the same
 * update path, and the marker methods rewrite the file through a temporary copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Linear.Common;
using Linear.Common.Utilities;
using System.Diagnostics;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface;
using PRINOMEX.PropertyStuff;
using System.Linq;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.Engine
{
    /// <summary>
    /// Registers itself with the event publisher on construction so that register selection changes
    /// trigger a refresh, and removes that registration only from the finalizer.
    /// </summary>
    public class TelemetryPlaybackController :ITelemetryPlaybackController, OBDEREN.PRINOMEX.Engine.IListener<OBDEREN.PRINOMEX.SelectedRegisterChanged>
    {
        /// <summary>
        /// Ties a log column to the chip, chip number, page number and device page it belongs to;
        /// GetParamDataAtTime builds one per header column so colUrefs lines up index for index
        /// with the columns.
        /// </summary>
        public class ChipPageNum
        {
            /// <summary>
            /// Shared by all instances and keyed by device page, so each page's property bag is
            /// fetched from the registry once; nothing here clears it, so entries persist across
            /// loaded files.
            /// </summary>
            private static Dictionary<IDevicePage, OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag> _cachedPageBagLookup = new Dictionary<IDevicePage, OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag>();

            private int _chipNum;
            private IChip _chip;
            private IDevicePage _page;
            private OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag _pageBag;
            private int _pageNum;

            public ChipPageNum(IChip chip, int chipNum, int pageNum, IDevicePage page)
            {
                _chipNum = chipNum;
                _pageNum = pageNum;
                _chip = chip;
                _page = page;
            }
            public IChip Chip
            {
                get { return _chip; }
            }

            public IDevicePage Page
            {
                get { return _page; }
            }
            public OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag PageBag
            {
                get
                {
                    // Lazy fill: the first access for a page asks the registry for the bag of its
                    // PageRef, and later accesses return the cached bag.
                    if (!_cachedPageBagLookup.ContainsKey(_page))
                    {
                        _cachedPageBagLookup.Add(_page, ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(_page.PageRef));
                    }
                    return _cachedPageBagLookup[_page];
                }
            }
            public int ChipNum { get => _chipNum; set => _chipNum = value; }

            public int PageNum { get => _pageNum; set => _pageNum = value; }
        }
        public class PlaybackDataStore
        {
            private double[] _rowTimes = null;
            private string _filename = null;
        }

        /// <summary>
        /// A comment attached to a data row's time, tagged with its segment so PlaybackMarkers can
        /// filter to the selected segment.
        /// </summary>
        public class PlaybackMarker
        {
            private DateTime _time;
            private String _comment;
            private int _segNum;

            public PlaybackMarker(int segNum, DateTime time, String comment)
            {
                _segNum = segNum;
                _time = time;
                _comment = comment;
            }
            public int SegNum { get => _segNum; set => _segNum = value; }
            public DateTime Time
            {
                get { return _time; }
            }
            public String Comment
            {
                get
                {
                    return _comment;
                }
            }
        }

        /// <summary>
        /// Describes one segment of the log. StartLine is the index of its timestamp header row,
        /// where the file's first row is index 0, and StartLine + NumLines is the index just past
        /// its last row. Example: header at 0, data at 1 to 3 and the next header at 4 give
        /// NumLines 4, so the segment covers 0 to 3.
        /// </summary>
        public class FileSegmentInfo
        {
            int _segmentNum;
            int _startLine;
            int _numLines;
            DateTime _minTime;
            DateTime _maxTime;

            public FileSegmentInfo(int segmentNum, int startLine, int numLines, DateTime minTime, DateTime maxTime)
            {
                _segmentNum = segmentNum;
                _startLine = startLine;
                _numLines = numLines;
                _minTime = minTime;
                _maxTime = maxTime;
            }
            public int SegmentNum { get => _segmentNum; set => _segmentNum = value; }
            public int StartLine { get => _startLine; set => _startLine = value; }
            public int NumLines { get => _numLines; set => _numLines = value; }
            public DateTime MinTime { get => _minTime; set => _minTime = value; }
            public DateTime MaxTime { get => _maxTime; set => _maxTime = value; }
            /// <summary>
            /// Seconds between the segment's first and last data row; zero for a single-row
            /// segment, which PlayheadPercent reports as position 0.
            /// </summary>
            public double RangeInSeconds
            {
                get { return (_maxTime - _minTime).TotalSeconds; }
            }
        }


        /// <summary>
        /// Wall-clock time of the previous advance; UpdateData measures elapsed time from here, and
        /// the Playing setter resets it so time spent stopped is not added.
        /// </summary>
        private DateTime _lastUpdate;
        private bool _playing;
        /// <summary>
        /// Scales both the automatic advance and the manual step sizes; PlayFaster and PlaySlower
        /// double and halve it with no limits.
        /// </summary>
        private float _playRateMultipler = 1f;
        /// <summary>
        /// Current playback position in log time, not wall-clock time.
        /// </summary>
        private DateTime _playHead;
        private DateTime _lastDataRowTime;
        private DateTime _nextDataRowTime;
        /// <summary>
        /// After LoadFile, the time of the selected segment's first data row; PlayheadPercent,
        /// PlayheadDeltaTimeInSeconds and the seconds-based setters all measure from it.
        /// </summary>
        private DateTime _fileStartTime;
        private DateTime _playerStartTime;
        private bool _loopPlayback = true;
        private String _loadErrorDetail = "No load attempted";
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        string _lastTelemLine = string.Empty;
        private List<List<string>> _pageNames;
        private String _filename;
        /// <summary>
        /// Maps each data row's line index (header row is 0) to its parsed time; sorted by line
        /// index, so iteration follows file order, and header and empty lines have no entry.
        /// </summary>
        private SortedDictionary<int, DateTime> _lineTimes = new SortedDictionary<int, DateTime>();
        private List<PlaybackMarker> _playbackMarkers = new List<PlaybackMarker>();
        private int _numFileLines;
        /// <summary>
        /// Indexes _fileSegmentInfos and picks the segment that SegInfo, PlaybackMarkers and
        /// playback use.
        /// </summary>
        private int _fileSegmentNumber;
        private int _numFileSegments;
        private List<FileSegmentInfo> _fileSegmentInfos = new List<FileSegmentInfo>();

        private bool _loadSuccess = false;
        private bool _paused;
        private bool _forward = true;

        private bool _unregistered = false;
        /// <summary>
        /// Guards _timer_Tick against running again while a previous tick's update is still in
        /// progress.
        /// </summary>
        private bool _updating = false;
        /// <summary>
        /// Set by GetParamDataAtTime when the segment has no row after the playhead; UpdateData
        /// reads the value left by the previous read, so the end is noticed one update late.
        /// </summary>
        private bool _playheadIsAtEndOfFile = false;

        public TelemetryPlaybackController()
        {
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 100;
            _timer.Tick += _timer_Tick;
            _timer.Enabled = false;

            // Registration lets HandleEvent receive selected-register changes; this instance stays
            // registered until it is finalized.
            ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>().AddListener(this);
        }
        /// <summary>
        /// Holds "No load attempted" until the first LoadFile, is empty after a successful load,
        /// and holds the exception text after a failed one.
        /// </summary>
        public String LoadError
        {
            get { return _loadErrorDetail; }
        }


        /// <summary>
        /// Defaults to true; UpdateData consults it at either end of the segment to wrap or stop.
        /// </summary>
        public bool LoopPlayback
        {
            get { return _loopPlayback; }
            set
            {
                _loopPlayback = value;
            }
        }



        public float PlayRateMultiplier
        {
            get
            {
                return _playRateMultipler;
            }
            set
            {
                _playRateMultipler = value;
            }
        }

        public event EventHandler StateChange;

        public bool Playing
        {
            get { return _playing; }
            set
            {
                // Starting resets the elapsed-time base, clears pause and enables the timer.
                // Setting false does not disable the timer; the next tick sees Playing false,
                // disables it and makes one last forced update.
                _playing = value;
                if (value)
                {
                    _lastUpdate = _playerStartTime = DateTime.Now;
                    _paused = false;
                }
                if (value)
                {
                    _timer.Enabled = true;
                }
            }
        }

        public bool Paused
        {
            get
            {
                return _paused;
            }
        }

        public bool LoadSuccess
        {
            get
            {
                return _loadSuccess;
            }
        }
        public bool Forward
        {
            get
            {
                return _forward;
            }
            set
            {
                _forward = value;
            }
        }

        public event EventHandler DataUpdated;

        // Note: Playhead percent goes from 0 to 1
        // Note: Only use the playhead percent only when playback is initialized and the the file was loaded successfully
        public double PlayheadPercent
        {
            get
            {
                if (String.IsNullOrEmpty(_filename) || !_loadSuccess)
                {
                    return 0;
                }

                if (SegInfo.RangeInSeconds == 0)
                {
                    return 0;
                }

                // Fraction of the way from the segment's first to last row, clamped to 0..1. The
                // denominator equals RangeInSeconds because LoadFile sets _fileStartTime to
                // SegInfo.MinTime. Example: start 10:00:00, last row 10:03:20 (200 s) and playhead
                // 10:01:40 give 0.5.
                return Math.Max(0, Math.Min(1, (_playHead - _fileStartTime).TotalSeconds / (SegInfo.MaxTime - _fileStartTime).TotalSeconds));
            }
            set
            {
                // Inverse of the getter: 0.5 on a 200 s segment puts the playhead 100 s after the
                // start, then forces a read at that time. The value is not clamped, and SegInfo
                // needs a scanned segment.
                double seconds = SegInfo.RangeInSeconds * value;

                _playHead = _fileStartTime.AddSeconds(seconds);
                UpdateData(true);
            }
        }

        public DateTime PlayheadTime
        {
            get { return _playHead; }
        }

        public IEnumerable<PlaybackMarker> PlaybackMarkers
        {
            get
            {
                // Yields only the selected segment's markers, including the Segment Start marker
                // that LoadFile inserts.
                foreach (PlaybackMarker pm in _playbackMarkers)
                {
                    if (pm.SegNum == _fileSegmentNumber)
                        yield return pm;
                }
            }
        }

        public double PlayheadDeltaTimeInSeconds
        {
            get
            {
                return (_playHead - _fileStartTime).TotalSeconds;
            }
        }

        public FileSegmentInfo SegInfo
        {
            get
            {
                // Throws when _fileSegmentInfos is empty.
                return _fileSegmentInfos[_fileSegmentNumber];
            }
        }
        public int NumSegs
        {
            get
            {
                return _fileSegmentInfos.Count;
            }
        }
        public float SegDelta
        {
            get
            {
                if (_fileSegmentNumber == 0)
                {
                    return 0;
                }
                // Gap in seconds between the previous segment's last row and this segment's first
                // row; 0 for the first segment. Example: previous ends 12:00:00 and this one
                // starts 12:05:00, giving 300.
                return (float)(SegInfo.MinTime - _fileSegmentInfos[_fileSegmentNumber - 1].MaxTime).TotalSeconds;
            }
        }
        protected bool PlayheadIsAtEndOfFile
        {
            get
            {
                return _playheadIsAtEndOfFile;
            }
        }

        protected bool PlayheadIsAtBeginningOfFile
        {
            get
            {
                // Checked only when playing in reverse; true at or before the segment's first row.
                return _playHead <= _fileStartTime;
            }
        }

        public void UpdateData()
        {
            UpdateData(false);
        }

        public void UpdateData(bool forceUpdate)
        {
            // File playback is a preference; with it off, every update does nothing.
            if (!PRINOMEX.PropertyStuff.AppPreferences.Instance.PlaybackTelemetryFromFile)
            {
                return;
            }
            if (!Playing && !forceUpdate)
            {
                return;
            }
            DateTime now = DateTime.Now;
            if (!_paused)
            {
                // Advances by the real time since the last update times the play rate, negated for
                // reverse. This also happens on forced updates unless paused. Example: a 0.1 s
                // tick at rate 2 moves the playhead 0.2 s.
                double seconds = (now - _lastUpdate).TotalSeconds;
                if (!_forward) seconds = -seconds;

                _playHead = _playHead.AddSeconds(seconds * _playRateMultipler);
            }

            // The end flag comes from the previous read, so the wrap or stop happens on the update
            // after the last row has been passed. Looping returns to the segment start; otherwise
            // Stop resets the playhead and clears the plot history, and StateChange lets listeners
            // refresh their controls.
            if (_forward && PlayheadIsAtEndOfFile)
            {
                if (_loopPlayback)
                {
                    _playHead = _fileStartTime;
                }
                else
                {
                    Stop();
                    if (StateChange != null)
                        StateChange(this, new EventArgs());
                }
            }
            else if (!_forward && PlayheadIsAtBeginningOfFile)
            {
                if (_loopPlayback)
                {
                    // Reverse looping wraps to the last data row of the selected segment.
                    _playHead = SegInfo.MaxTime;
                }
                else
                {
                    Stop();
                    if (StateChange != null)
                        StateChange(this, new EventArgs());
                }

            }

            // Reads data at the possibly wrapped playhead and rebuilds the plot history.
            UpdateData(forceUpdate, true, _playHead);

            // Updated even when paused, so the next advance measures only from this update.
            _lastUpdate = now;
        }

        /// <summary>
        /// Lower-level entry shared by the playhead updates and UpdateLiveDataAtSeconds. It raises
        /// DataUpdated before reading, reads rows at exactTime, then posts an asynchronous
        /// telemetry status notification. With updatePlotHistory false, field values refresh
        /// without clearing or refilling the history.
        /// </summary>
        public void UpdateData(bool forceUpdate, bool updatePlotHistory, DateTime exactTime)
        {
            if (!Playing && !forceUpdate)
            {
                return;
            }
            if (!PRINOMEX.PropertyStuff.AppPreferences.Instance.PlaybackTelemetryFromFile)
            {
                return;
            }

            if (DataUpdated != null)
            {
                DataUpdated(this, EventArgs.Empty);
            }

            GetParamDataAtTime(exactTime, _forward, updatePlotHistory);
            ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>()
                .AsyncNotifyTelemetryStatusUpdated();
        }

        /// <summary>
        /// Resets all per-file state, then scans the file once. Any exception, including a parse
        /// failure or a header that does not match the project, leaves LoadSuccess false and puts
        /// the message and stack text in LoadError. When promptSeg is false, segNum picks the
        /// segment; otherwise a dialog asks. Only files with more than one segment reach that
        /// choice.
        /// </summary>
        public void LoadFile(String filename, int segNum, bool promptSeg)
        {
            try
            {

                _loadSuccess = false;
                _loadErrorDetail = String.Empty;

                _filename = filename;

                char[] delimiters = new char[] { ',' };
                _lineTimes.Clear();

                bool firstData = true;

                _playbackMarkers.Clear();

                // Line index: the first header row is 0 and each later read adds 1, matching the
                // counters in GetParamDataAtTime and the marker rewrite methods.
                Int32 linenum = 0;

                _numFileLines = 0;

                _fileSegmentNumber = 0;
                _fileSegmentInfos.Clear();
                using (StreamReader sr = new StreamReader(filename))
                {
                    String line = sr.ReadLine();
                    _numFileSegments = 0;
                    // HEADER line
                    _numFileLines++;
                    bool firstLine = false;
                    FileSegmentInfo currentSegmentInfo = null;

                    // Only a first line whose first column is the timestamp key opens segment 0.
                    // Otherwise currentSegmentInfo stays null, and the first NumLines increment
                    // throws, which the catch reports as a failed load.
                    if (line.Split(delimiters)[0] == TimePropertyPageRef.TimestampKey)
                    {   // save off what segment this is and add a segment
                        // Min and max start as the current _fileStartTime and are replaced by the
                        // segment's data rows; a segment with no data rows keeps these placeholder
                        // times.
                        currentSegmentInfo = new FileSegmentInfo(_numFileSegments, linenum, 0, _fileStartTime, _fileStartTime);
                        // Throws if the header's device references differ from the project, ending
                        // the load.
                        checkFileSegmentHeaderAgainsProj(line, ref _loadErrorDetail);

                        _fileSegmentInfos.Add(currentSegmentInfo);
                        _numFileSegments++;
                        firstLine = true;
                    }




                    do
                    {
                        line = sr.ReadLine();
                        linenum++;

                        // Counts each read after the segment header, including the next segment's
                        // header and the final null read, so StartLine plus NumLines is the index
                        // just past the segment's last row.
                        currentSegmentInfo.NumLines++;

                        if (!String.IsNullOrEmpty(line))
                        {
                            String[] elements = line.Split(delimiters);


                            // if this is a segment header line
                            if (elements[0] == TimePropertyPageRef.TimestampKey)
                            {   // save off what segment this is and add a segment
                                // Each later header row starts a new segment, numbered in file
                                // order and checked against the project just like the first.
                                currentSegmentInfo = new FileSegmentInfo(_numFileSegments, linenum, 0, _fileStartTime, _fileStartTime);
                                checkFileSegmentHeaderAgainsProj(line, ref _loadErrorDetail);
                                _fileSegmentInfos.Add(currentSegmentInfo);
                                _numFileSegments++;
                                firstLine = true;
                            }
                            else
                            {
                                // must be a data line

                                DateTime lineDateTime = DateTime.Parse(elements[0]);
                                // A first column that does not parse as a date aborts the whole
                                // load. Times are stored by line index so later reads need not
                                // reparse every row to filter by time.
                                _lineTimes.Add(linenum, lineDateTime);

                                // The first data row after a header sets the segment's MinTime;
                                // every data row overwrites MaxTime, so it ends as the time of the
                                // segment's last row.
                                if (firstLine)
                                {
                                    currentSegmentInfo.MinTime = lineDateTime;
                                    firstLine = false;
                                }
                                currentSegmentInfo.MaxTime = lineDateTime;

                                // The file's first data row becomes a provisional start and
                                // playhead; both are replaced after the segment is chosen.
                                if (firstData)
                                {
                                    _fileStartTime = lineDateTime;
                                    _playHead = lineDateTime;
                                    firstData = false;
                                }

                                // A non-empty second column is a comment marker, stored with this
                                // row's time and segment.
                                if (elements.Length != 0 && !string.IsNullOrEmpty(elements[1]))
                                {
                                    _playbackMarkers.Add(new PlaybackMarker(currentSegmentInfo.SegmentNum, lineDateTime, elements[1]));
                                }
                                _lastDataRowTime = lineDateTime;

                            }
                        }
                    }
                    while (line != null);


                }
                int segnum = 0;
                // A single-segment file skips selection, and a cancelled dialog (-1) falls back to
                // segment 0. An out-of-range segNum throws on the next index and so fails the
                // load.
                if (_fileSegmentInfos.Count > 1)
                {
                    segnum = selectFileSeg(segNum, promptSeg);
                    if (segnum == -1)
                    {
                        segnum = 0;
                    }
                }
                _fileSegmentNumber = segnum;
                // Playback offsets are measured from the selected segment's first row, not the
                // file's.
                _fileStartTime = _fileSegmentInfos[_fileSegmentNumber].MinTime;
                _playHead = _fileStartTime;
                // A synthetic marker at the segment start, inserted first so it leads the list; it
                // has no comment in the file.
                _playbackMarkers.Insert(0, new PlaybackMarker(_fileSegmentNumber, _fileStartTime, "Segment Start"));

                _loadSuccess = true;

            }
            catch (Exception ex)
            {
                // The message is followed by the full exception text, which repeats the message.
                _loadErrorDetail = ex.Message + ex.ToString();
            }

        }



        public void PlayFaster()
        {
            // Repeated calls keep doubling, and PlaySlower halves, so the rate stays a power of
            // two times its earlier value unless PlayRateMultiplier is set directly.
            _playRateMultipler *= 2;
        }

        public void PlaySlower()
        {
            _playRateMultipler /= 2;
        }

        /// <summary>
        /// Order matters: setting Playing to false leaves _paused alone, and _paused true makes the
        /// last timer tick's forced update keep the playhead still instead of adding elapsed time.
        /// </summary>
        public void Pause()
        {
            Playing = false;
            _paused = true;
        }

        /// <summary>
        /// Playing is set before Forward; neither reads data itself, so both take effect on the
        /// next tick.
        /// </summary>
        public void Play(bool forward)
        {
            Playing = true;
            Forward = forward;
        }
        public void Play()
        {
            Playing = true;
        }

        /// <summary>
        /// The timer's next tick still runs one forced update after this, since stopping leaves the
        /// timer enabled.
        /// </summary>
        public void Stop()
        {
            Playing = false;

            // Move playhead to to beginning of file when when stopped
            _playHead = _fileStartTime;
            ClearAllTelemHistory();
        }

        /// <summary>
        /// While playing, this only halves the rate and does not reverse direction; when stopped it
        /// steps back one 100 ms frame scaled by the rate.
        /// </summary>
        public void FastReverse()
        {
            if (Playing)
            {
                PlaySlower();
            }
            else
            {
                _playHead = _playHead.AddSeconds(-(0.100) * _playRateMultipler);
                UpdateData(true);
            }
        }
        /// <summary>
        /// While playing, this doubles the rate; otherwise it steps forward one frame, like
        /// FrameForward.
        /// </summary>
        public void FastForward()
        {

            if (Playing)
            {
                PlayFaster();
            }
            else
            {
                _playHead = _playHead.AddSeconds((0.100) * _playRateMultipler);
                UpdateData(true);
            }
        }
        /// <summary>
        /// One frame is the 100 ms timer interval times the play rate, e.g. 0.4 s at rate 4. The
        /// playhead may move past either end of the segment; the forced update then reads whatever
        /// rows lie in the chart window.
        /// </summary>
        public void FrameForward()
        {
            _playHead = _playHead.AddSeconds((0.100) * _playRateMultipler);
            UpdateData(true);
        }

        public void FrameBack()
        {
            _playHead = _playHead.AddSeconds(-(0.100) * _playRateMultipler);
            UpdateData(true);
        }

        /// <summary>
        /// Skips 10 s of log time times the rate, e.g. 5 s at rate 0.5.
        /// </summary>
        public void SkipForward()
        {
            _playHead = _playHead.AddSeconds(10.0 * _playRateMultipler);
            UpdateData(true);
        }

        public void SkipBack()
        {
            _playHead = _playHead.AddSeconds(-10.0 * _playRateMultipler);
            UpdateData(true);
        }

        /// <summary>
        /// Also the path taken by SetPlayheadTimeInSeconds; the time is taken as given and read at
        /// once.
        /// </summary>
        public void SetPlayheadTime(DateTime time)
        {
            _playHead = time;
            UpdateData(true);
        }

        /// <summary>
        /// Writes the comment into the second column of the last data row at or before
        /// playHeadTime. The whole file is rewritten through a temporary file that is then copied
        /// over the original. It acts only when a file loaded successfully and still exists.
        /// </summary>
        public void AddPlaybackMarker(DateTime playHeadTime, string comment)
        {
            if (_filename != null &&
                File.Exists(_filename) && _loadSuccess)
            {
                Int32 linenum;

                linenum = 0;
                // Walks rows in file order across every segment and stops at the first row later
                // than the target, so linenum ends on the last row before it.
                foreach (KeyValuePair<int, DateTime> kvp in _lineTimes)
                {
                    if (kvp.Value > playHeadTime)
                        break;
                    else
                    {
                        linenum = kvp.Key;
                    }
                }
                // A target before every row leaves linenum at 0, the header index, so the first
                // data row is used instead.
                if (linenum == 0 && _lineTimes.Count > 0)
                {
                    linenum = _lineTimes.Keys.First();
                }
                string tempfilename = Path.GetTempFileName();
                Int32 numheadercols;

                using (StreamReader sr = new StreamReader(_filename))
                {
                    String headerline = sr.ReadLine();
                    numheadercols = headerline.Split(new char[] { ',' }).Length;

                }
                using (StreamReader sr = new StreamReader(_filename))
                {
                    using (StreamWriter sw = new StreamWriter(tempfilename))
                    {
                        String line;
                        Int32 linenum2 = 0;
                        // linenum2 counts from 0 at the header, as LoadFile's counter does, so it
                        // reaches the same row index.
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (linenum2 == linenum)
                            {
                                string[] elements = line.Split(new char[] { ',' });
                                // Commas in the comment become periods so the row keeps its column
                                // count; the rest of the row is written unchanged.
                                elements[1] = comment.Replace(',', '.');
                                line = string.Join(",", elements);
                            }
                            sw.WriteLine(line);

                            linenum2++;
                        }
                    }
                }

                // The in-memory marker uses the time of the row that was written.
                _playbackMarkers.Add(new PlaybackMarker(_fileSegmentNumber, _lineTimes.ContainsKey(linenum) ? _lineTimes[linenum] : playHeadTime, comment));

                // Overwrites the loaded log with the rewritten copy once both streams are closed.
                File.Copy(tempfilename, _filename, true);

            }
        }

        /// <summary>
        /// Clears the comment column of every row whose time equals the marker's time, so several
        /// rows sharing that time all lose their comments. The in-memory marker is then removed by
        /// reference.
        /// </summary>
        public void DeletePlaybackMarker(PlaybackMarker playbackMarker)
        {
            if (_filename != null &&
                File.Exists(_filename) && _loadSuccess)
            {
                string tempfilename = Path.GetTempFileName();
                Int32 numheadercols;

                using (StreamReader sr = new StreamReader(_filename))
                {
                    String headerline = sr.ReadLine();
                    numheadercols = headerline.Split(new char[] { ',' }).Length;

                }
                using (StreamReader sr = new StreamReader(_filename))
                {
                    using (StreamWriter sw = new StreamWriter(tempfilename))
                    {
                        String line;
                        Int32 linenum2 = 0;
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (_lineTimes.ContainsKey(linenum2) && _lineTimes[linenum2] == playbackMarker.Time)
                            {
                                string[] elements = line.Split(new char[] { ',' });
                                elements[1] = "";
                                line = string.Join(",", elements);
                            }
                            sw.WriteLine(line);

                            linenum2++;
                        }
                    }
                }

                _playbackMarkers.Remove(playbackMarker);

                File.Copy(tempfilename, _filename, true);

            }
        }


        /// <summary>
        /// delta is in seconds from the selected segment's first row; negative or past-the-end
        /// values are passed through.
        /// </summary>
        public void SetPlayheadTimeInSeconds(double delta)
        {
            SetPlayheadTime(_fileStartTime.AddSeconds(delta));
        }

        /// <summary>
        /// Refreshes field values for a given time without moving the playhead or touching the plot
        /// history.
        /// </summary>
        public void UpdateLiveDataAtSeconds(double delta)
        {
            UpdateData(true, false, _fileStartTime.AddSeconds(delta));
        }

        /// <summary>
        /// Sets the telemetry history to the segment length plus 10%, capped at 4000 s before the
        /// margin, and sets the data manager's capacity to 40 points per history second. It then
        /// centres the playhead. Example: a 100 s segment gives 110 s and capacity 4400; a 5000 s
        /// segment gives 4400 s and 176000.
        /// </summary>
        public void FitAll()
        {
            double range = SegInfo.RangeInSeconds;

            if (range > 4000)
            {
                range = 4000;
                PRINOMEX.PropertyStuff.AppPreferences.Instance.TelemetryHistoryInSeconds = (uint)(range * 1.1f);
            }
            else
            {
                PRINOMEX.PropertyStuff.AppPreferences.Instance.TelemetryHistoryInSeconds = (uint)(range * 1.1f);
            }

            CltParameterDataManager<string>.Instance.MaxSize = ((int)(PRINOMEX.PropertyStuff.AppPreferences.Instance.TelemetryHistoryInSeconds * 2 * 20));
            // Setting the percent forces a read, which uses the new history width for its chart
            // window.
            PlayheadPercent = .5;
        }


        /// <summary>
        /// Refreshes at once when a plottable register is selected, even while stopped, so its
        /// values and plot appear at the current playhead.
        /// </summary>
        public void HandleEvent(OBDEREN.PRINOMEX.SelectedRegisterChanged subject)
        {
            if (subject.FVP != null && subject.FVP.isPlottable)
            {
                UpdateData(true);
            }
        }


        /// <summary>
        /// Header rows yield the current wall-clock time instead of a log time; other rows parse
        /// their first column.
        /// </summary>
        private DateTime getLineDateTime(string line)
        {
            char[] delimiters = new char[] { ',' };
            DateTime lineDateTime = DateTime.Now;
            string[] elements = line.Split(delimiters);

            if (elements[0] != TimePropertyPageRef.TimestampKey)
            {
                lineDateTime = DateTime.Parse(elements[0]);
            }
            return lineDateTime;
        }

        /// <summary>
        /// Rereads the file on every call. It maps each header column to a chip page and collects
        /// the selected segment's rows inside a chart window around playHead. It finds the last row
        /// at or before playHead, then pushes values into the plot history and, for that row only,
        /// into the live field values.
        /// </summary>
        private void GetParamDataAtTime(DateTime playHead, bool forward, bool updatePlotHistory)
        {
            if (!_loadSuccess)
                return;

            char[] delimiters = new char[] { ',' };

            string[] headerCols;
            List<ChipPageNum> colUrefs;
            string lastlowest = null;
            String loaded = string.Empty;
            // The window is centred on the playhead with a half-width of history × 1.5 / 2 × rate.
            // Example: 60 s of history at rate 1 gives ±45 s; at rate 2, ±90 s.
            DateTime chartStart = playHead.AddSeconds(-(double)PRINOMEX.PropertyStuff.AppPreferences.Instance.TelemetryHistoryInSeconds * 1.5 / 2 * _playRateMultipler);
            DateTime chartEnd = playHead.AddSeconds(PRINOMEX.PropertyStuff.AppPreferences.Instance.TelemetryHistoryInSeconds * 1.5 / 2 * _playRateMultipler);
            List<String> paramNamesToPlot = new List<string>();
            IProjectHierarchy projHierarchy;
            Dictionary<string, ChipPageNum> chips = new Dictionary<string, ChipPageNum>();

            // Names come from the plotted and selected field values. The page scan then adds every
            // command name found on any page whose command code matches one already chosen.
            if (updatePlotHistory)
            {
                List<ushort> paramUShortsToPlot = new List<ushort>();

                if (AppPreferences.Instance.FvpsPlotting != null)
                {
                    foreach (FieldValuePair fvp in AppPreferences.Instance.FvpsPlotting)
                    {
                        if (fvp.isPlottable)
                        {
                            paramNamesToPlot.Add(fvp.PmbusCommand.Name);
                            paramUShortsToPlot.Add(fvp.PmbusCommand.Command);
                        }
                    }

                }
                if (AppPreferences.Instance.SelectedFieldValuePairs != null)
                {
                    foreach (FieldValuePair fvp in AppPreferences.Instance.SelectedFieldValuePairs)
                    {
                        if (fvp.isPlottable)
                        {
                            paramNamesToPlot.Add(fvp.PmbusCommand.Name);
                            paramUShortsToPlot.Add(fvp.PmbusCommand.Command);
                        }
                    }

                }

                // Get all parameters that could be plotted

                var pageBagSvc = ObjectFactory.GetInstance<IPagePropertyRegistry>();

                foreach (IChip chip in ObjectFactory.GetInstance<IProjectHierarchy>().AllChips)
                {
                    foreach (IDevicePage devicePage in chip.DevicePages)
                    {
                        OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag pageBag = pageBagSvc.GetPageBag(devicePage.PageRef);
                        foreach (FieldValuePair fvp in pageBag.AllCurrentValues)
                        {
                            if (paramUShortsToPlot.Contains(fvp.PmbusCommand.Command))
                            {
                                if (!paramNamesToPlot.Contains(fvp.PmbusCommand.Name))
                                {
                                    paramNamesToPlot.Add(fvp.PmbusCommand.Name);
                                }
                            }
                        }
                    }
                }
            }

            // Cache proj chips, cache u# from chip
            projHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            // Keys are each chip's "name (seven-bit address)" label, pointing to its first page,
            // plus each page name. A page name seen on a later chip replaces the earlier entry,
            // and a repeated chip label makes Add throw.
            chips = new Dictionary<string, ChipPageNum>();
            foreach (IChip Chip in ObjectFactory.GetInstance<IProjectHierarchy>().AllChips)
            {

                int chipNum = projHierarchy.GetChipUNumber(Chip);


                chips.Add(String.Format("{0} ({1})", Chip.NameWithoutAddress, Chip.Address.SevenBitAddress), new ChipPageNum(Chip, chipNum, 0, Chip.DevicePages[0]));
                foreach (IDevicePage devicePage in Chip.DevicePages)
                {
                    if (!chips.ContainsKey(devicePage.Name))
                    {
                        chips.Add(devicePage.Name, new ChipPageNum(Chip, chipNum, devicePage.PageRef.PageNum, devicePage));
                    }
                    else
                    {
                        chips[devicePage.Name] = new ChipPageNum(Chip, chipNum, devicePage.PageRef.PageNum, devicePage);
                    }
                }
            }
            Int32 linenum;
            linenum = 0;
            using (StreamReader sr = new StreamReader(_filename))
            {

                String headerline = sr.ReadLine();
                headerCols = headerline.Split(delimiters);
                colUrefs = new List<ChipPageNum>();
                List<bool> columnsToParse = new List<bool>();
                Int32 chipNum = -1;
                Int32 pageNum = 0;
                int cachedChipNum = 0;
                string cachedChipName = "";
                // Builds one colUrefs entry and one columnsToParse flag per header column, so rows
                // can later be indexed by column number. A column is parsed only if its parameter
                // name, the text before the first '-', is being plotted.
                for (Int32 colnum = 0; colnum < headerCols.Length; colnum++)
                {
                    String[] elements = headerCols[colnum].Split(new char[] { '-' });
                    String paramName = elements[0];
                    columnsToParse.Add(paramNamesToPlot.Contains(paramName));
                    // References found among the project keys resolve directly. Others are decoded
                    // from the text into chip and page numbers, and those numbers carry forward to
                    // later columns.
                    if (elements.Length > 1) // param-chip
                    {
                        String chipName = elements[1].Trim();
                        if (chips.ContainsKey(chipName))
                        {
                            ChipPageNum chipPageNum = chips[chipName];
                            colUrefs.Add(chipPageNum);
                        }
                        else
                        {
                            bool global = false;
                            if (chipName.StartsWith("Global") && !chipName.Contains("_ByPage"))
                            {
                                cachedChipNum = int.Parse(chipName.Substring(1, chipName.IndexOf("lobal") - 2));
                                pageNum = -1;
                                global = true;
                            }
                            chipNum = cachedChipNum;
                            if (!global)
                            {
                                chipNum = cachedChipNum;
                                if (chipName != cachedChipName)
                                {
                                    pageNum = int.Parse(chipName.Split(new char[] { ':' })[1]);
                                    cachedChipName = chipName;
                                }
                            }

                            IChip chip = projHierarchy.GetChipByInternalUNumber(chipNum);
                            if (pageNum == -1)
                            {
                                colUrefs.Add(new ChipPageNum(chip, chipNum, 0, chip.DevicePages[0]));
                            }
                            else
                            {
                                colUrefs.Add(new ChipPageNum(chip, chipNum, pageNum, chip.DevicePages[pageNum]));
                            }
                        }
                    }
                    else
                    {
                        // Columns with no '-', such as the timestamp and comment columns, reuse
                        // the last decoded chip and page so the lists stay aligned with the
                        // header.
                        IChip currentChip = projHierarchy.GetChipByInternalUNumber(cachedChipNum);
                        colUrefs.Add(new ChipPageNum(currentChip, cachedChipNum, pageNum, currentChip.DevicePages[pageNum]));
                    }
                }
                Int32 lastLowestLineNum = 0;
                Int32 rowNum = 0;
                linenum = 0;
                List<string> linesToParseIfNew = new List<string>();
                var segInfo = _fileSegmentInfos[_fileSegmentNumber];
                System.Diagnostics.Debug.WriteLine("Playing at " + (playHead - DateTime.Now).TotalSeconds);
                String dataLine;
                do
                {
                    dataLine = sr.ReadLine();
                    linenum++;
                    if (!string.IsNullOrEmpty(dataLine))
                    {
                        // Only rows with a recorded time inside the selected segment's line range
                        // are considered; headers and other segments' rows are skipped.
                        if (_lineTimes.ContainsKey(linenum) && linenum >= segInfo.StartLine && linenum < segInfo.StartLine + segInfo.NumLines)
                        {
                            // Rows inside the chart window are kept for plotting, and rowNum
                            // remembers the line index of the first one.
                            if ((_lineTimes[linenum] >= chartStart && _lineTimes[linenum] <= chartEnd))
                            {
                                DateTime lineDateTime = DateTime.Parse(dataLine.Split(delimiters)[0]);
                                if (lineDateTime >= chartStart && lineDateTime <= chartEnd)
                                {
                                    linesToParseIfNew.Add(dataLine);
                                    if (rowNum == 0)
                                    {
                                        rowNum = linenum;
                                    }
                                }
                            }
                            // lastlowest ends as the last row at or before the playhead, and
                            // loaded as the first row after it. Reading stops at the first row
                            // past the window end, since later rows cannot change the result.
                            if ((_lineTimes[linenum] <= playHead))
                            {   // line is earlier than playhead
                                lastlowest = dataLine;
                                lastLowestLineNum = linenum;
                            }
                            else
                            {   // found first one after playhead
                                if (string.IsNullOrEmpty(loaded))
                                {
                                    loaded = dataLine;
                                }
                                if ((_lineTimes[linenum] > chartEnd))
                                {
                                    break;
                                }
                            }
                        }
                    }
                } while (dataLine != null);

                // No row after the playhead in this segment marks the end, which the next
                // UpdateData acts on.
                if (String.IsNullOrEmpty(loaded))
                {
                    _playheadIsAtEndOfFile = true;
                }
                else
                {
                    _playheadIsAtEndOfFile = false;
                }
                // _lastTelemLine follows the playback direction: the row at or before the playhead
                // going forward, the next row going back.
                if (forward && lastlowest != null && lastlowest != _lastTelemLine)
                {
                    _lastTelemLine = lastlowest;
                }
                else if (!forward && loaded != null)
                {
                    _lastTelemLine = loaded;
                }

                if (updatePlotHistory)
                {
                    // The history is rebuilt from scratch on each read so it matches the current
                    // window.
                    CltParameterDataManager<string>.Instance.ClearAll();
                }


                IProjectHierarchy PH = ObjectFactory.GetInstance<IProjectHierarchy>();
                var pageRegSvc = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                // Rows are plotted relative to the application timer: dtime is the current timer
                // value plus the row's offset from the segment start. Example: timer at 500 s and
                // a row 12 s into the segment give 512.
                double curTime = Linear.Common.Utilities.Timer.Instance.TimeInSeconds;

                // linenum restarts at the first collected row and grows by one per collected row.
                // It is compared with lastLowestLineNum to find the playhead row, which matches
                // while the collected rows are consecutive lines.
                linenum = rowNum;
                // Time, V1_Monitor-U6 (OBDEREN2975), LorveRia.Propertystuff.CommandValuePair, Temperature-U2 (LTM4680M)
                // 3/2/2016 1:08:21.433 PM,  ,93335,			

                foreach (string line in linesToParseIfNew)
                {
                    double dtime = 0;
                    try
                    {
                        string[] lineElements = line.Split(delimiters);
                        // Rows whose column count differs from the header are skipped.
                        if (lineElements.Length != headerCols.Length)
                        {
                            continue;
                        }
                        DateTime lineDateTime = DateTime.Parse(lineElements[0]);

                        dtime = curTime + (lineDateTime - _fileStartTime).TotalSeconds;
                        for (Int32 colnum = 0; colnum < lineElements.Length; colnum++)
                        {
                            // The playhead row parses every column so all field values are
                            // current; other rows parse only plotted columns.
                            if (linenum == lastLowestLineNum || (columnsToParse[colnum]))
                            { // first column is time, ignore other columns that are not being plotted 
                                var key = headerCols[colnum];
                                if (colnum != 0) // first one is timestamp
                                {
                                    if (!String.IsNullOrEmpty(lineElements[colnum])
                                        && !string.IsNullOrEmpty(lineElements[colnum].Trim()))
                                    {
                                        var split = key.Split('-');
                                        FieldValuePair fvp = null;
                                        var pageBag = colUrefs[colnum].PageBag;
                                        // The column's parameter name is looked up in the bag of
                                        // the page this column maps to; unknown names are ignored.
                                        if (pageBag.HasFieldValue(split[0]))
                                        {
                                            fvp = pageBag.GetFieldValue(split[0]);
                                        }
                                        if (fvp != null && (linenum == lastLowestLineNum || (fvp != null && paramNamesToPlot.Contains(fvp.PmbusCommand.Name))))
                                        {
                                            // Only the playhead row writes into the live field
                                            // value; every collected row can add plot points.
                                            bool updateFieldValuePairStatus = linenum == lastLowestLineNum;
                                            if (fvp.IsPlottable)
                                            {
                                                if (fvp.DataType == PmBusDataValue.eDataType.LinearFloat16 || fvp.DataType == PmBusDataValue.eDataType.LinearFloat16s ||
                                                    fvp.DataType == PmBusDataValue.eDataType.LinearFloat5_11 || fvp.DataType == PmBusDataValue.eDataType.PseudoFloat)
                                                {

                                                    // Linear formats are clamped to about ±2^25
                                                    // (33554432), the range of an 11-bit mantissa at the
                                                    // largest exponent. LinearFloat16 is further clamped
                                                    // to 0 through 65535 × 2^VoutExponentValue, e.g.
                                                    // about 16.0 for exponent -12. PseudoFloat passes
                                                    // through unclamped.
                                                    float f = float.Parse(lineElements[colnum]);
                                                    if (fvp.DataType != PmBusDataValue.eDataType.PseudoFloat)
                                                    {
                                                        float maxLinear5_11 = (float)(Math.Pow(2, 15) * Math.Pow(2, 10) - 1); // 11-bit mantissa
                                                        float minLinear5_11 = (float)(Math.Pow(2, 15) * -Math.Pow(2, 10)); // 11-bit mantissa
                                                        f = Math.Min(f, maxLinear5_11);
                                                        f = Math.Max(f, minLinear5_11);

                                                        if (fvp.DataType == PmBusDataValue.eDataType.LinearFloat16)
                                                        {
                                                            float maxLinear16 = (float)((Math.Pow(2, 16) - 1) * Math.Pow(2, fvp.WorkingModes.VoutExponentValue));
                                                            f = Math.Max(f, 0);
                                                            f = Math.Min(f, maxLinear16);
                                                        }
                                                    }
                                                    if (updateFieldValuePairStatus)
                                                    {
                                                        fvp.SetFloatVal(f);
                                                    }
                                                    var ucPageRef = fvp.WorkingModes.PageRef;
                                                    // Global commands are keyed to page 0 of their chip,
                                                    // both for the history name and the lookup.
                                                    if (fvp.PmbusCommand.Global)
                                                    {
                                                        ucPageRef = new PageRef(ucPageRef.ChipId, 0);
                                                    }
                                                    if (updatePlotHistory)
                                                    {
                                                        var pmBusParamNameId = GroupPropertyBag.PropertyIdentifiers.Get(ucPageRef, fvp.PmbusCommand.Name, fvp.PmbusCommand.Global);
                                                        CltParameterDataManager<string>.Instance.AddOne(pmBusParamNameId.FullyQualifiedName, dtime, f, true);
                                                        if (updateFieldValuePairStatus)
                                                        {
                                                            fvp.FloatVal = f;
                                                        }

                                                    }
                                                    // Finishes this column, so the status and fallback
                                                    // paths below are never reached for linear types.
                                                    continue;
                                                }
                                            }

                                            // Change here for plotting powergood 
                                            if (lineElements[colnum].Contains("Not found") == false && fvp.IsStatus && !fvp.IsTelemetry)
                                            {
                                                var ucPageRef = fvp.WorkingModes.PageRef;
                                                if (fvp.PmbusCommand.Global)
                                                {
                                                    ucPageRef = new PageRef(ucPageRef.ChipId, 0);
                                                }

                                                // Status values are raw 16-bit integers. "Not found"
                                                // text is excluded by the test above, and any other
                                                // text that fails to parse abandons the rest of the
                                                // row through the catch.
                                                var value = UInt16.Parse(lineElements[colnum]);
                                                if (updateFieldValuePairStatus)
                                                {
                                                    fvp.CurrentValue.RawUShortVal = value;
                                                }
                                                if (updatePlotHistory)
                                                {
                                                    var pmBusParamNameId = GroupPropertyBag.PropertyIdentifiers.Get(ucPageRef, fvp.PmbusCommand.Name, fvp.PmbusCommand.Global);
                                                    CltParameterDataManager<string>.Instance.AddOne(pmBusParamNameId.FullyQualifiedName, dtime, value, false);
                                                    if (updateFieldValuePairStatus)
                                                    {
                                                        fvp.CurrentValue.RawUShortVal = value;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (lineElements[colnum].Contains("Not found") == false)
                                                {
                                                    // Word and Byte columns only update the live raw
                                                    // value and never add plot points.
                                                    if (fvp.DataType == PmBusDataValue.eDataType.Word || fvp.DataType == PmBusDataValue.eDataType.Byte)
                                                    {
                                                        if (updateFieldValuePairStatus)
                                                        {
                                                            fvp.CurrentValue.RawUShortVal = UInt16.Parse(lineElements[colnum]);
                                                        }
                                                        continue;
                                                    }
                                                }
                                                if (updatePlotHistory)
                                                {
                                                    // Remaining values are parsed as floats and plotted
                                                    // under the command's own page, without the page-0
                                                    // remapping used for globals above.
                                                    var value = float.Parse(lineElements[colnum]);

                                                    var pmBusParamNameId = GroupPropertyBag.PropertyIdentifiers.Get(fvp.WorkingModes.PageRef, fvp.PmbusCommand.Name, fvp.PmbusCommand.Global);
                                                    CltParameterDataManager<string>.Instance.AddOne(pmBusParamNameId.FullyQualifiedName, dtime, value, false);
                                                    if (updateFieldValuePairStatus)
                                                    {
                                                        fvp.FloatVal = value;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // ignore
                    }
                    // A parse failure drops the rest of the row, but the counter still advances so
                    // later rows keep their index.
                    linenum++;
                }
            }
        }

        /// <summary>
        /// Fails the load unless the device references in a segment header match the project: each
        /// chip's "name (seven-bit address)" label, plus every page name of standard PMBus chips.
        /// It stores the message in loadErrorDetail and throws, after which LoadFile replaces the
        /// detail with the exception text.
        /// </summary>
        private void checkFileSegmentHeaderAgainsProj(string headerLine, ref string loadErrorDetail)
        {
            Dictionary<string, ChipPageNum> chips = new Dictionary<string, ChipPageNum>();
            IProjectHierarchy projHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();

            char[] delimiters = new char[] { ',' };
            List<string> projDevicePageChips = new List<string>();

            foreach (IChip Chip in projHierarchy.AllChips)
            {
                int chipNum = projHierarchy.GetChipUNumber(Chip);
                var key = String.Format("{0} ({1})", Chip.NameWithoutAddress, Chip.Address.SevenBitAddress);

                chips.Add(key, new ChipPageNum(Chip, chipNum, 0, Chip.DevicePages[0]));

                projDevicePageChips.Add(key);

                if (Chip.GetChipInfo.IsStandardPmbusDevice)
                {
                    foreach (IDevicePage devicePage in Chip.DevicePages)
                    {
                        if (!chips.ContainsKey(devicePage.Name))
                        {
                            chips.Add(devicePage.Name, new ChipPageNum(Chip, chipNum, devicePage.PageRef.PageNum, devicePage));
                            projDevicePageChips.Add(devicePage.Name);
                        }
                        else
                        {
                            chips[devicePage.Name] = new ChipPageNum(Chip, chipNum, devicePage.PageRef.PageNum, devicePage);
                            if (!projDevicePageChips.Contains(devicePage.Name))
                                projDevicePageChips.Add(devicePage.Name);
                        }
                    }
                }

            }
            List<String> uniquefileURefs = new List<string>();

            // Collects the distinct trimmed text after the first '-' in each column; columns
            // without '-' add nothing.
            foreach (string s in headerLine.Split(delimiters))
            {
                string[] elements = s.Split(new char[] { '-' });
                if (elements.Length > 1) // param-chip
                {
                    var uniqueFileURef = elements[1].Trim();
                    if (!uniquefileURefs.Contains(uniqueFileURef))
                    {
                        uniquefileURefs.Add(uniqueFileURef);
                    }
                }
            }
            List<string> notInFile = new List<string>();
            if (!listEquals(projDevicePageChips, uniquefileURefs, notInFile))
            {
                loadErrorDetail = String.Format("Telemetry Data File does not match project.");
                throw new Exception(loadErrorDetail);
            }
        }
        /// <summary>
        /// Returns true only when every project reference appears in the file list and both lists
        /// have the same length. allEqual turns true when a project entry is missing, and each
        /// missing entry goes into notInFile. Example: project {A, B} against file {A, B, C} fails
        /// on count; against {A, C} it fails with B in notInFile.
        /// </summary>
        private bool listEquals(List<string> refDesProj, List<string> uniqueFileURefs, List<string> notInFile)
        {
            bool allEqual = false;
            // Format of unique file U-refs: "Global92_ByPage:0 (LTM4700#0)" or "Global92 (LTM4700#0)" or "V2P6_UV_Monitor-U30 (OBDEREN2975#0)"

            // algorithm is to check that every project page or chip is contained in the file, and that the file has the same number of entires.
            foreach (var dev in refDesProj)
            {
                if (!uniqueFileURefs.Contains(dev))
                {
                    notInFile.Add(dev);
                    allEqual = true;
                }
            }
            if (!allEqual && refDesProj.Count != uniqueFileURefs.Count)
            {
                return false;
            }
            return !allEqual;
        }
        /// <summary>
        /// With promptSeg, shows the segment dialog over the scanned segments and returns its
        /// choice, or -1 if it is not confirmed; otherwise returns segNum unchanged.
        /// </summary>
        private int selectFileSeg(int segNum, bool promptSeg)
        {
            var f = new selectfilesegment();
            int selectedSegNum = -1;
            if (promptSeg)
            {
                if (DialogResult.OK == f.DoDialog(_fileSegmentInfos, null))
                {
                    selectedSegNum = f.FileSegNum;
                }
            }
            else
            {
                selectedSegNum = segNum;
            }
            return selectedSegNum;
        }
        private void ClearAllTelemHistory()
        {
            CltParameterDataManager<string>.Instance.ClearAll();
        }
        /// <summary>
        /// Removes the listener from the event publisher at most once; called from the finalizer.
        /// </summary>
        private void unregister()
        {
            if (!_unregistered)
            {
                ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>().RemoveListener(this);
                _unregistered = true;
            }

        }
        /// <summary>
        /// Skips ticks that arrive while an update is still running. Once playback has stopped or
        /// paused, the timer turns itself off after one forced update so the final position is
        /// shown; while playing, each tick advances and rereads through UpdateData.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            if (_updating)
                return;

            if (!Playing)
            {
                _timer.Enabled = false;
                _updating = true;
                UpdateData(true);
                _updating = false;
            }

            else
            {
                _updating = true;
                UpdateData();
                _updating = false;
            }
            return;
        }

        /// <summary>
        /// Runs on the finalizer thread, so the listener removal happens there rather than on the
        /// UI thread.
        /// </summary>
        ~TelemetryPlaybackController()
        {
            unregister();
        }
    }
}
