/*
 * Reads log files in order and reduces their lines to sampled rows, one string array per sample.
 * ParseFilesEx opens each file through LoadFileToRead and gathers lines sharing the current
 * sample's seconds into a Field. It starts a new Field once the seconds reach the next interval.
 * SaveOnObject copies each line's extracted values into the Field by line type. Every GPS line
 * also passes its speed and the time since the previous GPS line to _sogManager, whose moving
 * average and quality replace the last two values of sampled GPS rows. The reader, the stream and
 * the GPS timestamps are fields, so they carry over between files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PreciseLog.Models;
using PreciseLog.Utils;
using static PreciseLog.Defines;

namespace PreciseLog
{
    public class ParseManager
    {
        private FileStream _fileStream;
        private StreamReader _streamReader;

        private List<float> _sogArray;
        private SogManager _sogManager;

        private DateTime _currTime;
        /// <summary>
        /// _prevTime holds the last GPS line's time and is not reset per file. The first GPS gap in
        /// a file is therefore measured from the previous file's last GPS line, and the very first
        /// one from default(DateTime).
        /// </summary>
        private DateTime _prevTime;

        private TimeSpan _diff;

        private List<string[]> ParseFilesEx(List<FileInfo> files, int interval, int dataTypes)
        {
            _sogArray = new List<float>();

            var LinesListToSend = new List<string[]>();

            string tempLine = null;

            int prevDate = 0,
                prevHour = 0;

            int currDate = 0,
                currHour = 0;

            foreach (var fileInfo in files)
            {
                Field field = null;
                string meridian = "";

                // nextSecond and lastSecond reset per file, so the first line of each file always
                // starts a sample.
                int nextSecond = -1;

                int lastSecond = -1;

                int tempTime = -1;

                // Assigning to _streamReader lets the next LoadFileToRead call close this file.
                _streamReader = LoadFileToRead(fileInfo.FullName);

                /* Parse file name information */
                currDate = BlackboxUtils.ParseFilenameDate(fileInfo.Name);
                currHour = BlackboxUtils.ParseFilenameTime(fileInfo.Name);

                /* Clear SOG moving average cache */
                if (!(currDate == prevDate && (currDate - prevDate) == 1 || (currHour - prevHour) == 1))
                {
                    _sogArray.Clear();
                }

                while (!_streamReader.EndOfStream)
                {
                    tempLine = _streamReader.ReadLine();

                    /* Meridian parsing and settings configuration */
                    if (tempLine.StartsWith("*0"))
                    {
                        meridian = BlackboxUtils.ExtractMeridian(tempLine);
                    }
                    else if (!IsCommentLine(tempLine))
                    {
                        var lineType = BlackboxUtils.GetLineType(tempLine);

                        // A blank or cut-off line has no type and is skipped.
                        if (lineType == -1)
                            continue;

                        // TryParse's result is ignored: seconds that don't parse leave tempTime at
                        // 0, so the line counts as second 0.
                        int.TryParse(BlackboxUtils.ExtractSecondsFromTime(
                            BlackboxUtils.ExtractTime(tempLine, lineType)), out tempTime);

                        _currTime = BlackboxUtils.ExtractDateTime(tempLine);

                        // SOG is stored for every GPS line, sampled or not, so the moving average
                        // sees the whole GPS stream.
                        if (lineType == (int)LineType.GPS)
                        {
                            _diff = _currTime - _prevTime;

                            var sog = BlackboxUtils.ExtractSOG(tempLine, lineType);

                            _sogManager.StoreSog(sog, _diff);

                            _prevTime = _currTime;
                        }

                        // A line in the same second as the Field being built is merged into it,
                        // whatever the interval.
                        if (tempTime == lastSecond )
                        {
                            var tmpLineData = BlackboxUtils.ExtractDataEx(tempLine, lineType);

                            if (lineType == (int)LineType.GPS)
                            {
                                // For a 12-value GPS row these are indexes 10 and 11, which
                                // SaveOnObject stores as sogMovingAverage and sogMAQuality.
                                // InvariantCulture keeps '.' as the decimal point.
                                tmpLineData[tmpLineData.Length - 2] = _sogManager.MovingAverage.ToString(System.Globalization.CultureInfo.InvariantCulture);

                                tmpLineData[tmpLineData.Length - 1] = _sogManager.MovingAverageQuality.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }

                            SaveOnObject(field, tmpLineData, lineType);
                        }
                        else if (tempTime >= nextSecond)
                        {
                            nextSecond = tempTime + interval;

                            // Equal seconds went to the first branch, so here the previous Field,
                            // if any, is stored and a fresh one is started.
                            if (tempTime != lastSecond)
                            {
                                if (field != null)
                                {
                                    LinesListToSend.Add(field.ToArray());
                                    field = null;
                                }

                                field = new Field();

                                field.meridian = meridian;

                                lastSecond = tempTime;
                            }

                            var tmpLineData = BlackboxUtils.ExtractDataEx(tempLine, lineType);

                            if (lineType == (int)LineType.GPS)
                            {
                                tmpLineData[tmpLineData.Length - 2] = _sogManager.MovingAverage.ToString(System.Globalization.CultureInfo.InvariantCulture);

                                tmpLineData[tmpLineData.Length - 1] = _sogManager.MovingAverageQuality.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }

                            SaveOnObject(field, tmpLineData, lineType);
                            lastSecond = tempTime;
                        }
                    }
                }

                /* Account to last sequence from file */
                if (field != null)
                {
                    LinesListToSend.Add(field.ToArray());
                }

                /* Store for next file */
                prevDate = currDate;
                prevHour = currHour;
            }

            return LinesListToSend;
        }

        /// <summary>
        /// Close the file streaming and stream reader
        /// </summary>
        /// <param name="name"></param>
        /// <returns>The stremreader from the given file</returns>
        private StreamReader LoadFileToRead(string name)
        {
            if (_streamReader != null)
            {
                _streamReader.Close();
                _streamReader = null;
            }

            if (_fileStream != null)
            {
                _fileStream.Close();
                _fileStream = null;
            }

            if (_fileStream == null && _streamReader == null)
            {
                // FileShare.ReadWrite lets the open succeed while other handles still have the
                // file open for reading or writing.
                _fileStream = File.Open(name,
                                        FileMode.Open,
                                        FileAccess.Read,
                                        FileShare.ReadWrite);

                return new StreamReader(_fileStream);
            }
            return null;

        }

        /// <summary>
        /// Fills the Field from an extracted row by line type. Rows shorter than the type's minimum
        /// are ignored. Date and time are set only while still empty, so a sample keeps those of
        /// its first line, and later lines of the same type overwrite the other values. Types other
        /// than GPS, original transponder and wind are dropped.
        /// </summary>
        private void SaveOnObject(Field field, string[] data, int type)
        {
            switch (type)
            {
                case (int)LineType.GPS:

                    if (data.Length < 12)
                    {
                        return;
                    }

                    if (string.IsNullOrEmpty(field.date))
                    {
                        field.date = data[0];
                    }

                    if (string.IsNullOrEmpty(field.time))
                    {
                        field.time = data[1];
                    }

                    field.utmLatitude = data[2];

                    field.utmLongitude = data[3];

                    field.gyroValue = data[4];

                    field.pitch = data[5];

                    field.roll = data[6];

                    field.heave = data[7];


                    if (data.Length > 10)
                    {
                        field.speedOverGround = data[8];

                        field.sogMovingAverage = data[10];

                        field.sogMAQuality = data[11];

                        field.courseOverGround = data[9];
                    }
                    else
                    {
                        field.speedOverGround = "";

                        field.sogMovingAverage = "";

                        field.sogMAQuality = "";

                        field.courseOverGround = "";
                    }

                    break;


                case (int)LineType.ORIGINAL_TRANSPONDER:

                    if (data.Length < 6)
                    {
                        return;
                    }

                    // Transponder rows carry a time at index 0 but no date.
                    if (string.IsNullOrEmpty(field.time))
                    {
                        field.time = data[0];
                    }

                    field.transponderEast = data[1];

                    field.transponderNorth = data[2];

                    field.transponderDepth = data[3];

                    field.transponderTransversalDistance = data[4];

                    field.transponderLongitudinalDistance = data[5];

                    break;

                case (int)LineType.WIND:

                    if (data.Length < 4)
                    {
                        return;
                    }

                    if (string.IsNullOrEmpty(field.date))
                    {
                        field.date = data[0];
                    }

                    if (string.IsNullOrEmpty(field.time))
                    {
                        field.time = data[1];
                    }

                    field.windSpeed = data[2];

                    field.windDirection = data[3];

                    break;

                default: return;
            }
        }

        /// <summary>
        /// A blank line is not a comment.
        /// </summary>
        private bool IsCommentLine(string line)
        {
            if (line.StartsWith("*"))
            {
                return true;
            }
            return false;
        }
    }
}
