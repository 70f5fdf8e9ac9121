/*
 * Shows one image from an ImgData in a resizable tool window. The constructor sizes the client
 * area from the image, capped by configured limits, Load starts an asynchronous load from ImgPath,
 * and LoadCompleted swaps in a copy of the loaded bitmap or closes on error. A title-bar
 * double-click toggles through WindowSizeOriginal between the initial size and an enlarged size
 * fitted to the screen's working area, saving and restoring the outer bounds. While enlarged, with
 * PreviewMaxSizeMode 1 (actual size), mouse drags pan the PictureBox within the client area, and
 * MouseUp stores the offset in _PicPos for the next drag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace LazyImageDiff
{
    /// <summary>
    /// 画像簡易表示ウィンドウクラス。
    /// </summary>
    public class FormImageView : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pic;
        /// <summary>
        /// Source of the dimensions, WHRate, path and file size used for sizing and for the title.
        /// </summary>
        private ImgData _data;
        /// <summary>
        /// Computed by the constructor; SetSize only stores a value and does not resize the window.
        /// </summary>
        private Size _size;
        /// <summary>
        /// 1 means enlarge at actual size (PictureBoxSizeMode.Normal) with drag panning; any other
        /// value enlarges zoomed with no panning.
        /// </summary>
        private int _PreviewMaxSizeMode = 0; //最大化時

        /// <summary>
        /// Screen coordinates; Point.Empty marks that no drag is in progress.
        /// </summary>
        private Point _DragStart = Point.Empty;//ドラッグ開始時のマウスの位置
        /// <summary>
        /// PictureBox offset left by the last drag; each new drag is applied relative to it.
        /// </summary>
        private Point _PicPos = new Point(0, 0); //元画像描画開始位置
        /// <summary>
        /// True while enlarged; flipped at the end of every WindowSizeOriginal call.
        /// </summary>
        private bool _isMaxWide = false;
        /// <summary>
        /// Outer bounds saved just before enlarging and restored when shrinking back.
        /// </summary>
        private int _preWidth; //最大化前のFormサイズ
        private int _preHeight;
        private int _preTop;
        private int _preLeft;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The Image here is the Bitmap copy made in pic_LoadCompleted; InitialImage and
            // ErrorImage belong to the PictureBox, so they are excluded.
            if (disposing && this.pic.Image != null && this.pic.Image != this.pic.InitialImage && this.pic.Image != this.pic.ErrorImage)
            {//読み込んだ画像の複製
                this.pic.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();

            this.pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic.Location = new System.Drawing.Point(0, 0);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(632, 454);
            this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic.TabIndex = 0;
            this.pic.TabStop = false;
            this.pic.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            this.pic.MouseMove += new MouseEventHandler(pic_MouseMove);
            this.pic.MouseDown += new MouseEventHandler(pic_MouseDown);
            this.pic.MouseUp += new MouseEventHandler(pic_MouseUp);
            this.pic.LoadCompleted += new AsyncCompletedEventHandler(pic_LoadCompleted);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 454);
            this.Controls.Add(this.pic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImageView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "比較元画像";
            this.Load += new System.EventHandler(this.FormImageView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="data">表示する画像の情報</param>
        public FormImageView(ImgData data)
        {
            InitializeComponent();
            _data = data;
            AppConfig a = Config.GetInstance().AppConfig;

            _PreviewMaxSizeMode = a.PreviewMaxSizeMode;

            // Each dimension is capped on its own, which can change the aspect ratio.
            int widWidth = a.WideWidth;
            int widHeight = a.WideHeight;
            int wid;
            if (_data.Width > widWidth) { wid = widWidth; } else { wid = _data.Width; }
            int hig;
            if (_data.Height > widHeight) { hig = widHeight; } else { hig = _data.Height; }
            // Only when WHRate is below 1 is the width recomputed from the capped height at the
            // image's own proportion: an 800x1600 image capped to 1000 high gets width
            // 1000/1600*800 = 500; otherwise the capped values are kept.
            if ((double)wid / hig != _data.WHRate && _data.WHRate < 1)
            {
                wid = (int)((double)hig / _data.Height * _data.Width);
            }

            _size = new Size(wid, hig);
            this.ClientSize = _size;
        }

        /// <summary>
        /// 窓のサイズを返す。
        /// </summary>
        /// <returns>窓のサイズ</returns>
        public Size GetSize()
        {
            return _size;
        }

        /// <summary>
        /// 窓のサイズを指定する。
        /// </summary>
        /// <param name="size">窓のサイズ</param>
        public void SetSize(Size size)
        {
            _size = size;
        }

        /// <summary>
        /// 窓が表示される時の処理。
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベントの引数</param>
        private void FormImageView_Load(object sender, EventArgs e)
        {
            try
            {
                // LoadAsync returns at once; failures during loading arrive in pic_LoadCompleted,
                // and this catch sees only exceptions thrown while starting.
                this.pic.LoadAsync(_data.ImgPath);

            }
            catch (Exception ex)
            {
                string s = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(s);
                LogOut.WriteTrace(ex, "");
                this.Close();
            }
            // For example "640x480 12,345byte " followed by the path; the format string groups
            // thousands with commas.
            this.Text = _data.Width + "x"+ _data.Height + " "+ _data.FileSize.ToString("#,##0") + "byte " + _data.Path;
        }

        /// <summary>
        /// 読み込んだ画像を32ビットの複製に替える。（Mono の libgdiplus は24ビット画像を等倍では描かない）読み込めなければ知らせて閉じる。
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベントの引数</param>
        void pic_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled load with no error changes nothing and leaves the window open.
            if (e.Error == null && !e.Cancelled)
            {
                Image img = this.pic.Image;
                // The copy is drawn in 32 bits; the loaded image is disposed right after, so only
                // the copy stays referenced.
                this.pic.Image = new Bitmap(img);
                img.Dispose();
            }
            else if (e.Error != null)
            {
                string s = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(s);
                LogOut.WriteTrace(e.Error, "");
                this.Close();
            }
        }

        /// <summary>
        /// 画像をダブルクリックした時、窓を閉じる。
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベントの引数</param>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// サイズ切り替え
        /// </summary>
        public void WindowSizeOriginal()
        {
            // Shrinking re-docks and re-zooms the picture and restores the saved outer bounds.
            if (_isMaxWide)
            {//小さくする
                this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                this.pic.Dock = System.Windows.Forms.DockStyle.Fill;
                this.Width = _preWidth;
                this.Height = _preHeight;
                this.Top = _preTop;
                this.Left = _preLeft;
            }
            else
            {//大きくする
                if (_PreviewMaxSizeMode == 1)
                {//そのままのサイズ
                    this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
                }
                else
                {
                    this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                }
                // Saved before any size change so shrinking can return to exactly these bounds.
                _preWidth = this.Width;
                _preHeight = this.Height;
                _preTop = this.Top;
                _preLeft = this.Left;

                int displayHeight; //現在編集を行っているディスプレイの高さ
                int displayWidth;  //現在編集を行っているディスプレイの幅
                int title;//タイトルバーおよびフレームの幅
                int frame;
                int workH;
                int workW;
                int leftPos;
                int topPos;

                Rectangle rect = Screen.GetWorkingArea(this);

                displayHeight = rect.Height;
                displayWidth = Screen.GetWorkingArea(this).Width;
                // Title is the outer height minus the client height (title bar plus frame); frame
                // is the same difference in width.
                title = this.Height - this.ClientSize.Height;
                frame = this.Width - this.ClientSize.Width;

                // An image that fits keeps its own height; otherwise mode 1 uses the full working
                // height, making the outer window taller than the working area by the title bar,
                // while other modes use the height that fits.
                if (_data.Height < (displayHeight - title))
                {
                    workH = _data.Height;
                }
                else
                {
                    if (_PreviewMaxSizeMode == 1)
                    {//そのままのサイズ
                        workH = displayHeight;
                    }
                    else
                    {
                        workH = displayHeight - title;
                    }
                }
                if (_data.Width < (displayWidth - frame))
                {
                    workW = _data.Width;
                }
                else
                {
                    if (_PreviewMaxSizeMode == 1)
                    {//そのままのサイズ
                        workW = displayWidth;
                    }
                    else
                    {
                        workW = displayWidth - frame;
                    }
                }
                // The same proportion correction as in the constructor, applied to the enlarged
                // size.
                if ((double)workW / workH != _data.WHRate && _data.WHRate < 1)
                {
                    workW = (int)((double)workH / _data.Height * _data.Width);
                }

                this.ClientSize = new System.Drawing.Size(workW, workH);

                // Keeps the window centred on its old horizontal position: growing from 600 to
                // 1000 outer pixels moves Left 200 to the left.
                leftPos = this.Left - ((workW + frame - _preWidth) >> 1);
                // Centres the window vertically in the working area.
                topPos = rect.Top + (displayHeight >> 1) - ((workH + title) >> 1);

                // Keeps the window inside the working area horizontally; vertically only the top
                // edge is clamped.
                if (leftPos < rect.Left)
                {
                    this.Left = rect.Left;
                }
                else if (leftPos + workW + frame > rect.Right)
                {
                    this.Left = rect.Right - workW - frame;
                }
                else
                {
                    this.Left = leftPos;
                }

                if (topPos < rect.Top)
                {
                    this.Top = rect.Top;
                }
                else
                {
                    this.Top = topPos;
                }
            }
            pic.Refresh();
            _isMaxWide = !_isMaxWide;
        }

        //タイトルバーのダブルクリックを取得して大きくする。

        protected override void WndProc(ref Message m)
        {
            // 0xA3 is WM_NCLBUTTONDBLCLK, a left double-click on the non-client area such as the
            // title bar.
            if (m.Msg == 0xa3)
            {//LeftButton double click
                WindowSizeOriginal();
            }
            //「base.WndProc」で元のメッセージ処理に戻す。
            base.WndProc(ref m);  //ウィンドウプロシージャに渡す
        }
        void pic_MouseDown(object sender, MouseEventArgs e)
        {
            // Only mode 1 records a drag start, so in other modes _DragStart stays Empty and
            // MouseMove does nothing.
            if (_PreviewMaxSizeMode == 1)
            {
                _DragStart = new Point(Control.MousePosition.X, Control.MousePosition.Y);
            }

        }
        

        void pic_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMaxWide && _DragStart != Point.Empty)
            {//最大化状態
                int work1;
                int work2;
                // Start minus current position, so dragging the mouse right makes work1 negative
                // and moves the image left.
                work1 = _DragStart.X - Control.MousePosition.X;
                work2 = _DragStart.Y - Control.MousePosition.Y;
                // The picture is undocked and sized to the image so it can be offset beyond the
                // client area.
                this.pic.Width = _data.Width;
                this.pic.Height = _data.Height;
                this.pic.Dock = System.Windows.Forms.DockStyle.None;
                // Top is kept between ClientSize.Height - image height and 0: with a client 800
                // high and an image 1200 high, the range is -400 to 0.
                if (work2 + _PicPos.Y > 0)
                {//上限端
                    this.pic.Top = 0;
                }
                else if (work2 + _PicPos.Y < ClientSize.Height - _data.Height)
                {//下限端
                    pic.Top = ClientSize.Height - _data.Height;
                }
                else
                {
                    pic.Top = work2 + _PicPos.Y;
                }

                if (work1 + _PicPos.X > 0)
                {//最左端
                    pic.Left = 0;
                }
                else if (work1 + _PicPos.X < ClientSize.Width - _data.Width)
                {//最右端
                    pic.Left = ClientSize.Width - _data.Width;
                }
                else
                {
                    pic.Left = work1 + _PicPos.X;
                }
            
            }
        }


        void pic_MouseUp(object sender, MouseEventArgs e)
        {
            // Stores the final offset so the next drag continues from here instead of jumping
            // back.
            _PicPos.Y = pic.Top;
            _PicPos.X = pic.Left;
            _DragStart = Point.Empty;
        }
    }
}
