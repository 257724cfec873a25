/*
 * Holds an application's name, version, URL and file name as public strings, empty by default.
 */
using System;
using System.Windows.Forms;

namespace Synchro
{
	public class VersionData
	{
		public string AppName;
		public string Version;
		public string URL;
		public string FileName;

		public VersionData()
		{
			this.AppName = "";
			this.Version = "";
			this.URL = "";
			this.FileName = "";
		}

	}
}
