/*
 * Lists and unpacks RAR archives through unrar32.dll via ClsArcBase. The constructor registers the
 * command templates, and the overrides build on the base class overloads. GetList asks the base
 * for every entry with the pattern "*", then filters the names with a case-insensitive regex.
 * GetFirst takes the head of that filtered list. UnPack forwards to the base overload with false.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Archive
{
    /// <summary>
    /// unrar32.dllでrarファイルを扱うクラス
    /// </summary>
    public class ClsUnRar : ClsArcBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsUnRar()
            : base("unrar32.dll", "Unrar")
        {
            //ファイル名のみの一覧
            SetCommand("List", "vb {file} {spec}");
            //パスを除いて上書き解凍
            SetCommand("UnPack", "e -y {zipfile} {dir} {file}");
        }

        /// <summary>
        /// 書庫内のファイルのうち、フィルタ(正規表現)に合うものの一覧を取得
        /// </summary>
        public override List<string> GetList(string strArchiveFile, string strFilter, IntPtr hWnd)
        {
            List<string> ret = new List<string>();
            // The archive is always listed in full with "*", and the caller's filter is applied
            // afterwards as a regex rather than as a wildcard.
            foreach (string s in GetList(strArchiveFile, "*", hWnd, "\r\n", 260))
            {
                // strFilter is a regular expression; because of IgnoreCase, "\\.(jpg|png)$"
                // matches "dir/A.JPG".
                if (Regex.IsMatch(s, strFilter, RegexOptions.IgnoreCase))
                {
                    ret.Add(s);
                }
            }
            return ret;
        }

        /// <summary>
        /// 書庫内の順で、フィルタに合う最初のファイル名を取得
        /// </summary>
        public override string GetFirst(string strArchiveFile, string strFilter, IntPtr hWnd)
        {
            List<string> lst = GetList(strArchiveFile, strFilter, hWnd);
            if (lst.Count > 0)
            {
                // The first entry in the order the base listing returned them.
                return lst[0];
            }
            // Callers get null when nothing in the archive matches.
            return null;
        }

        /// <summary>
        /// 指定したファイルをフォルダを付けずに解凍
        /// </summary>
        public override int UnPack(string strArchiveFile, string strDir, string strFileName, IntPtr hWnd)
        {
            return UnPack(strArchiveFile, strDir, strFileName, hWnd, false);
        }
    }
}
