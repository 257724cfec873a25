/*
 * Mirrors a rename from the source tree onto the target tree by moving the item at the old
 * relative name to the new one. The filters are checked against both names. When nothing exists at
 * the old name in the target, the work falls back to a SynchroCreateOp that copies the new item
 * from the source. bisynchro decides between running RenameDestination on the caller's thread and
 * running it on the BackgroundWorker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Synchro
{
    class SynchroRenameOp
    {
        string sourcepath;
        string targetpath;
        string oldfile;
        string file;
        bool iscomplete;
        /// <summary>
        /// Stored in both modes, unlike the other fields, because the fallback create operation is
        /// given the same flag.
        /// </summary>
        bool bisynchro;
        BackgroundWorker bWorker = new BackgroundWorker();
        SynchroTaskData.inclusion inc;
        SynchroTaskData.exclusion exc;
        // Rename Destination that is seen to be a 'RENAME' operation
        public SynchroRenameOp(string sourcepath, string targetpath, string oldfile, string file, SynchroTaskData.inclusion inc, SynchroTaskData.exclusion exc,bool bisynchro)
        {
            this.bisynchro = bisynchro;
            if (bisynchro)
            {
                RenameDestination(sourcepath, targetpath, oldfile, file, inc, exc);
            }
            else
            {
                this.sourcepath = sourcepath;
                this.targetpath = targetpath;
                this.oldfile = oldfile;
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
            RenameDestination(sourcepath, targetpath, oldfile, file, inc, exc);
        }
        void RenameDestination(string sourcepath, string targetpath, string oldfile, string file, SynchroTaskData.inclusion inc, SynchroTaskData.exclusion exc)
        {
            int opCount = 0;
            string destpath = Path.Combine(targetpath, file);
            // Both names are relative to targetpath: renaming docs\a.txt to docs\b.txt in the
            // source moves target\docs\a.txt to target\docs\b.txt.
            string oldfpath = Path.Combine(targetpath, oldfile);
            // Check if File Is In Folder Exclusion List
            if (SynchroFilters.DirectoryExist(exc.Folders, file))
            {
                // Only the new name is tested against the excluded folders.
                iscomplete = true;
                return;
            }
            // Check if File Is In Folder Inclusion List
            if (FileOP.IsInRootPath(file) == false && inc.Folders.Count > 0)
            {
                // The rename passes folder inclusion when either name lies in an included folder.
                if (!SynchroFilters.DirectoryExist(inc.Folders, oldfile) && !SynchroFilters.DirectoryExist(inc.Folders, file))
                {
                    iscomplete = true;
                    return;
                }
            }
            // An existing target file gets the file-type filters; an existing target folder is
            // moved without them; anything else goes to the create fallback.
            if (File.Exists(oldfpath))
            {
                // Check if Type is in File Exclusion List
                if (SynchroFilters.FileExist(exc.Files, oldfile) || SynchroFilters.FileExist(exc.Files, file))
                {
                    // If either name has an excluded type, the rename is skipped.
                    iscomplete = true;
                    return;
                }
                // Check if Type is in File Inclusion List
                if (inc.Files.Count > 0)
                {
                    // With an inclusion list, both the old and the new extension must be in it;
                    // renaming a.txt to a.bak is skipped when only *.txt is included.
                    if (!SynchroFilters.FileExist(inc.Files, oldfile) || !SynchroFilters.FileExist(inc.Files, file))
                    {
                        iscomplete = true;
                        return;
                    }
                }
                // Rename Destination
                while (opCount < 5)
                {
                    try
                    {
                        // The source rename replaced any file of the new name, so destpath is
                        // replaced too; File.Move does not overwrite. On failure the attributes
                        // are cleared and the move is retried, up to 5 times.
                        if (File.Exists(destpath))
                            File.Delete(destpath);
                        File.Move(oldfpath, destpath);
                        opCount = 5;
                    }
                    catch
                    {
                        // Both paths get Normal attributes before the next try; if either reset
                        // throws, the loop waits 25 ms instead.
                        try
                        {
                            // Remove Read-only Flags
                            FileInfo oldfileinfo = new FileInfo(oldfpath);
                            oldfileinfo.Attributes = FileAttributes.Normal;
                            FileInfo destfileinfo = new FileInfo(destpath);
                            destfileinfo.Attributes = FileAttributes.Normal;
                        }
                        catch
                        {
                            System.Threading.Thread.Sleep(25);
                        }
                    }
                    opCount++;
                }
            }
            else if (Directory.Exists(oldfpath))
            {
                // Rename Destination Folder
                while (opCount < 5)
                {
                    try
                    {
                        // At most five tries, waiting 25 ms after each failure; Directory.Move
                        // does not replace a destination folder that already exists.
                        Directory.Move(oldfpath, destpath);
                        opCount = 5;
                    }
                    catch
                    {
                        System.Threading.Thread.Sleep(25);
                    }
                    opCount++;
                }
            }
            else
            {
                // Nothing to rename so copy instead
                new SynchroCreateOp(sourcepath, targetpath, file, inc, exc,bisynchro);
            }
            // The fallback create object isn't kept, so in background mode isComplete turns true
            // here before its copy has finished.
            iscomplete = true;
        }
    }
}
