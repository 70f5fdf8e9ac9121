/*
 * Tests the zoom windows FormImageView and TestImageSearch.FormImageView against a 64×48 orange
 * 24-bit bitmap that each test instance writes to a temp file. Shown opens a form and pumps
 * messages until its PictureBox reports LoadCompleted, for at most ten seconds. The tests check
 * what each window displays and that it is disposed on close, that the window stays centred when
 * it grows to the image's own size, and what happens when an extracted archive image has vanished.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LazyImageDiff.Tests
{
    public class ImageViewTests : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), "ImageViewTests_" + Guid.NewGuid().ToString("N") + ".bmp");

        public ImageViewTests()
        {
            using (Bitmap bmp = new Bitmap(64, 48, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(Color.Orange); }
                bmp.Save(this._path, ImageFormat.Bmp);
            }
        }

        public void Dispose()
        {
            File.Delete(this._path);
        }

        /// <summary>窓を開いて LoadAsync の完了を待ち、表示している画像を返す</summary>
        private static Image Shown(Form frm)
        {
            PictureBox pic = (PictureBox)frm.Controls["pic"];
            bool done = false;
            // The handler is attached before Show so a fast load cannot raise the event unseen.
            pic.LoadCompleted += (s, e) => done = true;
            frm.Show();
            DateTime limit = DateTime.Now.AddSeconds(10);
            // LoadAsync completes through the message loop, so messages are pumped until the flag
            // is set or ten seconds pass.
            while (!done && DateTime.Now < limit) { Application.DoEvents(); }
            Assert.True(done);
            return pic.Image;
        }

        [Fact]
        public void ZoomWindowsShow24BitImageAs32BitCopy()
        {
            //24ビット画像は libgdiplus が等倍で描かないので、両方の拡大窓とも32ビットの複製を表示する
            ImgData data = new ImgData(this._path, true);
            data.LoadImage(false);
            TestImageSearch.ImgData oldData = new TestImageSearch.ImgData(this._path);
            oldData.LoadImage();
            Image img, oldImg;
            using (FormImageView frm = new FormImageView(data))
            using (TestImageSearch.FormImageView oldFrm = new TestImageSearch.FormImageView(oldData))
            {
                img = Shown(frm);
                oldImg = Shown(oldFrm);

                Assert.Equal(PixelFormat.Format32bppArgb, img.PixelFormat);
                Assert.Equal(PixelFormat.Format32bppArgb, oldImg.PixelFormat);
                // The copy must keep the pixels, so a point inside still reads as orange.
                Assert.Equal(Color.Orange.ToArgb(), ((Bitmap)img).GetPixel(10, 10).ToArgb());
                Assert.Equal(new Size(64, 48), oldImg.Size);
            }
            //閉じれば複製も放す
            Assert.Throws<ArgumentException>(() => img.Width);
            // A disposed GDI+ image throws ArgumentException on Width.
            Assert.Throws<ArgumentException>(() => oldImg.Width);
        }

        [Fact]
        public void EnlargingKeepsTheWindowCentred()
        {
            string big = Path.ChangeExtension(this._path, ".png");
            // A 1000×800 image, larger than the window shown first, so WindowSizeOriginal has to
            // grow it.
            using (Bitmap bmp = new Bitmap(1000, 800)) { bmp.Save(big, ImageFormat.Png); }
            ImgData data = new ImgData(big, true);
            data.LoadImage(false);
            try
            {
                using (FormImageView frm = new FormImageView(data))
                {
                    frm.Left = 300;
                    frm.Show();
                    // The horizontal centre before growing, Left plus half the width, must be the
                    // same after the client area becomes 1000×800.
                    int center = frm.Left + frm.Width / 2;
                    frm.WindowSizeOriginal();
                    Assert.Equal(new Size(1000, 800), frm.ClientSize);
                    Assert.Equal(center, frm.Left + frm.Width / 2);
                }
            }
            finally
            {
                File.Delete(big);
            }
        }

        [Fact]
        public void MissingImageIsReportedAndWindowCloses()
        {
            //アーカイブから取り出した画像が、検索の後で消えた
            ImgData data = new ImgData(this._path, true) { IsArcFile = true, Path2 = this._path + ".out.bmp" };
            // The image file is present while loading and deleted before the window opens.
            File.Copy(this._path, data.Path2);
            data.LoadImage(false);
            File.Delete(data.Path2);
            int messages = 0;
            using (FormImageView frm = new FormImageView(data))
            using (Timer answer = new Timer { Interval = 50 })
            {
                answer.Tick += (s, e) =>
                {
                    // Message boxes are found by a type name containing MessageBox; each is
                    // counted and closed so the form can go on.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        messages++;
                        f.Close();
                    }
                };
                answer.Start();
                frm.Show();
                DateTime limit = DateTime.Now.AddSeconds(10);
                // Waits until the window hides itself after the message, for at most ten seconds.
                while (frm.Visible && DateTime.Now < limit) { Application.DoEvents(); }
                answer.Stop();
                Assert.False(frm.Visible);
                // Exactly one message reported the missing file.
                Assert.Equal(1, messages);
            }
        }
    }
}
