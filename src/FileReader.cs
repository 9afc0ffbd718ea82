/*
 * Opens a file for shared reading, even while another process writes it, and hands it out one line
 * at a time. A failed open is only written to the console, and GetLine then returns "".
 */
using System;
using System.IO;

namespace PreciseLog
{
	class FileReader
	{
		FileStream file;
        StreamReader reader;

		public FileReader (string fullname)
		{
			try {
				file = new FileStream (fullname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				reader = new StreamReader (file);
			} catch (Exception e) {
				Console.WriteLine ("Could not open the file: " + e.ToString ());
			}
		}

		public string GetLine ()
		{
			string line = "";
			if (file != null && !reader.EndOfStream) {
				line = reader.ReadLine ();
			}
			return line;
		}
	}
}
