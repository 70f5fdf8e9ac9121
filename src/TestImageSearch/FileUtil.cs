/*
 * Collects image file paths from a folder, either from its top level only or recursively. It
 * matches them against one shared list of wildcard patterns that starts with jpg, jpeg, png, gif
 * and bmp and can be extended.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TestImageSearch
{
    class FileUtil
    {
        static private List<string> _FileNameFilter;

        private static void InitFilter()
        {
            _FileNameFilter = new List<string>();
            _FileNameFilter.Add("*.jpg");
            _FileNameFilter.Add("*.jpeg");
            _FileNameFilter.Add("*.png");
            _FileNameFilter.Add("*.gif");
            _FileNameFilter.Add("*.bmp");
        }

        static public void AddFileter(string sFilter) 
        {
            // Filling the defaults first means an added pattern joins them instead of replacing
            // them.
            if (_FileNameFilter == null)
            {
                InitFilter();
            }
            _FileNameFilter.Add(sFilter);
        }

        static public List<string> GetFiles(string sParentDir)
        {
            List<string> ret = new List<string>();
            if (_FileNameFilter == null)
            {
                InitFilter();
            }
            // Results are grouped by pattern, not sorted, and a file matched by two patterns is
            // listed twice.
            foreach (String s in _FileNameFilter)
            {
                foreach (String s2 in Directory.GetFiles(sParentDir, s))
                {
                    ret.Add(s2);
                }
            }
            return ret;
        }

        static public List<string> GetFilesDeep(string sParentDir)
        {
            List<string> ret = GetFiles(sParentDir);
            List<string> retSub;
            // The walk is depth-first: a folder's own files come before those of each subfolder,
            // and an unreadable folder throws out of the whole call.
            foreach (String sParentDirName in Directory.GetDirectories(sParentDir))
            {
                retSub = GetFilesDeep(sParentDirName);
                if (retSub.Count > 0)
                {
                    ret.AddRange(retSub.ToArray());
                }
            }
            return ret;
        }
    }
}
