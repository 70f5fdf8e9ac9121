/*
 * Wraps a native archiver DLL whose exports share a name prefix, calling them through delegates
 * resolved at run time. Reading ModuleHandle loads the DLL on first use. GetDelegate looks up the
 * export named prefix plus suffix, wraps it in the nested delegate type of matching name, and
 * caches it until Free unloads the module. Listing and unpacking run through Execute, using
 * command templates that derived classes register with SetCommand under "List" and "UnPack", after
 * CheckArchiveFile has validated the file and the DLL.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Reflection;

namespace Archive
{
    // 展開の動作モード 32ビットのうちの25ビット使用
    public class ArcMode
    {
        // 指定ファイルが存在しなくても、圧縮ファイルの初期化を行うモード
        public const uint M_REGARDLESS_INIT_FILE = 0x00000002;
        // 日付＆時間をチェックしないフラグ
        public const uint M_NOT_USE_TIME_STAMP = 0x00000008;
        // wildcard でのマッチ時 path を含めてチェックするフラグ
        public const uint M_CHECK_ALL_PATH = 0x00000100;
        // wildcard でのマッチ時 filename のみをチェックするフラグ
        public const uint M_CHECK_FILENAME_ONLY = 0x00000200;
        // Extract で、ディレクトリを確認しないフラグ
        public const uint M_NOT_INQUIRE_DIRECTORY = 0x00008000;
        // 展開処理の上書きオプションで、予め書き込み許可方向を調べないフラグ
        public const uint M_NOT_INQUIRE_WRITE = 0x00020000;
        // lha のバグ対応
        public const uint M_REGARD_E_COMMAND = 0x00100000;
        /// <summary>
        /// Each constant is a single bit, so callers combine them with bitwise OR into the uint
        /// mode passed to CheckArchive, OpenArchive or Extract.
        /// </summary>
        public const uint M_REGARD_X_COMMAND = 0x00200000;
        // GUI対応アーカイバでのプログレスバー制御ウィンドウをオフにするフラグ
        public const uint M_BAR_WINDOW_OFF = 0x02000000;
        // リカバリレコードの作成を行うモード
        public const uint M_RECOVERY_ON = 0x08000000;
        // UnRar
        public const uint EXTRACT_FOUND_FILE = 0x40000000;
        /// <summary>
        /// 0x80000000 sets bit 31, which does not fit a signed int, so these constants and the mode
        /// parameters are uint.
        /// </summary>
        public const uint EXTRACT_NAMED_FILE = 0x80000000;
    }

    /// <summary>
    /// The public virtual GetList, UnPack and GetFirst throw NotImplementedException unless a
    /// derived class overrides them; the protected overloads hold the shared command logic.
    /// </summary>
    public class ClsArcBase : IDisposable, IArchiveCommand
    {


        #region メソッド
        /// <summary>
        /// Dispose only unloads the module and drops cached delegates. The instance stays usable,
        /// because the next native call loads the DLL again.
        /// </summary>
        public virtual void Dispose()
        {
            Free();
        }



        #endregion
        /// <summary>
        /// dllName is the file given to SearchPath and LoadLibrary. libName is the export prefix:
        /// with prefix P, the version query resolves PGetVersion and Execute resolves P alone.
        /// </summary>
        public ClsArcBase(string dllName, string libName)
        {
            _LibName = libName;
            _DllName = dllName;
        }

        private IntPtr _moduleHandle = IntPtr.Zero;
        /// <summary>
        /// モジュールが0でロード
        /// </summary>
        protected IntPtr ModuleHandle
        {
            get
            {
                if (_moduleHandle == IntPtr.Zero)
                {
                    // Load throws ApplicationException when the DLL cannot be found and
                    // Win32Exception when loading fails, so any wrapper call can surface either
                    // one.
                    Load();
                }
                return _moduleHandle;
            }
        }

        /// <summary>
        /// Private and never assigned in this class, so it stays 0 and IsInstalled accepts every
        /// version value.
        /// </summary>
        private int _minimumVersion;
        public int MinimumVersion
        {
            get { return _minimumVersion; }
        }

        // Archive.dllまたはUnrar.dllのファイル名部分
        private string _LibName;
        private string _DllName;

        public virtual bool IsInstalled
        {
            get
            {
                // Any exception, whether from a missing DLL, a missing export or the call itself,
                // is reported as not installed.
                try
                {
                    int version = GetVersion();
                    if (MinimumVersion > version)
                    {
                        return false;
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Archiveモジュールのファイル名を取得します。
        /// </summary>
        public string DllFileName
        {
            get { return _DllName; }
        }

        /// <summary>
        /// Checks in a fixed order and throws ApplicationException at the first failure: file
        /// exists, DLL installed, DLL not busy, archive accepted by CanExtract. When it returns
        /// normally the result is always false, and GetList and UnPack ignore it.
        /// </summary>
        protected bool CheckArchiveFile(string strArchiveFile)
        {
            if (!System.IO.File.Exists(strArchiveFile))
            {
                throw new ApplicationException(
                  string.Format("指定されたファイル'{0}'が存在しません。", strArchiveFile));
            }
            if (!IsInstalled)
            {
                throw new ApplicationException(
                  string.Format("DLL'{0}'がインストールされていません。", DllFileName));
            }
            if (GetRunning())
            {
                throw new ApplicationException(
                  string.Format("DLL'{0}'が実行中です。", DllFileName));
            }
            if (!CanExtract(strArchiveFile))
            {
                throw new ApplicationException(
                  string.Format("指定されたファイル'{0}'は{1}では展開できません。",
                  strArchiveFile, DllFileName));
            }
            return false;
        }

        /// <summary>
        /// _cmdList maps operation names to command templates with placeholders. delegatesList
        /// caches one delegate per export suffix, with the empty suffix standing for Execute.
        /// </summary>
        private Dictionary<string, string> _cmdList = new Dictionary<string, string>();
        private Dictionary<string, Delegate> delegatesList = new Dictionary<string, Delegate>();

        protected Dictionary<string, string> CmdList
        {
            get { return _cmdList; }
        }
        /// <summary>
        /// Adds or replaces, so only the most recent template for a name is kept.
        /// </summary>
        protected void SetCommand(string strCmdName, string strCmdStr)
        {
            if (_cmdList.ContainsKey(strCmdName))
            {
                _cmdList[strCmdName] = strCmdStr;
            }
            else
            {
                _cmdList.Add(strCmdName, strCmdStr);
            }
        }

        /// <summary>
        /// The cached delegates point into the module being released, so they are cleared with it;
        /// after a reload, fresh ones are resolved on demand.
        /// </summary>
        public void Free()
        {
            if (_moduleHandle != IntPtr.Zero)
            {
                NativeMethods.FreeLibrary(_moduleHandle);
                _moduleHandle = IntPtr.Zero;
            }
            delegatesList.Clear();
        }

        // 仮想メソッド
        public virtual List<string> GetList(string strArchiveFile, string strFilter, IntPtr hWnd)
        {
            throw new NotImplementedException();
        }
        public virtual int UnPack(string strArchiveFile, string strDir, string strFileName, IntPtr hWnd)
        {
            throw new NotImplementedException();
        }

        public virtual string GetFirst(string strArchiveFile, string strFilter, IntPtr hWnd)
        {
            throw new NotImplementedException();
        }



        // 展開可能なコマンドがあるか
        private string _extractAllCommand = "";
        public string ExtractAllCommand
        {
            get { return _extractAllCommand; }
        }
        public virtual bool CanAllExtractCommand()
        {
            return (!string.IsNullOrEmpty(ExtractAllCommand));
        }
        // 展開可能か
        public virtual bool CanExtract(string fileName)
        {
            try
            {
                // Mode 0 sets none of the ArcMode flags. Exceptions from loading or from the
                // native call are turned into false.
                return CheckArchive(fileName, 0);
            }
            catch
            {
                return false;
            }
        }




        /// <summary>
        /// Sizes the output buffer at lineBuffer characters per entry reported by GetFileCount; 20
        /// entries with lineBuffer 256 give a capacity of 5120, passed as Execute's size limit. The
        /// text is split on sep with empty pieces dropped, so a trailing separator adds no blank
        /// entry.
        /// </summary>
        protected virtual string[] GetList(string strArchiveFile, string strFilter, IntPtr hWnd,
          string sep, int lineBuffer)
        {
            // ファイルのチェック
            CheckArchiveFile(strArchiveFile);
            // 圧縮ファイル内のファイルのサイズを取得
            int iCount = GetFileCount(strArchiveFile);
            // バッファもサイズを決めて取得
            StringBuilder buf = new StringBuilder(lineBuffer * iCount);
            // Throws KeyNotFoundException when no "List" template was set. {file} becomes the
            // quoted archive path and {spec} the quoted filter; a null filter becomes an empty
            // quoted string.
            string cmd = _cmdList["List"].
              Replace("{file}", QuoteArgument(strArchiveFile)).Replace("{spec}", QuoteArgument(strFilter));
            // 実行
            Execute(hWnd, cmd, buf, (uint)buf.Capacity);
            return buf.ToString().Split(
              new string[] { sep }, StringSplitOptions.RemoveEmptyEntries);
        }
        protected virtual int UnPack(string strArchiveFile, string strDir, string strFileName, IntPtr hWnd, bool isWildEsc)
        {
            CheckArchiveFile(strArchiveFile);
            // 不要かもしれないが
            int iCount = GetFileCount(strArchiveFile);

            StringBuilder outPut = new StringBuilder(1024);
            if (isWildEsc == true)
            {
                // Each '[' gets a backslash in front before the name goes into the command; no
                // other character is escaped.
                strFileName = strFileName.Replace("[", "\\[");
            }
            // Appends a trailing backslash when missing, so C:\out becomes C:\out\ before quoting.
            if (!strDir.EndsWith("\\"))
            {
                strDir = strDir + "\\";
            }

            // Requires an "UnPack" template; {zipfile}, {dir} and {file} are each replaced with a
            // quoted value. Execute's native return code is passed back unchanged.
            string uniCmd = CmdList["UnPack"].
                Replace("{zipfile}", QuoteArgument(strArchiveFile)).Replace("{dir}", QuoteArgument(strDir)).Replace("{file}", QuoteArgument(strFileName));
            
            // 解凍
            return Execute(hWnd, uniCmd, outPut, (uint)outPut.Capacity);
        }

        /// <summary>
        /// Wraps the value in double quotes so embedded spaces stay inside one argument: a b.zip
        /// becomes "a b.zip". A value that already contains a quote is rejected with
        /// ApplicationException, because it would close the quoted argument early.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null)
            {
                value = "";
            }
            if (value.IndexOf('"') >= 0)
            {
                throw new ApplicationException(
                  string.Format("指定された名前'{0}'は使用できません。", value));
            }
            return "\"" + value + "\"";
        }

        /// <summary>
        /// アーカイブファイルであるか
        /// </summary>
        public bool CheckArchive(string strArcFilePath, uint mode)
        {
            // Each wrapper fetches its delegate by export suffix. The first fetch loads the DLL if
            // needed and can throw the load or lookup exceptions; later fetches come from the
            // cache.
            CheckArchiveDelegate checkArchive
                = (CheckArchiveDelegate)GetDelegate("CheckArchive");
            return checkArchive(strArcFilePath, mode);
        }

        /// <summary>
        /// アーカイブを開く
        /// </summary>
        public IntPtr OpenArchive(IntPtr hWnd, string strArcFilePath, uint mode)
        {
            OpenArchiveDelegate openArchive =
                (OpenArchiveDelegate)GetDelegate("OpenArchive");
            return openArchive(hWnd, strArcFilePath, mode);
        }

        /// <summary>
        /// OpenArchiveで開かれたアーカイブを閉じる
        /// </summary>
        public int CloseArchive(IntPtr hArcHandle)
        {
            CloseArchiveDelegate ca
                = (CloseArchiveDelegate)GetDelegate("CloseArchive");
            return ca(hArcHandle);
        }

        /// <summary>
        /// List出力用コールバック
        /// </summary>
        public int FindFirst(IntPtr hArcHandle, string strWile, ref tagINDIVIDUALINFO info)
        {
            // The native side fills info through the ref struct. FindFirst starts an enumeration
            // on a handle from OpenArchive, and FindNext continues it.
            FindFirstDelegate firstDelegate
                = (FindFirstDelegate)GetDelegate("FindFirst");
            return firstDelegate(hArcHandle, strWile, ref info);
        }

        /// <summary>
        /// List出力用コールバック
        /// </summary>
        /// <param name="hArcHandle">ハンドル</param>
        /// <param name="info">検索結果</param>
        public int FindNext(IntPtr hArcHandle, ref tagINDIVIDUALINFO info)
        {
            FindNextDelegate nextDelegate = (FindNextDelegate)GetDelegate("FindNext");
            return nextDelegate(hArcHandle, ref info);
        }

        /// <summary>
        /// 指定したファイルを展開
        /// </summary>
        /// <param name="strFilePath">ファイル名にワイルドカード可？</param>
        public int Extract(IntPtr hArcHandle, string strFilePath, string strDestDir, uint mode)
        {
            ExtractDelegate extractDelegate
                = (ExtractDelegate)GetDelegate("Extract");
            return extractDelegate(hArcHandle, strFilePath, strDestDir, mode);
        }


        /// <summary>
        /// コマンドラインによって処理を実行
        /// </summary>
        public int Execute(IntPtr wnd, string cmdLine, StringBuilder outPut, uint size)
        {
            // The empty suffix maps to ExecuteDelegate and resolves the bare prefix export. The
            // native side writes up to size characters into outPut, so size must not exceed the
            // buffer's capacity; the callers here pass Capacity.
            ExecuteDelegate executeDelegate =
                (ExecuteDelegate)GetDelegate("");
            return executeDelegate(wnd, cmdLine, outPut, size);
        }


        /// <summary>
        /// Archiveモジュールのバージョンを取得
        /// </summary>
        public int GetVersion()
        {
            GetVersionDelegate getVersionDelegate =
                (GetVersionDelegate)GetDelegate("GetVersion");
            return getVersionDelegate();
        }

        /// <summary>
        /// Arvhive.dllが処理中かチェック(この呼び出しはチェック終了とともに実行中フラグを下げます)
        /// </summary>
        public bool GetRunning()
        {
            GetRunningDelegate getRunningDelegate =
                (GetRunningDelegate)GetDelegate("GetRunning");
            return getRunningDelegate();
        }

        /// <summary>
        /// 指定したArchiveに含まれるファイル数を取得
        /// </summary>
        /// <param name="strArcFilePath">アーカイブファイルパス</param>
        public int GetFileCount(string strArcFilePath)
        {
            GetFileCountDelegate getFileCountDelegate
                = (GetFileCountDelegate)GetDelegate("GetFileCount");
            return getFileCountDelegate(strArcFilePath);
        }

        /// <summary>
        /// Each delegate type must be named as the export suffix plus Delegate, because GetDelegate
        /// finds it by that name through reflection. Winapi uses the platform default convention,
        /// stdcall on Windows; LPStr marshals strings as ANSI, and bool results are read from a
        /// 4-byte BOOL.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Ansi)]
        private delegate bool CheckArchiveDelegate([MarshalAs(UnmanagedType.LPStr)] string _szFilePath, uint dwMode);
        [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Ansi)]
        private delegate IntPtr OpenArchiveDelegate(
         IntPtr _hwnd, [MarshalAs(UnmanagedType.LPStr)] string _szFilePath, uint _dwMode);

        [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Ansi)]
        private delegate int CloseArchiveDelegate(IntPtr _hArc);
        /// <summary>
        /// A StringBuilder marshalled as LPStr acts as an output buffer that the native side writes
        /// into.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Ansi)]
        private delegate int ExecuteDelegate(IntPtr _hWnd, [MarshalAs(UnmanagedType.LPStr)] string _szCmdLine,
         [MarshalAs(UnmanagedType.LPStr)] StringBuilder _szOutput, uint _dwSize);
        [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Ansi)]
        private delegate int ExtractDelegate(
         IntPtr _hArc, [MarshalAs(UnmanagedType.LPStr)] string _szFilePath,
         [MarshalAs(UnmanagedType.LPStr)] string szDirName, uint dwMode);
        [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Ansi)]
        private delegate int FindFirstDelegate(
           IntPtr _hArc, [MarshalAs(UnmanagedType.LPStr)] string _szWildName,
           ref tagINDIVIDUALINFO lpSubInfo);
        [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Ansi)]
        private delegate int FindNextDelegate(
         IntPtr _hArc, ref tagINDIVIDUALINFO lpSubInfo);
        [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Ansi)]
        private delegate int GetFileCountDelegate([MarshalAs(UnmanagedType.LPStr)] string _szArcFile);
        [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Ansi)]
        private delegate bool GetRunningDelegate();
        [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Ansi)]
        private delegate ushort GetVersionDelegate();

        #region メソッド
        /// <summary>
        /// On the first call for a suffix, builds the nested type name with '+', the CLR separator
        /// for nested types, as in Archive.ClsArcBase+GetVersionDelegate. It wraps the export
        /// address with Marshal.GetDelegateForFunctionPointer and caches the result, so later calls
        /// get the same delegate until Free clears the cache.
        /// </summary>
        internal Delegate GetDelegate(string funcSuffix)
        {
            if (delegatesList.ContainsKey(funcSuffix))
            {
                return delegatesList[funcSuffix];
            }
            string funcType = funcSuffix + "Delegate";
            // The empty suffix would give the name "Delegate" alone, so Execute is mapped to
            // ExecuteDelegate here.
            if (string.IsNullOrEmpty(funcSuffix))
            {
                funcType = "ExecuteDelegate";
            }

            Type funcDelegateType = Assembly.GetExecutingAssembly().GetType(
                typeof(ClsArcBase).FullName + "+" + funcType);
            // The type lookup comes before the export lookup, so a missing delegate declaration
            // fails without touching the DLL.
            if (funcDelegateType == null)
            {
                throw new ApplicationException(funcSuffix + "Delegateが見つかりませんでした。");
            }

            IntPtr funcAddress = GetFunctionAddress(funcSuffix);

            Delegate dele = Marshal.GetDelegateForFunctionPointer(funcAddress, funcDelegateType);

            delegatesList.Add(funcSuffix, dele);
            return dele;
        }

        /// <summary>
        /// Reading ModuleHandle here is what triggers the lazy load. The exception names the full
        /// export, e.g. prefix P plus CheckArchive gives PCheckArchive.
        /// </summary>
        protected IntPtr GetFunctionAddress(string funcSuffix)
        {
            IntPtr intptr = NativeMethods.GetProcAddress(ModuleHandle, _LibName + funcSuffix);
            if (intptr == IntPtr.Zero)
            {
                throw new ApplicationException(
                  "指定されたAPI'" + _LibName + funcSuffix + "'が存在しません。");
            }
            return intptr;
        }



        /// <summary>
        /// Archive.dllが存在するか
        /// </summary>
        public bool ExistsDll()
        {
            // SearchPath is given a zero-length buffer, so it only reports whether the file is
            // found on the system search path: it returns the needed length, or 0 when not found.
            IntPtr filePath;
            return !(NativeMethods.SearchPath(
              null, _DllName, null, 0, null, out filePath) == 0);
        }

        /// <summary>
        /// Tests for the file first, so a missing DLL gets a readable message. Any other
        /// LoadLibrary failure becomes a Win32Exception carrying the last Win32 error code.
        /// </summary>
        public void Load()
        {
            if (!ExistsDll())
            {
                throw new ApplicationException(_DllName + "が存在しません。");
            }
            IntPtr hModule = NativeMethods.LoadLibrary(_DllName);
            if (hModule == IntPtr.Zero)
            {
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            }
            _moduleHandle = hModule;
        }

        #endregion
    }
}
