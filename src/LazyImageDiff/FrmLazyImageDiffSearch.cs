/*
 * Main window of the image comparison tool. It starts a background search through ImgCtrl for a
 * chosen folder and polls that search with timer1. It then lists each source image in dgvSimSrc,
 * with up to five similar images in the UcThumb slots beside it. Selecting a row loads the left
 * picture, fills the slots and shows the first match on the right; keys, context menus and the
 * scroll bar move through the matches and toggle entries in ImgCtrl.DeleteList. Results can be
 * cached per folder as a serialized ImgCtrl, saved or loaded on a worker thread while the UI
 * thread pumps messages until _isDBStop is set. _imgCtrl, _listImgData and the grid's DataTable
 * are the state the handlers share, and IsBusy locks the main controls during long work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;

using Archive;

namespace LazyImageDiff
{
    public partial class FrmLazyImageDiffSearch : Form
    {
        /// <summary>
        /// Folder under the application's startup path. btnSearch_Click and SaveThread both build
        /// cache names here as the MD5 of the searched folder path plus ".dat" or ".dat.gz", so the
        /// two must stay in step for a saved cache to be found by the next search.
        /// </summary>
        private static readonly String              CashFolder = Path.DirectorySeparatorChar + "cashe" + Path.DirectorySeparatorChar;                   //キャッシュフォルダ

        private List<ImgData>                       _listImgData;       //比較元画像一覧
        private ImgCtrl                             _imgCtrl;           //サーチオブジェクト
        private int                                 _BaseHeight = 400;  //基準高さ
        private int                                 _iSimSelectPathID = -1;    //類似模様表示中パスID
        private List<UcThumb>                       _lstUcThumb;        //類似画像格納リスト

        private bool                                _isErr;             //異常発生？
        private bool                                _isBusy;            //ビジー中
        private System.Media.SoundPlayer            player;             //音再生
        private bool                                _timerErrflag;      //タイマーエラー発生
        private bool                                _isDBRet;           //DB処理の結果保持
        private String                              _DBPath;            //DBファイルパス
        private bool                                _isDBStop;          //スレッド完了
        private Thread                              _ThreadDB;          //DB処理スレッド


        /// <summary>
        /// Grid column index of the last ascending header sort, with 0 meaning none. A click on
        /// another column sorts ascending and stores that index; a second click on the same column
        /// sorts descending and stores 0 again.
        /// </summary>
        private int                                 _orderModeBk;       //ソート順バックアップ
        private Dictionary<String, FncKeyAction>    _dicKeyAction = new Dictionary<String, FncKeyAction>();        //キー動作
        private Dictionary<String, FncKeyAction>    _dicKeyActionZoom = new Dictionary<String, FncKeyAction>();    //拡大表示中のキー動作
        /// <summary>
        /// True while a folder RowFilter is applied to the grid's DataView. A right click on a row
        /// offers to apply the filter when this is false and to clear it when true.
        /// </summary>
        private bool                                _isNowFiltering;

        /// <summary>
        /// Signature of every action stored in _dicKeyAction and _dicKeyActionZoom. The key-down
        /// handlers look up the pressed key string and call the matching method with no arguments.
        /// </summary>
        private delegate void FncKeyAction();

        [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        //　外部アプリなどでビジー状態にする場合にtrueをセットしてください。
        private bool IsBusy
        {
            get { return this._isBusy; }
            // Setting the flag also enables or disables the folder, search and delete-list
            // buttons, the subfolder check box and the scroll bar together. Code that starts long
            // work sets it true first and has to set it false again on every exit path.
            set
            {
                this._isBusy = value;
                this.btnDelete.Enabled = !this._isBusy;
                this.btnPath.Enabled = !this._isBusy;
                this.btnSearch.Enabled = !this._isBusy;
                this.chkSubDir.Enabled = !this._isBusy;
                this.vScrollBar1.Enabled = !this._isBusy;
            }
        }

        //類似画像表示ウィンドウ
        private FormImageView _frmImageView1;
        private FormImageView _frmImageView2;


        public FrmLazyImageDiffSearch()
        {
            InitializeComponent();
            this._listImgData = new List<ImgData>();
            this._imgCtrl     = new ImgCtrl();

            // Default extraction folder inside the application folder. Form1_Load and the settings
            // menu may point it at the configured ZIP work folder instead.
            ImgCtrl.TempPath = Application.StartupPath + "/tmp/";            
        }

        /// <summary>
        /// Loads the saved folder and options, prepares the thumbnail slots and key bindings, and
        /// puts the controls into their empty state. Any failure is shown and logged, and the
        /// window still opens.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {

                Config           cons = Config.GetInstance();
                AppConfig appConfig = cons.AppConfig;


                lblPath              .Text      = appConfig.LoadPath;
                chkSubDir            .Checked   = appConfig.IsDeepDir;
                // The ZIP work folder replaces the default only when ZIP files are searched, the
                // work-folder option is on and that folder exists; otherwise the constructor's
                // path stays.
                if( appConfig.IsSuffixZip
                    &&  appConfig.IsZipWorkPath
                    &&  Directory.Exists( appConfig.ZipWorkPath )
                    )
                {
                    ImgCtrl.TempPath = appConfig.ZipWorkPath + "/tmp/";
                }


                this.lblImgCount     .Text      = "";
                this.lblImgMaxCount  .Text      = "";

                // The five slots must be listed before InitCtrl runs, since InitCtrl clears each
                // entry of this list. List order is the on-screen top-to-bottom order that
                // ChangeThumImgs, ChangeRightImg and the scroll handler index into.
                this._lstUcThumb = new List<UcThumb>();
                this._lstUcThumb.Add(this.ucThumb1);
                this._lstUcThumb.Add(this.ucThumb2);
                this._lstUcThumb.Add(this.ucThumb3);
                this._lstUcThumb.Add(this.ucThumb4);
                this._lstUcThumb.Add(this.ucThumb5);
                this.ucThumb1.SetNotFoundImg(this.picNotFound.Image);
                this.ucThumb2.SetNotFoundImg(this.picNotFound.Image);
                this.ucThumb3.SetNotFoundImg(this.picNotFound.Image);
                this.ucThumb4.SetNotFoundImg(this.picNotFound.Image);
                this.ucThumb5.SetNotFoundImg(this.picNotFound.Image);
                // The full window height is captured before InitCtrl collapses the diff area
                // through chkDispDiff_CheckedChanged. Taken afterwards, it would hold the
                // collapsed height and the diff panel could not be opened to full size later.
                this._BaseHeight = this.Height;

                // With _listImgData still empty, SetSearchEnableControl(true) enables the settings
                // menus but keeps the tool menu, the delete-list button and the diff toggle off.
                InitCtrl();
                setKeyConfig();
                SetSearchEnableControl(true);
            }
            catch (Exception ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);

                LogOut.WriteTrace(ex, "オープン");
            }
        }

        /// <summary>
        /// フォームクローズ後に使う処理
        /// コントロールの内容はすでに破棄されている
        /// クローズ前に取得する必要がある場合はFormClosingイベントで処理する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after the window has closed. It stops any running search, stores the folder and
            // subfolder choice, writes the cache when allowed, and removes the temp folder. A
            // failure in any step is shown and logged.
            try
            {
                //検索を止める
                this._imgCtrl.Stop();

                //コンフィグを保存
                Config cons = Config.GetInstance();
                cons.AppConfig.LoadPath = this.lblPath.Text;
                cons.AppConfig.IsDeepDir = this.chkSubDir.Checked;
                cons.Save();

                // The cache is not written after any handler set _isErr, or when _imgCtrl.Path is
                // null or empty. IsBusy is raised around the save like in the other long
                // operations.
                if (!this._isErr)
                {
                    //キャッシュを使用する設定、かつキャッシュ生成対象が存在する場合はキャッシュを保存する
                    if (cons.AppConfig.IsCash && !string.IsNullOrEmpty(this._imgCtrl.Path))
                    {
                        this.IsBusy = true;
                        this.SaveDB(this._imgCtrl.Path);
                        this.IsBusy = false;
                    }
                }

                // The extraction folder is deleted recursively; a failure is swallowed so the rest
                // of the shutdown is not interrupted.
                if (Directory.Exists(ImgCtrl.TempPath))
                {
                    try
                    {
                        Directory.Delete(ImgCtrl.TempPath, true);
                    }
                    catch (Exception)
                    {//消せない場合は処理されてない
                    }
                }                    
            }
            catch(Exception ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);

                LogOut.WriteTrace(ex, "クローズ");
            }
        }

        private void FrmLazyImageDiffSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            //　ビジー状態で閉じようとされたも場合
            if (this.IsBusy)
            {
                // ビジー状態の場合、検索処理を止めるか聞く
                DialogResult result = MessageBox.Show("現在処理中です。処理を中断しますか？","確認", MessageBoxButtons.YesNo);
                // Closing is cancelled whenever the form is busy. Answering Yes calls
                // btnSearch_Click, which takes its stop branch while the caption reads ストップ; the
                // user closes again once timer1 has finished the stop and cleared IsBusy.
                if (result == DialogResult.Yes)
                {
                    this.btnSearch_Click(null, null);
                }
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 初期化後のコントロールの状態
        /// </summary>
        private void InitCtrl()
        {
            // Returns the view to an empty state: it hides the scroll bar and clears both info
            // panels, both pictures, the sort arrows and the thumbnails, then collapses the diff
            // area. The grid's DataTable is left alone; callers refill it through AddDgvSimList.
            this.vScrollBar1    .Visible = false;

            this.ucImgInfo1.Clear();
            this.ucImgInfo2.Clear();

            ResetPriorityDicern();

            this.picLeft.Image = null;
            this.picRight.Image = null;

            this.ucMessage1.Visible = false;

            //ソート矢印の方向をクリア
            foreach (DataGridViewColumn column in this.dgvSimSrc.Columns)
            {
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }

            //類似画像一覧クリア
            foreach (UcThumb item in this._lstUcThumb)
            {
                item.Clear();
            }

            // A null sender makes chkDispDiff_CheckedChanged take its collapse branch whatever the
            // box's state, so the form shrinks by the diff picture's height.
            this.chkDispDiff_CheckedChanged( null, null );
            this.chkDispDiff.Visible = false;

        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            using (var b = new FolderBrowserDialog())
            {
                b.Description = "画像フォルダを指定してください。";
                b.ShowNewFolderButton = false;
                // The current folder is preselected only when it is non-empty and still exists.
                // Cancelling the dialog leaves lblPath unchanged.
                string save = this.lblPath.Text;
                if (!string.IsNullOrEmpty(save) && Directory.Exists(save))
                {
                    b.SelectedPath = save;
                }

                if (b.ShowDialog() != DialogResult.OK) {
                    return;
                }

                this.lblPath.Text = b.SelectedPath;
            }
        }


                /// <summary>
        /// 検索ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The caption holds the search state: ストップ while a search runs, set below, and 検索
                // otherwise. The same handler therefore starts or stops a search, and timer1_Tick
                // restores the caption when the search ends.
                if (this.btnSearch.Text == "検索")
                {
                    this.IsBusy = true;

                    //検索対象パスチェック
                    String pathSearch = this.lblPath.Text;
                    if (string.IsNullOrEmpty(pathSearch))
                    {
                        this.IsBusy = false;
                        return;
                    }

                    if (!Directory.Exists(pathSearch))
                    {
                        MessageBox.Show("検索フォルダが存在しません。");
                        this.IsBusy = false;
                        return;
                    }

                    //キャッシュフォルダチェック
                    string szCashPath = Application.StartupPath + CashFolder + FileUtil.GetMD5(pathSearch) + ".dat";
                    bool   cashFlg = false;
                    if (File.Exists(szCashPath)) {
                        cashFlg = true;
                    } else if (File.Exists( szCashPath + ".gz") ) {
                        szCashPath += ".gz";
                        cashFlg = true;
                    }

                    this.ucMessage1.ClearPicture();
                    this.ucMessage1.SetWait(Config.GetInstance().AppConfig.ProgressImageWait);

                    AppConfig appConfig = Config.GetInstance().AppConfig;
                    // Yes loads the cache and searches on top of it. No deletes the cache after a
                    // second confirmation and ends without searching. Cancel ends with nothing
                    // changed. Each early exit clears IsBusy itself.
                    if (cashFlg)
                    {
                        DialogResult result = MessageBox.Show("キャッシュファイルがあります。使用しますか？\n「いいえ」を選択した場合、キャッシュファイルを削除します。",
                                                                        "確認", MessageBoxButtons.YesNoCancel);
                        if (result == DialogResult.Cancel)
                        {
                            this.IsBusy = false;
                            return;
                        }

                        if (result == DialogResult.No)
                        {
                            if (MessageBox.Show("キャッシュファイルを削除します。よろしいですか？", "確認", MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                File.Delete(szCashPath);
                                this._imgCtrl.Clear();
                            }
                            this.IsBusy = false;

                            return;
                        }
                        else
                        {
                            this._imgCtrl.Clear();
                            // LoadDB replaces _imgCtrl with the deserialized object, so the Clear
                            // call just before acts on the instance being discarded.
                            if (this.LoadDB( szCashPath) == false)
                            {//ロード失敗時は処理終了
                                MessageBox.Show("キャッシュファイルの読み込みに失敗しました。");
                                this.IsBusy = false;
                                return;
                            }

                            // This check has to come before the search parameters are copied from
                            // appConfig below, because that copy would make the two Degrade values
                            // equal. A cache built with a different Degrade value is refused, and
                            // the message names the value to set.
                            if (this._imgCtrl.Degrade != appConfig.Degrade)
                            {
                                MessageBox.Show("前回キャッシュ時の分解レベルが違うため解析できません。\nキャッシュを削除するか、分解レベルを" + this._imgCtrl.Degrade + "に設定してください。");
                                this.IsBusy = false;
                                return;
                            }

                        }
                    }
                    else
                    {
                        this._imgCtrl.Clear();
                    }
                    this.btnDelete.Enabled = false;

                    this.InitCtrl();

                    // DoEvents lets the message panel paint before the synchronous setup work that
                    // follows.
                    this.ucMessage1.ShowMessage("検索準備中...");
                    Application.DoEvents();


                    // Old results and the delete list are emptied before every search, including
                    // one that continues from a loaded cache.
                    this._listImgData.Clear();                  
                    this._imgCtrl.DeleteList.Clear();   //削除リスト初期化

                    //ファイルタイプフィルタ設定
                    this.SetFillter();

                    //検索パラメタセット
                    this._imgCtrl.Resolution     = appConfig.Resolution;
                    this._imgCtrl.Degrade        = appConfig.Degrade;
                    this._imgCtrl.DiffBorder     = appConfig.DiffBorder;
                    this._imgCtrl.WHRate         = appConfig.WHRateBorder;
                    this._imgCtrl.LumBorder      = appConfig.LumBorder;

                    //検索開始             
                    this._imgCtrl.Search( pathSearch, this.chkSubDir.Checked );

                    // From here on timer1_Tick polls the search and refreshes MaxCount on each
                    // tick; the value read here is the first display.
                    this.lblImgMaxCount.Text     = this._imgCtrl.MaxCount.ToString();

                    this.timer1          .Enabled   = true;
                    this.chkSubDir       .Enabled   = false;

                    this.btnSearch.Text = "ストップ";

                    // The timer error flag is reset so that the first error of this search can
                    // show a dialog again.
                    this._timerErrflag = false;                    
                    this._isNowFiltering = false;

                    SetSearchEnableControl(false);
                }
                else
                {
                    // Stop only requests the end of the search. timer1_Tick sees IsStop, restores
                    // the caption and runs the usual end-of-search path, where IsDoStop tells a
                    // user stop from a finish.
                    this._imgCtrl.Stop();
                }
            }
            catch (Exception ex)
            {
                // A failure while starting marks _isErr, which makes Form1_FormClosed skip the
                // cache save, and then closes the window.
                string message = "エラーが発生しました。終了します。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);

                LogOut.WriteTrace(ex, "検索開始処理");

                this.IsBusy = false;
                this._isErr = true;
                this.Close();
            }
        }


        /// <summary>
        /// Rebuilds FileUtil's extension filter from the config before each search. Archive types
        /// are added only when their extractor reports IsInstalled, so an enabled but missing
        /// extractor leaves that type out without a message. Each extractor object is disposed
        /// right after the check.
        /// </summary>
        private void SetFillter()
        {
            AppConfig appConfig = Config.GetInstance().AppConfig;
            // 対象ファイルフィルターを選択
            FileUtil.ClearFillter();
            if (appConfig.IsSuffixJpg)
            {
                FileUtil.AddFilter(FileUtil.eFilter.Jpeg);
            }
            if (appConfig.IsSuffixGif)
            {
                FileUtil.AddFilter(FileUtil.eFilter.Gif);
            }
            if (appConfig.IsSuffixBmp)
            {
                FileUtil.AddFilter(FileUtil.eFilter.Bmp);
            }
            if (appConfig.IsSuffixPng)
            {
                FileUtil.AddFilter(FileUtil.eFilter.Png);
            }
            if (appConfig.IsSuffixZip)
            {
                using (ClsUnZip clsZip = new ClsUnZip())
                {
                    if (clsZip.IsInstalled)
                    {
                        FileUtil.AddFilter(FileUtil.eFilter.Zip);
                    }
                }
            }
            if (appConfig.IsSuffixRar)
            {
                using (ClsUnRar clsRar = new ClsUnRar())
                {
                    if (clsRar.IsInstalled)
                    {
                        FileUtil.AddFilter(FileUtil.eFilter.Rar);
                    }
                }
            }
            if (appConfig.IsSuffix7z)
            {
                using (Cls7zip cls7 = new Cls7zip())
                {
                    if (cls7.IsInstalled)
                    {
                        FileUtil.AddFilter(FileUtil.eFilter.SevenZip);
                    }
                }
            }
        }

        /// <summary>
        /// Fires on each timer interval during a search. It refreshes the counters, then either
        /// shows the progress of the current phase or, once ImgCtrl reports stopped, runs the
        /// one-time end-of-search work.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int iCount;
            int iMax;
            int iRedux;
            String szMessage;
            AppConfig appConfig;
            try
            {
                iCount = this._imgCtrl.NowCount;
                iMax = this._imgCtrl.MaxCount;

                this.lblImgMaxCount.Text = iMax.ToString();
                // Percent done, rounded down: 37 of 150 files gives floor(24.67) = 24.
                iRedux = (int)Math.Floor((double)iCount / iMax * 100.0);

                this.lblImgCount.Text = iCount.ToString();

                // The timer is disabled first in this branch, so the end-of-search work runs only
                // once for each search.
                if (this._imgCtrl.IsStop)
                {
                    try
                    {
                        this.timer1.Enabled = false;
                        
                        // A false isSearchResult means the search thread failed. The form reports
                        // it, sets _isErr so no cache is written on close, and closes.
                        if ( ! this._imgCtrl.isSearchResult )
                        {
                            szMessage = "エラーが発生しました。終了します。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                            MessageBox.Show(szMessage);

                            this.btnSearch.Text = "検索";
                            this._iSimSelectPathID = -1;
                            this.IsBusy = false;

                            this._isErr = true;
                            this.Close();

                            return;
                        }

                        this.ucMessage1.ShowMessage("画像一覧取得中");
                        this.Text = "LazyImageDiff";
                        Application.DoEvents();

                        // The finished list comes from ImgCtrl. Each thumbnail is handed the same
                        // ImgCtrl so it can look up image data for the PathIDs it receives.
                        this._listImgData = this._imgCtrl.GetImgDataList();

                        foreach (UcThumb item in this._lstUcThumb)
                        {
                            item.SetImgCtrl(this._imgCtrl);
                        }

                        this.AddDgvSimList(this._listImgData);

                        this.chkSubDir       .Enabled   = true;
                        this.btnDelete       .Enabled   = true;

                        appConfig = Config.GetInstance().AppConfig;
                        // With caching on, the results are written after every completed or
                        // stopped search, under the name derived from _imgCtrl.Path.
                        if (appConfig.IsCash)
                        {
                            this.SaveDB(this._imgCtrl.Path);    //保存動作
                        }

                        this.btnSearch.Text = "検索";
                        // Clearing the remembered PathID before moving the current cell makes
                        // dgvSimSrc_CurrentCellChanged treat the first row as new and load it.
                        this._iSimSelectPathID = -1;

                        if (this.dgvSimSrc.Rows.Count > 0)
                        {
                            // The target column differs from the current one so the assignment
                            // really changes the cell and raises the event: colHeight when column
                            // 1 is current, colFileName otherwise. The loaded row's PathID is then
                            // stored.
                            if (this.dgvSimSrc.CurrentCell != null
                                && this.dgvSimSrc.CurrentCell.ColumnIndex == 1
                                )
                            {
                                this.dgvSimSrc.CurrentCell = this.dgvSimSrc.Rows[0].Cells["colHeight"];
                            }
                            else
                            {
                                this.dgvSimSrc.CurrentCell = this.dgvSimSrc.Rows[0].Cells["colFileName"];
                            }

                            //ポインタを移動した際にイベントが走るようにIDを退避
                            this._iSimSelectPathID = getSelectListImgData().PathID;
                        }


                        // The completion sound plays only when enabled and the file exists. Any
                        // earlier player is stopped and disposed first, and a playback failure is
                        // only traced, so it does not interrupt the end of the search.
                        if (appConfig.IsSearchComplSound)
                        {
                            string szNAudioPath = appConfig.SearchComplSoundPath;
                            if (File.Exists(szNAudioPath))
                            {
                                if (this.player != null)
                                {
                                    StopSound();
                                }
                                try
                                {
                                    this.player = new System.Media.SoundPlayer(szNAudioPath);
                                    this.player.Play();
                                }
                                catch (Exception exSound)
                                {
                                    System.Diagnostics.Trace.WriteLine(exSound.Message);
                                }
                            }
                        }

                        this.ucMessage1.Visible = false;

                        if (appConfig.IsSearchComplMessage)
                        {
                            // Setting TopMost true and then false raises the window above others
                            // without leaving it pinned on top, so the completion message is seen.
                            this.Activate();
                            this.TopMost = true;
                            this.TopMost = false;

                            // IsDoStop tells a user stop apart from a normal finish, so the
                            // message names which one ended the search.
                            if (this._imgCtrl.IsDoStop)
                            {
                                MessageBox.Show("検索を中止しました。");
                            }
                            else
                            {
                                MessageBox.Show("検索が終了しました。");
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        szMessage = "エラーが発生しました。終了します。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                        MessageBox.Show(szMessage);

                        LogOut.WriteTrace(Ex, "検索終了処理");

                        this.IsBusy = false;

                        this._isErr = true;

                        this.Close();
                    }
                    finally
                    {
                        // Runs after both the normal and the error path. IsBusy is cleared and the
                        // search-dependent menus follow the new result count even when the end
                        // handling threw.
                        this.ucMessage1.Visible = false;

                        this.IsBusy = false;
                        SetSearchEnableControl(true);
                    }

                    this.dgvSimSrc.Focus();
                }
                else
                {
                    // While running, the title shows the percentage and the panel shows the file
                    // being analysed. The path is shown relative to the searched folder by cutting
                    // off lblPath's length: with C:\img, C:\img\a\b.jpg shows as \a\b.jpg. This
                    // relies on the analysed path starting with that folder text.
                    if (this._imgCtrl.SearchStatus == ImgCtrl.SearchThreadStatus.Run)
                    {
                        this.btnSearch.Enabled       = true;
                        this.Text                    = iRedux.ToString() + "% - LazyImageDiff";

                        this.ucMessage1.ShowMessage("類似画像検索中");
                        this.ucMessage1.ProgressVisible = true;
                        this.ucMessage1.SetProgressValue(iRedux);

                        string szMessage2 = this._imgCtrl.NowAnalyzeFilePath;
                        string szPath     = this._imgCtrl.NowAnalyzeImgPath;

                        if (!string.IsNullOrEmpty(szPath))
                        {
                            if (Config.GetInstance().AppConfig.IsProgressImage)
                            {
                                this.ucMessage1.SetPicture(szPath);
                            }
                            szMessage2 = szMessage2.Substring(this.lblPath.Text.Length);
                            this.ucMessage1.SetPath(szMessage2);
                        }
                    }
                    else if (this._imgCtrl.SearchStatus == ImgCtrl.SearchThreadStatus.FileExistCheck)
                    {
                        // The phases before analysis have no percentage, so the progress bar is
                        // hidden and only the phase name is shown.
                        this.Text = "File Checking - LazyImageDiff";
                        this.ucMessage1.ProgressVisible = false;
                        this.ucMessage1.ShowMessage("ファイルチェック中");
                    }
                    else if (this._imgCtrl.SearchStatus == ImgCtrl.SearchThreadStatus.GetFileList)
                    {
                        this.Text = "Get FileList - LazyImageDiff";
                        this.ucMessage1.ProgressVisible = false;
                        this.ucMessage1.ShowMessage("ファイル一覧取得中");
                    }
                }
            }
            catch (Exception Ex)
            {
                // The timer keeps firing, so only the first error of a search raises a dialog and
                // a log entry; the flag is reset when the next search starts.
                if (!this._timerErrflag)
                {
                    szMessage = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                    MessageBox.Show(szMessage);
                    LogOut.WriteTrace(Ex, "検索中表示処理");
                    this._timerErrflag = true;
                }
                
            }
        }

        /// <summary>
        /// Stops and disposes the current player and drops the reference. A null player makes this
        /// a no-op, so it can be called before each new sound.
        /// </summary>
        private void StopSound()
        {
            if (player != null) {
                player.Stop();
                player.Dispose();
                player = null;
            }
        }

        /// <summary>
        /// Writes _imgCtrl to the cache on a worker thread and waits for it. Returns the worker's
        /// result flag, or false when starting the thread threw.
        /// </summary>
        private bool SaveDB(String sPath)
        {
            bool ret = false;

            try
            {
                // The saving notice is shown only when CashSize is above 2000; smaller caches are
                // saved without a visible message.
                if (this._imgCtrl.CashSize > 2000)
                {
                    this.ucMessage1.ShowMessage("キャッシュを保存しています。");
                    this.Text = "Cash Saving - LazyImageDiff";
                }

                // The worker reads _DBPath and reports through _isDBRet and _isDBStop. This loop
                // pumps window messages until the worker sets _isDBStop, so the method returns
                // only after the save has finished. SaveDB and LoadDB share these fields, so one
                // must finish before the other starts.
                this._isDBStop = false;
                this._DBPath = sPath;
                this._ThreadDB = new Thread(this.SaveThread);
                this._ThreadDB.Start();

                do
                {
                    Application.DoEvents();
                } while (!this._isDBStop);
                ret = this._isDBRet;
            }
            catch (Exception)
            {
            }
            finally
            {
                this.ucMessage1.Visible = false;
                this.Text = "LazyImageDiff";
            }

            return ret;
        }
        /// <summary>
        /// Loads a cache file on a worker thread and waits for it in the same way as SaveDB.
        /// Returns true only when deserializing succeeded; on success _imgCtrl is the loaded
        /// object.
        /// </summary>
        private bool LoadDB(String sPath)
        {
            bool ret = false;

            try
            {
                FileInfo fi = new FileInfo(sPath);
                // The loading notice is shown only for files over 1,024,000 bytes; smaller caches
                // load without one.
                if (fi.Length > 1024000)
                {
                    this.ucMessage1.ShowMessage("キャッシュ読み込み中");
                    this.Text = "Cash Loading - LazyImageDiff";
                }

                this._isDBStop = false;
                this._DBPath = sPath;
                this._ThreadDB = new Thread(this.LoadThread);
                this._ThreadDB.Start();

                do
                {
                    Application.DoEvents();
                } while (!this._isDBStop);
                ret = this._isDBRet;
            }
            catch (Exception)
            {

            }
            finally
            {
                this.ucMessage1.Visible = false;
                this.Text = "LazyImageDiff";
            }
            return ret;
        }
        /// <summary>
        /// Runs on the worker thread. Any failure is logged and reported as false through _isDBRet,
        /// and _imgCtrl keeps its previous object in that case.
        /// </summary>
        private void LoadThread()
        {
            this._isDBStop = false;             //念のため

            bool bResult = false;
            try
            {
                // The format is chosen from the last three characters of the path: name.dat.gz
                // ends in .gz and goes to the GZIP reader, while name.dat goes to the plain
                // reader.
                if(this._DBPath.Substring(this._DBPath.Length-3) == ".gz")
                {
                    this._imgCtrl = (ImgCtrl)FileUtil.LoadFromBinaryFileGZIP(this._DBPath);
                }
                else
                {
                    this._imgCtrl = (ImgCtrl)FileUtil.LoadFromBinaryFile(this._DBPath);
                }

                bResult = true;
                // The loaded object replaces _imgCtrl entirely. IsResume is set on it before
                // btnSearch_Click passes it on to Search.
                this._imgCtrl.IsResume = true;
            }
            catch (Exception ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);

                LogOut.WriteTrace(ex, "キャッシュロード処理");
            }
            // _isDBRet is written before _isDBStop, so the waiting loop in LoadDB reads the final
            // result once it sees the stop flag.
            this._isDBRet = bResult;
            this._isDBStop = true;

        }

        /// <summary>
        /// Runs on the worker thread and writes _imgCtrl in the format chosen by IsCompress.
        /// Failures are logged and shown.
        /// </summary>
        private void SaveThread()
        {
            this._isDBStop = false;             //念のため

            try
            {
                // Here _DBPath holds the searched folder path, not a file name. Hashing it gives
                // the same name that btnSearch_Click looks for.
                string path = FileUtil.GetMD5(this._DBPath);

                Directory.CreateDirectory(Application.StartupPath + CashFolder);
                // Writing one format and deleting the other keeps a single cache file for each
                // folder. Without the delete, an older .dat would be picked over a newer .dat.gz,
                // because btnSearch_Click checks .dat first.
                if (Config.GetInstance().AppConfig.IsCompress)
                {
                    FileUtil.SaveToBinaryFileGZip(this._imgCtrl, Application.StartupPath + CashFolder + path + ".dat.gz");
                    File.Delete(Application.StartupPath + CashFolder + path + ".dat");
                }
                else
                {
                    FileUtil.SaveToBinaryFile(this._imgCtrl, Application.StartupPath + CashFolder + path + ".dat");
                    File.Delete(Application.StartupPath + CashFolder + path + ".dat.gz");
                }
            }
            catch (Exception ex)
            {

                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);

                LogOut.WriteTrace(ex, "キャッシュセーブ処理");
            }

            this._isDBRet = true;
            this._isDBStop = true;

        }


        /// <summary>
        /// Switches the menus that must not be used during a search. A false argument locks all of
        /// them; true unlocks the settings menus and, only when results exist, the rest.
        /// </summary>
        private void SetSearchEnableControl(bool enable)
        {
            this.設定SToolStripMenuItem1.Enabled = enable;
            this.検索除外リストEToolStripMenuItem.Enabled = enable;

            // The tool menu, delete-list button and diff toggle need results. They are enabled
            // only when enable is true and at least one source image is listed.
            if (enable && this._listImgData.Count > 0)
            {
                this.機能ToolStripMenuItem.Enabled = true;
                this.btnDelete.Enabled = true;
                this.chkDispDiff.Visible = true;
            }
            else
            {
                this.機能ToolStripMenuItem.Enabled = false;
                this.btnDelete.Enabled = false;
                this.chkDispDiff.Visible = false;
            }
        }


        /// <summary>
        /// データグリッドビューに比較元の一覧をセットする
        /// </summary>
        /// <param name="list"></param>
        private void AddDgvSimList(List<ImgData> list)
        {
            DataTable dt = null;

            // The DataTable is created and bound on first use; later calls clear and refill the
            // same table. Column names match the grid columns' DataPropertyName values. The
            // numeric columns are typed int so that sorting compares numbers rather than text.
            if (this.dgvSimSrc.DataSource == null)
            {
                dt = new DataTable();
                dt.Columns.Add("ID");
                dt.Columns.Add("FileName");
                dt.Columns.Add("Width", typeof(int));
                dt.Columns.Add("Height", typeof(int));
                dt.Columns.Add("Size", typeof(int));
                dt.Columns.Add("LastUpdate");
                dt.Columns.Add("SimCnt", typeof(int));
                dt.Columns.Add("TopDiff", typeof(int));

                this.dgvSimSrc.DataSource = dt;
            }
            else
            {
                dt = (DataTable)this.dgvSimSrc.DataSource;
                dt.Clear();
            }

            foreach (ImgData item in list)
            {
                string szFilePath = item.Path;
                // FileName is shown relative to the searched folder: with lblPath C:\img, the path
                // C:\img\sub\a.jpg becomes \sub\a.jpg. The right-click folder filter works on this
                // relative form.
                int iFileNamePos = this.lblPath.Text.Length;

                DataRow row = dt.NewRow();
                row["ID"] = item.PathID;
                row["FileName"] = szFilePath.Substring(iFileNamePos);
                row["Width"] = item.Width;
                row["Height"] = item.Height;
                row["Size"] = item.FileSize;
                row["LastUpdate"] = item.LastUpdate.ToShortDateString();
                row["SimCnt"] = item.ListImgDiff.Count;
                // TopDiff is read from the first entry of ListImgDiff, so every listed image is
                // expected to have at least one similar image.
                row["TopDiff"] = item.ListImgDiff[0].Diff;

                dt.Rows.Add(row);
            }

        }

        /// <summary>
        /// 比較元一覧カーソル移動時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSimSrc_CurrentCellChanged(object sender, EventArgs e)
        {
            // Null when the grid has no current cell, for example while its rows are being
            // replaced; nothing is shown then.
            if (this.dgvSimSrc.CurrentCell == null)
            {
                return;
            }

            try
            {
                Int32 iPathID = -1;
                // The hidden ID column holds the PathID; a row whose ID does not parse is ignored.
                if (!Int32.TryParse(this.dgvSimSrc.CurrentRow.Cells["ID"].Value.ToString(), out iPathID))
                {
                    return;
                }

                // Moving between columns of the same row keeps the same PathID and returns here,
                // so the images are reloaded only when the row changes.
                if (this._iSimSelectPathID == iPathID)
                {
                    return;
                }

                this._iSimSelectPathID = iPathID;

                //UC類似画像情報を初期化
                foreach (UcThumb item in _lstUcThumb)
                {
                    item.Clear();
                }
                this.picRight.Image = null;

                //選択されている画像情報を取得
                ImgData info = getSelectListImgData();
                // LoadAsync fetches the left picture without blocking, while the thumbnails and
                // the right image are filled in.
                this.picLeft.LoadAsync( info.ImgPath );
                this.ucImgInfo1.SetImgData(info);
                this.ucImgInfo2.Clear();

                //類似画像情報を上記UCに設定
                int i = 0;
                // Only the first five matches fill slots, each marked when its PathID is in the
                // delete list. i counts every match, so after the loop it equals
                // ListImgDiff.Count.
                foreach (ImgDiff item in info.ListImgDiff)
                {
                    if (i < this._lstUcThumb.Count)
                    {
                        this._lstUcThumb[i].SetImgDiff(item);

                        //削除対象チェック
                        ImgData removeInfo = this._imgCtrl.GetImgData(item.PathID);
                        this._lstUcThumb[i].SetDel(this._imgCtrl.DeleteList.ContainsKey(removeInfo.PathID));
                    }
                    i++;
                }

                // i is raised to at least 1 so that the scroll bar Maximum set below is not
                // negative.
                if( i <= 0 ) i = 1;

                //スクロールバーを設定
                if (info.ListImgDiff.Count >= this._lstUcThumb.Count)
                {
                    // With LargeChange 5, a user can scroll to Maximum minus 4, so Maximum = count
                    // - 1 lets the last window show the last five matches. Example: 8 matches give
                    // Maximum 7 and values 0 to 3, and the last window shows matches 3 to 7. With
                    // fewer than five matches all fit and the bar is hidden.
                    this.vScrollBar1.Visible = true;
                    this.vScrollBar1.Maximum = i - 1;
                }
                else
                {
                    this.vScrollBar1.Visible = false;
                }

                if (i > 0)
                {
                    //類似画像ウィンドウ一番右にカレント
                    this._lstUcThumb[0].Selected = true;
                    // The first slot is highlighted and its match shown on the right, which also
                    // refreshes the diff picture.
                    this.RightImageDisp(this._lstUcThumb[0].ImgDiff.PathID);
                }
            }
            catch (Exception ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(ex,"");
            }
        }

        /// <summary>
        /// 左イメージボックスで上下を押下された場合の動作
        /// </summary>
        /// <param name="mode"></param>
        private void ChangeRightImg(int mode)
        {
            // Moves the right-hand selection one match up (mode > 0) or down (otherwise) in the
            // left image's match list. iIdx is the match's position in the full list and
            // vScrollBar1.Value is the first position shown in the five slots. iSelectedUcIndex is
            // the slot showing the match, or -1; the window moves when the new match would fall
            // outside it.
            ImgData Info = this.ucImgInfo2.ImgData;

            if (Info == null)
            {
                return;
            }

            ImgData InfoL = this.ucImgInfo1.ImgData;
            int iIdx = this.GetRightImgIndex( Info.PathID );

            int iSelectedUcIndex = -1;
            for(int i=0;i < this._lstUcThumb.Count;i++)
            {
                if (this._lstUcThumb[i].ImgDiff.PathID == Info.PathID)
                {
                    iSelectedUcIndex = i;
                    break;
                }
            }

            // Up. When the current match lies above the window, the window restarts one position
            // before it. When it lies below, the window ends one before it: iIdx 9 with Value 2
            // gives window 4 to 8, and slot 4 shows match 8. Inside the window the previous slot
            // is chosen, and from slot 0 the window moves up by one.
            if (mode > 0)
            {
                // 上ボタンを押下されたとき
                if (iIdx < 1)
                {
                    //最大まで行った場合は何もせず
                    return;
                }

                int iSelectIdx = 0;
                if (iIdx < this.vScrollBar1.Value)
                {
                    ChangeThumImgs(InfoL.ListImgDiff, iIdx - 1);
                    this.vScrollBar1.Value = iIdx - 1;
                }
                else if (iIdx > this.vScrollBar1.Value + this._lstUcThumb.Count - 1)
                {
                    ChangeThumImgs(InfoL.ListImgDiff, iIdx - this._lstUcThumb.Count);
                    this.vScrollBar1.Value = iIdx - this._lstUcThumb.Count;
                    iSelectIdx = this._lstUcThumb.Count - 1;
                }
                else if (iSelectedUcIndex > 0)
                {
                    iSelectIdx = iSelectedUcIndex - 1;
                }
                else
                {
                    ChangeThumImgs(InfoL.ListImgDiff, iIdx - 1);
                    if ((iIdx - 1) < this.vScrollBar1.Value)
                    {
                        this.vScrollBar1.Value = iIdx - 1;
                    }
                    iSelectIdx = 0;
                }

                // ucThumb_SelectPic clears the other slots and shows the match. The chosen slot's
                // highlight is set afterwards, so this selection made in code stays marked.
                this.ucThumb_SelectPic(this._lstUcThumb[iSelectIdx], EventArgs.Empty);
                this._lstUcThumb[iSelectIdx].Selected = true; //円下は消えちゃうのでサムネイルを再設定
            }
            else
            {
                //下ボタンを押下されたとき
                if (InfoL.ListImgDiff.Count == (iIdx + 1))
                {
                    //最下層まで行った場合は何もせず
                    return;
                }

                // Down. When the next match lies past the window, the window moves to end at iIdx
                // + 1: Value 0 and iIdx 4 give window 1 to 5, and slot 4 shows match 5. Inside the
                // window the next slot is taken.
                int iSelectIdx = 0;
                if (iIdx < this.vScrollBar1.Value)
                {
                    ChangeThumImgs(InfoL.ListImgDiff, iIdx + 1);
                    this.vScrollBar1.Value = iIdx + 1;
                }
                else if ((iIdx + 1) > this.vScrollBar1.Value + this._lstUcThumb.Count - 1)
                {
                    ChangeThumImgs(InfoL.ListImgDiff, iIdx - (this._lstUcThumb.Count - 2));
                    this.vScrollBar1.Value = iIdx - (this._lstUcThumb.Count - 2);
                    iSelectIdx = this._lstUcThumb.Count - 1;
                }
                else if (iSelectedUcIndex == (this._lstUcThumb.Count - 1))
                {
                    iSelectIdx = this._lstUcThumb.Count - 1;
                }
                else if (iSelectedUcIndex >= 0)
                {
                    iSelectIdx = iSelectedUcIndex + 1;
                }
                else
                {
                    if ((iIdx + 1) >= (this.vScrollBar1.Value + this._lstUcThumb.Count))
                    {
                        this.vScrollBar1.Value += 1;
                    }
                    iSelectIdx = this._lstUcThumb.Count - 1;
                }

                this.ucThumb_SelectPic(this._lstUcThumb[iSelectIdx], EventArgs.Empty);
                this._lstUcThumb[iSelectIdx].Selected = true; //円下は消えちゃうのでサムネイルを再設定
            }

        }



        /// <summary>
        /// 選択中の比較元画像を取得
        /// </summary>
        /// <returns></returns>
        private ImgData getSelectListImgData()
        {
            // Reads the PathID from the hidden ID column of the current row and asks ImgCtrl for
            // that image; callers need a current row to exist.
            Int32 iPathID = -1;
            Int32.TryParse(this.dgvSimSrc.CurrentRow.Cells["ID"].Value.ToString(), out iPathID);
            return this._imgCtrl.GetImgData(iPathID);
        }

        /// <summary>
        /// ヘッダークリックでソートを行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSimSrc_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.dgvSimSrc.RowCount == 0)
            {
                return;
            }
            try
            {
                DataTable dt = (DataTable)this.dgvSimSrc.DataSource;
                DataView dv = dt.DefaultView;

                String szSortColumn = "";
                
                // Indexes follow the grid's column order, with 0 the hidden ID. The trailing space
                // lets the direction be appended. Index 7 (TopDiff) adds no column of its own, so
                // only TopDiff is sorted then.
                switch (e.ColumnIndex)
                {
                    case 1:
                        szSortColumn = "FileName ";
                        break;
                    case 2:
                        szSortColumn = "Width ";
                        break;
                    case 3:
                        szSortColumn = "Height ";
                        break;
                    case 4:
                        szSortColumn = "Size ";
                        break;
                    case 5:
                        szSortColumn = "LastUpdate ";
                        break;
                    case 6:
                        szSortColumn = "SimCnt ";
                        break;
                    case 7:
                    default:
                        break;
                }

                // Example: a first click on column 4 sorts "Size ASC ,TopDiff ASC" and stores 4. A
                // second click sorts "Size DESC ,TopDiff ASC" and stores 0, so a third click sorts
                // ascending again. TopDiff stays ascending as the tie-break in both directions.
                if (this._orderModeBk == e.ColumnIndex)
                {
                    if (e.ColumnIndex == 7)
                    {
                        //差異値でソートの場合
                        dv.Sort = szSortColumn + "TopDiff DESC";
                    }
                    else
                    {
                        dv.Sort = szSortColumn + "DESC ," + "TopDiff ASC";
                    }
                    this._orderModeBk = 0;
                }
                else
                {
                    if (e.ColumnIndex == 7 )
                    {
                        //差異値でソートの場合
                        dv.Sort = szSortColumn + "TopDiff ASC";
                    }
                    else
                    {
                        dv.Sort = szSortColumn + "ASC ," + "TopDiff ASC";
                    }
                    this._orderModeBk = e.ColumnIndex;
                }

                // After the view is reordered, the current cell moves to another column of its
                // row, or to the first row if there is none, so CurrentCellChanged runs. It
                // reloads only when the row's PathID differs from the one shown.
                if (this.dgvSimSrc.CurrentCell == null)
                {
                    this.dgvSimSrc.CurrentCell = this.dgvSimSrc.Rows[0].Cells["colFileName"];
                }
                else if (this.dgvSimSrc.CurrentCell.ColumnIndex == 1)
                {
                    this.dgvSimSrc.CurrentCell = this.dgvSimSrc.CurrentRow.Cells["colHeight"];
                }
                else
                {
                    this.dgvSimSrc.CurrentCell = this.dgvSimSrc.CurrentRow.Cells["colFileName"];
                }                

            }
            catch (Exception ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(ex, "");
            }

        }

        /// <summary>
        /// 比較元一覧でクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSimSrc_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //カーソル移動を行う
            if (e.RowIndex < 0)
            {
                return;
            }

            // Only right clicks on data rows act here; left clicks just go through the normal
            // current-cell change.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            //カレント移動で矢印キーの時と処理を合わせる
            this.dgvSimSrc.CurrentCell = this.dgvSimSrc.Rows[e.RowIndex].Cells[e.ColumnIndex];

            try
            {
                DataTable dt = (DataTable)this.dgvSimSrc.DataSource;
                DataView dv = dt.DefaultView;

                if (!this._isNowFiltering)
                {
                    //フォルダフィルタで絞り込む
                    if (MessageBox.Show("このフォルダのみ抽出しますか？", "確認", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }

                    // The filter keeps rows whose relative name starts with the clicked file's
                    // folder part. For \sub\a.jpg, iLast is 4 and the expression compares
                    // SUBSTRING(FileName,1,4) with '\sub', so files in deeper folders under \sub
                    // stay too. Single quotes are doubled to fit the DataView expression literal.
                    string szFilterString = this.dgvSimSrc.CurrentRow.Cells["colFileName"].Value.ToString();
                    int iLast = szFilterString.LastIndexOf(Path.DirectorySeparatorChar);
                    String sDir = szFilterString.Substring(0, iLast);
                    
                    dv.RowFilter = "SUBSTRING(FileName,1," + iLast + ") = '" + sDir.Replace("'", "''") + "' ";

                    this._isNowFiltering = true;
                }
                else
                {
                    //フィルター解除
                    if (MessageBox.Show("フィルタを解除しますか？", "確認", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }

                    // An empty RowFilter shows every row again.
                    dv.RowFilter = "";
                    this._isNowFiltering = false;
                }

            }
            catch (Exception ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(ex, "");
            }
        }


        /// <summary>
        /// 類似画像の表示表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (this.dgvSimSrc.CurrentCell == null)
                {
                    return;
                }

                // The slots are refilled from the new scroll position. The right-hand match stays
                // shown, and its slot is highlighted again only when it falls inside the window:
                // the match at position 6 with NewValue 3 lands in slot 3.
                int iSelectedIdx = this.dgvSimSrc.CurrentCell.RowIndex;
                if (iSelectedIdx < 0)
                {
                    //選択無し動作
                    return;
                }

                //一覧をクリアして右のイメージも初期化
                foreach (UcThumb item in this._lstUcThumb)
                {
                    item.Clear();
                }
                ImgData info = this.ucImgInfo1.ImgData;
                this.ChangeThumImgs(info.ListImgDiff, e.NewValue);
                //選択位置の表示
                iSelectedIdx = this.GetRightImgIndex( this.ucImgInfo2.ImgData.PathID) - e.NewValue;
                if ( iSelectedIdx < this._lstUcThumb.Count )
                {
                    if ( iSelectedIdx >= 0 )
                    {
                        this._lstUcThumb[iSelectedIdx].Selected = true;
                    }

                }

            }
            catch (Exception ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(ex, "");
            }
        }
        
        /// <summary>
        /// 類似ボタンがクリックされたら右のイメージを後南する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucThumb_SelectPic(object sender, EventArgs e)
        {
            try
            {
                // sender is the clicked thumbnail, or a slot passed in by ChangeRightImg. The
                // other slots lose their highlight, and this slot's PathID selects the right
                // image.
                UcThumb thumb = (UcThumb)sender;

                foreach (UcThumb item in this._lstUcThumb)
                {
                    if (item != thumb)
                    {
                        item.Selected = false;
                    }
                }

                this.RightImageDisp(thumb.ImgDiff.PathID);
            }
            catch (Exception ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(ex, "");
            }
        }

        /// <summary>
        /// 類似画像一覧を更新する
        /// </summary>
        /// <param name="list"></param>
        /// <param name="iStart"></param>
        private void ChangeThumImgs(List<ImgDiff> list , int iStart)
        {
            // Slot i shows list[iStart + i]. Slots past the end of the list are cleared, so a
            // window near the end leaves empty slots. Each filled slot also shows whether its
            // image is in the delete list.
            for (int i = 0; i < this._lstUcThumb.Count; i++)
            {
                if (list.Count <= (iStart + i))
                {
                    this._lstUcThumb[i].Clear();
                }
                else
                {
                    this._lstUcThumb[i].SetImgDiff(list[i + iStart]);

                    //削除対象チェック
                    ImgData removeInfo = this._imgCtrl.GetImgData(list[i + iStart].PathID);
                    this._lstUcThumb[i].SetDel(this._imgCtrl.DeleteList.ContainsKey(removeInfo.PathID));
                }
            }
        }

        /// <summary>
        /// 右側のイメージと情報を更新する
        /// </summary>
        /// <param name="pathID"></param>
        private void RightImageDisp(Int32 pathID)
        {
            try
            {
                // A missing file shows the not-found picture instead. The right panel is then
                // filled and compared with the left one, and the diff picture is refreshed when
                // that view is on. Failures are shown and logged instead of reaching the caller.
                ImgData Info = this._imgCtrl.GetImgData(pathID);

                string sFilePath = Info.ImgPath;
                if (File.Exists(sFilePath))
                {
                    this.picRight.LoadAsync(sFilePath);
                }
                else
                {
                    this.picRight.Image = this.picNotFound.Image;
                }

                this.ucImgInfo2.SetImgData(Info);
                this.ucImgInfo2.CompDiff(this.ucImgInfo1);
                
                this.DiffImageDisp();
            }
            catch (Exception ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(ex, "");
            }
        }

        private void DiffImageDisp()
        {
            // Runs only with the diff view on. The difference bitmap is scaled to the diff picture
            // box using the left image's size. The intermediate bitmap and the image shown before
            // are disposed before the new one takes their place.
            if ( this.chkDispDiff.Checked )
            {
                ImgData L = this.getSelectListImgData();

                Bitmap bmpDif = ClsDiffImg.getDiffImage( L.ImgPath , this.ucImgInfo2.ImgData.ImgPath , 128 );
                Image bmpRet = ClsDiffImg.modImageSize( bmpDif , L.Width , L.Height , this.picDiff.Width , this.picDiff.Height );
                bmpDif.Dispose();
                if (this.picDiff.Image != null)
                {
                    this.picDiff.Image.Dispose();
                }
                this.picDiff.Image = bmpRet;
            }
        }

        /// <summary>
        /// 外部ビューワ指定されていたら、RETURNする
        /// </summary>
        /// <param name="sImgPath"></param>
        /// <returns></returns>
        private bool ShowOuterViewer(string sImgPath)
        {
            // Starts the configured external viewer with the path in double quotes, so a path with
            // spaces stays one argument. Returns true only when a viewer was started; false tells
            // the caller to open its own FormImageView.
            bool oReturn = false;

            if (Config.GetInstance().AppConfig.IsOuterViewer)
            {
                string sOuterViewerPath = Config.GetInstance().AppConfig.OuterViewerPath;
                if (!string.IsNullOrEmpty(sOuterViewerPath))
                {
                    Process.Start(sOuterViewerPath, "\"" + sImgPath + "\"");
                    oReturn = true;
                }
            }

            return oReturn;
        }


        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                //左イメージ
                if (this._frmImageView1 != null && !this._frmImageView1.IsDisposed)
                {
                    // Only one left viewer window exists at a time; while one is open and not
                    // disposed, the double-click does nothing.
                    return;
                }

                ImgData Info = this.ucImgInfo1.ImgData;
                if (!File.Exists(Info.ImgPath))
                {
                    //ファイルが存在しない場合は拡大表示しない
                    return;
                }

                //外部ビューワ有効化？
                if (this.ShowOuterViewer(Info.ImgPath)==false)
                {
                    this._frmImageView1 = new FormImageView(Info);
                    
                    int iScreenHeight = Screen.GetWorkingArea(this).Height;
                    
                    // The window is centred vertically in the working area, with >> 1 halving the
                    // free height. Its right edge lines up with picLeft's right edge, and it is
                    // pulled back to 0 when it would start off the left or top edge.
                    this._frmImageView1.Top = (iScreenHeight - this._frmImageView1.Height) >> 1;
                    this._frmImageView1.Left = this.Left + this.picLeft.Left + this.picLeft.Width - this._frmImageView1.GetSize().Width;

                    if (this._frmImageView1.Left < 0)
                    {
                        this._frmImageView1.Left = 0;
                    }
                    if (this._frmImageView1.Top < 0)
                    {
                        this._frmImageView1.Top = 0;
                    }

                    this._frmImageView1.Show(this);
                    
                    // The viewer's key presses go to _frmImageView_KeyDown, so the zoom bindings
                    // also work while the viewer has focus.
                    this._frmImageView1.KeyDown += new KeyEventHandler(_frmImageView_KeyDown);
                }
            }
            catch (Exception Ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(Ex, "");
            }

        }

        private void pictureBox2_DoubleClick(object sender, EventArgs e)
        {
            //右イメージ
            if (this._frmImageView2 != null && !this._frmImageView2.IsDisposed)
            {
                return;
            }

            try
            {
                ImgData Info = this.ucImgInfo2.ImgData;
                if (!File.Exists(Info.ImgPath))
                {
                    //ファイルが存在しない場合は拡大表示しない
                    return;
                }

                //外部ビューワ有効化？
                if (this.ShowOuterViewer(Info.ImgPath) == false)
                {
                    // Unlike the left side, the right image's data is loaded before its viewer is
                    // created.
                    Info.LoadImage(false);
                    this._frmImageView2 = new FormImageView(Info);

                    int iScreenWidth = Screen.GetWorkingArea(this).Width;
                    int iScreenHeight = Screen.GetWorkingArea(this).Height;

                    // With the left viewer open, the right one sits directly to its right at the
                    // same top and client size, so the two can be compared side by side. Otherwise
                    // it is centred vertically and lined up with picRight.
                    if (this._frmImageView1 != null && !this._frmImageView1.IsDisposed)
                    {
                        this._frmImageView2.Top = this._frmImageView1.Top;
                        this._frmImageView2.Left = this._frmImageView1.Left + this._frmImageView1.Width;
                        this._frmImageView2.SetSize(this._frmImageView1.ClientSize);
                    }
                    else
                    {
                        this._frmImageView2.Top = (iScreenHeight - this._frmImageView2.Height) >> 1;
                        this._frmImageView2.Left = this.Left + this.picRight.Left;
                    }

                    // The window is kept on screen: on a 1920-wide working area, an 800-wide
                    // window at left 1500 moves to 1120.
                    if (this._frmImageView2.Left + this._frmImageView2.Width > iScreenWidth)
                    {
                        this._frmImageView2.Left = iScreenWidth - this._frmImageView2.Width;
                    }
                    if (this._frmImageView2.Top < 0)
                    {
                        this._frmImageView2.Top = 0;
                    }

                    this._frmImageView2.Show(this);
                    this._frmImageView2.KeyDown += new KeyEventHandler(_frmImageView_KeyDown);
                }
            }
            catch (Exception Ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(Ex, "");
            }
        }

        private void _frmImageView_KeyDown(object sender, KeyEventArgs e)
        {
            // keyDisp turns the event into the same kind of key string that the config stores, so
            // the lookup matches the entries made by setKeyConfig.
            string sPressKey = FrmKeyConfig.keyDisp(e);
            if( this._dicKeyActionZoom.ContainsKey( sPressKey ))
            {
                this._dicKeyActionZoom[sPressKey]();
                e.Handled = true;
            }
        }

        private void cTSMenuItemLeftDel_Click(object sender, EventArgs e)
        {
            try
            {
                ImgData Info = this.ucImgInfo1.ImgData;

                int iPathID = Info.PathID;

                // The menu item toggles. An image already in DeleteList is removed from it,
                // otherwise it is added under its PathID, and IsDelete on the ImgData mirrors the
                // membership. Confirmation is asked only when IsDispConfMessage is on, and No
                // leaves everything unchanged.
                if (this._imgCtrl.DeleteList.ContainsKey(iPathID))
                {
                    if (Config.GetInstance().AppConfig.IsDispConfMessage
                        && MessageBox.Show("左の画像を削除リストから除外しますか？", "確認", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }

                    //削除リストから除外
                    this._imgCtrl.DeleteList.Remove(Info.PathID);
                    Info.IsDelete = false;
                }
                else
                {
                    if (Config.GetInstance().AppConfig.IsDispConfMessage
                        && MessageBox.Show("左の画像を削除リストに入れます。よろしいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }

                    //削除リストに追加
                    this._imgCtrl.DeleteList.Add(Info.PathID, Info);
                    Info.IsDelete = true;
                }
                // Setting the data again redraws the panel with the new delete state.
                this.ucImgInfo1.SetImgData(Info);
            }
            catch (Exception Ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(Ex, "");
            }

        }

        private void cTSMenuItemRightDel_Click(object sender, EventArgs e)
        {
            try
            {
                ImgData Info = this.ucImgInfo2.ImgData;

                // The right panel is empty until a match is shown, so null means there is nothing
                // to toggle.
                if (Info == null)
                {
                    return;
                }

                if (this._imgCtrl.DeleteList.ContainsKey(Info.PathID))
                {
                    if (Config.GetInstance().AppConfig.IsDispConfMessage
                        && MessageBox.Show("右の画像を削除リストから除外しますか？", "確認", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }

                    //削除リストから除外
                    this._imgCtrl.DeleteList.Remove(Info.PathID);
                    Info.IsDelete = false;
                }
                else
                {
                    if (Config.GetInstance().AppConfig.IsDispConfMessage 
                        && MessageBox.Show("右の画像を削除リストに入れます。よろしいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }

                    //削除リストに追加
                    this._imgCtrl.DeleteList.Add(Info.PathID, Info);
                    Info.IsDelete = true;
                }
                // The thumbnails also show the delete mark, so each slot is refreshed below. The
                // loop stops at the first slot whose PathID ImgCtrl does not contain.
                this.ucImgInfo2.SetImgData(Info);

                //類似画像ボックスのフラグもクリア
                foreach (UcThumb item in this._lstUcThumb)
                {
                    //片方でもなくなったらそれ以上はない
                    if( ! this._imgCtrl.Contains( item.ImgDiff.PathID ))
                    {
                        break;
                    }
                    item.SetDel(this._imgCtrl.DeleteList.ContainsKey(item.ImgDiff.PathID));
                }

            }
            catch (Exception Ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(Ex, "");
            }
        }

        private void cMenuLeftImage_Opened(object sender, EventArgs e)
        {
            ImgData Info = this.ucImgInfo1.ImgData;

            if (Info == null)
            {
                return;
            }

            // The text is set each time the menu opens, so it names what the click will do: cancel
            // for a listed image, add to the list otherwise.
            if (Info.IsDelete)
            {
                this.cTSMenuItemLeftDel.Text = "削除キャンセル";
            }
            else
            {
                this.cTSMenuItemLeftDel.Text = "削除リスト入り";
            }
        }

        private void cMenuRightImage_Opened(object sender, EventArgs e)
        {
            ImgData Info = this.ucImgInfo2.ImgData;

            if (Info == null)
            {
                return;
            }

            if (Info.IsDelete)
            {
                this.cTSMenuItemRightDel.Text = "削除キャンセル";
            }
            else
            {
                this.cTSMenuItemRightDel.Text = "削除リスト入り";
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // eStep names the current stage and goes into the log if anything throws. The outer
            // finally clears IsBusy on every exit, including the early return for an empty delete
            // list.
            string eStep = "";
            try
            {
                try
                {
                    if (this._imgCtrl.DeleteList.Count == 0)
                    {
                        return;
                    }

                    FrmDeleteList.DelResult result;
                    using (FrmDeleteList frm = new FrmDeleteList(this.lblPath.Text, this._imgCtrl))
                    {
                        eStep = "削除リストウィンドウ表示";
                        frm.ShowDialog(this);
                        result = frm.Result;
                    }

                    // A result other than Empty means the dialog acted on the list. The view is
                    // then reset, every listed PathID is removed from ImgCtrl, the grid is rebuilt
                    // from the remaining data, and the cache is rewritten when caching is on.
                    if (result != FrmDeleteList.DelResult.Empty)
                    {
                        this.IsBusy = true;

                        //削除リスト情報を閉じる
                        eStep = "初期化";
                        this.InitCtrl();

                        eStep = "クリーンアップ";
                        foreach (var item in this._imgCtrl.DeleteList)
                        {
                            _imgCtrl.Remove(item.Value.PathID);
                        }

                        eStep = "比較元再表示";
                        this._listImgData = this._imgCtrl.GetImgDataList();
                        this.AddDgvSimList(this._listImgData);

                        eStep = "キャッシュ保存";
                        if (Config.GetInstance().AppConfig.IsCash)
                        {
                            this.SaveDB(this._imgCtrl.Path);
                        }

                    }

                    eStep = "類似一覧表示";

                    if (this.dgvSimSrc.Rows.Count > 0)
                    {
                        // Clearing the remembered PathID and calling the change handler directly
                        // reloads the first row, even when the current cell was already there and
                        // no event would fire.
                        this._iSimSelectPathID = -1;
                        if (this.dgvSimSrc.Rows.Count > 0)
                        {
                            this.dgvSimSrc.CurrentCell = this.dgvSimSrc.Rows[0].Cells["colFileName"];
                            this.dgvSimSrc_CurrentCellChanged(this.dgvSimSrc, EventArgs.Empty);
                        }
                        else
                        {
                            this.dgvSimSrc.CurrentCell = null;
                        }

                    }

                    // The counters show the listed source images against ImgCtrl's total image
                    // count after the removal.
                    lblImgCount.Text = this._listImgData.Count.ToString();
                    lblImgMaxCount.Text = this._imgCtrl.ImgDataCount.ToString();
                    this.dgvSimSrc.Focus();
                }
                catch (Exception Ex)
                {
                    string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                    MessageBox.Show(message);
                    LogOut.WriteTrace(Ex, eStep);
                }
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        private void 設定SToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.IsBusy)
            {
                return;
            }

            using (FrmConfig frm = new FrmConfig())
            {
                frm.ShowDialog(this);
                // The temp path, match priorities and the right panel's comparison all depend on
                // settings, so they are recomputed after the dialog closes. The temp path falls
                // back to the application folder when the ZIP work-folder conditions are not met.
                AppConfig appConfig = Config.GetInstance().AppConfig;
                if (appConfig.IsSuffixZip
                    && appConfig.IsZipWorkPath 
                    && Directory.Exists(appConfig.ZipWorkPath)
                    )
                {
                    ImgCtrl.TempPath = appConfig.ZipWorkPath  + "/tmp/";
                }
                else
                {
                    ImgCtrl.TempPath = Application.StartupPath + "/tmp/";
                }

                ResetPriorityDicern();

                if (this.dgvSimSrc.Rows.Count > 0 && this.dgvSimSrc.CurrentCell != null)
                {
                    this.ucImgInfo2.CompDiff(this.ucImgInfo1);
                }

            }

            this.dgvSimSrc.Focus();
        }

        private void キーコンフィグToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FrmKeyConfig frm = new FrmKeyConfig())
            {
                frm.ShowDialog(this);
                // The bindings are rebuilt from the config once the dialog has closed.
                this.setKeyConfig();
            }

        }

        private void 検索除外リストEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.IsBusy)
            {
                return;
            }

            using (FrmExclusion frm = new FrmExclusion())
            {
                frm.ShowDialog(this);
            }

            this.dgvSimSrc.Focus();
        }

        private void 終了XToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TMenuAutoDelete_Click(object sender, EventArgs e)
        {
            ShowAutoDelete();
        }

        private void TSMenuItemSearhFailedList_Click(object sender, EventArgs e)
        {
            // With no failed loads, a message is shown instead of an empty list.
            if (this._imgCtrl.LoadFailedImages.Count == 0)
            {
                MessageBox.Show("読込に失敗したファイルはありません。");
                return;
            }

            using (FrmFailedList frm = new FrmFailedList(this._imgCtrl.Path, this._imgCtrl.LoadFailedImages))
            {
                frm.ShowDialog(this);
            }

            this.dgvSimSrc.Focus();
        }

        private void バージョンToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Form frm = new AboutBox1())
            {
                frm.ShowDialog(this);
            }
        }

        private void 自動判別ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAutoDiscern();
        }
        private void ShowAutoDiscern()
        {
            try
            {
                if (this.IsBusy)
                {
                    return;
                }

                //検索済みか
                if (this._listImgData.Count == 0)
                {
                    MessageBox.Show("検索してから実行してください。");
                    return;
                }

                //検索中か
                if (!this._imgCtrl.IsStop)
                {
                    MessageBox.Show("検索中は実行できません。");
                    return;
                }

                using (FrmAutoDelete frm = new FrmAutoDelete(this._imgCtrl, this._listImgData))
                {
                    frm.ShowDialog(this);

                    if (this.dgvSimSrc.Rows.Count > 0)
                    {
                        this.dgvSimSrc.CurrentCell = this.dgvSimSrc.Rows[0].Cells["colFileName"];
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(ex, "");
            }
        }
        private void ShowAutoDelete()
        {
            try
            {
                // Runs only when idle, after a search has produced results and while ImgCtrl
                // reports stopped. The auto-delete dialog works on the same ImgCtrl and list, and
                // the first row is selected again afterwards.
                if (this.IsBusy)
                {
                    return;
                }

                //検索済みか
                if (this._listImgData.Count == 0)
                {
                    MessageBox.Show("検索してから実行してください。");
                    return;
                }

                //検索中か
                if (!this._imgCtrl.IsStop)
                {
                    MessageBox.Show("検索中は実行できません。");
                    return;
                }

                using (FrmAutoDelete frm = new FrmAutoDelete(this._imgCtrl, this._listImgData))
                {
                    frm.ShowDialog(this);

                    if (this.dgvSimSrc.Rows.Count > 0)
                    {
                        this.dgvSimSrc.CurrentCell = this.dgvSimSrc.Rows[0].Cells["colFileName"];
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(ex, "");
            }
        }


        private void setKeyConfig()
        {
            // SetKeyInit runs before the key settings are read. Both maps are cleared so that
            // rebuilding after the key dialog drops the old keys.
            FrmKeyConfig.SetKeyInit();
            AppConfig appConfig = Config.GetInstance().AppConfig;

            this._dicKeyAction.Clear();
            this._dicKeyActionZoom.Clear();

            try
            {
                // Dictionary.Add throws on a repeated key, so two actions bound to the same key
                // end in the catch with a message, and the maps are filled only up to that entry.
                // The zoom keys are in both maps, so the same key opens a viewer from the main
                // window and closes it from inside the viewer.
                this._dicKeyAction.Add(appConfig.KeyLDel, DelLeftImg);      //左削除
                this._dicKeyAction.Add(appConfig.KeyRDel, DelRightImg);     //右削除
                this._dicKeyAction.Add(appConfig.KeyLZoom, ZoomLeftImg);     //左拡大
                this._dicKeyAction.Add(appConfig.KeyRZoom, ZoomRightImg);     //右拡大
                this._dicKeyAction.Add(appConfig.KeyListUp, ChangeLeftImgUp); //一覧上
                this._dicKeyAction.Add(appConfig.KeyListDown, ChangeLeftImgDown); //一覧下
                this._dicKeyAction.Add(appConfig.KeyThmbUp, ChangeRightImgUp); //類似上
                this._dicKeyAction.Add(appConfig.KeyThmbDown, ChangeRightImgDown); //類似下
                this._dicKeyAction.Add(appConfig.KeyLDir, OpenLeftDir);      //左フォルダ表示
                this._dicKeyAction.Add(appConfig.KeyRDir, OpenRightDir);     //右フォルダ表示

                this._dicKeyActionZoom.Add(appConfig.KeyLZoomOrign, ZoomLeftOrignSize);        //左元大きさ
                this._dicKeyActionZoom.Add(appConfig.KeyRZoomOrign, ZoomRightOrignSize);       //右元大きさ
                this._dicKeyActionZoom.Add(appConfig.KeyLZoom, ZoomLeftImg);     //左拡大
                this._dicKeyActionZoom.Add(appConfig.KeyRZoom, ZoomRightImg);     //右拡大
            }
            catch (Exception)
            {
                MessageBox.Show("キー設定に異常があります。\nキーコンフィグを確認して下さい。");
            }
        }

        private void setKeyConfigInit(string key, string initKey, FncKeyAction func)
        {
            if (key == "")
            {
                this._dicKeyAction.Add(initKey, func);
            }
            else
            {
                this._dicKeyAction.Add(key, func);
            }
        }

        /// <summary>
        /// 左イメージ削除
        /// </summary>
        private void DelLeftImg()
        {
            this.cTSMenuItemLeftDel_Click(null, null);
        }

        /// <summary>
        /// 右イメージ削除
        /// </summary>
        private void DelRightImg()
        {
            this.cTSMenuItemRightDel_Click(null, null);
        }

        /// <summary>
        /// 左イメージ拡大
        /// </summary>
        private void ZoomLeftImg()
        {
            // Works as a toggle: an open left viewer is closed, otherwise the double-click path
            // opens one.
            if (this._frmImageView1 != null && !this._frmImageView1.IsDisposed)
            {
                this._frmImageView1.Close();
                return;
            }
            this.pictureBox1_DoubleClick(null, null);
        }

        /// <summary>
        /// 右イメージ拡大
        /// </summary>
        private void ZoomRightImg()
        {
            if (this._frmImageView2 != null && !this._frmImageView2.IsDisposed)
            {
                this._frmImageView2.Close();
                return;
            }
            this.pictureBox2_DoubleClick(null, null);
        }

        /// <summary>
        /// 左一覧カーソル上
        /// </summary>
        private void ChangeLeftImgUp()
        {
            if (this.dgvSimSrc.CurrentCell == null)
            {
                return;
            }
            int iSelectedIdx = this.dgvSimSrc.CurrentCell.RowIndex;
            // Stops at the first row; the change of current cell triggers the usual row loading.
            if (iSelectedIdx < 1)
            {
                return;
            }
            this.dgvSimSrc.CurrentCell = this.dgvSimSrc.Rows[iSelectedIdx - 1].Cells["colFileName"];
        }

        /// <summary>
        /// 左一覧カーソル下
        /// </summary>
        private void ChangeLeftImgDown()
        {
            if (this.dgvSimSrc.CurrentCell == null)
            {
                return;
            }
            int iSelectedIdx = this.dgvSimSrc.CurrentCell.RowIndex;
            // Stops at the last row; moving the cell loads the next source image through
            // CurrentCellChanged.
            if ((iSelectedIdx + 1) >= this.dgvSimSrc.Rows.Count)
            {
                return;
            }
            this.dgvSimSrc.CurrentCell = this.dgvSimSrc.Rows[iSelectedIdx + 1].Cells["colFileName"];
        }

        /// <summary>
        /// 右一覧選択上
        /// </summary>
        private void ChangeRightImgUp()
        {
            // Mode 1 moves toward the start of the match list; ChangeRightImgDown passes -1 for
            // the other direction.
            this.ChangeRightImg(1);
        }

        /// <summary>
        /// 右一覧選択下
        /// </summary>
        private void ChangeRightImgDown()
        {
            this.ChangeRightImg(-1);
        }
        /// <summary>
        /// 左元の大きさで表示
        /// </summary>
        private void ZoomLeftOrignSize()
        {
            if (this._frmImageView1 != null && !this._frmImageView1.IsDisposed)
            {
                this._frmImageView1.WindowSizeOriginal();
            }
        }

        /// <summary>
        /// 右元の大きさで表示
        /// </summary>
        private void ZoomRightOrignSize()
        {
            if (this._frmImageView2 != null && !this._frmImageView2.IsDisposed )
            {
                this._frmImageView2.WindowSizeOriginal();
            }
        }

        /// <summary>
        /// 左フォルダ表示
        /// </summary>
        private void OpenLeftDir()
        {
            this.cTSMenuItemLeftDirOpen_Click( null , EventArgs.Empty);
        }

        /// <summary>
        /// 右フォルダ表示
        /// </summary>
        private void OpenRightDir()
        {
            this.cTSMenuItemRightDirOpen_Click(null, EventArgs.Empty);
        }


        /// <summary>
        /// フォームキーダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmLazyImageDiffSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the focused control. A bound key runs
            // its action and is marked handled so the control does not also act on it.
            string sPressKey = FrmKeyConfig.keyDisp(e);
            if (this._dicKeyAction.ContainsKey(sPressKey))
            {
                this._dicKeyAction[sPressKey]();
                e.Handled = true;
            }
        }


        /// <summary>
        /// 判別順番をリセットする
        /// </summary>
        private void ResetPriorityDicern()
        {
            // The right info panel compares images by three configured criteria in this order. The
            // list is cleared first so repeated calls do not pile up entries.
            AppConfig appConfig = Config.GetInstance().AppConfig;
            this.ucImgInfo2.ClearPriorityDicern();
            this.ucImgInfo2.AddPriorityDicern(appConfig.PriorityDicern1);
            this.ucImgInfo2.AddPriorityDicern(appConfig.PriorityDicern2);
            this.ucImgInfo2.AddPriorityDicern(appConfig.PriorityDicern3);
        }

        private ImgDiff GetRightImgDiff(int index)
        {
            ImgData info = this.ucImgInfo1.ImgData;
            return info.ListImgDiff[index];
        }

        private int GetRightImgIndex(int pathID)
        {
            // Linear search of the left image's match list for pathID. Returns its position, or -1
            // when it is absent.
            int iIdx = -1;

            ImgData infoL = this.ucImgInfo1.ImgData;
            for (int i = 0; i < infoL.ListImgDiff.Count; i++ )
            {
                if( infoL.ListImgDiff[i].PathID == pathID )
                {
                    iIdx = i;
                    break;
                }
            }

            return iIdx;
        }

        private void cTSMenuItemRightDirOpen_Click(object sender, EventArgs e)
        {
            //右のファイルパス
            ImgData Info = this.ucImgInfo2.ImgData;

            if (Info == null)
            {
                return;
            }

            // Explorer opens a new window (/n) with the file selected (/select). The path is
            // quoted so spaces stay inside one argument.
            System.Diagnostics.Process.Start("EXPLORER.EXE", "/n,/select,\"" + Info.Path + "\"");
        }

        private void cTSMenuItemLeftDirOpen_Click(object sender, EventArgs e)
        {
            //左のファイルパス
            ImgData Info = this.ucImgInfo1.ImgData;

            if (Info == null)
            {
                return;
            }

            System.Diagnostics.Process.Start("EXPLORER.EXE", "/n,/select,\"" + Info.Path + "\"");
        }

        private void chkDispDiff_CheckedChanged(object sender, EventArgs e)
        {
            //InitCtrl からの呼び出し(sender が null)は差分表示エリアを畳むだけ
            if( sender != null && this.chkDispDiff.Checked && this.dgvSimSrc.CurrentCell != null )
            {
                // Checked with a current row: the form returns to full height and the diff picture
                // is built for the current pair.
                this.Height = _BaseHeight;
                this.DiffImageDisp();
            }
            else
            {
                // Otherwise the form shrinks by the diff picture's height plus 5: with _BaseHeight
                // 700 and picDiff 180 high, the form becomes 515 high.
                this.Height = this._BaseHeight - this.picDiff.Height - 5;
            }


            this.dgvSimSrc.Focus();
        }

    }
}
