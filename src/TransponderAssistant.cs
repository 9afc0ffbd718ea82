/*
 * Scans blackbox log files for transponder codes and turns their lines into time-sampled records
 * ready for tabular export. GetTransponders lists the codes present, split into acoustic and
 * inertial. Parse reads each file again and groups the GPS, acoustic and inertial lines for the
 * chosen codes into one TranspondersField per sampled second. SetupColumnsTitle and
 * SetupColumnsContent turn those records into header titles and data rows. GetTransponders sorts
 * codes by the text of their line, while the column helpers call a code inertial when it contains
 * "IN".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using PreciseLog.Export;
using PreciseLog.Models;
using PreciseLog.Utils;
using System.IO;
using static PreciseLog.Defines;

namespace PreciseLog
{
    class TransponderAssistant
    {

        /// <summary>
        /// Returns null for a null or empty array. Otherwise it returns a dictionary with the keys
        /// "a" (acoustic) and "i" (inertial), each holding codes in the order first seen across all
        /// files, with duplicates dropped.
        /// </summary>
        public static Dictionary<string, string[]> GetTransponders(FileInfo[] files)
        {
            var transpondersAcoustic    = new List<string>();
            var transpondersInertial    = new List<string>();
            var transponders            = new Dictionary<string, string[]>();

            if (files == null || files.Length == 0)
                return null;

            foreach (var file in files)
            {
                // Opened like the other log readers, so a log still being written can be read. The
                // second argument lets the reader detect the encoding from a byte order mark.
                using (StreamReader reader = new StreamReader(File.Open(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), true))
                {
                    while (!reader.EndOfStream)
                    {
                        string line = reader.ReadLine();
                        // Lowercased so the 'h' prefix and 'g' tests below ignore case; the
                        // extracted code is uppercased again.
                        line = line.ToLower();

                        // An empty line is tested first so that line[0] cannot go out of range.
                        if (line == "" || line [0] != 'h')
                            continue;
                        
                        int slashIdx = line.LastIndexOf('/');

                        if (slashIdx == -1)
                            continue;
                        
                        // The code is whatever follows the last slash: "h12/ab/t7" gives "T7". A
                        // trailing slash gives an empty code, which is still recorded.
                        string transponder = line.Substring(slashIdx + 1).ToUpper();

                        // The test covers the whole lowercased line, not just its prefix, so a 'g'
                        // anywhere, even inside the code, files the code as inertial.
                        if (line.Contains('g'))
                        {
                            if (!transpondersInertial.Contains(transponder))
                                transpondersInertial.Add(transponder);
                        }
                        else
                        {
                            if (!transpondersAcoustic.Contains(transponder))
                                transpondersAcoustic.Add(transponder);
                        }
                    }
                }
            }
            transponders.Add("a", transpondersAcoustic.ToArray());
            transponders.Add("i", transpondersInertial.ToArray());
            return transponders;
        }

        /// <summary>
        /// Reads every file in order and returns one TranspondersField per sampled second, keeping
        /// only codes listed in selected. Entry codes are uppercased before comparison, so only
        /// upper-case entries in selected can match. interval is the least number of seconds
        /// between the seconds that open two blocks.
        /// </summary>
        public static List<TranspondersField> Parse(List<FileInfo> files, int interval, string[] selected)
        {
            List<TranspondersField> list = new List<TranspondersField>();

            foreach (var file in files)
            {
                // Declared per file, so a block never spans two files; it stays null until the
                // first line that opens a block.
                TranspondersField instance = null;

                // lastSecond is the earliest second that may open the next block;
                // lastProcessedSecond is the second of the open block, whose lines are merged into
                // it.
                int lastSecond = -1;
                int currentBlockSeconds = -1;
                int currentSecond = -1;
                int lastProcessedSecond = -1;
                // lastSecondInBlock is the second the open block started at; lastSecondInFile is a
                // clock advanced by the gaps between GPS lines. Their difference limits how long
                // later lines may fill gaps.
                int lastSecondInBlock = -1;
                int lastSecondInFile = -1;

                DateTime currentTime;
                // Time of the previous GPS line, MinValue meaning none seen yet; lastInterval is
                // the gap to it.
                DateTime lastBoxedTime = DateTime.MinValue;
                TimeSpan lastInterval = TimeSpan.Zero;


                // One flag per selected code, set once that code has a reading in the open block.
                Dictionary<string, bool> foundObjects = new Dictionary<string, bool>();

                foreach (var transponder in selected)
                    foundObjects.Add(transponder, false);


                StreamReader fileReader = new StreamReader(File.Open(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                string line;
                while (!fileReader.EndOfStream)
                {
                    line = fileReader.ReadLine();

                    // A comment line resets the timing state and flags as if a new recording
                    // began. It keeps the open instance and currentBlockSeconds, so a next line
                    // with that same second adds to the old record.
                    if (BlackboxUtils.IsCommentLine(line))
                    {
                        lastSecond = -1;
                        currentSecond = -1;
                        lastProcessedSecond = -1;
                        lastSecondInBlock = -1;
                        lastSecondInFile = -1;
                        lastBoxedTime = DateTime.MinValue;
                        lastInterval = TimeSpan.Zero;
                        foundObjects.Clear();
                        foreach (var transponder in selected)
                            foundObjects.Add(transponder, false);
                        continue;
                    }

                    // -1 marks a line of a type this parser does not take; such lines are skipped.
                    int type = BlackboxUtils.GetLineType(line);
                    if (type == -1)
                        continue;

                    // TryParse leaves currentSecond at 0 when the text is not a number, so an
                    // unreadable time counts as second 0.
                    int.TryParse(BlackboxUtils.ExtractSecondsFromTime(BlackboxUtils.ExtractTime(line, type)), out currentSecond);

                    currentTime = BlackboxUtils.ExtractDateTime(line);
                    // Each GPS line advances lastSecondInFile by the time since the previous GPS
                    // line, truncated to whole seconds. GPS lines at 10:00:05 and 10:00:07 add 2,
                    // and the first GPS line after a reset adds 0.
                    if (type == (int)LineType.GPS)
                    {
                        if (lastBoxedTime != DateTime.MinValue)
                            lastInterval = currentTime - lastBoxedTime;

                        lastSecondInFile += (int)(lastInterval.TotalSeconds);
                        lastBoxedTime = currentTime;
                    }

                    // The line has the second of the open block, so its data is merged into that
                    // block.
                    if (currentSecond == lastProcessedSecond)
                    {
                        // An ORIGINAL_TRANSPONDER line is lowercased and classified again, so it
                        // is parsed as whatever type its lowercase form gives.
                        if (type == (int)LineType.ORIGINAL_TRANSPONDER)
                        {
                            line = line.ToLower();
                            type = BlackboxUtils.GetLineType(line);
                        }

                        var entry = BlackboxUtils.ExtractDataEx(line, type);

                        // The first two fields give the block its date and time; a later GPS line
                        // in the same second overwrites them.
                        if (type == (int)LineType.GPS)
                        {
                            instance.date = entry[0];
                            instance.time = entry[1];
                        }
                        else if (type == (int)LineType.ACOUSTIC_TRANSPONDER)
                        {
                            // For a code read twice in one block, the first reading stays and the
                            // later one only sets its found flag again.
                            foreach (var transponder in selected)
                            {
                                if (entry[6].ToUpper() == transponder)
                                {
                                    Transponder t = new Transponder();
                                    t.Time = BlackboxUtils.ExtractTime(line, type);
                                    t.North = entry[1];
                                    t.East = entry[2];
                                    t.Depth = entry[3];
                                    t.TransversalDistance = entry[4];
                                    t.LongitudinalDistance = entry[5];
                                    t.Code = entry[6].ToUpper();

                                    if (!instance.acoustics.ContainsKey(t.Code))
                                        instance.acoustics.Add(t.Code, t);

                                    foundObjects[t.Code] = true;
                                    break;
                                }
                            }
                        }
                        else if (type == (int)LineType.INERTIAL_TRANSPONDER)
                        {
                            // Same rule as the acoustic case, with fields 4 and 5 read as height
                            // and gyro.
                            foreach (var transponder in selected)
                            {
                                if (entry[6].ToUpper() == transponder)
                                {
                                    Inertial i = new Inertial();
                                    i.Time = BlackboxUtils.ExtractTime(line, type);
                                    i.North = entry[1];
                                    i.East = entry[2];
                                    i.Depth = entry[3];
                                    i.Height = entry[4];
                                    i.Gyro = entry[5];
                                    i.Code = entry[6].ToUpper();
                                    if (!instance.inertials.ContainsKey(i.Code))
                                        instance.inertials.Add(i.Code, i);
                                    foundObjects[i.Code] = true;
                                    break;
                                }
                            }
                        }
                    }
                    else if (currentSecond >= lastSecond)
                    {
                        lastSecond = currentSecond + interval;
                        lastSecondInBlock = currentSecond;
                        // Both counters restart at this second, so the 20-second fill window below
                        // is measured from here.
                        lastSecondInFile = lastSecondInBlock;
                        // A new record starts only when the second differs from the last block
                        // opened. After a comment line, a repeat of that second goes on in the
                        // same record.
                        if (currentSecond != currentBlockSeconds)
                        {
                            if (instance != null)
                            {
                                list.Add(instance);
                                instance = null;
                            }
                            instance = new TranspondersField();

                            // Clears every flag by rebuilding the map with the same keys, so
                            // gap-filling starts over for the new block.
                            foundObjects = foundObjects.ToDictionary((kvp) => kvp.Key, (kvp) => false);

                            currentBlockSeconds = currentSecond;
                        }
                        if (type == (int)LineType.ORIGINAL_TRANSPONDER)
                        {
                            line = line.ToLower();
                            type = BlackboxUtils.GetLineType(line);
                        }
                        // Same extraction as the same-second branch, applied to the line that
                        // opened the block.
                        var entry = BlackboxUtils.ExtractDataEx(line, type);
                        if (type == (int)LineType.GPS)
                        {
                            instance.date = entry[0];
                            instance.time = entry[1];
                        }
                        else if (type == (int)LineType.ACOUSTIC_TRANSPONDER)
                        {

                            foreach (var transponder in selected)
                            {
                                if (entry[6].ToUpper() == transponder)
                                {
                                    Transponder t = new Transponder();
                                    t.Time = BlackboxUtils.ExtractTime(line, type);
                                    t.North = entry[1];
                                    t.East = entry[2];
                                    t.Depth = entry[3];
                                    t.TransversalDistance = entry[4];
                                    t.LongitudinalDistance = entry[5];
                                    t.Code = entry[6].ToUpper();

                                    if (!instance.acoustics.ContainsKey(t.Code))
                                        instance.acoustics.Add(t.Code, t);

                                    foundObjects[t.Code] = true;
                                    break;
                                }
                            }
                        }
                        else if (type == (int)LineType.INERTIAL_TRANSPONDER)
                        {
                            foreach (var transponder in selected)
                            {
                                if (entry[6].ToUpper() == transponder)
                                {
                                    Inertial i = new Inertial();
                                    i.Time = BlackboxUtils.ExtractTime(line, type);
                                    i.North = entry[1];
                                    i.East = entry[2];
                                    i.Depth = entry[3];
                                    i.Height = entry[4];
                                    i.Gyro = entry[5];
                                    i.Code = entry[6].ToUpper();
                                    if (!instance.inertials.ContainsKey(i.Code))
                                        instance.inertials.Add(i.Code, i);
                                    foundObjects[i.Code] = true;
                                    break;
                                }
                            }
                        }
                        // Later lines with this second now take the merge branch.
                        lastProcessedSecond = currentSecond;
                    }
                    else
                    {
                        // The line falls between two sampled seconds, so its readings are used
                        // only to fill selected codes still missing from the open block. With an
                        // empty selected list, allFound stays true and nothing is filled.
                        bool allFound = true;
                        foreach (var found in foundObjects)
                            allFound = allFound && found.Value;

                        // Filling stops once every selected code has a reading or the GPS clock is
                        // more than 20 seconds past the block start. A block at second 10 takes
                        // fill lines until lastSecondInFile exceeds 30. Only GPS lines move that
                        // clock.
                        if (!(lastSecondInFile > (lastSecondInBlock + 20) || allFound))
                        {
                            if (type == (int)LineType.ORIGINAL_TRANSPONDER)
                            {
                                line = line.ToLower();
                                type = BlackboxUtils.GetLineType(line);
                            }
                            else if (type == (int)LineType.WIND)
                                continue;

                            var entry = BlackboxUtils.ExtractDataEx(line, type);
                            // Uppercased once so the flag lookups by entry[6] use the same key
                            // form as selected.
                            entry[6] = entry[6].ToUpper();

                            foreach (var transponder in selected)
                            {
                                if (entry[6].ToUpper() == transponder)
                                {
                                    // Unlike the block branches, a reading is taken only for a
                                    // code not yet found, so the earliest later reading fills each
                                    // gap.
                                    if (type == (int)LineType.ACOUSTIC_TRANSPONDER && !foundObjects[entry[6]])
                                    {
                                        Transponder t = new Transponder();
                                        t.Time = BlackboxUtils.ExtractTime(line, type);
                                        t.North = entry[1];
                                        t.East = entry[2];
                                        t.Depth = entry[3];
                                        t.TransversalDistance = entry[4];
                                        t.LongitudinalDistance = entry[5];
                                        t.Code = entry[6];
                                        if (!instance.acoustics.ContainsKey(t.Code))
                                            instance.acoustics.Add(t.Code, t);
                                        foundObjects[t.Code] = true;
                                    }
                                    else if (type == (int)LineType.INERTIAL_TRANSPONDER)
                                    {
                                        if (!foundObjects[entry[6]])
                                        {
                                            Inertial i = new Inertial();
                                            i.Time = BlackboxUtils.ExtractTime(line, type);
                                            i.North = entry[1];
                                            i.East = entry[2];
                                            i.Depth = entry[3];
                                            i.Height = entry[4];
                                            i.Gyro = entry[5];
                                            i.Code = entry[6];
                                            if (!instance.inertials.ContainsKey(i.Code))
                                                instance.inertials.Add(i.Code, i);
                                            foundObjects[i.Code] = true;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
                // A block is otherwise added only when the next one opens, so each file's last
                // block is added here.
                if (instance != null)
                    list.Add(instance);
                fileReader.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Builds the header titles: Date and Hour, an Acoustics marker with each acoustic code and
        /// five field titles, then an Inertials marker with each inertial code and its five. Codes
        /// keep the order of transponders.
        /// </summary>
        public static IEnumerable<ColumnTitle> SetupColumnsTitle(IEnumerable<string> transponders, int maxAcoustics, int maxInertials)
        {
            List<ColumnTitle> titles = new List<ColumnTitle>();

            titles.Add(new ColumnTitle("Date", ""));
            titles.Add(new ColumnTitle("Hour", ""));

            titles.Add(new ColumnTitle("Acoustics", ""));
            string[] codesAcoustics = ExtractAcousticsCodes(transponders);
            for (int i = 0; i < codesAcoustics.Length; i++)
            {
                // A null code gives an empty title instead of a null one.
                titles.Add(new ColumnTitle(codesAcoustics[i] ?? "", ""));
                titles.Add(new ColumnTitle("North", ""));
                titles.Add(new ColumnTitle("East", ""));
                titles.Add(new ColumnTitle("Depth", ""));
                titles.Add(new ColumnTitle("X", ""));
                titles.Add(new ColumnTitle("Y", ""));
            }


            titles.Add(new ColumnTitle("Inertials", ""));
            string[] codesInertials = ExtractInertialsCodes(transponders);
            for (int i = 0; i < codesInertials.Length; i++)
            {
                titles.Add(new ColumnTitle(codesInertials[i] ?? "", ""));
                titles.Add(new ColumnTitle("North", ""));
                titles.Add(new ColumnTitle("East", ""));
                titles.Add(new ColumnTitle("Depth", ""));
                titles.Add(new ColumnTitle("Height", ""));
                titles.Add(new ColumnTitle("Gyro", ""));
            }

            return titles;
        }

        /// <summary>
        /// A code is inertial when it contains the upper-case text "IN" anywhere: "IN2" and "TIN"
        /// match, "in2" does not.
        /// </summary>
        private static string[] ExtractInertialsCodes(IEnumerable<string> transponders)
        {
            var list = new List<string>();

            foreach (var item in transponders)
            {
                if (item.Contains("IN"))
                    list.Add(item);
            }

            return list.ToArray();
        }

        /// <summary>
        /// The opposite test to ExtractInertialsCodes, so each code lands in exactly one of the two
        /// lists.
        /// </summary>
        private static string[] ExtractAcousticsCodes(IEnumerable<string> transponders)
        {
            var list = new List<string>();

            foreach (var item in transponders)
            {
                if (!item.Contains("IN"))
                    list.Add(item);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Builds one row per entry: date, time, then five cells per acoustic code and five per
        /// inertial code, in the order from GetAcousticsCodes and GetInertialsCodes.
        /// </summary>
        public static List<string[]> SetupColumnsContent(List<TranspondersField> entries)
        {
            List<string[]> lines = new List<string[]>();
            // One buffer is reused for every row. ToArray below copies it, so clearing it for the
            // next entry leaves earlier rows intact.
            List<string> line = new List<string>();

            // Codes are gathered from all entries first, so every row keeps the same column
            // positions even when an entry lacks some codes.
            string[] codesAcoustics = GetAcousticsCodes(entries);
            string[] codesInertials = GetInertialsCodes(entries);

            foreach (var entry in entries)
            {
                line.Clear();

                line.Add(entry.date);
                line.Add(entry.time);

                foreach (string code in codesAcoustics)
                {
                    if (entry.acoustics.ContainsKey(code))
                    {
                        var acoustic = entry.acoustics[code].Formatted();
                        line.Add(acoustic.North);
                        line.Add(acoustic.East);
                        line.Add(acoustic.Depth);
                        line.Add(acoustic.TransversalDistance);
                        line.Add(acoustic.LongitudinalDistance);
                    }
                    else
                        line.AddRange(new string[] { "", "", "", "", "" });
                }

                foreach (string code in codesInertials)
                {
                    if (entry.inertials.ContainsKey(code))
                    {
                        var inertial = entry.inertials[code].Formatted();
                        line.Add(inertial.North);
                        line.Add(inertial.East);
                        line.Add(inertial.Depth);
                        line.Add(inertial.Height);
                        line.Add(inertial.Gyro);
                    }
                    else
                        line.AddRange(new string[] { "", "", "", "", "" });
                }

                lines.Add(line.ToArray());
            }

            return lines;
        }

        /// <summary>
        /// Counts with the same "IN" rule as ExtractAcousticsCodes, so for the same list it matches
        /// the number of acoustic code groups in the header.
        /// </summary>
        public static int GetTotalNumberOfAcoustics(List<string> transponders)
        {
            int count = 0;
            foreach (var item in transponders)
            {
                if (!item.Contains("IN"))
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Counts with the same "IN" rule as ExtractInertialsCodes.
        /// </summary>
        public static int GetTotalNumberOfInertials(List<string> transponders)
        {
            int count = 0;
            foreach (var item in transponders)
            {
                if (item.Contains("IN"))
                    count++;
            }
            return count;
        }

        /// <summary>
        /// All acoustic codes across the entries, each once, in the order first met.
        /// </summary>
        public static string[] GetAcousticsCodes(List<TranspondersField> entries)
        {
            var codes = new List<string>();
            foreach (var entry in entries)
                foreach (var acoustic in entry.acoustics)
                    if (!codes.Contains(acoustic.Key))
                        codes.Add(acoustic.Key);
            return codes.ToArray();
        }

        /// <summary>
        /// Same as GetAcousticsCodes, for the inertial readings.
        /// </summary>
        public static string[] GetInertialsCodes(List<TranspondersField> entries)
        {
            var codes = new List<string>();
            foreach (var entry in entries)
                foreach (var inertial in entry.inertials)
                    if (!codes.Contains(inertial.Key))
                        codes.Add(inertial.Key);
            return codes.ToArray();
        }
    }
}
