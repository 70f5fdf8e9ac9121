/*
 * Shows one image's file name, resolution, byte size, last-update time and deletion flag in
 * labels, and compares that image with the one held by a second instance of this control.
 * SetImgData must run on both controls before CompDiff, because CompDiff reads the stored image of
 * each. Clear resets the text and colours and leaves the stored image null. The ordered list of
 * comparison functions is built with ClearPriorityDicern and AddPriorityDicern, and only CompDiff
 * uses it, to choose the keep or delete-candidate label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LazyImageDiff
{
    /// <summary>
    /// 画像情報の表示
    /// </summary>
    public partial class UcImgInfo : UserControl
    {
        #region フィールド

        private ImgData                 _imgData;                                   //表示中の画像
        /// <summary>
        /// Functions are tried in the order they were added, so the first entry has the highest
        /// priority; the list starts empty.
        /// </summary>
        private List<DicernCompare>     _listDicern = new List<DicernCompare>();    //優先判別関数(判定順)

        #endregion

        #region プロパティ

        /// <summary>
        /// 表示中の画像。クリア後はnull
        /// </summary>
        public ImgData ImgData
        {
            get { return this._imgData; }
        }

        #endregion

        #region メソッド

        public UcImgInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画像情報を表示する
        /// </summary>
        public void SetImgData(ImgData imgData)
        {
            this._imgData = imgData;
            // imgData must not be null; Path.GetFileName keeps only the part after the last
            // directory separator, so C:\a\b.jpg shows as b.jpg.
            this.lblFileName.Text = Path.GetFileName(imgData.Path);
            this.lblResolution.Text = imgData.Width + " × " + imgData.Height;
            // The #,##0 format inserts group separators for the current culture, so 1234567 shows
            // as 1,234,567byte.
            this.lblFileSize.Text = imgData.FileSize.ToString("#,##0") + "byte";
            this.lblLastUpdate.Text = imgData.LastUpdate.ToString("yyyy/MM/dd HH:mm:ss");
            // Only the deletion label's visibility is set here; the colours left by an earlier
            // CompDiff stay until Clear or the next CompDiff.
            this.lblDel.Visible = imgData.IsDelete;
        }

        /// <summary>
        /// 表示をクリアする
        /// </summary>
        public void Clear()
        {
            this._imgData = null;
            this.lblFileName.Text = "";
            this.lblResolution.Text = "";
            this.lblFileSize.Text = "";
            this.lblLastUpdate.Text = "";
            this.lblDel.Visible = false;
            // Restores the default colours, which CompDiff may have turned red.
            this.lblResolution.ForeColor = SystemColors.ControlText;
            this.lblFileSize.ForeColor = SystemColors.ControlText;
            this.lblLastUpdate.ForeColor = SystemColors.ControlText;
            this.lblDicern.Text = "";
        }

        /// <summary>
        /// 相手の画像と比べ、大きい・新しい値に印を付け、優先判別の結果を表示する
        /// </summary>
        public void CompDiff(UcImgInfo other)
        {
            // The other control must hold an image too, because both images go to the comparison
            // functions.
            ImgData imgOther = other.ImgData;

            // Each comparison is taken from this image's side, and only a positive result paints
            // the label red, so each of the two controls marks only its own larger or newer
            // values.
            this.lblResolution.ForeColor = MarkColor(DicernFunctions.Resolution(this._imgData, imgOther));
            this.lblFileSize.ForeColor = MarkColor(DicernFunctions.FileSize(this._imgData, imgOther));
            this.lblLastUpdate.ForeColor = MarkColor(DicernFunctions.LastUpdate(this._imgData, imgOther));

            //最初に差のついた関数で判定、判別関数なし・差なしは表示しない
            int ret = DicernFunctions.Compare(this._listDicern, this._imgData, imgOther);
            // A positive result means this image wins on the first function that tells the two
            // images apart, so it is marked to keep.
            if (ret > 0)
            {
                this.lblDicern.Text = "残す";
                this.lblDicern.ForeColor = Color.Blue;
            }
            else if (ret < 0)
            {
                this.lblDicern.Text = "削除候補";
                this.lblDicern.ForeColor = Color.Red;
            }
            else
            {
                this.lblDicern.Text = "";
            }
        }

        /// <summary>
        /// 優先判別関数をクリアする
        /// </summary>
        public void ClearPriorityDicern()
        {
            this._listDicern.Clear();
        }

        /// <summary>
        /// 優先判別関数を判定順に追加する。空・未知の名前は追加しない
        /// </summary>
        public void AddPriorityDicern(string name)
        {
            // Names that Get cannot resolve come back null and are skipped; adding the same name
            // twice adds its function twice.
            DicernCompare func = DicernFunctions.Get(name);
            if (func != null)
            {
                this._listDicern.Add(func);
            }
        }

        /// <summary>
        /// 大きい・新しい値の印の色
        /// </summary>
        private static Color MarkColor(int ret)
        {
            // Zero and negative results both give the default colour, so ties are not marked.
            return ret > 0 ? Color.Red : SystemColors.ControlText;
        }

        #endregion
    }
}
