/*
 * A thumbnail cell for one similar-image result shows the difference value, a scaled preview of
 * the file looked up by PathID through the ImgCtrl, and a deletion marker. SetImgCtrl must be
 * called before SetImgDiff, and SetNotFoundImg supplies the placeholder shown when the file is
 * missing. Clear marks the cell empty with PathID -1, and the click handler ignores clicks on such
 * a cell. A click on a filled cell selects it and raises SelectPic. UcMessage also calls
 * CreateThumbnail for its preview.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LazyImageDiff
{
    /// <summary>
    /// 類似画像のサムネイル表示
    /// </summary>
    public partial class UcThumb : UserControl
    {
        #region フィールド

        private ImgCtrl     _imgCtrl;       //画像を引くサーチオブジェクト
        private ImgDiff     _imgDiff;       //表示中の類似画像
        /// <summary>
        /// SetImage never disposes this image, unlike the thumbnails it creates.
        /// </summary>
        private Image       _notFoundImg;   //ファイルが無い時の画像
        private bool        _selected;      //選択中

        #endregion

        #region イベント

        /// <summary>
        /// サムネイルがクリックされて選択された
        /// </summary>
        public event EventHandler SelectPic;

        #endregion

        #region プロパティ

        /// <summary>
        /// 表示中の類似画像。クリア後はPathIDが-1
        /// </summary>
        public ImgDiff ImgDiff
        {
            get { return this._imgDiff; }
        }

        /// <summary>
        /// 選択中か(枠を強調表示する)
        /// </summary>
        public bool Selected
        {
            get { return this._selected; }
            set
            {
                this._selected = value;
                // Setting this to true does not clear Selected on any other UcThumb.
                this.BackColor = value ? Color.OrangeRed : SystemColors.Control;
            }
        }

        #endregion

        #region メソッド

        public UcThumb()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画像を引くサーチオブジェクトを設定する
        /// </summary>
        public void SetImgCtrl(ImgCtrl imgCtrl)
        {
            this._imgCtrl = imgCtrl;
        }

        /// <summary>
        /// ファイルが無い時に表示する画像を設定する
        /// </summary>
        public void SetNotFoundImg(Image img)
        {
            this._notFoundImg = img;
        }

        /// <summary>
        /// 類似画像を表示する
        /// </summary>
        public void SetImgDiff(ImgDiff diff)
        {
            this._imgDiff = diff;
            this.lblDiff.Text = diff.Diff.ToString();

            // The path comes from ImgCtrl by PathID, so _imgCtrl must be set first; a file that no
            // longer exists shows the placeholder instead of being opened.
            string path = this._imgCtrl.GetImgData(diff.PathID).ImgPath;
            if (File.Exists(path))
            {
                this.SetImage(CreateThumbnail(path, this.picThumb.Size));
            }
            else
            {
                this.SetImage(this._notFoundImg);
            }
        }

        /// <summary>
        /// 削除リスト入りの表示を切り替える
        /// </summary>
        public void SetDel(bool isDelete)
        {
            this.lblDel.Visible = isDelete;
        }

        /// <summary>
        /// 表示をクリアする
        /// </summary>
        public void Clear()
        {
            // A fresh ImgDiff replaces the old one rather than null, so the property and the click
            // handler can read PathID without a null check.
            this._imgDiff = new ImgDiff();
            this._imgDiff.PathID = -1;  //画像0と区別する
            this.lblDiff.Text = "";
            this.SetImage(null);
            this.SetDel(false);
            this.Selected = false;
        }

        /// <summary>
        /// 表示画像を差し替え、作ったサムネイルは破棄する
        /// </summary>
        private void SetImage(Image img)
        {
            // The image is swapped first and disposed afterwards so the PictureBox never holds a
            // disposed image; the placeholder is skipped because it is reused across calls.
            Image old = this.picThumb.Image;
            this.picThumb.Image = img;
            if (old != null && old != this._notFoundImg)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// ファイルを開いたままにせず、指定の大きさに収まるサムネイルを作る
        /// </summary>
        internal static Image CreateThumbnail(string path, Size size)
        {
            // Loading from a stream inside using releases the file once the pixels are copied into
            // the new Bitmap; the two false arguments turn off embedded colour management and
            // image-data validation.
            using (FileStream fs = File.OpenRead(path))
            using (Image img = Image.FromStream(fs, false, false))
            {
                // The smaller of the two scale factors keeps the aspect ratio inside size: a
                // 400×200 image into 100×100 gives min(0.25, 0.5) = 0.25, so 100×50. Images
                // smaller than size are scaled up, and Max(1, …) stops a very thin image from
                // rounding to zero pixels.
                double rate = Math.Min((double)size.Width / img.Width, (double)size.Height / img.Height);
                return new Bitmap(img, Math.Max(1, (int)(img.Width * rate)), Math.Max(1, (int)(img.Height * rate)));
            }
        }

        private void UcThumb_Click(object sender, EventArgs e)
        {
            //空のサムネイルは選択しない
            if (this._imgDiff.PathID < 0)
            {
                return;
            }

            // Selected is set before SelectPic is raised, so handlers see this cell already
            // highlighted.
            this.Selected = true;
            if (this.SelectPic != null)
            {
                this.SelectPic(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
