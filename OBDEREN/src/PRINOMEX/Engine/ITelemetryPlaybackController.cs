/*
 * Controls playback of recorded telemetry. LoadFile selects a file segment. Play, pause, stop,
 * speed, direction, frame and skip calls then move a playhead exposed as a percent, a time and a
 * delta in seconds. StateChange and DataUpdated events notify views, and markers with comments can
 * be added at playhead times.
 */
using System;
using System.Collections.Generic;

namespace PRINOMEX.Engine
{
    public interface ITelemetryPlaybackController
    {
        bool Playing { get; set; }
        float PlayRateMultiplier { get; set; }
        bool Paused { get; }
        bool Forward { get; set; }
        bool LoadSuccess { get; }
        string LoadError { get; }
        bool LoopPlayback { get; set; }
        double PlayheadPercent { get; set; }
        DateTime PlayheadTime { get; }
        IEnumerable<TelemetryPlaybackController.PlaybackMarker> PlaybackMarkers { get; }
        double PlayheadDeltaTimeInSeconds { get; }
        TelemetryPlaybackController.FileSegmentInfo SegInfo { get; }
        int NumSegs { get; }
        float SegDelta { get; }

        void Play();
        event EventHandler StateChange;
        event EventHandler DataUpdated;
        void UpdateData();
        void UpdateData(bool forceUpdate);
        /// <summary>
        /// Returns nothing, so success is read afterward from LoadSuccess and LoadError.
        /// </summary>
        void LoadFile(string filename, int segnum, bool promptSeg);
        void PlayFaster();
        void PlaySlower();
        void Pause();
        void Play(bool forward);
        void Stop();
        void FastReverse();
        void FastForward();
        void FrameForward();
        void FrameBack();
        void SkipForward();
        void SkipBack();
        void SetPlayheadTime(DateTime time);
        void AddPlaybackMarker(DateTime playHeadTime, string comment);
        void DeletePlaybackMarker(TelemetryPlaybackController.PlaybackMarker playbackMarker);
        void SetPlayheadTimeInSeconds(double delta);
        void UpdateLiveDataAtSeconds(double delta);
        void FitAll();
    }
}
