/*
 * Reproduces a newly created source item at the same relative path in a target tree: a file is
 * copied once it passes the folder and file-type filters, and a directory is created empty. As in
 * the change operation, bisynchro chooses between running CreateDestination on the caller's thread
 * and running it through the BackgroundWorker via bWorker_DoWork. isComplete is set on every exit,
 * whether the item was copied, created, filtered out or absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace Synchro
{
    class SynchroCreateOp
    {
        private string sourcepath;
        private string targetpath;
        private string file;
        private bool iscomplete;
        BackgroundWorker bWorker = new BackgroundWorker();
        SynchroTaskData.inclusion inc;
        SynchroTaskData.exclusion exc;
        // Create a New Destination that is either Replaced or New
        // when source is seen to be a 'CREATE' operation
        public SynchroCreateOp(string sourcepath, string targetpath, string file, SynchroTaskData.inclusion inc, SynchroTaskData.exclusion exc, bool bisynchro)
        {
            if (bisynchro)
            {
                CreateDestination(sourcepath, targetpath, file, inc, exc);
            }
            else
            {
                this.sourcepath = sourcepath;
                this.targetpath = targetpath;
                this.file = file;
                this.inc = inc;
                this.exc = exc;
                bWorker.DoWork += new DoWorkEventHandler(bWorker_DoWork);
                bWorker.RunWorkerAsync();
            }
        }
        public bool isComplete
        {
            get { return iscomplete; }
            set { iscomplete = value; }
        }
        public void bWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            CreateDestination(sourcepath, targetpath, file, inc, exc);
        }
        public void CreateDestination(string sourcepath, string targetpath, string file, SynchroTaskData.inclusion inc, SynchroTaskData.exclusion exc)
        {
            int opCount = 0;
            string destpath = Path.Combine(targetpath, file);
            // Both paths join the same relative file onto each root, so source E:\in with file
            // new\b.txt is copied to the target's new\b.txt.
            string srcpath = Path.Combine(sourcepath, file);

            // Check if File Is In Folder Exclusion List
            if (SynchroFilters.DirectoryExist(exc.Folders, file))
            {
                // Folder filters look only at the first segment of file, for directories as well
                // as files.
                iscomplete = true;
                return;
            }
            // Check if File Is In Folder Inclusion List
            if (FileOP.IsInRootPath(file) == false && inc.Folders.Count > 0)
            {
                if (!SynchroFilters.DirectoryExist(inc.Folders, file))
                {
                    iscomplete = true;
                    return;
                }
            }
            // A source file takes the copy path; a source directory takes the folder branch
            // further down and skips the file-type filters.
            if (File.Exists(srcpath))
            {
                // Check if Type is in File Exclusion List
                if (SynchroFilters.FileExist(exc.Files, file))
                {
                    iscomplete = true;
                    return;
                }
                // Check if Type is in File Inclusion List
                if (inc.Files.Count > 0)
                {
                    // When an inclusion list is present, a file whose extension is not in it is
                    // skipped.
                    if (!SynchroFilters.FileExist(inc.Files, file))
                    {
                        iscomplete = true;
                        return;
                    }
                }
                // Create Destination Folder if it doesn't already exist
                if (!Directory.Exists(Path.GetDirectoryName(destpath)))
                {
                    try
                    {
                        // Errors are swallowed; a parent folder that still doesn't exist makes the
                        // copy below fail and go through its retries.
                        Directory.CreateDirectory(Path.GetDirectoryName(destpath));
                    }
                    catch
                    {
                    }
                }
                // Copy from Source to Destination
                while (opCount < 5)
                {
                    // At most five tries, each trying File.Copy and then FileInfo.CopyTo; success
                    // forces opCount to 5 so the trailing increment exits.
                    try
                    {
                        File.Copy(srcpath, destpath, true);
                        opCount = 5;
                    }
                    catch
                    {
                        try
                        {
                            FileInfo srcfileinfo = new FileInfo(srcpath);
                            srcfileinfo.CopyTo(destpath, true);
                            opCount = 5;
                        }
                        catch
                        {
                            // An unreachable target drive stops the retries and shows its root to
                            // the user; a reachable one waits 25 ms before the next try.
                            if (FileOP.CheckDriveState(destpath) == false)
                            {
                                opCount = 5;
                                MessageBox.Show(string.Format("Path not accessible: {0}", Path.GetPathRoot(destpath)), "Molten Synchro", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else System.Threading.Thread.Sleep(25);
                        }
                    }
                    opCount++;
                }
            }
            else if (Directory.Exists(srcpath))
            {
                // Create Destination Folder
                while (opCount < 5)
                {
                    try
                    {
                        // Creating a directory that already exists does not throw, so a folder
                        // already in the target counts as done on the first try.
                        Directory.CreateDirectory(destpath);
                        opCount = 5;
                    }
                    catch
                    {
                        // Here the 25 ms wait below runs after the drive check in both cases, even
                        // when the loop is about to stop.
                        if (FileOP.CheckDriveState(destpath) == false)
                        {
                            opCount = 5;
                            MessageBox.Show(string.Format("Path not accessible: {0}", Path.GetPathRoot(destpath)), "Molten Synchro", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        System.Threading.Thread.Sleep(25);
                    }
                    opCount++;
                }
            }
            // Also reached when the source no longer exists as either a file or a directory;
            // nothing is written then.
            iscomplete = true;
        }
    }
}
