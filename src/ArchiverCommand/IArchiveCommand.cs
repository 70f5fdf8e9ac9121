/*
 * Declares the contract that each archive command implements (availability, listing entries,
 * extracting, version, a single first result and release), plus kernel32 imports and a per-entry
 * record layout. NativeMethods wraps LoadLibrary, GetProcAddress, FreeLibrary and SearchPath, the
 * Win32 calls that locate a DLL on the search path, load it, resolve exported functions by name
 * and release the module. tagINDIVIDUALINFO mirrors a native entry record, so its field order and
 * the fixed string sizes decide how marshalling maps it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime;

namespace Archive
{
    /// <summary>
    /// 書庫操作用コマンドインタフェース。
    /// </summary>
    public interface IArchiveCommand
    {
        /// <summary>
        /// コマンドが利用可能か。
        /// </summary>
        bool IsInstalled { get; }

        /// <summary>
        /// 書庫の内容を一覧表示する。
        /// </summary>
        /// <param name="strArchiveFile">書庫ファイル名</param>
        /// <param name="strFilter">フィルタ処理に使うファイル名</param>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <returns>書庫内のファイル名一覧</returns>
        List<string> GetList(string strArchiveFile, string strFilter, IntPtr hWnd);

        /// <summary>
        /// 書庫を解凍する。
        /// </summary>
        int UnPack(string strArchiveFile, string strDir, string strFileName, IntPtr hWnd);

        /// <summary>
        /// コマンドdllのバージョンを取得する。
        /// </summary>
        /// <returns>バージョン</returns>
        int GetVersion();
        /// <summary>
        /// Returns one string for an archive and filter, where GetList returns a whole list.
        /// </summary>
        string GetFirst(string strArchiveFile, string strFilter, IntPtr hWnd);
        void Free();
    }

    /// <summary>
    /// P/Invokeメソッド用クラス。
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// With CharSet.Auto and ExactSpelling false, the runtime binds to LoadLibraryW on Unicode
        /// platforms and marshals the path to match; a zero handle means failure, with the cause
        /// readable through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = false)]
        public static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPTStr)] string lpFileName);

        /// <summary>
        /// kernel32 exports GetProcAddress only in an ANSI form, so the name must be marshalled as
        /// ANSI and bound exactly; it returns zero when the export is not found.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
        public static extern IntPtr GetProcAddress(IntPtr hModule,
            [MarshalAs(UnmanagedType.LPStr)]string lpProcName);

        /// <summary>
        /// Returns false on failure; SetLastError keeps the Win32 error code for
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, ExactSpelling = true)]
        public static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Returns the length copied into lpBuffer, or the required size if nBufferLength is too
        /// small, or zero if no file is found, so the StringBuilder's capacity must be at least
        /// nBufferLength.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern uint SearchPath(
            [MarshalAs(UnmanagedType.LPTStr)]string lpPath,
            [MarshalAs(UnmanagedType.LPTStr)]string lpFileName,
            [MarshalAs(UnmanagedType.LPTStr)]string lpExtension,
            uint nBufferLength,
            [MarshalAs(UnmanagedType.LPTStr)]System.Text.StringBuilder lpBuffer,
            out IntPtr lpFilePart);

    }

    /// <summary>
    /// 書庫の中のファイル情報を保持する。
    /// </summary>
    public struct tagINDIVIDUALINFO
    {
        /// <summary>
        /// 展開後のファイルサイズ。
        /// </summary>
        public uint dwOriginalSize;

        /// <summary>
        /// 圧縮されているファイルサイズ。
        /// </summary>
        public uint dwCompressedSize;

        /// <summary>
        /// チェックサム(Unknown)。
        /// </summary>
        public uint dwCRC;

        /// <summary>
        /// コマンドが処理した結果についての情報(Unknown)。
        /// </summary>
        public uint uFlag;

        /// <summary>
        /// 書庫作成に使われた OS を示す定数。
        /// </summary>
        public uint uOSType;

        /// <summary>
        /// 圧縮率。
        /// </summary>
        public ushort wRatio;

        /// <summary>
        /// 日付。
        /// </summary>
        public ushort wDate;

        /// <summary>
        /// 時刻。
        /// </summary>
        public ushort wTime;

        /// <summary>
        /// パスを含むファイル名。
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 513)]
        public string szFileName;

        /// <summary>
        /// dummy data。
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string dummy1;

        /// <summary>
        /// 属性。
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string szAttribute;

        /// <summary>
        /// モード。
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string szMode;
    }
}
