/*
 * Matching helpers behind the include and exclude filters of the create, change, delete and rename
 * operations. FileExist tests a file's extension against patterns such as *.txt, and
 * DirectoryExist tests the first segment of a relative path against folder patterns that may start
 * or end with *. isDirExist applies the same folder matching relative to a base directory, using
 * isSamePath to keep only the filter entries that lie under it.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Synchro
{
    public class SynchroFilters
    {
        /// <summary>
        /// Returns true only when the list is non-empty, holds neither *.* nor an empty entry, and
        /// contains * plus the file's lowercased extension; a\Report.TXT looks for the exact entry
        /// *.txt, so only lowercase entries can match.
        /// </summary>
        public static bool FileExist(List<string> filter, string file)
        {
            if (filter.Exists(delegate(string s) { if (s == "*.*") return true; else return false; }) == false)
            {
                if (filter.Exists(delegate(string s) { if (s == "") return true; else return false; }) == false && filter.Count > 0)
                {

                    if (filter.Exists(delegate(string s) { if (s == "*" + new FileInfo(file).Extension.ToLower()) return true; else return false; }))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        // Check if File is located in any folder name in the Filter List
        public static bool DirectoryExist(List<string> filter, string file)
        {
            // Only the first segment counts: docs\sub\a.txt is checked as docs, and a root-level
            // a.txt as a.txt itself.
            string checkFile = file.Split(Path.DirectorySeparatorChar)[0];
            string pathname = "";
            foreach (string pathstr in filter)
            {
                DirectoryInfo dir = new DirectoryInfo(pathstr);
                // Only the last segment of each filter entry is used, so both C:\work\bin and
                // D:\bin match a folder named bin.
                pathname = dir.Name;
                // if Path contains wildcard
                if (pathname.StartsWith("*"))
                {
                    // A leading * means a case-insensitive suffix match: *cache matches both
                    // webcache and cache.
                    string cs = pathname.Substring(1).ToLower();
                    if (checkFile.ToLower().EndsWith(cs) || checkFile.ToLower() == cs)
                    {
                        return true;
                    }
                }
                else if (pathname.EndsWith("*"))
                {
                    // A trailing * means a prefix match: tmp* matches tmp and tmpfiles.
                    string cs = pathname.Substring(0, pathname.Length - 1).ToLower();
                    if (checkFile.ToLower().StartsWith(cs) || checkFile.ToLower() == cs)
                    {
                        return true;
                    }
                }
                else
                {
                    if (checkFile.ToLower() == pathname.ToLower())
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        // Check if Directory is Located in Include List
        public static bool isDirExist(string dir, List<string> filter, string file)
        {
            // An empty list means no directory is included.
            if (filter.Count == 0)
                return false;
            string[] subpath = new string[]{ Path.DirectorySeparatorChar.ToString() };
            // dir must be a prefix of file: dir C:\src and file C:\src\docs\a.txt give checkFile
            // docs.
            string checkFile = file.Substring(dir.Length).Split(subpath, StringSplitOptions.RemoveEmptyEntries)[0];
            string pathname = "";
            int notFound = 0;
            foreach (string pathstr in filter)
            {
                if (isSamePath(dir, pathstr))
                {
                    // For an entry under dir, the segment right after dir is compared, using the
                    // same * rules as DirectoryExist.
                    pathname = pathstr.Substring(dir.Length).Split(subpath, StringSplitOptions.RemoveEmptyEntries)[0];
                    // if Path contains wildcard
                    if (pathname.StartsWith("*"))
                    {
                        string cs = pathname.Substring(1).ToLower();
                        if (checkFile.ToLower().EndsWith(cs) || checkFile.ToLower() == cs)
                        {
                            return true;
                        }
                    }
                    else if (pathname.EndsWith("*"))
                    {
                        string cs = pathname.Substring(0, pathname.Length - 1).ToLower();
                        if (checkFile.ToLower().StartsWith(cs) || checkFile.ToLower() == cs)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (checkFile.ToLower() == pathname.ToLower())
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    notFound++;
                }
            }
                // If Nothing else contains Directory
            if (notFound == filter.Count)
            {
                // When every entry lies outside dir, none of them limits it, so the directory
                // counts as included.
                return true;
            }
            return false;
        }
        public static bool isSamePath(string dir, string filter)
        {
            // Roots are compared first; then every segment of dir must equal the matching segment
            // of filter, case-sensitively. C:\src against C:\src\docs gives true, and C:\src\docs
            // against C:\src gives false.
            if (Path.GetPathRoot(dir) == Path.GetPathRoot(filter))
            {
                string[] subpath = new string[] { Path.DirectorySeparatorChar.ToString() };
                string[] dirarr = dir.Split(subpath, StringSplitOptions.RemoveEmptyEntries);
                string[] filterarr = filter.Split(subpath, StringSplitOptions.RemoveEmptyEntries);
                if (filterarr.Length < dirarr.Length)
                {
                    return false;
                }
                int pathCount = 0;
                for (pathCount = 0; pathCount < dirarr.Length; pathCount++)
                {
                    if (dirarr[pathCount] != filterarr[pathCount])
                    {
                        return false;
                    }
                }
                if (pathCount == dirarr.Length)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
