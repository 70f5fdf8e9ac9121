/*
 * Comparison signature taking two ImgData values and returning an int.
 */
namespace LazyImageDiff
{
    public delegate int DicernCompare(ImgData leftImg, ImgData rightImg);
}
