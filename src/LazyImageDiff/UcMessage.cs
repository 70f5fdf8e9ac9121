/*
 * Overlay panel that shows a message, an optional progress bar, the path being processed and a
 * thumbnail preview whose changes are throttled. ShowMessage makes the control visible. SetWait
 * sets the interval that SetPicture checks against the time of the last image change, so frequent
 * calls during a scan reload the preview at most once per interval. The panel disposes the preview
 * image it created whenever it replaces or clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LazyImageDiff
{
    /// <summary>
    /// 検索中などに画像の上に表示するメッセージパネル
    /// </summary>
    public partial class UcMessage : UserControl
    {
        #region フィールド

        /// <summary>
        /// Stays 0 until SetWait is called; while it is 0, every SetPicture call replaces the
        /// image.
        /// </summary>
        private int         _wait;          //画像切り替えの間隔(ミリ秒)
        private DateTime    _pictureTime;   //画像を切り替えた時刻

        #endregion

        #region プロパティ

        /// <summary>
        /// プログレスバーを表示するか
        /// </summary>
        public bool ProgressVisible
        {
            get { return this.progressBar1.Visible; }
            set { this.progressBar1.Visible = value; }
        }

        #endregion

        #region メソッド

        public UcMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// メッセージを表示する
        /// </summary>
        public void ShowMessage(string message)
        {
            this.lblMessage.Text = message;
            this.Visible = true;
        }

        /// <summary>
        /// 進捗(0～100)を設定する
        /// </summary>
        public void SetProgressValue(int value)
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException for values outside the bar's
            // Minimum to Maximum range.
            this.progressBar1.Value = value;
        }

        /// <summary>
        /// 解析中のファイルを表示する
        /// </summary>
        public void SetPath(string path)
        {
            this.lblPath.Text = path;
        }

        /// <summary>
        /// 画像切り替えの間隔(ミリ秒)を設定する
        /// </summary>
        public void SetWait(int milliseconds)
        {
            this._wait = milliseconds;
        }

        /// <summary>
        /// 解析中の画像を表示する。切り替えは間隔ごとに1回まで
        /// </summary>
        public void SetPicture(string path)
        {
            // The first picture is always shown because Image is still null; with a 500 ms wait, a
            // call 200 ms after the last change returns without loading, and a call at 600 ms
            // loads.
            if (this.picImage.Image != null && (DateTime.Now - this._pictureTime).TotalMilliseconds < this._wait)
            {
                return;
            }

            // The old image is disposed only after the new one has been assigned, so the
            // PictureBox never holds a disposed image; if CreateThumbnail throws, the old image
            // stays and the time is not updated.
            Image old = this.picImage.Image;
            this.picImage.Image = UcThumb.CreateThumbnail(path, this.picImage.Size);
            this._pictureTime = DateTime.Now;
            if (old != null)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// 画像を消す
        /// </summary>
        public void ClearPicture()
        {
            Image old = this.picImage.Image;
            this.picImage.Image = null;
            if (old != null)
            {
                old.Dispose();
            }
        }

        #endregion
    }
}
