/*
 * Reduces images to coarse colour grids, scores how alike two images are, draws pixel-difference
 * pictures and logs errors to a file. ImgData.LoadImage opens ImgPath and records size and aspect
 * ratio. When asked to analyse, it stretches the image onto a 128×128 24bpp bitmap, which
 * CalcColorDiff24Grid or CalcColorDiff24GridYUV splits into Degrade×Degrade cells, storing one
 * average per cell. AddDiff compares two analysed instances cell by cell; when the total stays
 * within a border, it records an ImgDiff on both sides, keyed by the partner's PathID, and
 * CompareTo orders instances by those records.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace LazyImageDiff
{
    /// <summary>
    /// Static logger. The first TraceWrite call builds the only instance, whose constructor
    /// configures the shared TraceSource; _obj only marks that this setup has run.
    /// </summary>
    class LogOut
    {
        private static TraceSource appTrace = new TraceSource("TraceLog");
        private static LogOut _obj = null;
        
        /// <summary>
        /// Lets only Error and Critical events through, and replaces the default debugger listener
        /// with a text listener on ErrTrace.log, resolved against the current directory.
        /// </summary>
        private LogOut()
        {
    　        // スイッチ
    　        appTrace.Switch.Level = SourceLevels.Error;

    　        // ターゲットを DefaultTraceListener から外す
    　        appTrace.Listeners.Remove("Default");
    　        // 出力ファイルを作って
    　        TextWriterTraceListener myTextListener = new TextWriterTraceListener("ErrTrace.log", "LogFile");
 
            // リスナを TraceSource.Listeners コレクションに追加する
            appTrace.Listeners.Add(myTextListener);
        }

        /// <summary>
        /// Each event is flushed at once, so the line reaches the file even if the process ends
        /// right after.
        /// </summary>
        public static void TraceWrite(TraceEventType type, int id, String text)
        {
            if (_obj == null)
            {
                _obj = new LogOut();
            }

            // TraceSource.TraceEvent -- できるだけこちらを使う
            appTrace.TraceEvent(type, id, text);
            appTrace.Flush();
        }

        public static void CriticalWrite(String text)
        {
           TraceWrite(TraceEventType.Critical, 0, text);
        }

        public static void WriteTrace(Exception ex, String message)
        {
            // Joins the caller's message with the exception's message, source and stack trace,
            // separated by colons, into one Critical entry.
            string txt = message + ":" + ex.Message + ":" + ex.Source + ":" + ex.StackTrace;
            TraceWrite(TraceEventType.Critical, 0, txt);
        }

    }

    /// <summary>
    /// Holds one image's grid signature and its comparison results. Only one of ListColor and
    /// ListYUV is created, chosen by IsYUV. AddDiff indexes the partner's list with this list's
    /// positions, so two instances can be compared only when both use the same mode and grid size.
    /// </summary>
    [Serializable]
    public class ImgData : IComparable<ImgData>
    {
        public List<Color> ListColor;
        public List<S_YUV> ListYUV;
        public bool IsYUV;

        public string Path;
        private int _Width;
        private int _Height;
        private double _WHRate;

        /// <summary>
        /// Because these fields are not serialized and formatter deserialization skips the
        /// constructor, a restored instance has Path2, IsDelete, Degrade, PathID and the diff
        /// collections at null, false or 0.
        /// </summary>
        [NonSerialized]
        public string Path2;

        public bool IsArcFile;

        [NonSerialized]
        public bool IsDelete;

        /// <summary>
        /// 解像度を下げるための縦横の分割数
        /// </summary>
        [NonSerialized]
        public int Degrade;

        /// <summary>
        /// Average brightness set during analysis: the mean byte value over all three channels in
        /// RGB mode, or the mean Y in YUV mode, both in the 0 to 255 range.
        /// </summary>
        private int _Lum;

        public int Width
        {
            get { return _Width;  }
        }

        public int Height
        {
            get { return _Height; }
        }

        /// <summary>
        /// Read through Path on every access, even for archive entries. FileSize throws
        /// FileNotFoundException if that file is gone.
        /// </summary>
        public long FileSize
        {
           get
           {
               return GetFileInfo().Length;
           }
        }
        public DateTime LastUpdate
        {
           get
           {
               return GetFileInfo().LastWriteTime;
           }
        }

        /// <summary>
        /// 比較する相手のImgDataのPathIDをKeyにバルク処理時に使用する
        /// </summary>
        [NonSerialized]
        public int PathID;

        [NonSerialized]
        private List<ImgDiff> _ListImgDiff;
        public List<ImgDiff> ListImgDiff
        {
            get { return _ListImgDiff; }
        }

        /// <summary>
        /// Records which partner PathIDs already have an entry; only the keys matter, and the
        /// stored value is always 0. It mirrors _ListImgDiff so that ContainsDiff is a hash lookup.
        /// </summary>
        [NonSerialized]
        private Dictionary<int, int> _DiffDic;
        /// <summary>
        /// Dictionary.Add throws ArgumentException when the partner's PathID is already present, so
        /// each partner can be recorded once per instance; the isCash check in AddDiff is what
        /// skips repeats.
        /// </summary>
        private void setDiff(ImgDiff diff)
        {
            if (_ListImgDiff == null)
            {
                _ListImgDiff = new List<ImgDiff>();
            }
            _ListImgDiff.Add(diff);
            if (_DiffDic == null)
            {
                _DiffDic = new Dictionary<int, int>();
            }
            _DiffDic.Add(diff.PathID, 0);
        }

        private bool ContainsDiff(int pathID)
        {
            if (_DiffDic == null)
            {
                return false;
            }
            return _DiffDic.ContainsKey(pathID);
        }

        public double WHRate
        {
            get { return _WHRate; }
        }
        public int Lum
        {
            get { return _Lum; }
        }

        public string ImgPath
        {
            get
            {
                if(IsArcFile)
                {
                    return this.Path2;
                }
                return this.Path;
            }
        }

        private FileInfo GetFileInfo()
        {
            return new FileInfo(this.Path);
        }

        /// <summary>
        /// Degrade starts at 4, so LoadImage builds a 4×4 grid of 16 cells over the 128-pixel
        /// square, each cell 32×32 pixels.
        /// </summary>
        public ImgData(String p_path, bool isYUV)
        {
            this.Path = p_path;
            this.Degrade = 4;
            IsYUV = isYUV;
            if (isYUV)
            {
                ListYUV = new List<S_YUV>();
            }
            else
            {
                ListColor = new List<Color>();
            }
            _ListImgDiff = new List<ImgDiff>();
            IsDelete = false;
        }

        public void LoadImage(bool isAnalyse)
        {
            LoadImageGrid(Degrade, 128, isAnalyse);
        }
        /// <summary>
        /// iMinSize must be a multiple of iGrid for the cells to tile the whole bitmap. The image
        /// is stretched to a square, so its aspect ratio is lost here and is compared separately
        /// through WHRate.
        /// </summary>
        private void LoadImageGrid(int iGrid, int iMinSize, bool isAnalyse)
        {
            try
            {
                using (FileStream fs1 = File.OpenRead(ImgPath))
                {
                    // The two false arguments skip embedded colour management and full validation
                    // of the image data while loading.
                    using (Image img1 = Image.FromStream(fs1, false, false))
                    {
                        _Width = img1.Width;
                        _Height = img1.Height;
                        _WHRate = (double)_Width / _Height;
                        // Without analysis only the dimensions are read and the colour lists stay
                        // empty.
                        if (!isAnalyse)
                        {
                            return;
                        }

                        Bitmap actImg = new Bitmap(iMinSize, iMinSize, PixelFormat.Format24bppRgb);
                        using (Graphics g = Graphics.FromImage(actImg))
                        {
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                            g.DrawImage(img1, 0, 0, iMinSize, iMinSize);
                        }

                        if (IsYUV)
                        {
                            CalcColorDiff24GridYUV(actImg, iGrid, iMinSize / iGrid);
                        }
                        else
                        {
                            CalcColorDiff24Grid(actImg, iGrid, iMinSize / iGrid);
                        }

                        actImg.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        private unsafe void CalcColorDiff24Grid(Bitmap img, int iGrid, int iBlockSize)
        {
            int width = img.Width;
            int height = img.Height;

            int tw = iBlockSize;
            int th = iBlockSize;

            Rectangle rect = new Rectangle(0, 0, width, height);
            // The inner loop steps 3 bytes per pixel, so the bitmap must be 24 bpp; LoadImageGrid
            // always passes a Format24bppRgb bitmap.
            BitmapData bmpData = img.LockBits(rect,
                     ImageLockMode.ReadWrite, img.PixelFormat);

            int offset = bmpData.Stride;

            int add = 3;
            int lAdd = offset;
            // th is one cell's height in bytes (rows times stride) and tw its width in bytes
            // (pixels times 3), so cell (gx, gy) starts at gy·th + gx·tw. With stride 384 and
            // 32-pixel blocks, cell (1, 2) starts at 2·12288 + 96 = 24672.
            th *= offset;
            tw *= 3;
            int shift = 8;
            if (iGrid == 4)
            {
                shift = 10;
            }
            else if (iGrid == 8) {
                shift = 8;
            }
            // Each cell sum is divided by the cell's pixel count, 32×32 = 1024 by default, giving
            // a per-channel mean from 0 to 255.
            shift = iBlockSize * iBlockSize;

            long SumLum = 0;
            byte* ptr = (byte*)bmpData.Scan0.ToPointer();
            for (int gy = 0; gy < iGrid; gy++)
            {
                int iy = gy * th;

                for (int gx = 0; gx < iGrid; gx++)
                {
                    int ix = gx * tw;
                    long sb = 0, sg = 0, sr = 0;

                    for (int j = iy; j < iy + th; j += lAdd)
                    {
                        for (int i = ix; i < ix + tw; i += add)
                        {
                            // Format24bppRgb stores bytes in blue, green, red order, so pixel[2]
                            // is red and pixel[0] blue. The sums named sb and sr therefore hold
                            // red and blue, and Color.FromArgb(r, g, b) receives them in that
                            // order.
                            byte* pixel = ptr + i + j;
                            sb += pixel[2];
                            sg += pixel[1];
                            sr += pixel[0];
                        }
                    }
                    SumLum += (sb + sg + sr);
                    ListColor.Add(Color.FromArgb((int)(sb / shift), (int)(sg / shift), (int)(sr / shift)));
                }
            }
            // Total of all channel values divided by pixel count times 3 gives the mean byte value
            // of the bitmap; this is exact only when the cells tile the full square.
            this._Lum = (int)(SumLum / (width * height * 3));

            img.UnlockBits(bmpData);
        }

        /// <summary>
        /// 同じサムネイル(ImgDataのサムネイルは別PathIDなら可)を比較するとバグるのでダメ
        /// 比較を行ったらデータが入ってしまい比較すると上書きしてしまう
        /// </summary>
        public int AddDiff(ImgData imgData, int iBorder, double fBorder, bool isCash)
        {
            // Returns -1 for a self-comparison (same PathID) or, with isCash set, for a pair
            // already recorded; int.MaxValue when aspect ratios differ by more than fBorder;
            // otherwise the summed cell distance, which is recorded only when it does not exceed
            // iBorder.
            if (this.PathID == imgData.PathID)
            {
                return -1;
            }
            if (_ListImgDiff == null)
            {
                _ListImgDiff = new List<ImgDiff>();
            }
            if (isCash && ContainsDiff(imgData.PathID))
            {
                return -1;
            }
            // For example, 1920×1080 (about 1.778) against 1080×1920 (0.5625) gives a gap of about
            // 1.215, so any smaller fBorder rejects the pair before colours are read.
            if (Math.Abs(this._WHRate - imgData._WHRate) > fBorder)
            {
                return int.MaxValue;
            }

            int ret = 0;
            if (this.IsYUV)
            {
                //うまく分からないので平均値で計算#YUV
                double retD = 0;
                // The two loops run the same body over the first and second halves, visiting each
                // cell once. They sum the absolute Y, U and V gaps as doubles, truncated to int at
                // the end; this branch does not exit early on iBorder.
                int c1 = this.ListYUV.Count;
                int h1 = c1 >> 1;
                for (int i = 0; i < h1; i++)
                {
                    S_YUV yuv1 = ListYUV[i];
                    S_YUV yuv2 = imgData.ListYUV[i];
                    retD += Math.Abs(yuv1.Y - yuv2.Y);
                    retD += Math.Abs(yuv1.U - yuv2.U);
                    retD += Math.Abs(yuv1.V - yuv2.V);
                }
                for (int i = h1; i < c1; i++)
                {
                    S_YUV yuv1 = ListYUV[i];
                    S_YUV yuv2 = imgData.ListYUV[i];
                    retD += Math.Abs(yuv1.Y - yuv2.Y);
                    retD += Math.Abs(yuv1.U - yuv2.U);
                    retD += Math.Abs(yuv1.V - yuv2.V);
                }
                ret = (int)retD;
            }
            else
            {
                // The partner's list is indexed up to this list's count, so it throws
                // ArgumentOutOfRangeException when the partner holds fewer cells.
                int c1 = this.ListColor.Count;
                int h1 = c1 >> 1;
                int r = 0;
                for (int i = 0; i < h1; i++)
                {
                    Color color1 = ListColor[i];
                    Color color2 = imgData.ListColor[i];
                    r = color1.R - color2.R;
                    // Branch-free absolute value: r >> 31 is 0 for r ≥ 0 and -1 for negatives. For
                    // r = -5, -5 ^ -1 = 4 and 4 - (-1) = 5; r = 7 stays 7.
                    ret += (r ^ (r >> 31)) - (r >> 31);
                    r = color1.G - color2.G;
                    ret += (r ^ (r >> 31)) - (r >> 31);
                    r = color1.B - color2.B;
                    ret += (r ^ (r >> 31)) - (r >> 31);
                }
                for (int i = h1; i < c1; i++)
                {
                    Color color1 = ListColor[i];
                    Color color2 = imgData.ListColor[i];

                    r = color1.R - color2.R;
                    ret += (r ^ (r >> 31)) - (r >> 31);
                    r = color1.G - color2.G;
                    ret += (r ^ (r >> 31)) - (r >> 31);
                    r = color1.B - color2.B;
                    ret += (r ^ (r >> 31)) - (r >> 31);

                    // Only the second half checks the border per cell. It returns the partial sum
                    // as soon as that sum exceeds iBorder, which is already enough to reject the
                    // pair, and nothing is recorded.
                    if (iBorder < ret)
                    {
                        return ret;
                    }
                }
            }
            // Scores above iBorder are returned without recording, so only pairs within the border
            // appear in either diff list.
            if (iBorder < ret)
            {
                return ret;
            }

            ImgDiff imgDiff;
            imgDiff.Diff = ret;
            imgDiff.PathID = imgData.PathID;

            // Recording on both sides keeps the pair symmetric. The partner's
            // ContainsDiff(this.PathID) becomes true, so with isCash set, a later call from either
            // side returns -1 instead of hitting a duplicate key.
            this.setDiff(imgDiff);

            //対象のDiffも共有させる
            ImgDiff imgDiff2;
            imgDiff2.Diff = ret;
            imgDiff2.PathID = this.PathID;
            imgData.setDiff(imgDiff2);

            return ret;
        }

        /// <summary>
        /// Instances with no recorded diffs sort before those with any. Otherwise the first
        /// recorded Diff decides, lower first; on a tie, more records come first, e.g. counts 3 and
        /// 1 give 1 - 3 = -2, so the three-record instance precedes. Both lists must be non-null.
        /// </summary>
        public int CompareTo(ImgData obj)
        {
            if (this._ListImgDiff.Count == 0)
            {
                if (obj._ListImgDiff.Count == 0)
                {
                    return 0;
                }
                return -1;
            }
            if (obj._ListImgDiff.Count == 0)
            {
                return 1;
            }

            // Index 0 is whichever entry sits first in the list, which is insertion order unless
            // the list is reordered.
            int retDiff = this._ListImgDiff[0].Diff - obj._ListImgDiff[0].Diff;
            if (retDiff == 0)
            {
                return obj._ListImgDiff.Count - this._ListImgDiff.Count;
            }
            return retDiff;
        }


        unsafe private void CalcColorDiff24GridYUV(Bitmap img, int iGrid, int iBlockSize)
        {
            int width = img.Width;
            int height = img.Height;

            int tw = iBlockSize;
            int th = iBlockSize;

            Rectangle rect = new Rectangle(0, 0, width, height);
            BitmapData bmpData = img.LockBits(rect, ImageLockMode.ReadWrite, img.PixelFormat);

            int offset = bmpData.Stride;

            int add = 3;
            int lAdd = offset;
            th *= offset;
            tw *= 3;
            // As in the RGB version, sums are divided by the cell's pixel count.
            int shift = iBlockSize * iBlockSize;

            double SumLum = 0;
            byte* ptr = (byte*)bmpData.Scan0.ToPointer();
            for (int gy = 0; gy < iGrid; gy++)
            {
                int iy = gy * th;

                for (int gx = 0; gx < iGrid; gx++)
                {
                    int ix = gx * tw;
                    double sumY = 0;
                    double sumU = 0;
                    double sumV = 0;

                    long sb = 0, sg = 0, sr = 0;
                    for (int j = iy; j < iy + th; j += lAdd)
                    {
                        for (int i = ix; i < ix + tw; i += add)
                        {
                            byte* pixel = ptr + i + j;
                            sb += pixel[2];
                            sg += pixel[1];
                            sr += pixel[0];

                            //これをビットシフト計算で高速化できるけどどれだけ現れるのだろうか
                            double c_pixY = 0.299 * pixel[2] + 0.587 * pixel[1] + 0.114 * pixel[0];
                            // Since pixel[2] is red and pixel[0] blue, these are the usual luma
                            // and chroma weights, Y = 0.299 R + 0.587 G + 0.114 B, with U and V
                            // centred on 0 and spanning roughly -128 to 128.
                            double c_pixU = -0.1684 * pixel[2] - 0.3316 * pixel[1] + 0.5 * pixel[0];
                            double c_pixV = 0.5 * pixel[2] - 0.4187 * pixel[1] - 0.0813 * pixel[0];
                            sumY += c_pixY;
                            // Chroma is summed only for pixels whose Y lies strictly between 16
                            // and 239, while the average still divides by the full cell size.
                            // Cells with many near-black or near-white pixels therefore get U and
                            // V pulled toward 0; Y counts every pixel.
                            if (c_pixY > 16 && c_pixY < 239)
                            {
                                sumU += c_pixU;
                                sumV += c_pixV;
                            }
                        }
                    }
                    SumLum += sumY;
                    ListYUV.Add(S_YUV.From(sumY / shift, sumU / shift, sumV / shift));
                }
            }
            // Mean Y over the whole bitmap, from 0 to 255.
            this._Lum = (int)(SumLum / (width * height));

            img.UnlockBits(bmpData);
        }
    }

    /// <summary>
    /// One recorded comparison: the partner's PathID and its score. CompareTo subtracts scores,
    /// which cannot overflow for the non-negative sums AddDiff records.
    /// </summary>
    [Serializable]
    public struct ImgDiff : IComparable<ImgDiff>
    {
        public int PathID;
        public int Diff;
        public int CompareTo(ImgDiff obj)
        {
            return this.Diff - obj.Diff;
        }
    }

    /// <summary>
    /// Per-cell averages of Y, U and V, as produced by CalcColorDiff24GridYUV.
    /// </summary>
    [Serializable]
    public struct S_YUV
    {
        public double Y;
        public double U;
        public double V;
        public static S_YUV From(double y, double u, double v)
        {
            return new S_YUV(){Y = y, U = u, V=v};
        }
    }


    /// <summary>
    /// Builds difference images from files. Each public method returns a new Bitmap that the caller
    /// owns and must dispose.
    /// </summary>
    class ClsDiffImg
    {
        /// <summary>
        /// Both files are stretched to the same size×size square so CalcColorDiff24 can pair pixels
        /// by position; the resized inputs are disposed once the result exists.
        /// </summary>
        public static Bitmap getDiffImage(string path1, string path2, int size)
        {
            using (Bitmap img = getResizeImage(path1, size))
            using (Bitmap img2 = getResizeImage(path2, size))
            {
                return CalcColorDiff24(img, img2);
            }
        }

        /// <summary>
        /// Fits img into the target box without distortion, scaling by the longer source side and
        /// centring along the other axis. For example, 400×200 into 100×100 draws at 100×50 with
        /// offset_h = 25; square sources take the else branch and fill the box.
        /// </summary>
        public static Bitmap modImageSize(Bitmap img, int imgWidth, int imgHeight, int modWidth, int modHeight)
        {
            Bitmap actImg = new Bitmap(modWidth, modHeight, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(actImg))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                g.ResetTransform();
                int img_w = 0, img_h = 0, offset_w = 0, offset_h = 0;
                if (imgWidth > imgHeight)
                {
                    img_w = modWidth;
                    img_h = (int)(((double)modWidth / imgWidth) * imgHeight);
                    offset_h = (modHeight - img_h) / 2;
                }
                else
                {
                    img_h = modHeight;
                    img_w = (int)(((double)modHeight / imgHeight) * imgWidth);
                    offset_w = (modWidth - img_w) / 2;
                }
                g.DrawImage(img, offset_w, offset_h, img_w, img_h);
            }
            return actImg;
        }

        /// <summary>
        /// Unlike modImageSize, this stretches to a square and ignores aspect ratio. The returned
        /// bitmap outlives the disposed stream and source image because DrawImage has already
        /// copied the pixels into it.
        /// </summary>
        private static Bitmap getResizeImage(string path, int size)
        {
            using (FileStream fs1 = File.OpenRead(path))
            {
                using (Image img1 = Image.FromStream(fs1, false, false))
                {
                    Bitmap actImg = new Bitmap(size, size, PixelFormat.Format24bppRgb);
                    using (Graphics g = Graphics.FromImage(actImg))
                    {
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                        g.DrawImage(img1, 0, 0, size, size);
                    }
                    return actImg;
                }
            }
        }

        /// <summary>
        /// Both inputs must be 24 bpp and share img1's size, since img1's rectangle also locks
        /// img2; rows are addressed with each bitmap's own stride. Each output channel is the
        /// absolute difference, so identical pixels come out black.
        /// </summary>
        private unsafe static Bitmap CalcColorDiff24(Bitmap img1, Bitmap img2)
        {
            int width = img1.Width;
            int height = img1.Height;

            Rectangle rect = new Rectangle(0, 0, width, height);
            BitmapData bmpData1 = img1.LockBits(rect, ImageLockMode.ReadWrite, img1.PixelFormat);
            BitmapData bmpData2 = img2.LockBits(rect, ImageLockMode.ReadWrite, img2.PixelFormat);

            Bitmap img = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData bmpData = img.LockBits(rect, ImageLockMode.ReadWrite, img.PixelFormat);

            int offset1 = bmpData1.Stride;
            int offset2 = bmpData2.Stride;
            int offset = bmpData.Stride;

            byte* ptr1 = (byte*)bmpData1.Scan0.ToPointer();
            byte* ptr2 = (byte*)bmpData2.Scan0.ToPointer();
            byte* ptr = (byte*)bmpData.Scan0.ToPointer();

            for (int j = 0; j < height; j++)
            {
                int iIdx = j * offset1, iIdx2 = j * offset2, iIdx3 = j * offset;
                for (int i = 0; i < width * 3; i += 3)
                {
                    byte* pixel1 = ptr1 + i + iIdx, pixel2 = ptr2 + i + iIdx2, pixel = ptr + i + iIdx3;
                    pixel[0] = absDiffValue(pixel1[0], pixel2[0]);
                    pixel[1] = absDiffValue(pixel1[1], pixel2[1]);
                    pixel[2] = absDiffValue(pixel1[2], pixel2[2]);
                }
            }

            img1.UnlockBits(bmpData1);
            img2.UnlockBits(bmpData2);
            img.UnlockBits(bmpData);

            return img;
        }


        /// <summary>
        /// Subtracts the smaller byte from the larger so the result never wraps: 30 and 200 give
        /// 170 in either order.
        /// </summary>
        private static byte absDiffValue(byte value1, byte value2)
        {
            if (value1 < value2)
            {
                return (byte)(value2 - value1);
            }
            else
            {
                return (byte)(value1 - value2);
            }
        }
    }

}
