/*
 * Removes from the target tree the item at a relative path that was deleted in the source, subject
 * to the same folder and file-type filters that the copy operations use. bisynchro chooses between
 * running DeleteDestination directly and running it on the BackgroundWorker. Files are deleted
 * with retries that reset their attributes between attempts; folders are deleted recursively, with
 * FileOP.DeleteSubFolders as a second try.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Synchro
{
    class SynchroDeleteOp
    {
        string targetpath;
        string file;
        bool iscomplete;
        BackgroundWorker bWorker = new BackgroundWorker();
        SynchroTaskData.inclusion inc;
        SynchroTaskData.exclusion exc;
        // Delete Destination that is seen to be a 'DELETE' operation
        public SynchroDeleteOp(string targetpath, string file, SynchroTaskData.inclusion inc, SynchroTaskData.exclusion exc, bool bisynchro)
        {
            if (bisynchro)
            {
                DeleteDestination(targetpath, file, inc, exc);
            }
            else
            {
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
            DeleteDestination(targetpath, file, inc, exc);
        }
        public void DeleteDestination(string targetpath, string file, SynchroTaskData.inclusion inc, SynchroTaskData.exclusion exc)
        {
            int opCount = 0;
            // Only the target side is examined, so the filters and existence checks apply to what
            // is about to be deleted.
            string destpath = Path.Combine(targetpath, file);
            // Check if File Is In Folder Exclusion List
            if (SynchroFilters.DirectoryExist(exc.Folders, file))
            {
                // Excluded folders are matched on the first segment of file, so whole excluded
                // subtrees stay in the target.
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
            // A target file gets the file-type filters; a target directory skips them and is
            // removed whole; if neither exists, only isComplete is set.
            if (File.Exists(destpath))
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
                // Delete Destination
                while (opCount < 5)
                {
                    try
                    {
                        // At most five tries; after a failure the file's attributes are reset to
                        // Normal, which clears read-only, and the loop waits 25 ms.
                        File.Delete(destpath);
                        opCount = 5;
                    }
                    catch
                    {
                        // Remove read-only Flags
                        FileInfo destfileinfo = new FileInfo(destpath);
                        destfileinfo.Attributes = FileAttributes.Normal;
                        System.Threading.Thread.Sleep(25);
                    }
                    opCount++;
                }
            }
            else if (Directory.Exists(destpath))
            {
                // Delete Destination Folder
                while (opCount < 5)
                {
                    try
                    {
                        // The recursive delete removes the folder and its contents; when it
                        // throws, FileOP.DeleteSubFolders is tried before the 25 ms wait and the
                        // next try.
                        Directory.Delete(destpath, true);
                        opCount = 5;
                    }
                    catch
                    {
                        try
                        {
                            DirectoryInfo destdirinfo = new DirectoryInfo(destpath);
                            FileOP.DeleteSubFolders(destdirinfo);
                            // A DeleteSubFolders call that returns without throwing ends the loop
                            // without checking that destpath is gone.
                            opCount = 5;
                        }
                        catch
                        {
                            System.Threading.Thread.Sleep(25);
                        }
                    }
                    opCount++;
                }
            }
            // No drive check or message happens here; after five failed tries the item is left in
            // place and still marked complete.
            iscomplete = true;
        }
    }
}
