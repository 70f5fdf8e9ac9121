// 仮置き (placeholder): issue 4 replaces this file.
using System; using System.Collections.Generic;
namespace LazyImageDiff {
static class FileUtil { public enum eFilter { Jpeg, Gif, Bmp, Png, Zip, Rar, SevenZip } public static void ClearFillter() {} public static void AddFilter(eFilter f) {}
 public static List<string> GetFiles(string d) { throw new System.NotImplementedException(); } public static List<string> GetFilesDeep(string d, List<string> e) { throw new System.NotImplementedException(); } public static bool IsArchiveFile(string p) { throw new System.NotImplementedException(); } public static string GetArcFilterRexString() { throw new System.NotImplementedException(); }
 public static string GetMD5(string s) { throw new System.NotImplementedException(); } public static void SaveToBinaryFile(object o, string p) { throw new System.NotImplementedException(); } public static object LoadFromBinaryFile(string p) { throw new System.NotImplementedException(); } public static void SaveToBinaryFileGZip(object o, string p) { throw new System.NotImplementedException(); } public static object LoadFromBinaryFileGZIP(string p) { throw new System.NotImplementedException(); } }
}
