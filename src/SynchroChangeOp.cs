/*
 * Copies one changed file from a source tree to the same relative path in a target tree, once it
 * passes the folder and file-type include and exclude filters. When bisynchro is true the
 * constructor runs ChangeDestination at once on the calling thread; otherwise it stores its
 * arguments in fields and starts a BackgroundWorker whose DoWork handler runs the same method.
 * ChangeDestination sets isComplete on every way out, including skips, so the flag means finished
 * rather than copied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Synchro
{
    class SynchroChangeOp
    {
        string sourcepath;
        string targetpath;
        string file;
        bool iscomplete;
        BackgroundWorker bWorker = new BackgroundWorker();
        SynchroTaskData.inclusion inc;
        SynchroTaskData.exclusion exc;
        // Create a New Destination that is either Replaced or New
        // when source is seen to be a 'CHANGE' operation
        public SynchroChangeOp(string sourcepath, string targetpath, string file, SynchroTaskData.inclusion inc, SynchroTaskData.exclusion exc, bool bisynchro)
        {
            if (bisynchro)
            {
                ChangeDestination(sourcepath, targetpath, file, inc, exc);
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
            // Runs on the worker thread and reads the fields that the constructor sets before
            // RunWorkerAsync, so those assignments must stay ahead of that call.
            ChangeDestination(sourcepath, targetpath, file, inc, exc);
        }
        public void ChangeDestination(string sourcepath, string targetpath, string file, SynchroTaskData.inclusion inc, SynchroTaskData.exclusion exc)
        {
            int opCount = 0;
            string destpath = Path.Combine(targetpath, file);
            string srcpath = Path.Combine(sourcepath, file);
            // Check if File Is In Folder Exclusion List
            if (SynchroFilters.DirectoryExist(exc.Folders, file))
            {
                // Only the first segment of file is tested, so docs\a.txt is skipped when an
                // excluded folder is named docs.
                iscomplete = true;
                return;
            }
            // Check if File Is In Folder Inclusion List
            if (FileOP.IsInRootPath(file) == false && inc.Folders.Count > 0)
            {
                // Folder inclusion applies only when inclusion folders exist and
                // FileOP.IsInRootPath reports false; otherwise the file passes this stage.
                if (!SynchroFilters.DirectoryExist(inc.Folders, file))
                {
                    iscomplete = true;
                    return;
                }
            }

            // Only an existing source file is copied; a directory or a missing source drops to the
            // end and is still marked complete.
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
                        Directory.CreateDirectory(Path.GetDirectoryName(destpath));
                    }
                    catch
                    {
                    }
                }
                // Copy from Source to Destination
                while (opCount < 5)
                {
                    // At most five attempts. Success sets opCount to 5, so the increment ends the
                    // loop. A failed File.Copy falls back to FileInfo.CopyTo before the loop waits
                    // or gives up.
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
                            // An unreachable target drive stops the loop at once and shows the
                            // target's root; a reachable one waits 25 ms, so a file that keeps
                            // failing is dropped without a message after five tries.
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
            iscomplete = true;
        }
    }
}
