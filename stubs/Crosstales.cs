// Stand-in for the internet radio add-on (Crosstales.*): no network. A player with a list of named stations that
// "plays" in game time: Play raises the buffering progress and the first record, each frame the play time, a
// record that has run its length gives way to the next; Stop and a station change end the playback.
using System;
using System.Collections.Generic;
using UnityEngine;
using Crosstales.Radio.Model;

namespace Crosstales.Radio.Model
{
    public class RadioStation
    {
        public string Name;
        public RadioStation(string name) { Name = name; }
        public override string ToString() { return Name; }
    }

    public class RecordInfo
    {
        public string Artist;
        public string Title;
        public float Duration;
        public RecordInfo(string artist, string title, float duration) { Artist = artist; Title = title; Duration = duration; }
    }
}

namespace Crosstales.Radio.Util
{
    public static class Constants
    {
        public static string TEXT_BUFFER = "Buffering: ";
    }
}

namespace Crosstales.Common.Util
{
    public static class BaseHelper
    {
        /// <summary>"m:ss" below an hour, "h:mm:ss" from an hour on.</summary>
        public static string FormatSecondsToHourMinSec(float seconds)
        {
            int total = (int)seconds;
            int h = total / 3600, m = total / 60 % 60, s = total % 60;
            return h > 0 ? string.Format("{0}:{1:00}:{2:00}", h, m, s) : string.Format("{0}:{1:00}", m, s);
        }
    }
}

namespace Crosstales.Radio
{
    public delegate void PlaybackEnd(RadioStation station);
    public delegate void BufferingProgressUpdate(RadioStation station, float progress);
    public delegate void RecordChange(RadioStation station, RecordInfo record);
    public delegate void RecordPlayTimeUpdate(RadioStation station, RecordInfo record, float playtime);

    public class SimplePlayer : MonoBehaviour
    {
        public string[] StationNames = { "Station 1", "Station 2", "Station 3" };
        /// <summary>Each record lasts this long, in game seconds.</summary>
        public float RecordLength = 180f;
        public int StationIndex;
        public bool isPlaying { get; private set; }
        private RecordInfo record;
        private int recordNumber;
        private float playtime;

        public event PlaybackEnd OnPlaybackEnd;
        public event BufferingProgressUpdate OnBufferingProgressUpdate;
        public event RecordChange OnRecordChange;
        public event RecordPlayTimeUpdate OnRecordPlayTimeUpdate;

        public RadioStation CurrentStation { get { return new RadioStation(StationNames[StationIndex]); } }

        public void Play()
        {
            isPlaying = true;
            recordNumber = 0;
            OnBufferingProgressUpdate?.Invoke(CurrentStation, 0.5f);
            OnBufferingProgressUpdate?.Invoke(CurrentStation, 1f);
            NextRecord();
        }

        public void Stop()
        {
            if (!isPlaying) return;
            isPlaying = false;
            OnPlaybackEnd?.Invoke(CurrentStation);
        }

        public void Next() { Change(1); }
        public void Previous() { Change(-1); }

        private void Change(int step)
        {
            bool was = isPlaying;
            Stop();
            StationIndex = (StationIndex + step + StationNames.Length) % StationNames.Length;
            if (was) Play();
        }

        private void NextRecord()
        {
            recordNumber++;
            playtime = 0f;
            record = new RecordInfo(StationNames[StationIndex], "Track " + recordNumber, RecordLength);
            OnRecordChange?.Invoke(CurrentStation, record);
        }

        private void Update()
        {
            if (!isPlaying) return;
            playtime += Time.deltaTime;
            if (playtime >= record.Duration) NextRecord();
            OnRecordPlayTimeUpdate?.Invoke(CurrentStation, record, playtime);
        }
    }
}
