/*
 * Keeps one static list of lowercase, dotted extensions that ClearFillter and AddFilter build.
 * GetFiles and GetFilesDeep use that list to pick files from folders, and GetArcFilterRexString
 * turns its non-archive entries into a regex for names inside archives. The list is shared
 * process-wide, so clear and add the filters before listing. The rest holds an MD5 helper and
 * BinaryFormatter save and load pairs, plain or GZip-compressed; each file must be read with the
 * loader that matches how it was written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;

namespace LazyImageDiff
{
    /// <summary>
    /// ファイル操作の共通処理
    /// </summary>
    static class FileUtil
    {
        #region フィールド

        /// <summary>
        /// 検索対象の拡張子（小文字、ドット付き）
        /// </summary>
        private static List<string> _fileNameFilter = new List<string>();

        /// <summary>
        /// アーカイブの拡張子
        /// </summary>
        private static readonly string[] _arcSuffix = { ".zip", ".rar", ".7z" };

        #endregion

        /// <summary>
        /// ファイルタイプフィルタ
        /// </summary>
        public enum eFilter { Jpeg, Gif, Bmp, Png, Zip, Rar, SevenZip }

        #region フィルタ

        /// <summary>
        /// フィルタをクリアする
        /// </summary>
        public static void ClearFillter()
        {
            // Swaps in a new empty list. Until AddFilter runs, GetFiles returns nothing and
            // GetArcFilterRexString yields "\\.()$".
            _fileNameFilter = new List<string>();
        }

        /// <summary>
        /// フィルタを追加する
        /// </summary>
        /// <param name="filter">ファイルタイプ</param>
        public static void AddFilter(eFilter filter)
        {
            // Nothing guards against repeats: adding Jpeg twice stores ".jpg" and ".jpeg" twice,
            // and the regex then repeats the alternatives. Values outside the enum add nothing.
            switch (filter)
            {
                // Both spellings of the JPEG extension are registered for one filter.
                case eFilter.Jpeg:
                    _fileNameFilter.Add(".jpg");
                    _fileNameFilter.Add(".jpeg");
                    break;
                case eFilter.Gif:
                    _fileNameFilter.Add(".gif");
                    break;
                case eFilter.Bmp:
                    _fileNameFilter.Add(".bmp");
                    break;
                case eFilter.Png:
                    _fileNameFilter.Add(".png");
                    break;
                case eFilter.Zip:
                    _fileNameFilter.Add(".zip");
                    break;
                case eFilter.Rar:
                    _fileNameFilter.Add(".rar");
                    break;
                case eFilter.SevenZip:
                    _fileNameFilter.Add(".7z");
                    break;
            }
        }

        /// <summary>
        /// アーカイブ内の画像を選ぶ正規表現（選択中の画像タイプ）
        /// </summary>
        /// <returns>正規表現文字列</returns>
        public static string GetArcFilterRexString()
        {
            List<string> lst = new List<string>();
            foreach (string s in _fileNameFilter)
            {
                // Archive suffixes are dropped because the regex is applied to names inside
                // archives; filters .jpg, .jpeg and .zip give "\\.(jpg|jpeg)$".
                if (Array.IndexOf(_arcSuffix, s) < 0)
                {
                    // Substring(1) removes the leading dot, since the pattern already supplies an
                    // escaped dot.
                    lst.Add(s.Substring(1));
                }
            }
            return "\\.(" + string.Join("|", lst.ToArray()) + ")$";
        }

        /// <summary>
        /// アーカイブファイルか
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>zip,rar,7zならtrue</returns>
        public static bool IsArchiveFile(string path)
        {
            // Only the last extension counts, and it is lowercased, so "a.tar.ZIP" is true; a name
            // with no extension gives "" and false.
            return Array.IndexOf(_arcSuffix, Path.GetExtension(path).ToLower()) >= 0;
        }

        #endregion

        #region ファイル一覧

        /// <summary>
        /// フォルダ内のフィルタに合うファイルを返す
        /// </summary>
        /// <param name="sParentDir">フォルダ</param>
        /// <returns>ファイルパス一覧</returns>
        public static List<string> GetFiles(string sParentDir)
        {
            List<string> ret = new List<string>();
            // Only the immediate folder is read; subfolders are handled by GetFilesDeep.
            foreach (string s in Directory.GetFiles(sParentDir))
            {
                //拡張子の大文字小文字は区別しない
                if (_fileNameFilter.Contains(Path.GetExtension(s).ToLower()))
                {
                    ret.Add(s);
                }
            }
            return ret;
        }

        /// <summary>
        /// サブフォルダも含めてフィルタに合うファイルを返す
        /// </summary>
        /// <param name="sParentDir">フォルダ</param>
        /// <param name="exclusionList">除外ファイル名リスト</param>
        /// <returns>ファイルパス一覧</returns>
        public static List<string> GetFilesDeep(string sParentDir, List<string> exclusionList)
        {
            // Exclusions compare the bare file name exactly and case-sensitively, and they apply
            // in every folder at any depth.
            List<string> ret = GetFiles(sParentDir);
            //除外ファイルを外す
            ret.RemoveAll(s => exclusionList.Contains(Path.GetFileName(s)));
            foreach (string sDir in Directory.GetDirectories(sParentDir))
            {
                // Depth-first: the files of this folder come first, then each subfolder's results
                // in the order GetDirectories returns them.
                ret.AddRange(GetFilesDeep(sDir, exclusionList));
            }
            return ret;
        }

        #endregion

        #region キャッシュ

        /// <summary>
        /// 文字列のMD5を16進数（小文字）で返す
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>MD5文字列</returns>
        public static string GetMD5(string str)
        {
            // The hash itself comes from ImgCtrl.GetHashString; this method only forwards to it.
            return ImgCtrl.GetHashString(str);
        }

        /// <summary>
        /// オブジェクトをバイナリファイルに保存する
        /// </summary>
        /// <param name="obj">保存するオブジェクト</param>
        /// <param name="path">ファイルパス</param>
        public static void SaveToBinaryFile(object obj, string path)
        {
            // FileMode.Create overwrites any existing file at path.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(fs, obj);
            }
        }

        /// <summary>
        /// バイナリファイルからオブジェクトを読み込む
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>読み込んだオブジェクト</returns>
        public static object LoadFromBinaryFile(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // Returns an untyped object for the caller to cast; the file must have been
                // written by SaveToBinaryFile, not by the GZip variant.
                return new BinaryFormatter().Deserialize(fs);
            }
        }

        /// <summary>
        /// オブジェクトをGZip圧縮したバイナリファイルに保存する
        /// </summary>
        /// <param name="obj">保存するオブジェクト</param>
        /// <param name="path">ファイルパス</param>
        public static void SaveToBinaryFileGZip(object obj, string path)
        {
            // The nested usings dispose the GZipStream before the FileStream, so the compressed
            // tail is flushed into the file before it closes.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            using (GZipStream gz = new GZipStream(fs, CompressionMode.Compress))
            {
                new BinaryFormatter().Serialize(gz, obj);
            }
        }

        /// <summary>
        /// GZip圧縮したバイナリファイルからオブジェクトを読み込む
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>読み込んだオブジェクト</returns>
        public static object LoadFromBinaryFileGZIP(string path)
        {
            // Pairs only with SaveToBinaryFileGZip; an uncompressed file fails in the GZip
            // decoder.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (GZipStream gz = new GZipStream(fs, CompressionMode.Decompress))
            {
                return new BinaryFormatter().Deserialize(gz);
            }
        }

        #endregion
    }
}
