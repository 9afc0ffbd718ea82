/*
 * Lexical helpers for single lines of a .9gl log and for its file names. A line is handled as a
 * run of fields, each introduced by one marker letter: GetLineType picks a record kind from which
 * letters appear, IsValidLog checks letters and length for that kind, and ExtractData or
 * ExtractDataEx cut the text between consecutive markers into a string array, passing date and
 * time fields through QDate and QTime. Markers are located by their first occurrence, so a marker
 * letter appearing earlier inside a value shifts every later field. All methods are static and
 * keep no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static PreciseLog.Defines;

namespace PreciseLog.Utils
{
    /// <summary>
    /// Provides functions to lexically handle Precise .9gl log files (Blackbox).
    /// </summary>
    public class BlackboxUtils
    {
        /// <summary>
        /// Extracts <Q/>'s meridian.
        /// </summary>
        /// <param line="name">The string to be processed.</param>
        /// <exception cref="System.ArgumentException">Thrown when the conversion is not successful.</exception>
        /// <returns>A string representing the meridian of zipped <Q/>'s coordinates.</returns>
        public static string ExtractMeridian(string line)
        {
            // Searches for a space from index 3 over Length-4 characters, so the last character is
            // never considered; the meridian is the text from index 3 up to that space. For "abc12
            // rest" the space is at 5 and the result is "12". With no space, IndexOf returns -1
            // and Substring throws ArgumentOutOfRangeException.
            var meridianLength = line.IndexOf(" ", 3, line.Length-1-3);
            return line.Substring(3, meridianLength - 3);
        }
        /// <summary>
        /// Gets the <Q/> type from a zipped line.
        /// </summary>
        /// <param line="name">The string to be processed.</param>
        /// <exception cref="System.ArgumentException">Thrown when the conversion is not successful.</exception>
        /// <returns>An integer representing the type of zipped line (N, X, W, h(m), h(g)).</returns>
        public static int GetLineType(string line)
        {
            // Stays -1 when none of the letter rules below match.
            int result = -1;
            string tempStr = string.Empty;
            var lastIndex = line.LastIndexOf('/');
            // Drops the last '/' together with the character just before it and everything after,
            // so letters in that suffix do not affect the kind. For "H12N5 /ab" the '/' is at 6
            // and Remove(5) leaves "H12N5".
            if (lastIndex != -1) { tempStr = line.Remove(lastIndex - 1); }
            else { tempStr = line; }
           
            // The rules run in this order and the first hit wins, so a line containing 'N' is GPS
            // even if it also has 'X', 'W' or lowercase markers. The checks are case-sensitive.
            if (tempStr.Contains('N')) { result = (int)LineType.GPS; } //<Q/> N
            else if (tempStr.Contains('X')) { result = (int)LineType.ORIGINAL_TRANSPONDER; }
            else if (tempStr.Contains('W') || tempStr.Contains('S')) { result = (int)LineType.WIND; } //<Q/> W
            else if (tempStr.Contains('h') && tempStr.Contains('m')) { result = (int)LineType.ACOUSTIC_TRANSPONDER; } //<Q/> h(m)
            else if (tempStr.Contains('h') && tempStr.Contains('g')) { result = (int)LineType.INERTIAL_TRANSPONDER; } //<Q/> h(g)

            return result;
        }
        /// <summary>
        /// Checks if a given string is a valid <Q/> line.
        /// </summary>
        /// <param line="name">The string to be processed.</param>
        /// <param type="name">The type of line (N, X, W, h(m), h(g)).</param>
        /// <exception cref="System.ArgumentException">Thrown when the conversion is not successful.</exception>
        /// <returns>A boolean.</returns>
        public static bool IsValidLog(string line, int lineType)
        {
            var tempStr = string.Empty;
            var lastIndex = line.LastIndexOf('/');
            // Same suffix stripping as GetLineType, so the letter and length checks apply to the
            // line without its '/' part.
            if (lastIndex != -1) { tempStr = line.Remove(lastIndex - 1); }
            else { tempStr = line; }

            // Each kind needs its marker letters; every kind except GPS also needs an exact length
            // after stripping. A lineType not handled here, including -1 from GetLineType, falls
            // through to false.
            switch (lineType)
            {
                case (int)LineType.GPS: //<Q/> N
                    // A GPS line needs H, N and G plus at least one of S, T or A; its length is
                    // not checked.
                    if (tempStr.Contains('H') && tempStr.Contains('N') && tempStr.Contains('G'))
                        if (tempStr.Contains('S') || tempStr.Contains('T') || tempStr.Contains('A'))
                            return true;
                    break;
                case (int)LineType.ORIGINAL_TRANSPONDER: //<Q/> X
                    // Transponder lines must be exactly 51 characters after stripping, besides
                    // containing H, L and M.
                    if (tempStr.Contains('H') && tempStr.Contains('L') && tempStr.Contains('M') && tempStr.Length == 51)
                        return true;
                    break;
                case (int)LineType.WIND: //<Q/> W
                    // Wind lines must be exactly 30 characters and contain 'W', so a line that
                    // GetLineType classed as wind only through 'S' returns false here.
                    if (tempStr.Contains('H') && tempStr.Contains('W') && tempStr.Contains('B') && tempStr.Length == 30)
                        return true;
                    break;
                case (int)LineType.ACOUSTIC_TRANSPONDER: //<Q/> h(m)
                    // Acoustic lines need the lowercase markers h, x, l and m and exactly 51
                    // characters.
                    if (tempStr.Contains('h') && tempStr.Contains('x') && tempStr.Contains('l') && tempStr.Contains('m') && tempStr.Length == 51)
                        return true;
                    break;
                case (int)LineType.INERTIAL_TRANSPONDER: //<Q/> h(g)
                    // Inertial lines need h, x, a and g and accept either 50 or 51 characters, the
                    // only kind with two allowed lengths.
                    if(tempStr.Contains('h') && tempStr.Contains('x') && tempStr.Contains('a') && tempStr.Contains('g'))
                        if(tempStr.Length == 50 || tempStr.Length == 51)
                            return true;
                    break;
            }

            return false;
        }
        /// <summary>
        /// Extracts a given log's time.
        /// </summary>
        /// <param line="name">The string to be processed.</param>
        /// <param type="name">The type of line (N, X, W, h(m), h(g)).</param>
        /// <exception cref="System.ArgumentException">Thrown when the conversion is not successful.</exception>
        /// <returns>A string representing a log's time.</returns>
        public static string ExtractTime(string line, int type = 0)
        {
            // The time starts after the first 'H', or after the first 'h' when the line has no
            // 'H'; a line with neither throws ArgumentException.
            var startIndex = line.IndexOf('H');
            if (startIndex == -1) { startIndex = line.IndexOf('h'); }
            if (startIndex == -1) { throw new ArgumentException("Not a valid string."); }

            var lastIndex = -1;
            // The end marker depends on the type; for a type not listed here lastIndex stays -1
            // and the Substring below throws.
            switch (type)
            {
                case (int)LineType.GPS:
                    lastIndex = line.IndexOf('E');
                    break;
                case (int)LineType.ORIGINAL_TRANSPONDER:
                    lastIndex = line.IndexOf('X');
                    break;
                case (int)LineType.WIND:
                    lastIndex = line.IndexOf('W');
                    // Wind lines without 'W' end their time at the first 'S' instead.
                    if (lastIndex == -1) { lastIndex = line.IndexOf('S'); } //<Q/> S, C
                    break;
                case (int)LineType.ACOUSTIC_TRANSPONDER: 
                    lastIndex = line.IndexOf('x');
                    break;
                case (int)LineType.INERTIAL_TRANSPONDER:
                    lastIndex = line.IndexOf('x');
                    break;
            }
            
            // Returns the characters strictly between the two markers: for "H1234567E..." with the
            // GPS end marker 'E' at 8 this is Substring(1, 7) = "1234567". A missing end marker,
            // or one found before the start marker, gives a negative length and Substring throws.
            return line.Substring(startIndex + 1, lastIndex - startIndex - 1);
        }
        /// <summary>
        /// Extracts the seconds from a time-string.
        /// </summary>
        /// <param line="name">The string to be processed.</param>
        /// <exception cref="System.ArgumentException">Thrown when the conversion is not successful.</exception>
        /// <returns>A string representing the seconds present on the hours-minutes-seconds-miliseconds string.</returns>
        public static string ExtractSecondsFromTime(string time)
        {
            // Reads minutes from characters 2-3 and seconds from 4-5, ignoring the hours in 0-1,
            // and returns seconds into the hour: "12345678" gives 34*60 + 56 = 2096. A pair that
            // does not parse counts as 0, and a string shorter than 6 characters throws.
            int.TryParse(time.Substring(2, 2), out int minutes);
            int.TryParse(time.Substring(4, 2), out int seconds);
            return ((minutes * 60) + seconds).ToString();
        }
        /// <summary>
        /// Extracts a given log's data (split of processed line).
        /// </summary>
        /// <param line="name">The string to be processed.</param>
        /// <param type="name">The type of line (N, X, W, h(m), h(g)).</param>
        /// <exception cref="System.ArgumentException">Thrown when the conversion is not successful.</exception>
        /// <returns>A string array.</returns>
        public static string[] ExtractData(string line, int type)
        {
            // Each field is Substring(start + 1, next - start - 1) between two marker letters
            // found with IndexOf; a missing end marker makes the length negative and Substring
            // throws instead of giving an empty field. A type not handled returns an empty array.
            List<string> data = new List<string>();

            int startIndex;
            int lastIndex;
            int lenght;
            QDate qDate;
            QTime qTime;
            switch (type)
            {
                // GPS lines give date, time, the values after E, N, G, P and R, then the heave
                // part: 10 entries when the line has no 'S', 12 when it has one.
                case (int)LineType.GPS: //<Q/> N
                    startIndex = line.IndexOf('D');
                    lastIndex = line.IndexOf('H');
                    lenght = lastIndex - startIndex;
                    // The date is the text between 'D' and 'H' and the time the text between 'H'
                    // and 'E'; both are passed to QDate and QTime and stored as their ToString()
                    // results.
                    qDate = new QDate(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qDate.ToString());

                    startIndex = line.IndexOf('H');
                    lastIndex = line.IndexOf('E');
                    lenght = lastIndex - startIndex;
                    qTime = new QTime(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qTime.ToString());

                    startIndex = line.IndexOf('E');
                    lastIndex = line.IndexOf('N');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('N');
                    lastIndex = line.IndexOf('G');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('G');
                    lastIndex = line.IndexOf('P');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('P');
                    lastIndex = line.IndexOf('R');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('R');
                    lastIndex = line.IndexOf('V');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('V');
                    // Any 'S' anywhere in the line selects the SOG branch; without one, the heave
                    // field runs up to 'T'.
                    if (line.IndexOf('S') == -1)
                    {
                        lastIndex = line.IndexOf('T');
                        lenght = lastIndex - startIndex;
                        data.Add(line.Substring(startIndex + 1, lenght - 1));
                        // These two blanks sit where the SOG and COG values sit in the other
                        // branch, and the row ends two entries earlier than in that branch.
                        data.Add("");
                        data.Add("");
                    }
                    else 
                    {
                        // With an 'S' the tail is cut V..S, S..C and C..T, then padded with two
                        // blanks.
                        lastIndex = line.IndexOf('S');
                        lenght = lastIndex - startIndex;
                        data.Add(line.Substring(startIndex + 1, lenght - 1));

                        startIndex = line.IndexOf('S');
                        lastIndex = line.IndexOf('C');
                        lenght = lastIndex - startIndex;
                        data.Add(line.Substring(startIndex + 1, lenght - 1));

                        startIndex = line.IndexOf('C');
                        lastIndex = line.IndexOf('T');
                        lenght = lastIndex - startIndex;
                        data.Add(line.Substring(startIndex + 1, lenght - 1));

                        data.Add("");
                        data.Add("");
                    }


                    break;
                // Transponder lines give six entries: the time between H and X, then X..Y, Y..Z,
                // Z..L, L..M, and the rest after M.
                case (int)LineType.ORIGINAL_TRANSPONDER: //<Q/> X
                    startIndex = line.IndexOf('H');
                    lastIndex = line.IndexOf('X');
                    lenght = lastIndex - startIndex;
                    qTime = new QTime(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qTime.ToString());

                    startIndex = line.IndexOf('X');
                    lastIndex = line.IndexOf('Y');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('Y');
                    lastIndex = line.IndexOf('Z');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('Z');
                    lastIndex = line.IndexOf('L');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('L');
                    lastIndex = line.IndexOf('M');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('M');
                    // Using line.Length as the end takes the rest of the line, so any suffix after
                    // M stays in this last field.
                    lastIndex = line.Length;
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    break;
                // Wind lines give four entries: date D..H, time from H to W (or to S when there is
                // no W), the value from W (or S) to B, and the rest after B.
                case (int)LineType.WIND: //<Q/> W
                    startIndex = line.IndexOf('D');
                    lastIndex = line.IndexOf('H');
                    lenght = lastIndex - startIndex;
                    qDate = new QDate(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qDate.ToString());

                    startIndex = line.IndexOf('H');
                    lastIndex = line.IndexOf('W');
                    if (lastIndex == -1) { lastIndex = line.IndexOf('S'); } //<Q/> S, C
                    lenght = lastIndex - startIndex;
                    qTime = new QTime(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qTime.ToString());

                    startIndex = line.IndexOf('W');
                    if (startIndex == -1) { startIndex = line.IndexOf('S'); }
                    lastIndex = line.IndexOf('B');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('B');
                    lastIndex = line.Length;
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    break;
                // Acoustic lines follow the same six-field pattern with the lowercase markers h,
                // x, y, z, l and m; the field after 'm' runs to the end of the line.
                case (int)LineType.ACOUSTIC_TRANSPONDER: //<Q/> h(m)
                    startIndex = line.IndexOf('h');
                    lastIndex = line.IndexOf('x');
                    lenght = lastIndex - startIndex;
                    qTime = new QTime(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qTime.ToString());

                    startIndex = line.IndexOf('x');
                    lastIndex = line.IndexOf('y');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('y');
                    lastIndex = line.IndexOf('z');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('z');
                    lastIndex = line.IndexOf('l');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('l');
                    lastIndex = line.IndexOf('m');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('m');
                    lastIndex = line.Length;
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    break;
                // Inertial lines use h, x, y, z, a and g the same way; the field after 'g' runs to
                // the end of the line.
                case (int)LineType.INERTIAL_TRANSPONDER: //<Q/> h(g)
                    startIndex = line.IndexOf('h');
                    lastIndex = line.IndexOf('x');
                    lenght = lastIndex - startIndex;
                    qTime = new QTime(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qTime.ToString());

                    startIndex = line.IndexOf('x');
                    lastIndex = line.IndexOf('y');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('y');
                    lastIndex = line.IndexOf('z');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('z');
                    lastIndex = line.IndexOf('a');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('a');
                    lastIndex = line.IndexOf('g');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('g');
                    lastIndex = line.Length;
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    break;
            }

            return data.ToArray();
        }
        /// <summary>
        /// Extracts a given log's data (split of processed line) with a variation in some types.
        /// </summary>
        /// <param type="name">The type of line (N, X, W, h(m), h(g)).</param>
        /// <exception cref="System.ArgumentException">Thrown when the conversion is not successful.</exception>
        /// <returns>A string array.</returns>
        public static string[] ExtractDataEx(string line, int type)
        {
            // This mirrors ExtractData, with differences in type 0 SOG detection and in the
            // handling of a '/' suffix on types 1, 3 and 4. Callers should expect different
            // column counts between the two methods.
            List<string> data = new List<string>();

            int startIndex;
            int lastIndex;
            int lenght;
            QDate qDate;
            QTime qTime;
            switch (type)
            {
                // Unlike ExtractData, the GPS branch here always gives 12 entries: either the
                // heave field plus four blanks, or heave, SOG and COG plus two blanks.
                case (int)LineType.GPS: //<Q/> N
                    startIndex = line.IndexOf('D');
                    lastIndex = line.IndexOf('H');
                    lenght = lastIndex - startIndex;
                    qDate = new QDate(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qDate.ToString());

                    startIndex = line.IndexOf('H');
                    lastIndex = line.IndexOf('E');
                    lenght = lastIndex - startIndex;
                    qTime = new QTime(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qTime.ToString());

                    startIndex = line.IndexOf('E');
                    lastIndex = line.IndexOf('N');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('N');
                    lastIndex = line.IndexOf('G');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('G');
                    lastIndex = line.IndexOf('P');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('P');
                    lastIndex = line.IndexOf('R');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('R');
                    lastIndex = line.IndexOf('V');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('V');
                    int soG = line.IndexOf('S');
                    // An 'S' counts as the SOG marker only when it lies at most 6 characters after
                    // 'V': with V at 40, an S at 46 (difference 6) is used and one at 47 is not,
                    // and the heave field then runs to 'T'.
                    if (soG == -1 || soG - startIndex > 6)
                    {
                        lastIndex = line.IndexOf('T');
                        lenght = lastIndex - startIndex;
                        data.Add(line.Substring(startIndex + 1, lenght - 1));
                        data.Add("");
                        data.Add("");
                        data.Add("");
                        data.Add("");
                    }
                    else
                    {
                        lastIndex = line.IndexOf('S');
                        lenght = lastIndex - startIndex;
                        data.Add(line.Substring(startIndex + 1, lenght - 1));

                        startIndex = line.IndexOf('S');
                        lastIndex = line.IndexOf('C');
                        lenght = lastIndex - startIndex;
                        data.Add(line.Substring(startIndex + 1, lenght - 1));

                        startIndex = line.IndexOf('C');
                        lastIndex = line.IndexOf('T');
                        lenght = lastIndex - startIndex;
                        data.Add(line.Substring(startIndex + 1, lenght - 1));

                        data.Add("");
                        data.Add("");
                    }


                    break;
                // Transponder lines without '/' give ExtractData's six entries. With '/', the last
                // measured field ends at the first space instead of the line end, and the text
                // after that space is appended, giving seven entries when the line has 'L' or 'A'.
                case (int)LineType.ORIGINAL_TRANSPONDER: //<Q/> X
                    startIndex = line.IndexOf('H');
                    lastIndex = line.IndexOf('X');
                    lenght = lastIndex - startIndex;
                    qTime = new QTime(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qTime.ToString());

                    startIndex = line.IndexOf('X');
                    lastIndex = line.IndexOf('Y');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('Y');
                    lastIndex = line.IndexOf('Z');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    if (!line.Contains('/'))
                    {
                        startIndex = line.IndexOf('Z');
                        lastIndex = line.IndexOf('L');
                        lenght = lastIndex - startIndex;
                        data.Add(line.Substring(startIndex + 1, lenght - 1));

                        startIndex = line.IndexOf('L');
                        lastIndex = line.IndexOf('M');
                        lenght = lastIndex - startIndex;
                        data.Add(line.Substring(startIndex + 1, lenght - 1));

                        startIndex = line.IndexOf('M');
                        lastIndex = line.Length;
                        lenght = lastIndex - startIndex;
                        data.Add(line.Substring(startIndex + 1, lenght - 1));
                    }
                    else
                    {
                        // 'L' is checked before 'A', so a line with both uses the Z..L, L..M,
                        // M..space layout.
                        if (line.Contains('L'))
                        {
                            startIndex = line.IndexOf('Z');
                            lastIndex = line.IndexOf('L');
                            lenght = lastIndex - startIndex;
                            data.Add(line.Substring(startIndex + 1, lenght - 1));

                            startIndex = line.IndexOf('L');
                            lastIndex = line.IndexOf('M');
                            lenght = lastIndex - startIndex;
                            data.Add(line.Substring(startIndex + 1, lenght - 1));

                            startIndex = line.IndexOf('M');
                            // The first space in the line ends this field, so a space earlier in
                            // the line would end it too soon or make the length negative.
                            lastIndex = line.IndexOf(' ');
                            lenght = lastIndex - startIndex;
                            data.Add(line.Substring(startIndex + 1, lenght - 1));
                        }
                        else if(line.Contains('A'))
                        {
                            // The alternate layout reads Z..A, A..G and G..space; a line with
                            // neither L nor A gives only time, X..Y, Y..Z and the trailing text,
                            // four entries.
                            startIndex = line.IndexOf('Z');
                            lastIndex = line.IndexOf('A');
                            lenght = lastIndex - startIndex;
                            data.Add(line.Substring(startIndex + 1, lenght - 1));

                            startIndex = line.IndexOf('A');
                            lastIndex = line.IndexOf('G');
                            lenght = lastIndex - startIndex;
                            data.Add(line.Substring(startIndex + 1, lenght - 1));

                            startIndex = line.IndexOf('G');
                            lastIndex = line.IndexOf(' ');
                            lenght = lastIndex - startIndex;
                            data.Add(line.Substring(startIndex + 1, lenght - 1));
                        }
                        startIndex = line.IndexOf(' ');
                        // startIndex + 2 skips the space and the one character after it: for a
                        // line ending "M12 /x9", the tail added is "x9".
                        data.Add(line.Substring(startIndex + 2));
                    }


                    break;
                // Wind handling is the same as in ExtractData and gives four entries.
                case (int)LineType.WIND: //<Q/> W
                    startIndex = line.IndexOf('D');
                    lastIndex = line.IndexOf('H');
                    lenght = lastIndex - startIndex;
                    qDate = new QDate(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qDate.ToString());

                    startIndex = line.IndexOf('H');
                    lastIndex = line.IndexOf('W');
                    if (lastIndex == -1) { lastIndex = line.IndexOf('S'); } //<Q/> S, C
                    lenght = lastIndex - startIndex;
                    qTime = new QTime(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qTime.ToString());

                    startIndex = line.IndexOf('W');
                    if (startIndex == -1) { startIndex = line.IndexOf('S'); }
                    lastIndex = line.IndexOf('B');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('B');
                    lastIndex = line.Length;
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    break;
                case (int)LineType.ACOUSTIC_TRANSPONDER: //<Q/> h(m)
                    startIndex = line.IndexOf('h');
                    lastIndex = line.IndexOf('x');
                    lenght = lastIndex - startIndex;
                    qTime = new QTime(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qTime.ToString());

                    startIndex = line.IndexOf('x');
                    lastIndex = line.IndexOf('y');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('y');
                    lastIndex = line.IndexOf('z');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('z');
                    // Type 3 uses the lowercase letters l and m, which match the IsValidLog check.
                    lastIndex = line.IndexOf('l');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('l');
                    lastIndex = line.IndexOf('m');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));
                    
                    startIndex = line.IndexOf('m');
                    // A space ends the last measured field and the text from two characters after
                    // it becomes a seventh entry; without a space the field runs to the line end
                    // and an empty seventh entry keeps the count at seven.
                    lastIndex = line.IndexOf(' ');
                    if (lastIndex == -1)
                    {
                        data.Add(line.Substring(startIndex + 1));
                        data.Add("");
                    }
                    else
                    {
                        lenght = lastIndex - startIndex;
                        data.Add(line.Substring(startIndex + 1, lenght - 1));

                        startIndex = line.IndexOf(' ');
                        data.Add(line.Substring(startIndex + 2));
                    }

                    break;
                case (int)LineType.INERTIAL_TRANSPONDER: //<Q/> h(g)
                    startIndex = line.IndexOf('h');
                    lastIndex = line.IndexOf('x');
                    lenght = lastIndex - startIndex;
                    qTime = new QTime(line.Substring(startIndex + 1, lenght - 1));
                    data.Add(qTime.ToString());

                    startIndex = line.IndexOf('x');
                    lastIndex = line.IndexOf('y');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('y');
                    lastIndex = line.IndexOf('z');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('z');
                    lastIndex = line.IndexOf('a');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('a');
                    lastIndex = line.IndexOf('g');
                    lenght = lastIndex - startIndex;
                    data.Add(line.Substring(startIndex + 1, lenght - 1));

                    startIndex = line.IndexOf('g');
                    // Same rule as the acoustic branch: the inertial row always has seven entries,
                    // the last being the text after the space or an empty string.
                    lastIndex = line.IndexOf(' ');
                    if (lastIndex == -1)
                    {
                        data.Add(line.Substring(startIndex + 1));
                        data.Add("");
                    }
                    else
                    {
                        lenght = lastIndex - startIndex;
                        data.Add(line.Substring(startIndex + 1, lenght - 1));

                        startIndex = line.IndexOf(' ');
                        data.Add(line.Substring(startIndex + 2));
                    }

                    break;
            }

            return data.ToArray();
        }
        /// <summary>
        /// Extracts a given log's SOG value.
        /// </summary>
        /// <param line="name">The string to be processed.</param>
        /// <param type="name">The type of line (N, X, W, h(m), h(g)).</param>
        /// <exception cref="System.ArgumentException">Thrown when the conversion is not successful.</exception>
        /// <returns>A string representing a log's SOG.</returns>
        public static string ExtractSOG(string line, int type)
        {
            // "undefined" is returned for any non-GPS type and for GPS lines without a usable 'S'.
            string output = "undefined";
            int startIndex = 0;
            int lenght = 0;
                    if(type == (int)LineType.GPS) //<Q/> N
                    {
                        var ss = line.IndexOf('S');
                        // The 'S' is used only when more than 6 characters follow it: in a
                        // 50-character line an S at 43 (7 left) qualifies and one at 44 does not.
                        // The value is the text between that S and the first 'C'; a missing 'C',
                        // or one before the S, makes Substring throw.
                        if (ss != -1 && line.Length - ss > 6)
                        {
                            startIndex = line.IndexOf('S');
                            lenght = line.IndexOf('C') - startIndex;

                            output = line.Substring(startIndex + 1, lenght - 1);
                        }
                    }

            return output;
        }
        /// <summary>
        /// Parses a blackbox *.9gl filename (yyyyMMdd).
        /// </summary>
        /// <param line="name">The filename to be parsed.</param>
        /// <returns>An integer representing the filename's date in a *.9gl blackbox.</returns>
        public static int ParseFilenameDate(string filename)
        {
            // The first 8 characters of the name must parse as an integer, otherwise the result is
            // 0, as TryParse leaves it. A name shorter than 8 characters returns -1.
            if(filename.Length < 8) { return -1; }
            var tempName = filename.Substring(0, 8);
            int fileNameInt = -1;
            int.TryParse(tempName, out fileNameInt);

            // A name starting "12345678" returns the integer 12345678.
            return fileNameInt;
        }
        /// <summary>
        /// Parses a blackbox *.9gl filename (hour).
        /// </summary>
        /// <param line="name">The filename to be parsed.</param>
        /// <returns>An integer representing the filename's hour in a *.9gl blackbox.</returns>
        public static int ParseFilenameTime(string filename)
        {
            // A name must be at least 10 characters long for the hour, so 8- or 9-character names
            // return -1 here although ParseFilenameDate accepts them; "ABCDEFGH07.9gl" gives 7.
            if (filename.Length < 10) { return -1; }
            // Characters 8 and 9 hold the hour. A non-numeric value gives 0.
            var tempName = filename.Substring(8, 2);
            int fileNameInt = -1;
            int.TryParse(tempName, out fileNameInt);

            return fileNameInt;
        }
        /// <summary>
        /// Extracts date and time from a *.9gl <Q/> line.
        /// </summary>
        /// <param line="name">The sring to be parsed.</param>
        /// <returns>A DateTime representing the line's date and time.</returns>
        public static DateTime ExtractDateTime(string line)
        {
            int year = 1900;
            int month = 1;
            int day = 1;
            int hour = 12;
            int minutes = 0;
            int seconds = 0;

            // With a 'D' anywhere in the line the positions are fixed: day 1-2, month 3-4,
            // two-digit year 5-6, hour 8-9, minutes 10-11, seconds 12-13, so one marker character
            // is expected at index 0 and another at index 7. TryParse writes 0 on failure,
            // replacing the initial values.
            if (line.Contains('D'))
            {
                int.TryParse(line.Substring(1, 2), out day);
                int.TryParse(line.Substring(3, 2), out month);
                int.TryParse(line.Substring(5, 2), out year);
                int.TryParse(line.Substring(8, 2), out hour);
                int.TryParse(line.Substring(10, 2), out minutes);
                int.TryParse(line.Substring(12, 2), out seconds);
            }
            else
            {
                // Without 'D', hour, minutes and seconds come from positions 1-6 and the date part
                // is day 1, month 1, year 0 + 2000.
                int.TryParse(line.Substring(1, 2), out hour);
                int.TryParse(line.Substring(3, 2), out minutes);
                int.TryParse(line.Substring(5, 2), out seconds);
                day = 1;
                month = 1;
                year = 0;
            }

            // The two-digit year is offset by 2000, so "99" becomes 2099. A day or month left at 0
            // by a failed parse, or an hour above 23, makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            return new DateTime(year + 2000, month, day, hour, minutes, seconds);
        }
        /// <summary>
        /// Checks whether a given line is a comment line.
        /// </summary>
        /// <param line="name">The string to be parsed.</param>
        /// <returns>A boolean value.</returns>
        public static bool IsCommentLine(string line)
        {
            // A blank line is not a comment.
            if(line.StartsWith("*")) { return true; }

            // Only a '*' in the first position marks a comment; a '*' after leading spaces or
            // elsewhere in the line does not.
            return false;
        }
    }
}
