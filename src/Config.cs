/*
 * Holds the program's settings as static values shared by the whole process, with the file
 * locations defaulting to folders taken from the current user's environment. The setters for the
 * path and window strings ignore the empty string, so a blank value leaves the current setting in
 * place.
 */
using System;

namespace PreciseLog
{
	class Config
	{
		private static string appName = "PreciseLog";
		private static string version = "1.8.8";

		private static string blackboxPath = @"C:\Blackbox";
		/// <summary>
		/// Built from the current user's local application data folder, so the default differs per
		/// user and machine.
		/// </summary>
		private static string windPath = (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData) + @"\VirtualStore\Program Files (x86)\PreciseNav");
		private static string savefilePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
		private static string iniPath = Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData);

		private static bool useSOGMovingAverage = false;
		/// <summary>
		/// Stored as text; the setter rejects only the empty string, so any other text, numeric or
		/// not, is kept.
		/// </summary>
		private static string sogMaWindow = "1";

		private static bool dirty = false;

		private static int parseReadWindow = 20;

		public static void SetDirty(bool value)
		{
			dirty = value;
		}

		public static string Version
		{
			get {
				return version;
			}
		}

		public static string AppName
		{
			get {
				return appName;
			}
		}

		public static string BlackboxPath
		{
			get {
				return blackboxPath;
			}
			set {
				// Null is not equal to "", so a null value passes this test and is stored.
				if (value != "")
					blackboxPath = value;
			}
		}

		public static string SavefilePath
		{
			get {
				return savefilePath;
			}
			set {
				if (value != "")
					savefilePath = value;
			}
		}

		public static string WindPath
		{
			get {
				return windPath;
			}
			set {
				if (value != "")
					windPath = value;
			}
		}

		public static string IniPath
		{
			get {
				return iniPath;
			}
		}

		public static bool UseSOGMovingAverage
		{
			get {
				return useSOGMovingAverage;
			}
			set {
				useSOGMovingAverage = value;
			}
		}

		public static string SOGMaWindow
		{
			get {
				return sogMaWindow;
			}
			set {
				if (value != "")
					sogMaWindow = value;
			}
		}

		/// <summary>
		/// No range check: any int, including zero or a negative value, is stored.
		/// </summary>
		public static int ParseReadWindow
		{
			get {
				return parseReadWindow;
			}
			set {
				parseReadWindow = value;
			}
		}
	}
}
