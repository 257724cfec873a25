/*
 * Runs one manual synchronization of a task. It first checks that both folders exist, then lists
 * the files and folders under source and target through the task's include and exclude filters. It
 * then copies each source entry that is missing from the target or differs from it, and with
 * BiSynchro on it does the same from target to source. Progress goes out as SynchroEvent
 * notifications carrying the task, a piece of log text and the modified and busy flags. The code
 * here only copies files and creates folders; it deletes nothing on either side.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Threading;


namespace Synchro
{
    internal class Synchronize
    {

        /// <summary>
        /// Raised synchronously on the thread that runs the sync, so handlers run between copy
        /// steps.
        /// </summary>
        public event SynchroWatcherEventHandler SynchroEvent;

        private SynchroTaskData synctask = new SynchroTaskData();

        private string synclog = "";

        /// <summary>
        /// Set to true only for the single notification sent by UpdateDateTime, so handlers can
        /// tell when the task's time and status have changed.
        /// </summary>
        private bool ismodified = false;

        private bool isbusy = false;

        /// <summary>
        /// Reset by each StartManualSync and raised once for each copy that still fails after all
        /// three tries.
        /// </summary>
        private int errorCount = 0;

        public Synchronize()
        {
            Initialize();
        }

        public SynchroTaskData SyncTask
        {
            get
            {
                return synctask;
            }

            set
            {
                synctask = value;
            }
        }

        public string SyncLog
        {
            get
            {
                return synclog;
            }
        }

        public bool IsModified
        {
            get
            {
                return ismodified;
            }
            set
            {
                ismodified = value;
            }

        }

        public bool isBusy
        {
            get
            {
                return isbusy;
            }
            set
            {
                isbusy = value;
            }

        }

        protected virtual void OnRaiseEvent(SynchroWatcherEventArgs e)
        {
            if (SynchroEvent != null)
            {
                SynchroEvent(this, e);
            }

        }

        /// <summary>
        /// Sends the text gathered since the last notification and then clears it, so each event
        /// carries only new log text. A call with an empty buffer still notifies, which is how the
        /// final call reports isbusy = false.
        /// </summary>
        protected virtual void UpdateLog()
        {
            SynchroWatcherEventArgs e = new SynchroWatcherEventArgs (synctask, this.synclog, ismodified ,isbusy);
            OnRaiseEvent(e);
            synclog = "";
        }

        /// <summary>
        /// Writes to the task object passed to StartManualSync, so the caller's own object changes
        /// as well.
        /// </summary>
        protected virtual void UpdateDateTime()
        {
            synctask.LastSyncDateTime = DateTime.Now.ToString();
            synctask.SyncStatus = "Successfully Synchronized";
            ismodified = true;
            UpdateLog();
            ismodified = false;
        }

        protected void Initialize()
        {
            synctask = new SynchroTaskData();
            synclog = "";
        }

        /// <summary>
        /// The returned array holds the task name, then the completion time, or the previous
        /// LastSyncDateTime when a folder is not accessible, and then a status text.
        /// </summary>
        public string[] StartManualSync(SynchroTaskData data)
        {
            string[] returnLog = new string[3];


            synctask = data;
            errorCount = 0;

            isbusy = true;



            if (synctask.BiSynchro)
            {
                synclog = "\r\nStarting Manual Bi-Direction Synchronization for - " + synctask.SynchroTaskName + "\r\n";

            }
            else
            {
                synclog = "\r\nStarting Manual Synchronization for - " + synctask.SynchroTaskName + "\r\n";
            }

            UpdateLog();

            returnLog[0] = synctask.SynchroTaskName;

            if (CheckDriveState())
            {

                ArrayList sParentFile;
                ArrayList tParentFile;

                // Subfolders are walked when SubFolder is on or when any include folder is given.
                // For example, SubFolder off with Include.Folders ["docs"] still uses the
                // recursive listing. Both sides use the same filters, each relative to its own
                // root.
                sParentFile = LoadFolder(synctask.SourcePath, synctask.SourcePath, this.synctask.Include, this.synctask.Exclude, (synctask.SubFolder || synctask.Include.Folders.Count > 0));
                tParentFile = LoadFolder(synctask.TargetPath, synctask.TargetPath, this.synctask.Include, this.synctask.Exclude, (synctask.SubFolder || synctask.Include.Folders.Count > 0));


                SourceManualSync(sParentFile, tParentFile, synctask.BiSynchro);
                returnLog[1] = (DateTime.Now).ToString();


                synclog = "Completed...\r\n";
                UpdateLog();

                // Only copies that failed three times count here; entries skipped by the filters
                // do not.
                if (errorCount == 0)
                {
                    returnLog[2] = "Synchonized Successfully";

                }
                else
                {
                    returnLog[2] = "Synchonized with " + errorCount.ToString() + " error(s)";

                }


            }
            else
            {
                returnLog[1] = this.synctask.LastSyncDateTime;
                returnLog[2] = "Source or Target not accessible.";

                synclog = "Error!  Source or Target not accessible...\r\n";
                UpdateLog();
            }

            // Busy is cleared before the last notification so handlers see the run as finished.
            isbusy = false;
            UpdateLog();
            return (returnLog);
        }

        /// <summary>
        /// The lists hold full paths. Each entry is mapped into the other tree and looked up with
        /// ArrayList.Contains, which is an exact, case-sensitive string match. A folder entry that
        /// is already on the other side is skipped, because File.Exists is false for folders.
        /// </summary>
        private void SourceManualSync(ArrayList source, ArrayList target, bool bisync)
        {

            string tFile = "";

            synclog = "Synchronizing Source... ";
            UpdateLog();

            foreach (string sFile in source)
            {
                tFile = ConverttoTarget(sFile);

                if (!target.Contains(tFile))
                {
                    CopyDestFile(sFile, tFile);
                }
                else if (File.Exists(tFile) && this.isNewer(sFile, tFile))
                {
                    UpdateDestFile(sFile, tFile);
                }

                // DoEvents handles pending window messages after each entry, so the window stays
                // responsive during a long run on this thread.
                isbusy = true;
                Application.DoEvents();
            }

            synclog = "Done.\r\n";
            // The success stamp here does not depend on errorCount; errors reach the caller only
            // through the returned array.
            UpdateDateTime();

            // This pass uses the target list loaded before the first pass, so files just copied to
            // the target are not in it and are not copied back.
            if (bisync)
            {
                synclog = "Synchronizing Target... ";
                UpdateLog();
                tFile = "";

                foreach (string sFile in target)
                {
                    tFile = ConverttoSource(sFile);

                    if (!source.Contains(tFile))
                    {
                        CopyDestFile(sFile, tFile);
                    }
                    else if (File.Exists(tFile) && this.isNewer(sFile, tFile))
                    {
                        UpdateDestFile(sFile, tFile);
                    }

                    isbusy = true;
                    Application.DoEvents();
                }
                synclog = "Done.\r\n";
                UpdateDateTime();
            }


        }

        /// <summary>
        /// Without subfolders, only the files directly in dir are listed and no folder entries are
        /// added. sPath is the root, which the folder filters in LoadSubFolders need.
        /// </summary>
        private ArrayList LoadFolder(string sPath, string dir, SynchroTaskData.inclusion infilter, SynchroTaskData.exclusion exfilter, bool infolders)
        {


            if (infolders == false)
            {
                ArrayList returnfile = new ArrayList();

                foreach (string file in Directory.GetFiles(dir))
                {
                    if (!SynchroFilters.FileExist(exfilter.Files, file))
                    {

                        // Exclusion is checked first and wins. After that, a non-empty include
                        // list must match the file, while an empty one admits every file.
                        if ((infilter.Files.Count > 0 && SynchroFilters.FileExist(infilter.Files, file)) || infilter.Files.Count == 0)
                        {
                            returnfile.Add(file);
                        }

                    }
                }

                return returnfile;
            }
            else
            {
                return LoadSubFolders(sPath, dir, infilter, exfilter);
            }
        }

        /// <summary>
        /// The result lists the files of dir first, then the subfolders that pass the folder
        /// filters, and only then the contents of those same subfolders. Because a folder entry
        /// always comes before its files, CopyDestFile creates the folder before any file is copied
        /// into it. A subfolder that fails the filters is neither listed nor entered.
        /// </summary>
        private static ArrayList LoadSubFolders(string sPath,string dir, SynchroTaskData.inclusion infilter, SynchroTaskData.exclusion exfilter)
        {
            
            ArrayList returnfile = new ArrayList();

            foreach (string file in Directory.GetFiles(dir))
            {
                if (!SynchroFilters.FileExist(exfilter.Files, file))
                {

                    if ((infilter.Files.Count > 0 && SynchroFilters.FileExist(infilter.Files, file)) || infilter.Files.Count == 0)
                    {
                        returnfile.Add(file);
                    }

                }
            }


            foreach (string subdir in Directory.GetDirectories(dir))
            {
                
                DirectoryInfo SourceInfo = new DirectoryInfo(subdir);

                if (!SynchroFilters.isDirExist(sPath,exfilter.Folders, subdir))
                {
                    if ((infilter.Folders.Count > 0 && SynchroFilters.isDirExist(sPath,infilter.Folders, subdir)) || infilter.Folders.Count == 0)
                    {
                        returnfile.Add(SourceInfo.FullName);
                    }
                }
            }
            
            foreach (string subdir in Directory.GetDirectories(dir))
            {
                if (!SynchroFilters.isDirExist(sPath, exfilter.Folders, subdir))
                {
                    if ((infilter.Folders.Count > 0 && SynchroFilters.isDirExist(sPath, infilter.Folders, subdir)) || infilter.Folders.Count == 0)
                    {
                        returnfile.AddRange(LoadSubFolders(sPath, subdir, infilter, exfilter));
                    }
                }
            }


            return returnfile;
        }

        private string ConverttoTarget(string file)
        {
            // Swaps the root prefix, e.g. source "C:\A", target "D:\B", file "C:\A\x.txt" gives
            // "D:\B\x.txt"; the rest of the path loses its leading separator, so that a root
            // such as "E:\" or a path ending in one is joined with a single separator.
            return Path.Combine(this.synctask.TargetPath, file.Substring(this.synctask.SourcePath.Length, file.Length - this.synctask.SourcePath.Length).TrimStart(Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Mirrors ConverttoTarget. For example, source "C:\A", target "D:\B" and file
        /// "D:\B\sub\y.txt" give "C:\A\sub\y.txt". The file must start with TargetPath for the cut
        /// to be right.
        /// </summary>
        private string ConverttoSource(string file)
        {
            return Path.Combine(this.synctask.SourcePath, file.Substring(this.synctask.TargetPath.Length, file.Length - this.synctask.TargetPath.Length).TrimStart(Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// A differing size counts as newer even when the source is older. For example, an older
        /// source of 10 bytes against a target of 12 bytes returns true and overwrites the target.
        /// </summary>
        private bool isNewer(string sFile, string tFile)
        {
            FileInfo SourceInfo = new FileInfo(sFile);
            FileInfo TargetInfo = new FileInfo(tFile);

            if (SourceInfo.LastWriteTime > TargetInfo.LastWriteTime)
            {
                return true;
            }
            else if (SourceInfo.Length != TargetInfo.Length)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Folder entries are created on the other side instead of being copied. CreateDirectory
        /// also makes any missing parents and does nothing if the folder already exists.
        /// </summary>
        private void CopyDestFile(string sFile, string tFile)
        {

            int iCount = 0;
            if (Directory.Exists(sFile))
            {
                Directory.CreateDirectory(tFile);
                return;
            }


            // Up to three tries 25 ms apart, e.g. for a file briefly locked; a file still failing
            // after that is skipped and counted as an error.
            while (iCount < 3)
            {
                try
                {
                    File.Copy(sFile, tFile, true);
                    // Setting the counter to 3 ends the loop after a successful copy.
                    iCount = 3;
                }
                catch
                {
                    iCount++;
                    if (iCount == 3)
                        errorCount++;
                    Thread.Sleep(25);
                }

            }

        }

        /// <summary>
        /// Uses the same three-try loop as CopyDestFile but has no folder case, because it is only
        /// called when the other side already holds a file at tFile.
        /// </summary>
        private void UpdateDestFile(string sFile, string tFile)
        {

            int iCount = 0;

            while (iCount < 3)
            {
                try
                {
                    File.Copy(sFile, tFile, true);
                    iCount = 3;

                }
                catch
                {
                    iCount++;
                    if (iCount == 3)
                        errorCount++;
                    Thread.Sleep(25);
                }

            }


        }

        private bool CheckDriveState()
        {

            // The folders themselves are checked: a missing folder on a present drive is not
            // accessible either, and LoadFolder could not list it.
            if (!Directory.Exists(synctask.SourcePath) || !Directory.Exists(synctask.TargetPath))
            {
                return false;
            }
            return true;
        }


    }



}
