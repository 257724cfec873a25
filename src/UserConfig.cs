/*
 * Holds one user's settings and stores them as XML in a per-user file under the roaming
 * ApplicationData folder. LoadConfig reads the file into a temporary instance and copies its
 * values into this one through SetData. If loading fails for any reason, it shows a notice, writes
 * a default configuration and applies it. SaveConfig serializes this instance, creating the Config
 * folder first if it is missing. XmlSerializer writes public read/write properties, so the private
 * fields reach the file through the properties.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing;


namespace Synchro
{
	public class UserConfig
	{
		bool minautostart;
		bool startrealtime;
		bool minstartrealtime;
		bool checkupdate;
		string taskfile;
		string apppassword;
		Point formposition;
		#region Initialization
		/// <summary>
		/// These defaults are what a failed load writes to disk and applies.
		/// </summary>
		public UserConfig()
		{
			minautostart = false;
			startrealtime = false;
			minstartrealtime = false;
			checkupdate = true;
			taskfile = "";
			apppassword = "";
			formposition = new Point();
		}
		#endregion
		#region Properties
		public bool MinAutoStart
		{
			get{return minautostart;}
			set{minautostart = value;}
		}
		public bool StartRealTime
		{
			get{return startrealtime;}
			set{startrealtime = value;}
		}
		public bool MinStartRealTime
		{
			get{return minstartrealtime;}
			set{minstartrealtime = value;}
		}
		public bool CheckUpdate
		{
			get{return checkupdate;}
			set{checkupdate = value;}
		}
		public string TaskFile
		{
			get{return taskfile;}
			set{taskfile = value;}
		}
		public string AppPassword
		{
			get{return apppassword;}
			set{apppassword = value;}
		}
		public Point FormPosition
		{
			get{return formposition;}
			set{formposition = value;}
		}
		#endregion
		#region Methods
		public string GetAppProfileDir()
		{
			// The relative part starts and ends with a backslash, so plain concatenation gives a
			// well-formed directory path.
			string basestr = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			string appdir = "\\Branovia\\Synchro\\";
			string pathstr = basestr + appdir;

			return pathstr;
		}
		public string GetConfigDir()
		{
			string basestr = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			string configdir = "\\Branovia\\Synchro\\Config\\";
			string pathstr = basestr + configdir;

			return pathstr;
		}
		public string GetConfigFile()
		{
			// The user name Admin gives the file name Admin.cfg.
			string username = Environment.UserName;
			char[] filechars = new char[]{'.','c','f','g'};
			string configfile = username + new string(filechars);

			return configfile;
		}
		public string GetFileName()
		{
			// LoadConfig and SaveConfig both use this single path.
			string pathstr = GetConfigDir() + GetConfigFile();
			return pathstr;
		}
		public void LoadConfig()
		{
			UserConfig data = null;
			XmlSerializer serializer = new XmlSerializer(typeof(UserConfig));
			try
			{
				FileStream fsread = new FileStream(GetFileName(),FileMode.Open);
				try
				{
					data = (UserConfig)serializer.Deserialize(fsread);
				}
				finally
				{
					fsread.Close();
				}
				// Values are applied only after deserialization succeeds and the stream is closed.
				SetData(data);
			}
			catch
			{
				// Both a missing file and malformed XML end up here. Saving the defaults means the
				// next load finds a readable file.
				MessageBox.Show(string.Format("Unable to open configuration file:\n{0}.\nDefault values will be loaded",GetFileName()),"Branovia Synchro",MessageBoxButtons.OK,MessageBoxIcon.Information);
				data = new UserConfig();
				data.SaveConfig();
				SetData(data);
			}
		}
		public void SaveConfig()
		{
			UserConfig data = GetData();
			XmlSerializer serializer = new XmlSerializer(typeof(UserConfig));
			try
			{
				// A missing Config folder makes this throw DirectoryNotFoundException, which the
				// handler below deals with.
				TextWriter writestream = new StreamWriter(GetFileName());
				serializer.Serialize(writestream,data);
				writestream.Close();
			}
			catch(FileNotFoundException)
			{
				FileStream fswrite = new FileStream(GetFileName(),FileMode.Create);
				TextWriter writestream = new StreamWriter(fswrite);
				serializer.Serialize(writestream,data);
				writestream.Close();
				fswrite.Close();
			}
			catch(DirectoryNotFoundException)
			{
				// CreateDirectory also creates any missing parent folders before the write is
				// retried.
				Directory.CreateDirectory(GetConfigDir());
				FileStream fswrite = new FileStream(GetFileName(),FileMode.Create);
				TextWriter writestream = new StreamWriter(fswrite);
				serializer.Serialize(writestream,data);
				writestream.Close();
				fswrite.Close();
			}
			catch(Exception ex)
			{
				// Other write failures are only shown, so settings are not persisted.
				MessageBox.Show(ex.ToString(),"Branovia Synchro");
			}
		}
		/// <summary>
		/// Copies every persisted setting, so a new property must be added here too or loads will
		/// ignore it.
		/// </summary>
		private void SetData(UserConfig data)
		{
			this.minautostart = data.MinAutoStart;
			this.startrealtime = data.StartRealTime;
			this.minstartrealtime = data.MinStartRealTime;
			this.checkupdate = data.CheckUpdate;
			this.taskfile = data.TaskFile;
			this.formposition = data.FormPosition;
			this.apppassword = data.AppPassword;
		}
		private UserConfig GetData()
		{
			// Returns this instance itself, so SaveConfig serializes the live settings.
			return this;
		}
		#endregion
	}
}
