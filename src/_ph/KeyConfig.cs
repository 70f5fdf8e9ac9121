// 仮置き (placeholder): issue 8 replaces this file.
using System; using System.Collections.Generic; using System.Windows.Forms;
namespace LazyImageDiff {
public class FrmKeyConfig : Form { public static string keyDisp(KeyEventArgs e) { return e.KeyCode.ToString(); } public static void SetKeyInit() {} }
}
