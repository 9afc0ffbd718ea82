using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PreciseLog.Utils
{
    /// <summary>
    /// Provides functions to select the files to be parsed.
    /// </summary>
    public static class FilePicker
    {
        /// <summary>
        /// Selects files from a given directory according to the limit values.
        /// </summary>
        /// <param line="name">The directory that has the files.</param>
        /// <param line="name">The oldest file to be included.</param>
        /// <param line="name">The most recent file to be included.</param>
        /// <exception cref="System.IO.DirectoryNotFoundException">Thrown when the directory is not found.</exception>
        /// <returns>An array of files according to the selected filters.</returns>
        public static FileInfo[] Pick(string source, string oldest, string newest)
        {
            FileInfo[] selectedFiles;

            DirectoryInfo dirInfo = new DirectoryInfo(source);

            try
            {
                selectedFiles = dirInfo.GetFiles();
            }
            catch (DirectoryNotFoundException)
            {
                throw;
            }

            // Only names whose part before the last dot is an integer are kept. The range check is
            // inclusive on both ends. The oldest and newest values must be integer strings, or
            // Parse throws while the filter runs. The names are yyyyMMddHH, so name order is time
            // order, whatever order the file system lists them in.
            selectedFiles = selectedFiles.Where(file => 
                                         file.Name.LastIndexOf('.') >= 0
                                         && Int32.TryParse(file.Name.Remove(file.Name.LastIndexOf('.')), out int _) 
                                         && Int32.Parse(file.Name.Remove(file.Name.LastIndexOf('.'))) >= Int32.Parse(oldest) 
                                         && Int32.Parse(file.Name.Remove(file.Name.LastIndexOf('.'))) <= Int32.Parse(newest)
                                         ).OrderBy(file => file.Name).ToArray();

            return selectedFiles;
        }
    }
}
