using System;
using System.IO;

namespace Synchro
{
    public class FileOP
    {

        public static void DeleteSubFolders(DirectoryInfo dir)
        {
            foreach (FileInfo fil in dir.GetFiles())
            {
                // A read-only or hidden attribute would make Delete throw, so it is reset to
                // Normal first.
                fil.Attributes = FileAttributes.Normal;
                fil.Delete();
            }
            foreach (DirectoryInfo s in dir.GetDirectories())
            {
                DeleteSubFolders(s);
            }

            // Every file and subfolder was already removed one by one, so this recursive delete
            // only clears the now-empty folder itself.
            dir.Delete(true);
        }

        public static bool isFileOpen(string fp)
        {
            try
            {
                // Opening for read while letting others read and write means only an exclusive
                // lock by another process makes this fail with an I/O error.
                using (new FileStream(fp,FileMode.Open,FileAccess.Read,FileShare.ReadWrite))
                {
                }
                return false;
            }
            catch (IOException ex)
            {
                // A missing file or folder is not open.
                return !(ex is FileNotFoundException || ex is DirectoryNotFoundException);
            }
            catch
            {
                // Denied access or a bad path is no lock either.
                return false;
            }
        }

        public static bool IsInRootPath(string file)
        {

            char[] ch ={Path.DirectorySeparatorChar};

            // A path with no separator splits into one piece, e.g. "a.txt" gives 1 and "C:\a.txt"
            // gives 2.
            if (file.Split(ch).Length == 1)
            {
                return true;
            }

            return false;
        }

        public static bool CheckDriveState(string path)
        {

            // Only the drive or share root is checked, so a removed drive fails while a missing
            // folder on a present drive passes.
            if (Directory.Exists(System.IO.Path.GetPathRoot(path)))
            {
                return true;
            }
            return false;
        }
    }
}
