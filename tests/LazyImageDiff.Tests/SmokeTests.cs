/*
 * Builds, then disposes, the main search window from each of the two namespaces, checking that
 * each gets an icon.
 */
using Xunit;

//フォームと Config.GetInstance() を共有するので並列に走らせない
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LazyImageDiff.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void MainWindowsOpen()
        {
            using (var f = new LazyImageDiff.FrmLazyImageDiffSearch()) { Assert.NotNull(f.Icon); }
            using (var f = new TestImageSearch.FrmLazyImageDiffSearch()) { Assert.NotNull(f.Icon); }
        }
    }
}
