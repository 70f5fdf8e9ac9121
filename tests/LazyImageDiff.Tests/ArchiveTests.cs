/*
 * Tests zip and 7z image handling. Helpers use libarchive through P/Invoke to build real archives
 * in a per-test temporary folder. The archive classes are then asked to list, pick and extract PNG
 * entries. An ImgCtrl search over that folder checks that each archive adds one image to the
 * comparison. The filter list, the zip sort setting and ImgCtrl.TempPath are static state shared
 * across tests, so each test sets them before use, and Search puts the last two back afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Archive;
using Xunit;

namespace LazyImageDiff.Tests
{
    /// <summary>
    /// zip / 7z の中の画像 (ClsUnZip, Cls7zip と stubs/archiver の libkernel32.so)。書庫は libarchive で作る
    /// </summary>
    public class ArchiveTests : IDisposable
    {
        /// <summary>
        /// libarchive bindings used only to write test archives: a writer is opened, given a header
        /// and data for each entry, then freed.
        /// </summary>
        const string L = "libarchive.so.13";
        [DllImport(L)] static extern IntPtr archive_write_new();
        [DllImport(L)] static extern void archive_write_set_format_zip(IntPtr a);
        [DllImport(L)] static extern void archive_write_set_format_7zip(IntPtr a);
        [DllImport(L)] static extern void archive_write_open_filename(IntPtr a, string path);
        [DllImport(L)] static extern void archive_write_header(IntPtr a, IntPtr e);
        [DllImport(L)] static extern void archive_write_data(IntPtr a, byte[] data, IntPtr size);
        [DllImport(L)] static extern void archive_write_free(IntPtr a);
        [DllImport(L)] static extern IntPtr archive_entry_new();
        [DllImport(L)] static extern void archive_entry_set_pathname_utf8(IntPtr e, string name);
        [DllImport(L)] static extern void archive_entry_set_size(IntPtr e, long size);
        [DllImport(L)] static extern void archive_entry_set_mode(IntPtr e, int mode);
        [DllImport(L)] static extern void archive_entry_free(IntPtr e);

        /// <summary>
        /// Txt serves two roles: an archive entry the PNG filter has to skip, and, saved as
        /// bad.zip, a file with an archive extension that is not an archive.
        /// </summary>
        private static readonly byte[] Txt = System.Text.Encoding.ASCII.GetBytes("not an archive");
        /// <summary>
        /// X and Y split white and black in different directions, so the search test expects them
        /// not to count as similar.
        /// </summary>
        private static readonly byte[] X = Png(true);
        private static readonly byte[] Y = Png(false);
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own empty folder,
        /// which Dispose deletes with all its contents.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "arc" + Guid.NewGuid().ToString("N"));

        public ArchiveTests()
        {
            Directory.CreateDirectory(this._dir);
        }

        public void Dispose()
        {
            Directory.Delete(this._dir, true);
        }

        //左右 (true) または上下に白黒の画像
        private static byte[] Png(bool isLeftRight)
        {
            using (Bitmap bmp = new Bitmap(64, 48))
            using (MemoryStream ms = new MemoryStream())
            {
                // In the 64x48 image, left-right makes columns 0-31 white and 32-63 black;
                // otherwise rows 0-23 are white and 24-47 black.
                for (int y = 0; y < 48; y++)
                    for (int x = 0; x < 64; x++)
                        bmp.SetPixel(x, y, (isLeftRight ? x < 32 : y < 24) ? Color.White : Color.Black);
                // PNG is lossless, so an extracted entry can be compared byte for byte with X.
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        private string Save(string name, byte[] data)
        {
            string path = Path.Combine(this._dir, name);
            File.WriteAllBytes(path, data);
            return path;
        }

        //名前とデータを交互に並べて書庫を作る (.7z なら 7z、ほかは zip)
        private string MakeArchive(string name, params object[] entries)
        {
            string path = Path.Combine(this._dir, name);
            IntPtr a = archive_write_new();
            if (name.EndsWith(".7z")) archive_write_set_format_7zip(a); else archive_write_set_format_zip(a);
            archive_write_open_filename(a, path);
            // entries alternates name and data, so i steps by 2 and entries[i + 1] holds the bytes
            // for the name at entries[i].
            for (int i = 0; i < entries.Length; i += 2)
            {
                byte[] data = (byte[])entries[i + 1];
                IntPtr e = archive_entry_new();
                archive_entry_set_pathname_utf8(e, (string)entries[i]);
                archive_entry_set_size(e, data.Length);
                // 0x81A4 is octal 100644: a regular file with rw-r--r-- permissions.
                archive_entry_set_mode(e, 0x81A4);
                archive_write_header(a, e);
                archive_write_data(a, data, (IntPtr)data.Length);
                archive_entry_free(e);
            }
            // Freeing the writer also closes it, which finishes the archive on disk before the
            // path is returned.
            archive_write_free(a);
            return path;
        }

        private static ClsArcBase Arc(string ext)
        {
            // Any extension other than ".zip" selects the 7z reader.
            return ext == ".zip" ? (ClsArcBase)new ClsUnZip() : new Cls7zip();
        }

        private static string PngFilter()
        {
            // The filter list is global, so it is cleared first; the returned pattern is what
            // GetList and GetFirst match entry names against.
            FileUtil.ClearFillter();
            FileUtil.AddFilter(FileUtil.eFilter.Png);
            return FileUtil.GetArcFilterRexString();
        }

        [Theory]
        [InlineData(".zip")]
        [InlineData(".7z")]
        public void ListsImagesInArchiveOrder(string ext)
        {
            // note.txt comes first and must be dropped. z.png is written before sub/a.PNG, so the
            // expected result shows that entries keep archive order rather than name order, and
            // that a folder path and an uppercase extension still match.
            string arc = this.MakeArchive("m" + ext, "note.txt", Txt, "z.png", X, "sub/a.PNG", Y);
            string filter = PngFilter();
            using (ClsArcBase cls = Arc(ext))
            {
                Assert.Equal(new[] { "z.png", "sub/a.PNG" }, cls.GetList(arc, filter, IntPtr.Zero));
                Assert.Equal("z.png", cls.GetFirst(arc, filter, IntPtr.Zero));
            }
        }

        [Theory]
        [InlineData(".zip")]
        [InlineData(".7z")]
        public void UnPackPutsTheEntryIntoTheFolderWithoutItsPath(string ext)
        {
            // The entry name has a folder part, non-ASCII characters and brackets. The folder
            // out/x does not exist yet, so UnPack is expected to create it and to drop the entry's
            // folder part.
            string arc = this.MakeArchive("m" + ext, "写真/画像[1].png", X, "note.txt", Txt);
            string dir = Path.Combine(this._dir, "out", "x");
            using (ClsArcBase cls = Arc(ext))
            {
                Assert.Equal(0, cls.UnPack(arc, dir, "写真/画像[1].png", IntPtr.Zero));
                Assert.Equal(X, File.ReadAllBytes(Path.Combine(dir, "画像[1].png")));
                // A missing entry returns nonzero and must leave no file behind, so exactly one
                // file is left afterwards.
                Assert.NotEqual(0, cls.UnPack(arc, dir, "no.png", IntPtr.Zero));
                Assert.Equal(1, Directory.GetFiles(dir).Length);
            }
        }

        private ImgCtrl Search(bool isZipSort)
        {
            // IsZipSort and TempPath are process-wide, so their old values are restored in finally
            // even when an assertion fails.
            AppConfig app = Config.GetInstance().AppConfig;
            bool oldSort = app.IsZipSort;
            string oldTemp = ImgCtrl.TempPath;
            try
            {
                //SetFillter と同じ選び方
                app.IsZipSort = isZipSort;
                PngFilter();
                // Archive filters are added only for readers that are installed.
                if (new ClsUnZip().IsInstalled) FileUtil.AddFilter(FileUtil.eFilter.Zip);
                if (new Cls7zip().IsInstalled) FileUtil.AddFilter(FileUtil.eFilter.SevenZip);
                // Extracted archive images go under the test folder, so Dispose removes them.
                ImgCtrl.TempPath = this._dir + "/tmp/";
                ImgCtrl ic = new ImgCtrl();
                using (ManualResetEvent done = new ManualResetEvent(false))
                {
                    // The handler is attached before Search starts so the end signal cannot be
                    // missed; WaitOne fails the test after 60 seconds instead of hanging.
                    ic.SearchEndEvent += () => done.Set();
                    ic.Search(this._dir, false);
                    Assert.True(done.WaitOne(60000));
                }
                return ic;
            }
            finally
            {
                app.IsZipSort = oldSort;
                ImgCtrl.TempPath = oldTemp;
            }
        }

        private static bool Similar(ImgCtrl ic, string a, string b)
        {
            // Returns true when a's diff list has an entry for b's PathID; only a's list is
            // searched, so the order of arguments matters.
            return ic.GetImgData(a).ListImgDiff.Exists(d => d.PathID == ic.GetImgData(b).PathID);
        }

        /// <summary>
        /// Unsorted, the first entry in archive order (z.png, equal to X) stands for m.zip; sorted,
        /// a.png (equal to Y) comes first, so the image m.zip should match switches between x and
        /// y.
        /// </summary>
        [Theory]
        [InlineData(false, "z.png")]
        [InlineData(true, "a.png")]
        public void SearchComparesOneImageOfEachArchive(bool isZipSort, string taken)
        {
            string x = this.Save("x.png", X), y = this.Save("y.png", Y);
            string zip = this.MakeArchive("m.zip", "note.txt", Txt, "z.png", X, "sub/a.png", Y);
            string sz = this.MakeArchive("n.7z", "note.txt", Txt, "b.png", Y);
            this.MakeArchive("none.zip", "note.txt", Txt);
            string bad = this.Save("bad.zip", Txt);

            ImgCtrl ic = this.Search(isZipSort);

            // bad.zip is the only load failure. none.zip has no image and is not counted either,
            // which leaves x, y, m.zip and n.7z as the four entries.
            Assert.Equal(new[] { bad }, ic.LoadFailedImages);
            Assert.Equal(4, ic.ImgDataCount);
            string taken2 = ic.GetImgData(zip).ImgPath;
            Assert.Equal(taken, Path.GetFileName(taken2));
            // ImgPath points at the extracted copy, which must exist on disk.
            Assert.True(File.Exists(taken2));
            Assert.True(Similar(ic, zip, isZipSort ? y : x));
            Assert.True(Similar(ic, sz, y));
            Assert.False(Similar(ic, x, y));
        }
    }
}
