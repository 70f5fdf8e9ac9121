/*
 * Reduces an image to a small grid of average colours and compares two such grids to find
 * look-alike images. LoadImage reads the bitmap's size and its width-to-height ratio. When
 * analysis is requested, it also fills ListColor with Degrade × Degrade block averages in
 * row-major order, using direct memory access for 24-bit RGB bitmaps and GetPixel for other
 * formats. AddDiff scores another analysed ImgData against this one and records it in ListImgDiff
 * when both the colour score and the ratio difference are within the given limits. ImgDiff entries
 * sort by score, lowest first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace TestImageSearch
{
    public struct ImgDiff:IComparable<ImgDiff>
    {
        public String Path;
        public int Diff;

        public int CompareTo(ImgDiff obj)
        {
            return this.Diff - obj.Diff;
        }
    }
    public class ImgData
    {
        public List<Color> ListColor;
        public string Path;
        public int Degrade;
        public int Resolution;
        public bool IsDelete;
        public List<ImgDiff> _ListImgDiff;


        private FileInfo _FileInfo;
        private int _Width;
        private int _Height;
        private double _WHRate;

        public int Width
        {
            get { return _Width; }
        }

        public int Height
        {
            get { return _Height; }
        }

        public long FileSize
        {
            get
            {
                // The FileInfo is created on the first read and reused by later reads.
                if (_FileInfo == null)
                {
                    _FileInfo = new FileInfo(Path);
                }
                return _FileInfo.Length;
            }
        }

        public List<ImgDiff> ListImgDiff
        {
            get
            {
                return _ListImgDiff;
            }
        }

        public ImgData(string p_path)
        {
            Path = p_path;
            // LoadImage reads Degrade and Resolution to size the grid, so any change to them must
            // happen before it runs.
            Degrade = 4;
            Resolution = 4;
            ListColor = new List<Color>();
            _ListImgDiff = new List<ImgDiff>();
            IsDelete = false;
        }

        public void LoadImage()
        {
            LoadImage(true);
        }

        public void LoadImage(bool isAnalyze)
        {
            Bitmap img = null;
            try
            {
                img = new Bitmap(Path);

                _Width = img.Width;
                _Height = img.Height;

                _WHRate = (double)_Width / _Height;

                // With isAnalyze false, only Width, Height and the ratio are set, and ListColor
                // stays empty.
                if (!isAnalyze)
                {
                    return;
                }

                if (img.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)
                {
                    CalcColorDiff24(img);
                }
                else
                {
                    CalcColorDiffOther(img);
                }
            }
            catch (Exception ex)
            {
                //ここは多重ブロックだからなるべくリスローしよう
                throw ex;
            }
            finally
            {
                if (img != null)
                {
                    img.Dispose();
                }
            }
        }

        private void CalcColorDiffOther(Bitmap img)
        {
            //Degrade 画素より小さい画像は区画を1画素とし、はみ出す区画は端の画素を使う
            int width = Math.Max(_Width / Degrade, 1);
            int height = Math.Max(_Height / Degrade, 1);
            // The sampling step is the block size shifted right by Resolution, raised to 1 when
            // that gives 0. For 640 × 480 with Degrade 4 and Resolution 4, blocks are 160 × 120,
            // the steps are 10 and 7, and each block averages 16 × 18 = 288 samples.
            int ResolveWidth = width >> Resolution;
            ResolveWidth = ResolveWidth == 0 ? 1 : ResolveWidth;
            int ResolveHeight = height >> Resolution;
            ResolveHeight = ResolveHeight == 0 ? 1 : ResolveHeight;

            long ResolveSum = (width / ResolveWidth) * (height / ResolveHeight);

            for (int j = 0; j < Degrade; j++)
            {
                int top = j * height;
                for (int i = 0; i < Degrade; i++)
                {
                    int left = i * width;
                    long sumRed = 0;
                    long sumGreen = 0;
                    long sumBlue = 0;
                    // The count comes from the samples actually visited, at least one per block,
                    // so the division below never divides by zero.
                    ResolveSum = 0;
                    for (int y = top; y < top + height; y += ResolveHeight)
                    {
                        for (int x = left; x < left + width; x += ResolveWidth)
                        {
                            // Pixels beyond Degrade × block size at the right or bottom are never
                            // sampled; for example, the last 3 columns of a 643-pixel-wide image
                            // are skipped.
                            Color c = img.GetPixel(Math.Min(x, _Width - 1), Math.Min(y, _Height - 1));
                            sumRed += c.R;
                            sumGreen += c.G;
                            sumBlue += c.B;
                            ResolveSum++;
                        }
                    }
                    ListColor.Add(Color.FromArgb((int)(sumRed / ResolveSum), (int)(sumGreen / ResolveSum), (int)(sumBlue / ResolveSum)));
                }
            }
        }

        unsafe private void CalcColorDiff24(Bitmap img)
        {
            //Degrade 画素より小さい画像は区画を1画素とし、はみ出す区画は端の画素を使う
            int width = Math.Max(_Width / Degrade, 1);
            int height = Math.Max(_Height / Degrade, 1);

            Rectangle rec = new Rectangle(0, 0, _Width, _Height);
            BitmapData data = img.LockBits(rec, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            int stride = data.Stride;

            int ResolveWidth = width >> Resolution;
            ResolveWidth = ResolveWidth == 0 ? 1 : ResolveWidth;
            int ResolveHeight = height >> Resolution;
            ResolveHeight = ResolveHeight == 0 ? 1 : ResolveHeight;
            // From here on, x offsets are bytes at 3 per pixel, and y offsets are bytes at stride
            // per row.
            ResolveWidth *= 3;

            //区画の幅(バイト)を超えない（幅が2^Resolution未満だと抽出幅が1に切り上がるため）
            width = Math.Min(ResolveWidth << Resolution, width * 3);
            height *= stride;
            ResolveHeight *= stride;

            long ResolveSum = (width / ResolveWidth) * (height / ResolveHeight);
            byte* rgbValues = (byte*)data.Scan0;
            for (int j = 0; j < Degrade; j++)
            {
                int top = j * height;
                for (int i = 0; i < Degrade; i++)
                {
                    int left = i * width;
                    long sumRed = 0;
                    long sumGreen = 0;
                    long sumBlue = 0;
                    ResolveSum = 0;
                    for (int y = top; y < top + height; y += ResolveHeight)
                    {
                        for (int x = left; x < left + width; x += ResolveWidth)
                        {
                            // GDI+ stores each 24-bit pixel as blue, green, red, so the bytes at p
                            // are read in that order. The clamps point at the last pixel of a row
                            // and at the start of the last row.
                            byte* p = rgbValues + Math.Min(x, (_Width - 1) * 3) + Math.Min(y, (_Height - 1) * stride);
                            sumBlue += *p;
                            sumGreen += *(p + 1);
                            sumRed += *(p + 2);
                            ResolveSum++;
                        }
                    }
                    ListColor.Add(Color.FromArgb((int)(sumRed / ResolveSum), (int)(sumGreen / ResolveSum), (int)(sumBlue / ResolveSum)));
                }
            }
            img.UnlockBits(data);
        }

        public int AddDiff(ImgData imgData, int iBorder, double fBorder)
        {
            int diff = 0;
            int i;
            Color c1, c2;
            // Loops over this image's cells and reads the other list at the same positions, so
            // both images must have been analysed with the same Degrade. With Degrade 4 the score
            // ranges from 0 to 16 × 3 × 255 = 12240.
            for (i = 0; i < ListColor.Count; i++)
            {
                c1 = ListColor[i];
                c2 = imgData.ListColor[i];
                diff += Math.Abs(c1.R - c2.R);
                diff += Math.Abs(c1.G - c2.G);
                diff += Math.Abs(c1.B - c2.B);
            }

            if (diff > iBorder)
            {
                return diff;
            }

            // The ratio test runs only for colour matches: 1.333 against 1.5 differs by 0.167,
            // which fails a limit of 0.125.
            if (Math.Abs(_WHRate - imgData._WHRate) > fBorder)
            {
                return diff;
            }

            ImgDiff imgDiff;
            imgDiff.Diff = diff;
            imgDiff.Path = imgData.Path;

            // Only this image's list gains an entry. The score is returned whether or not it was
            // recorded.
            _ListImgDiff.Add(imgDiff);
            return diff;
        }
    }
}
