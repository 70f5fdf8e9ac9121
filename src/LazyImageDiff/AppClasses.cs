/*
 * Runs a background duplicate-image search. Search stores the target directory and depth, then
 * starts a thread. The thread lists files, numbers each path with an integer ID, and loads each
 * image; for an archive it loads the first matching entry, which is extracted into a temp folder
 * named by hash. It sorts images into 256 luminance buckets, so each image is compared only with
 * images whose luminance is within LumBorder. Matches are stored in each ImgData's ListImgDiff.
 * The UI follows progress through the status properties and gets SearchEndEvent at the end;
 * GetImgDataList then gives the images that have matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics;
using Archive;

namespace LazyImageDiff
{
    /// <summary>
    /// 画像差異を扱うクラス
    /// </summary>
    [Serializable]
    public class ImgCtrl
    {
        #region フィールド

        /// <summary>
        /// 画像データ
        /// </summary>
        private Dictionary<int, ImgData> _listImgData;

        #endregion

        #region プロパティ
        [NonSerialized]
        public int Resolution;

        /// <summary>
        /// レジューム検索か
        /// </summary>
        [NonSerialized]
        public bool IsResume;

        /// <summary>
        /// Root directory the worker thread lists. Set by Search.
        /// </summary>
        [NonSerialized]
        private string _Path;

        /// <summary>
        /// Chooses between a recursive listing that honours the exclusion list and a listing of the
        /// single directory.
        /// </summary>
        [NonSerialized]
        private bool _isDeepDir;

        /// <summary>
        /// 画像数
        /// </summary>        
        [NonSerialized]
        private int _MaxCount;
        #region 検索ステータス
        /// <summary>
        /// 現在カウント数
        /// </summary>
        [NonSerialized]
        private int _NowCount;
        /// <summary>
        /// Moves Stop → GetFileList → FileExistCheck (only on a resume with the existence check on)
        /// → Run → Stop. The worker thread writes it and the UI reads it. Search sets it to Stop
        /// before starting the thread, so IsStop can read true until the worker makes its first
        /// change.
        /// </summary>
        [NonSerialized]
        private SearchThreadStatus _ThreadStatus;
        /// <summary>
        /// 読み込み失敗パスリスト
        /// </summary>
        [NonSerialized]
        private List<String> _FailedPathList;

        /// <summary>
        /// 削除リスト格納用
        /// </summary>
        [NonSerialized]
        private Dictionary<int, ImgData> _listImgDel;

        /// <summary>
        /// Extracted image file (Path2) of the image most recently loaded fresh; cached images do
        /// not update it. Reset to "" at the start of each analysis.
        /// </summary>
        [NonSerialized]
        private string _NowAnalyzeImgPath;

        /// <summary>
        /// Source file (the archive itself for archives) of the image most recently loaded fresh.
        /// </summary>
        [NonSerialized]
        private string _NowAnalyzeFilePath;
        #endregion

        /// <summary>
        /// 検索対象のファイルリスト
        /// </summary>
        [NonSerialized]
        private List<string> _PathList;

        /// <summary>
        /// A new thread is created on every Search call.
        /// </summary>
        [NonSerialized]
        private Thread _SearchThread;

        /// <summary>
        /// 中断フラグ
        /// </summary>
        [NonSerialized]
        private bool doStop;

        /// <summary>
        /// Result of the latest archive extraction. Cleared before each extraction so a failure
        /// leaves no stale value.
        /// </summary>
        [NonSerialized]
        private string _sTargetPath;

        /// <summary>
        /// 検索時間
        /// </summary>
        [NonSerialized]
        public long SearchTime;

        /// <summary>
        /// アーカイブ解凍先
        /// </summary>
        [NonSerialized]
        public static string TempPath;

        /// <summary>
        /// 検索が最後まで完了したか
        /// </summary>
        [NonSerialized]
        public bool isSearchResult;

        /// <summary>
        /// Maps each file path to its integer ID and is rebuilt on every run. The same ID keys
        /// _listImgData and is stored in ImgData.PathID and ImgDiff.PathID.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, int> _dicImgID;

        /// <summary>
        /// Archive handlers keyed by lowercase extension with its dot. Filled by SetArchiveTable at
        /// the start of analysis and freed and emptied in the finally block.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, IArchiveCommand> _arcTable;

        /// <summary>
        /// 検索対象のディレクトリ
        /// </summary>
        public string Path
        {
            get { return _Path; }
        }

        /// <summary>
        /// サブディレクトリも検索するか
        /// </summary>
        public bool IsDeepDir
        {
            get { return _isDeepDir; }
        }

        /// <summary>
        /// 画像数
        /// </summary>
        public int MaxCount
        {
            get { return _MaxCount; }
        }

        /// <summary>
        /// 現在カウント数
        /// </summary>
        public int NowCount
        {
            get { return _NowCount; }
        }

        /// <summary>
        /// 検索が停止しているか
        /// </summary>
        public bool IsStop
        {
            get { return _ThreadStatus == SearchThreadStatus.Stop; }
        }

        /// <summary>
        /// 検索ステータス
        /// </summary>
        public SearchThreadStatus SearchStatus
        {
            get { return _ThreadStatus; }
        }

        /// <summary>
        /// 読み込みに失敗したパスのリスト
        /// </summary>
        public List<String> LoadFailedImages
        {
            get
            {
                // Created on first use, so Clear, UnZip and the worker can add to it without null
                // checks.
                if (_FailedPathList == null)
                {
                    _FailedPathList = new List<String>();
                }
                return _FailedPathList;
            }
        }

        /// <summary>
        /// 削除項目のリストを返す。
        /// </summary>
        public Dictionary<int, ImgData> DeleteList
        {
            get
            {
                // Rebuilt by every GetImgDataList call.
                if (_listImgDel == null)
                {
                    _listImgDel = new Dictionary<int, ImgData>();
                }
                return _listImgDel;
            }
        }

        /// <summary>
        /// 現在解析中の画像Path
        /// </summary>
        public string NowAnalyzeImgPath
        {
            get
            {
                // When no image path has been set (it is "" at the start of a run), this falls
                // back to the file path and stores that value in the field.
                if (string.IsNullOrEmpty(_NowAnalyzeImgPath))
                {
                    _NowAnalyzeImgPath = _NowAnalyzeFilePath;
                }
                return _NowAnalyzeImgPath;
            }
        }

        /// <summary>
        /// 現在解析中のファイルPath
        /// </summary>
        public string NowAnalyzeFilePath
        {
            get
            {
                return _NowAnalyzeFilePath;
            }
        }

        public ImgData GetImgData(string path)
        {
            // Throws KeyNotFoundException if the path is unknown or its ID has left the cache (for
            // example after Remove, which leaves the path in _dicImgID). Fails before the first
            // run, because _dicImgID is still unset.
            return _listImgData[_dicImgID[path]];
        }

        /// <summary>
        /// キャッシュサイズ
        /// </summary>
        public int CashSize
        {
            get
            {
                return _listImgData.Keys.Count;
            }
        }

        #region 設定項目
        /// <summary>
        /// 画像データサイズ
        /// </summary>
        public int Degrade = 4;
        /// <summary>
        /// 差異しきい値
        /// </summary>
        [NonSerialized]
        public int DiffBorder = 1000;
        /// <summary>
        /// 幅対高さ比率
        /// </summary>
        [NonSerialized]
        public double WHRate = 0.25;
        /// <summary>
        /// 輝度差(±制)
        /// </summary>
        [NonSerialized]
        public int LumBorder = 32;

        /// <summary>
        /// Window handle passed to every archive handler call.
        /// </summary>
        [NonSerialized]
        public IntPtr hWnd = IntPtr.Zero;
        #endregion
        #endregion

        #region イベント
        /// <summary>
        /// 検索終了
        /// </summary>
        public event SearchEndEventHandler SearchEndEvent;
        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>        
        public ImgCtrl()
        {
            // The capacity of 10000 only presizes the dictionary; it is not a limit.
            _listImgData = new Dictionary<int, ImgData>(10000);
            IsResume = false;
        }
        /// <summary>
        /// データ破棄
        /// </summary>
        public void Clear()
        {
            // Clears the cache, the path list, the failed list and the resume flag. DeleteList and
            // _dicImgID are left as they are.
            _listImgData.Clear();
            if (_PathList != null)
            {
                _PathList.Clear();
            }
            LoadFailedImages.Clear();
            IsResume = false;
        }

        /// <summary>
        /// 中断処理
        /// </summary>
        public void Stop()
        {
            // Only raises the flag. The worker checks it before each file and after each newly
            // added image, so the current file finishes and SearchEndEvent still fires.
            // SearchThread clears the flag first, so a Stop made before the thread starts has no
            // effect.
            doStop = true;
        }
        public bool IsDoStop
        {
            get { return doStop; }
        }
        /// <summary>
        /// 存在チェック
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Contains(int id)
        {
            return _listImgData.ContainsKey(id);
        }

        /// <summary>
        /// 画像データを返す
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ImgData GetImgData(int id)
        {
            // A missing ID is logged to Trace and returns null instead of throwing.
            if (_listImgData.ContainsKey(id))
            {
                return _listImgData[id];
            }
            //データ無い、想定外なので結果として空白を返す
            Trace.WriteLine("データが無い:" + id);
            return null;
        }

        /// <summary>
        /// 画像データのカウントを返します
        /// </summary>
        /// <returns></returns>
        public int ImgDataCount
        {
            get
            {
                return _listImgData.Count;
            }
        }

        /// <summary>
        /// 指定したパスのデータを削除する
        /// </summary>
        /// <param name="pathID"></param>
        public void Remove(int pathID)
        {
            // Unlinks the image from both sides. For each partner named in the target's diff list,
            // the partner's entry that points back is removed (only the last one, scanning from
            // the end). The target's own list is then cleared and the target is dropped from the
            // cache. Example: A lists B and B lists A; Remove(A) takes A out of B's list and
            // deletes A.
            if (_listImgData.ContainsKey(pathID))
            {
                ImgData imgTarget = _listImgData[pathID];


                foreach (ImgDiff d in imgTarget.ListImgDiff)
                {
                    if (_listImgData.ContainsKey(d.PathID))
                    {
                        ImgData img = _listImgData[d.PathID];

                        for (int j = img.ListImgDiff.Count - 1; j >= 0; j--)
                        {
                            if (img.ListImgDiff[j].PathID == pathID)
                            {
                                img.ListImgDiff.RemoveAt(j);
                                break;
                            }
                        }
                    }
                }
                imgTarget.ListImgDiff.Clear();
                _listImgData.Remove(pathID);
            }
        }

        /// <summary>
        /// 検索終了イベントを発生させる
        /// </summary>
        protected void OnSearchEnd()
        {
            // Raised on the search thread, so a handler that touches WinForms controls must
            // marshal to the UI thread.
            if (SearchEndEvent != null)
            {
                SearchEndEvent();
            }
        }

        /// <summary>
        /// リストの画像データを返す
        /// </summary>
        /// <returns></returns>
        public List<ImgData> GetImgDataList()
        {

            DeleteList.Clear();

            List<ImgData> lstImg = new List<ImgData>();
            //レジュームの時用の削除データ待避
            List<int> lstNotFile = new List<int>();
            // On a resume, entries whose file is gone are collected and removed after the loop,
            // because removing from a Dictionary while enumerating it throws.
            foreach (KeyValuePair<int, ImgData> ic in _listImgData)
            {
                if (IsResume)
                {
                    if (!File.Exists(ic.Value.Path))
                    {
                        lstNotFile.Add(ic.Key);
                        continue;
                    }
                }
                // Entries flagged for deletion go to DeleteList and never into the result.
                if (ic.Value.IsDelete)
                {
                    DeleteList.Add(ic.Key, ic.Value);
                    continue;
                }
                // Only images with at least one match are returned. Each match list is sorted
                // first, by ImgDiff's own ordering.
                if (ic.Value.ListImgDiff != null && ic.Value.ListImgDiff.Count > 0)
                {
                    ic.Value.ListImgDiff.Sort();
                    lstImg.Add(ic.Value);
                }
            }
            //存在しないファイルを削除
            foreach (int key in lstNotFile)
            {
                _listImgData.Remove(key);
            }
            lstImg.Sort();
            // Removes mirrored groups. Scanning back from i, the inner loop stops at the first
            // earlier entry whose first diff value differs. If that earlier entry's first match is
            // imgd1, the one with fewer matches is dropped. Example: A's list is [B, d=5] and B's
            // list is [A, d=5; C, d=9], sorted as [A, B]. At i=1 (B), A's first match is B with an
            // equal Diff, and B has 2 matches against 1, so A is removed.
            if (Config.GetInstance().AppConfig.IsElimList && lstImg.Count > 1)
            {
                for (int i = lstImg.Count - 1; i >= 1; i--)
                {
                    ImgData imgd1 = lstImg[i];
                    int count = 0;
                    for (int j = i - 1; j >= 0; j--)
                    {
                        List<ImgDiff> lstImgDiff = lstImg[j].ListImgDiff;
                        if (lstImgDiff.Count > 0)
                        {
                            if (imgd1.ListImgDiff[0].Diff != lstImgDiff[0].Diff)
                            {//比較したそれぞれのの値が違う場合はスルーを取る
                                break;
                            }
                            if (imgd1.PathID == lstImgDiff[0].PathID)
                            {
                                //差異数が大きい方を採用
                                if (imgd1.ListImgDiff.Count > lstImg[j].ListImgDiff.Count)
                                {
                                    //古いほうを削除
                                    lstImg.Remove(lstImg[j]);
                                    count++;
                                }
                                else
                                {
                                    lstImg.Remove(imgd1);
                                    break;
                                }
                            }
                        }
                    }
                    // Earlier removals shift imgd1 down by count places. After this step, the
                    // loop's i-- lands on the entry just before imgd1's new position.
                    i = i - count;
                }
            }
            return lstImg;
        }

        /// <summary>
        /// 指定したディレクトリ内のファイルを調査
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="isDeepSearch"></param>
        public void Search(string sPath, bool isDeepSearch)
        {
            _isDeepDir = isDeepSearch;
            _Path = sPath;
            // Status and counter are reset before the thread starts, so pollers never see values
            // from the previous run.
            _ThreadStatus = SearchThreadStatus.Stop;
            _NowCount = 0;

            //スレッドを立てる。
            _SearchThread = new Thread(new ThreadStart(SearchThread));
            _SearchThread.Start();
        }


        private void SearchThread()
        {
            // Cleared at the start of the thread, so each run starts unstopped.
            doStop = false;
            Stopwatch sw1 = new Stopwatch();
            sw1.Start();
            // Becomes true only after the loop exits, including an exit through Stop. An
            // exception, or a failed resume check, leaves it false.
            this.isSearchResult = false;
            _ThreadStatus = SearchThreadStatus.GetFileList;
            //ファイルを検索してFilesに入れる。
            AppConfig app = Config.GetInstance().AppConfig;
            if (_isDeepDir)
            {
                _PathList = FileUtil.GetFilesDeep(_Path, app.ExclusionList);
            }
            else
            {
                _PathList = FileUtil.GetFiles(_Path);
            }
            // Counts every listed path. Archives, and files that later fail to load, are included.
            _MaxCount = _PathList.Count;
            bool isOk = true;
            // A resume keeps _listImgData and its match lists. A fresh search empties it, so every
            // file is reloaded.
            if (IsResume)
            {
                try
                {
                    // Drops cached entries whose file is missing or whose file name exactly equals
                    // an exclusion entry (case-sensitive Equals). It also strips matches pointing
                    // at partners that are uncached, missing or excluded. Removals from the
                    // dictionary wait until after the enumeration.
                    if (Config.GetInstance().AppConfig.IsFileExistCheckLoad)
                    {
                        List<string> lstExc = Config.GetInstance().AppConfig.ExclusionList;
                        //存在しないなら削除;
                        List<int> lstRemove = new List<int>();
                        _ThreadStatus = SearchThreadStatus.FileExistCheck;

                        foreach (KeyValuePair<int, ImgData> ic in _listImgData)
                        {
                            if (!File.Exists(ic.Value.Path))
                            {
                                lstRemove.Add(ic.Key);
                                continue;
                            }
                            bool isCheck = false;
                            for (int j = 0; j < lstExc.Count; j++)
                            {
                                string fileName = ic.Value.Path;
                                // If there is no separator, LastIndexOf gives -1, so +1 keeps the
                                // whole string.
                                fileName = fileName.Substring(fileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                                if (fileName.Equals(lstExc[j]))
                                {
                                    lstRemove.Add(ic.Key);
                                    isCheck = true;
                                    break;
                                }
                            }
                            if (!isCheck && ic.Value.ListImgDiff != null)
                            {
                                // Runs backward because entries are removed inside the loop.
                                for (int j = ic.Value.ListImgDiff.Count - 1; j >= 0; j--)
                                {
                                    //filelist上に存在しないなら除外。
                                    ImgDiff id = ic.Value.ListImgDiff[j];
                                    ImgData img;
                                    if (!_listImgData.TryGetValue(id.PathID, out img) || !File.Exists(img.Path))
                                    {
                                        ic.Value.ListImgDiff.Remove(id);
                                        continue;
                                    }
                                    for (int n = 0; n < lstExc.Count; n++)
                                    {
                                        string fileName = img.Path;
                                        fileName = fileName.Substring(fileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                                        if (fileName.Equals(lstExc[n]))
                                        {
                                            ic.Value.ListImgDiff.Remove(id);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        for (int i = 0; i < lstRemove.Count; i++)
                        {
                            _listImgData.Remove(lstRemove[i]);
                        }

                    }

                }
                catch (Exception ex)
                {
                    LogOut.WriteTrace(ex, "レジュームチェック処理");
                    // A failed resume check skips the whole analysis, but the end event below
                    // still fires.
                    isOk = false;
                }
            }
            else
            {
                _listImgData.Clear();
            }

            if (isOk)
            {
                _ThreadStatus = SearchThreadStatus.Run;
                int pathCount = _PathList.Count;
                //比較用ヒストグラム
                List<List<ImgData>> lstLumGroup = new List<List<ImgData>>();
                for (int i = 0; i < 256; i++)
                {
                    lstLumGroup.Add(new List<ImgData>());
                }

                _NowAnalyzeImgPath = "";
                _NowAnalyzeFilePath = "";

                string filter = FileUtil.GetArcFilterRexString();
                bool isZipSort = Config.GetInstance().AppConfig.IsZipSort;
                //先にYUVの設定を取っておく
                bool isYUV = Config.GetInstance().AppConfig.IsYUV;
                // With an empty cache, IDs follow listing order: 3 paths get 0, 1, 2, and newID
                // becomes 3. Otherwise IDs come from the cache keys; keys {0, 1, 4} make newID 5,
                // because deletions leave gaps.
                if (_listImgData.Count == 0)
                {
                    _dicImgID = new Dictionary<string, int>(_PathList.Count);
                    foreach (string s in _PathList)
                    {
                        _dicImgID.Add(s, _dicImgID.Count);
                    }
                }
                else
                {
                    _dicImgID = new Dictionary<string, int>(_listImgData.Count);
                    foreach (KeyValuePair<int, ImgData> p in _listImgData)
                    {
                        _dicImgID.Add(p.Value.Path, p.Key);
                    }
                }
                //新しいファイルには未使用のIDを振る（キャッシュのIDは削除で歯抜けになっている）
                int newID = _dicImgID.Count == 0 ? 0 : _dicImgID.Values.Max() + 1;

                //アーカイブ接続
                try
                {
                    //アーカイブでメモリ食うので、事前に開放
                    System.GC.Collect();

                    SetArchiveTable();

                    // _NowCount is the loop variable, so NowCount gives live progress.
                    for (_NowCount = 0; _NowCount < pathCount; _NowCount++)
                    {
                        if (doStop)
                        {
                            break;
                        }

                        string path = _PathList[_NowCount];
                        if (!_dicImgID.ContainsKey(path))
                        {
                            _dicImgID.Add(path, newID++);
                        }
                        int pathID = _dicImgID[path];
                        // A cached image keeps its stored analysis. Only its preview is
                        // re-extracted, and it is re-entered into the buckets with isCash set. If
                        // extraction fails it is skipped for this run but stays in the cache.
                        if (_listImgData.ContainsKey(pathID))
                        {

                            #region 既存チェックした場合
                            ImgData img = _listImgData[pathID];
                            //再アサイン（再検索検索とかだとIDが重複するかもしれないので）
                            img.PathID = pathID;
                            if (img.IsArcFile)
                            {
                                //プレビュー用に解凍して保持しておく。[同じ名前になる可能性もあるので、ファイル名はハッシュします]
                                _sTargetPath = "";
                                // A 32-character hex MD5 of the archive path names the extraction
                                // folder, so archives that share a file name extract to different
                                // folders.
                                string path2 = GetHashString(img.Path);
                                _sTargetPath = UnZip(img.Path, TempPath + path2, filter, isZipSort);

                                // UnZip returns "" when no entry matches the filter and null when
                                // extraction fails; both skip the file.
                                if (string.IsNullOrEmpty(_sTargetPath))
                                {
                                    continue;
                                }
                                img.Path2 = _sTargetPath;

                            }

                            AddImgData(img, lstLumGroup, true);

                            #endregion
                        }
                        else
                        {
                            //判定に使うデータを生成しておく
                            ImgData img = new ImgData(path, isYUV);
                            //再アサイン（再検索検索とかだとIDが重複するかもしれないので）
                            img.PathID = pathID;
                            // Images are analysed at the serialized Degrade setting.
                            img.Degrade = Degrade;
                            //画像読み込みで失敗することがあります
                            //とくにZIP,rarのアーカイブ画像
                            try
                            {
                                if (FileUtil.IsArchiveFile(path))
                                {
                                    _sTargetPath = "";
                                    img.IsArcFile = true;
                                    //プレビュー用に解凍して保持しておく。[同じ名前になる可能性もあるので、ファイル名はハッシュします]
                                    string path2 = GetHashString(path);
                                    _sTargetPath = UnZip(path, TempPath + path2, filter, isZipSort);

                                    if (string.IsNullOrEmpty(_sTargetPath))
                                    {
                                        // Here a skipped archive is added to LoadFailedImages only
                                        // if UnZip caught an exception.
                                        continue;
                                    }

                                    img.Path2 = _sTargetPath;
                                }

                                // May throw on unreadable images, most often archive entries. The
                                // catch records the path and moves on to the next file.
                                img.LoadImage(true);
                            }
                            catch (Exception ex1)
                            {
                                #region 画像読み込み時に例外が出た場合
                                Trace.WriteLine("Load Failed :" + path + " : " + ex1.Message);
                                LoadFailedImages.Add(path);
                                continue;
                                #endregion
                            }

                            // The image is compared with the bucketed images first, then cached
                            // under its PathID.
                            AddImgData(img, lstLumGroup, false);
                            _listImgData.Add(img.PathID, img);
                            //解析パスの格納
                            _NowAnalyzeImgPath = img.Path2;
                            _NowAnalyzeFilePath = img.Path;

                            if (doStop)
                            {
                                break;
                            }
                        }
                    }
                    // Reached whether the loop ran to the end or was broken by Stop.
                    this.isSearchResult = true;
                }
                catch (Exception ex)
                {
                    LogOut.WriteTrace(ex, "検索解析処理:");
                }
                finally
                {
                    // Frees the archive handlers even when analysis threw.
                    ClearArchiveTable();
                }
            }
            
            //終了イベント
            OnSearchEnd();

            // Set after the event, so handlers still see a status other than Stop.
            _ThreadStatus = SearchThreadStatus.Stop;
            sw1.Stop();
            // Stopwatch ticks are in Stopwatch.Frequency units, not TimeSpan ticks.
            SearchTime = sw1.ElapsedTicks;
            Trace.WriteLine("time:" + sw1.ElapsedTicks);
        }
        /// <summary>
        /// 画像データの追加
        /// </summary>
        /// <param name="img"></param>
        /// <param name="lstLumGroup"></param>
        /// <param name="isCash"></param>
        private void AddImgData(ImgData img, List<List<ImgData>> lstLumGroup, bool isCash)
        {
            // Lum 20 with LumBorder 32 clamps to the window 0–52.
            int lumStart = img.Lum - LumBorder;
            if (lumStart < 0)
            {
                lumStart = 0;
            }
            int lumEnd = img.Lum + LumBorder;
            if (lumEnd > 255)
            {
                lumEnd = 255;
            }
            // Each earlier image in the window gets AddDiff(img, …), so each pair is compared
            // once, from the earlier image's side.
            for (int i = lumStart; i <= lumEnd; i++)
            {
                foreach (ImgData rh in lstLumGroup[i])
                {
                    rh.AddDiff(img, DiffBorder, WHRate, isCash);
                }
            }
            // Added to its bucket only after the scan, so an image is never compared with itself.
            lstLumGroup[img.Lum].Add(img);
        }

        /// <summary>
        /// 指定の文字列でMD5ハッシュ文字列を生成して
        /// 16進数比較文字列で返す．
        /// </summary>
        /// <param name="str">ハッシュを計算する文字列</param>
        /// <returns>MD5ハッシュを16進数比較文字列にした文字列</returns>
        internal static string GetHashString(string str)
        {
            //文字列をbyte型配列に変換
            byte[] bs = System.Text.Encoding.UTF8.GetBytes(str);

            //MD5オブジェクトを作成
            if (md5 == null)
            {
                // Created once and shared by every instance through the static field.
                md5 = System.Security.Cryptography.MD5.Create();
            }

            //byte型配列を渡して、ハッシュ値を計算し、byte型配列で返す
            byte[] bsOut = md5.ComputeHash(bs);

            //byte型配列を16進数の文字列に変換
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            foreach (byte b in bsOut)
            {
                // Lowercase two-digit hex for each byte, 32 characters in all.
                result.Append(b.ToString("x2"));
            }

            return result.ToString();
        }


        private Dictionary<string, IArchiveCommand> ArcTable
        {
            get
            {
                if (_arcTable == null)
                {
                    _arcTable = new Dictionary<string, IArchiveCommand>();
                }
                return _arcTable;
            }
        }
        private void SetArchiveTable()
        {
            // Only missing handlers are added; ClearArchiveTable empties the table, so each run
            // creates fresh ones.
            if (!ArcTable.ContainsKey(".zip"))
            {
                ClsUnZip unzip = new ClsUnZip();
                ArcTable.Add(".zip", unzip);

            }
            if (!ArcTable.ContainsKey(".rar"))
            {
                ClsUnRar unrar = new ClsUnRar();
                ArcTable.Add(".rar", unrar);
            }
            if (!ArcTable.ContainsKey(".7z"))
            {
                Cls7zip zip7 = new Cls7zip();
                ArcTable.Add(".7z", zip7);
            }
        }
        private void ClearArchiveTable()
        {
            foreach (var tb in ArcTable)
            {
                // Each handler is freed before the table is emptied.
                tb.Value.Free();
            }
            ArcTable.Clear();
        }
        private string UnZip(string zipPath, string extractDir, string filter, bool isSort)
        {
            string ret = null;
            
            //アーカイブか確認
            try
            {
                // Uses the text from the last '.' on, lowercased. A path without a dot, or an
                // extension not in the table, throws. The catch adds the path to LoadFailedImages
                // and returns null.
                string ext = zipPath.Substring(zipPath.LastIndexOf('.')).ToLower();
                IArchiveCommand arc = ArcTable[ext];
                string path = null;
                if (isSort)
                {
                    // With sorting on, all matching entries are listed and the first in sorted
                    // order is taken. Otherwise the handler's own first match is used.
                    List<String> lst = arc.GetList(zipPath, filter, hWnd);
                    if (lst.Count > 0)
                    {
                        lst.Sort();
                        path = lst[0];
                    }
                }
                else
                {
                    path = arc.GetFirst(zipPath, filter, hWnd);
                }
                if (string.IsNullOrEmpty(path))
                {
                    return "";
                }
                // Zero means success. The returned path joins extractDir with the entry's bare
                // file name, '?' replaced by '_'. A nonzero result returns null without logging.
                if (arc.UnPack(zipPath, extractDir, path, hWnd) == 0)
                {
                    //解凍に成功してるから値を入れても問題ないかと
                    ret = extractDir + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName(path).Replace("?", "_");
                }
            }
            catch (Exception)
            {
                LoadFailedImages.Add(zipPath);
            }
            return ret;
        }
        private string UnZip2(string zipPath, string extractDir, string filter, bool isSort)
        {
            //アーカイブか確認
            string ext = zipPath.Substring(zipPath.LastIndexOf('.'));
            ClsUnZip unzip = new ClsUnZip();
            unzip.OpenArchive(hWnd, zipPath, 0);

            return "";
        }
        #endregion

        #region 検索セル用のカウンタ
        public delegate void SearchEndEventHandler();
        [NonSerialized]
        private static MD5 md5 = null;


        /// <summary>
        /// Values follow the order in which SearchThread moves through the phases.
        /// </summary>
        public enum SearchThreadStatus
        {
            Stop = 0,
            GetFileList = 1,
            FileExistCheck = 2,
            Run = 3
        }
        #endregion
    }
}
