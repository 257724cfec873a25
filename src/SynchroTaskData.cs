/*
 * Holds the settings of one synchronization task and reads and writes lists of tasks as XML. The
 * settings are the source and target folders, the SubFolder, RealTime and BiSynchro flags, include
 * and exclude lists of files and folders, and the last-sync time and status.
 * SynchroWatcherEventArgs carries one task to event handlers, together with a piece of log text
 * and modified and busy flags. isEquals compares two tasks by their settings only.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Synchro
{
    public class SynchroWatcherEventArgs : EventArgs
    {

        /// <summary>
        /// The constructor replaces this default with the passed task, and since SynchroTaskData is
        /// a class, handlers get the very object the sender holds, not a copy.
        /// </summary>
        private SynchroTaskData synchrodata = new SynchroTaskData();
        private string synchrolog = "";
        private bool ismodified = false;
        private bool isbusy = false;
        public SynchroWatcherEventArgs(SynchroTaskData data, string log, bool mod, bool isbusy)
        {
            synchrodata = data;
            synchrolog = log;
            this.ismodified = mod;
            this.isbusy = isbusy;
        }

        public SynchroTaskData SynchroData
        {
            get
            {
                return synchrodata;
            }
        }

        public string SynchroLog
        {
            get
            {
                return synchrolog;
            }
        }

        public bool IsModified
        {
            get
            {
                return ismodified;
            }
        }

        public bool isBusy
        {
            get
            {
                return isbusy;
            }
        }
    }


    public class SynchroTaskData
    {

        private string synchrotaskname;

        private string sourcepath;

        private string targetpath;

        private bool subfolder;

        private bool realtime;

        private bool bisynchro;

        private string lastsyncdatetime;

        private string syncstatus;

        /// <summary>
        /// The struct holds only list references, so every copy of it shares the same two lists.
        /// </summary>
        public struct inclusion
        {
            public List<string> Files;
            public List<string> Folders;
        }

        public struct exclusion
        {
            public List<string> Files;
            public List<string> Folders;
        }

        private inclusion include;

        private exclusion exclude;

        /// <summary>
        /// All four filter lists start empty rather than null, so the filtering and isEqual can
        /// read Count without checks. XmlSerializer uses this constructor too, so settings missing
        /// from a tasks file keep these defaults: SubFolder and RealTime on, BiSynchro off.
        /// </summary>
        public SynchroTaskData()
        {
            synchrotaskname = "";
            sourcepath = "";
            targetpath = "";
            subfolder = true;
            realtime = true;
            bisynchro = false;
            lastsyncdatetime = "";
            syncstatus = "";

            this.include.Files = new List<string>();
            this.include.Folders = new List<string>();
            this.exclude.Files = new List<string>();
            this.exclude.Folders = new List<string>();
        }


        public string SynchroTaskName
        {
            get { return synchrotaskname; }
            set { synchrotaskname = value; }
        }

        public string SourcePath
        {
            get { return sourcepath; }
            set { sourcepath = value; }
        }

        public string TargetPath
        {
            get { return targetpath; }
            set { targetpath = value; }
        }

        /// <summary>
        /// The getter returns a copy of the struct, but items added to Include.Files through it
        /// still land in the task's own list because the list is shared; giving the task a new list
        /// takes assigning the whole struct.
        /// </summary>
        public inclusion Include
        {
            get { return include; }
            set { include = value; }
        }

        public exclusion Exclude
        {
            get { return exclude; }
            set { exclude = value; }
        }

        public bool SubFolder
        {
            get { return subfolder; }
            set { subfolder = value; }
        }

        public bool RealTime
        {
            get { return realtime; }
            set { realtime = value; }
        }

        public bool BiSynchro
        {
            get { return bisynchro; }
            set { bisynchro = value; }

        }

        public string LastSyncDateTime
        {
            set
            {
                lastsyncdatetime = value;
            }
            get
            {
                return lastsyncdatetime;
            }
        }

        public string SyncStatus
        {
            set
            {
                syncstatus = value;
            }
            get
            {
                return syncstatus;
            }
        }

        /// <summary>
        /// Uses no instance state; any object can load a list. Every failure, whether a missing
        /// file, a locked file or XML that does not match, shows a message and returns null, so
        /// callers must check for null before using the result.
        /// </summary>
        public List<SynchroTaskData> LoadTaskList(string filename)
        {

            XmlSerializer deserializer = new XmlSerializer(typeof(List<SynchroTaskData>));
            try
            {
                // The stream is closed also when Deserialize throws.
                using (FileStream fileStream = new FileStream(filename, FileMode.Open))
                    return (List<SynchroTaskData>)deserializer.Deserialize(fileStream);

            }
            catch
            {
                MessageBox.Show(string.Format("Unable to open synchro tasks file:\r\n{0}.",filename), "Molten Synchro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }

        }

        /// <summary>
        /// Overwrites the file with the whole list. A failure only shows a message; the method
        /// returns nothing, so the caller cannot tell that the save did not happen.
        /// </summary>
        public void SaveTaskList(List<SynchroTaskData> data, string filename)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<SynchroTaskData>));
            try
            {
                TextWriter fileStream = new StreamWriter(filename);
                serializer.Serialize(fileStream, data);
                fileStream.Close();
            }
            catch
            {
                MessageBox.Show(string.Format("Unable to svae synchro tasks file:\r\n{0}.", filename), "Molten Synchro", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Name and paths are compared case-sensitively, while the four lists go through isEqual,
        /// which ignores case. LastSyncDateTime and SyncStatus are not compared, so a task that
        /// differs only after a sync still counts as equal.
        /// </summary>
        public bool isEquals(SynchroTaskData data)
        {
            if (this.synchrotaskname != data.synchrotaskname)
            {
                return false;
            }

            if (this.sourcepath != data.sourcepath)
            {
                return false;
            }

            if (this.targetpath != data.targetpath)
            {
                return false;
            }

            if (this.subfolder != data.subfolder)
            {
                return false;
            }

            if (this.realtime != data.realtime)
            {
                return false;
            }

            if (this.bisynchro != data.bisynchro)
            {
                return false;
            }

            if (!isEqual(this.include.Files, data.include.Files))
            {
                return false;
            }

            if (!isEqual(this.include.Folders, data.include.Folders))
            {
                return false;
            }

            if (!isEqual(this.exclude.Files, data.exclude.Files))
            {
                return false;
            }
            if (!isEqual(this.exclude.Folders, data.exclude.Folders))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The comparison is by position, so order matters. For example, ["a.txt", "B.txt"] equals
        /// ["A.TXT", "b.txt"], but ["a", "b"] does not equal ["b", "a"]. ToLower uses the current
        /// culture.
        /// </summary>
        private bool isEqual(List<string> A, List<string> B)
        {
            if (A.Count != B.Count) 
            {
                return false;
            }

            for (int i = 0; i < A.Count; i++)
            {

                if (A[i].ToLower() != B[i].ToLower())
                {
                    return false;
                }
            }

            return true;
        }

    }
}
