/*
 * Opens a log file for shared reading and reads it to the end. Parse gets its reader from
 * LoadFileToRead, which first closes any reader and stream left from an earlier call, so the two
 * fields only hold the most recent file. Parse then reads every line, keeps none, and returns
 * null.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PreciseLog
{
    public class FileParser
    {
        private FileStream _fileStream;
        private StreamReader _streamReader;

        public List<string[]> Parse(FileInfo file, int interval, int dataTypes)
        {
            var sogArray = new List<float>();

            // Storing the reader in the field is what lets the next LoadFileToRead call close it.
            _streamReader = LoadFileToRead(file.FullName);

            while (!_streamReader.EndOfStream)
            {
                _ = _streamReader.ReadLine();
            }

            return null;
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
                // FileShare.ReadWrite lets the open succeed while other handles have the file open
                // for reading or writing.
                _fileStream = File.Open(name,
                                        FileMode.Open,
                                        FileAccess.Read,
                                        FileShare.ReadWrite);

                return new StreamReader(_fileStream);
            }
            return null;
        }
    }
}
