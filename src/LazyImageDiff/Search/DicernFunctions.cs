/*
 * Named rules for choosing which of two similar images to keep, looked up by the names stored in
 * the priority settings. Each rule compares left against right: positive keeps left, negative
 * keeps right, and zero is a tie. Compare chains the rules in priority order and stops at the
 * first one that is not a tie.
 */
using System.Collections.Generic;

namespace LazyImageDiff
{
    /// <summary>
    /// 優先判別関数の一覧。AppConfig.PriorityDicern1～3 に保存する名前で引く。
    /// 正の値なら左の画像、負の値なら右の画像を残す。0 は同等。
    /// </summary>
    public static class DicernFunctions
    {
        /// <summary>
        /// 名前と関数の一覧(表示順)
        /// </summary>
        public static readonly Dictionary<string, DicernCompare> Functions = new Dictionary<string, DicernCompare>()
        {
            { "解像度", Resolution },
            { "ファイルサイズ", FileSize },
            { "更新日時", LastUpdate },
        };

        /// <summary>
        /// 画素数の多い方を残す
        /// </summary>
        public static int Resolution(ImgData leftImg, ImgData rightImg)
        {
            // The long casts stop large images overflowing int; 50000×50000 is 2.5 billion.
            return ((long)leftImg.Width * leftImg.Height).CompareTo((long)rightImg.Width * rightImg.Height);
        }

        /// <summary>
        /// ファイルサイズの大きい方を残す
        /// </summary>
        public static int FileSize(ImgData leftImg, ImgData rightImg)
        {
            // CompareTo gives only a sign, not necessarily ±1, so callers test against zero.
            return leftImg.FileSize.CompareTo(rightImg.FileSize);
        }

        /// <summary>
        /// 更新日時の新しい方を残す
        /// </summary>
        public static int LastUpdate(ImgData leftImg, ImgData rightImg)
        {
            // The newer timestamp compares greater, so the newer image is kept.
            return leftImg.LastUpdate.CompareTo(rightImg.LastUpdate);
        }

        /// <summary>
        /// 名前から関数を取得する。空や未知の名前は null。
        /// </summary>
        public static DicernCompare Get(string name)
        {
            DicernCompare func;
            // The empty check comes first because TryGetValue throws on a null key.
            if (string.IsNullOrEmpty(name) || !Functions.TryGetValue(name, out func))
            {
                return null;
            }
            return func;
        }

        /// <summary>
        /// 最初に差のついた関数で判定する。どれも差がなければ 0。
        /// </summary>
        public static int Compare(List<DicernCompare> list, ImgData leftImg, ImgData rightImg)
        {
            // An empty list returns 0, which leaves every pair undecided.
            foreach (DicernCompare func in list)
            {
                int ret = func(leftImg, rightImg);
                if (ret != 0)
                {
                    return ret;
                }
            }
            return 0;
        }
    }
}
