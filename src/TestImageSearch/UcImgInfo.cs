/*
 * A label panel for one image's file name, width, height and byte size is used in pairs.
 * SetImgData clears the panel before filling it, and CompDiff paints red each value of this image
 * that is strictly larger than the other panel's. Both panels need data before CompDiff, because
 * it reads both stored images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TestImageSearch
{
    /// <summary>
    /// 画像情報表示コントロール
    /// </summary>
    public partial class UcImgInfo : UserControl
    {
        /// <summary>表示中の画像データ</summary>
        private ImgData _imgData;

        public UcImgInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示をクリアする
        /// </summary>
        public void Clear()
        {
            this._imgData = null;
            this.lblFileName.Text = "";
            this.lblWidth.Text = "";
            this.lblHeight.Text = "";
            this.lblFileSize.Text = "";
            this.lblWidth.ForeColor = this.ForeColor;
            this.lblHeight.ForeColor = this.ForeColor;
            this.lblFileSize.ForeColor = this.ForeColor;
        }

        /// <summary>
        /// 画像のファイル名、幅×高さ、ファイルサイズを表示する
        /// </summary>
        /// <param name="data">画像データ</param>
        public void SetImgData(ImgData data)
        {
            // Clear runs first so red marks from an earlier CompDiff return to the control's
            // ForeColor before the new values appear.
            this.Clear();
            this._imgData = data;
            this.lblFileName.Text = System.IO.Path.GetFileName(data.Path);
            this.lblWidth.Text = data.Width.ToString("#,##0");
            this.lblHeight.Text = data.Height.ToString("#,##0");
            this.lblFileSize.Text = data.FileSize.ToString("#,##0");
        }

        /// <summary>
        /// 相手の画像より大きい値に印を付ける
        /// </summary>
        /// <param name="other">比較相手</param>
        public void CompDiff(UcImgInfo other)
        {
            // The comparison is strict, so equal values stay uncoloured on both sides; with widths
            // 800 and 640, only the panel showing 800 turns its width red.
            this.lblWidth.ForeColor = this._imgData.Width > other._imgData.Width ? Color.Red : this.ForeColor;
            this.lblHeight.ForeColor = this._imgData.Height > other._imgData.Height ? Color.Red : this.ForeColor;
            this.lblFileSize.ForeColor = this._imgData.FileSize > other._imgData.FileSize ? Color.Red : this.ForeColor;
        }
    }
}
