/*
 * A simple window shows one image file and is sized to the image, but no larger than the screen's
 * working area. The constructor sets the first client size. Load puts the size, byte count and
 * path in the title and starts an asynchronous load into the PictureBox. The completion handler
 * swaps the loaded image for a copy, and a double-click on the image closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TestImageSearch
{
    /// <summary>
    /// 画像簡易表示ウィンドウ
    /// </summary>
    public partial class FormImageView : Form
    {
        /// <summary>表示する画像データ</summary>
        private ImgData _data;
        /// <summary>窓のサイズ</summary>
        private Size _size;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">表示する画像データ</param>
        public FormImageView(ImgData data)
        {
            InitializeComponent();
            this._data = data;

            //画像のサイズ、ただし画面の作業領域を超えない
            Rectangle rect = Screen.GetWorkingArea(this);
            // Width and height are clamped separately: a 3000×1000 image on a 1920×1040 working
            // area gives 1920×1000. This sets ClientSize, so the borders and title bar add to the
            // outer size.
            this.SetSize(new Size(Math.Min(data.Width, rect.Width), Math.Min(data.Height, rect.Height)));
        }

        /// <summary>
        /// 窓のサイズを返す
        /// </summary>
        /// <returns>窓のサイズ</returns>
        public Size GetSize()
        {
            return this._size;
        }

        /// <summary>
        /// 窓のサイズを指定する
        /// </summary>
        /// <param name="size">窓のサイズ</param>
        public void SetSize(Size size)
        {
            this._size = size;
            this.ClientSize = size;
        }

        private void FormImageView_Load(object sender, EventArgs e)
        {
            this.Text = this._data.Width + "x" + this._data.Height + " " + this._data.FileSize.ToString("#,##0") + "byte " + this._data.Path;
            // LoadAsync returns at once; pic_LoadCompleted runs when loading finishes, fails or is
            // cancelled.
            this.pic.LoadAsync(this._data.Path);
        }

        /// <summary>
        /// 読み込んだ画像を32ビットの複製に替える（Mono の libgdiplus は24ビット画像を等倍では描かない）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // On error or cancellation nothing is copied and the PictureBox keeps what it shows.
            if (e.Error == null && !e.Cancelled)
            {
                Image img = this.pic.Image;
                // The copy is assigned before the loaded image is disposed, so the PictureBox
                // never holds a disposed image.
                this.pic.Image = new Bitmap(img);
                img.Dispose();
            }
        }

        /// <summary>
        /// 画像をダブルクリックした時、窓を閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pic_DoubleClick(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
