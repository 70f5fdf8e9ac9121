/*
 * Bulk-delete dialog that settles similar-image pairs automatically. The constructor turns the
 * three priority names in AppConfig into an ordered chain of comparers. AddDeleteList walks each
 * source image's ImgDiff entries, keeps those within the difference threshold, and lets
 * DicernFunctions.Compare pick which image of each pair to drop. The loser goes into
 * ImgCtrl.DeleteList, which is shared with the rest of the program, and is flagged IsDelete;
 * nothing is removed from disk here. Load shows the chain and the configured threshold, and Exec
 * validates the input before running.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LazyImageDiff
{
    /// <summary>
    /// 一括削除画面。優先順位で残す画像を決め、残さない方を削除リストに入れる。
    /// </summary>
    public partial class FrmAutoDelete : Form
    {
        #region フィールド
        private ImgCtrl _imgCtrl;                       //サーチオブジェクト
        private List<ImgData> _listImgData;             //比較元画像一覧
        /// <summary>
        /// The comparers in priority order; the first one that tells a pair apart decides the
        /// result.
        /// </summary>
        private List<DicernCompare> _listDicern;        //優先判別関数(優先順)
        /// <summary>
        /// Parallel to _listDicern: index i names the comparer at index i, and is used only for
        /// display.
        /// </summary>
        private List<string> _listDicernName;           //優先判別関数の名前
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="imgCtrl">サーチオブジェクト</param>
        /// <param name="listImgData">比較元画像一覧</param>
        public FrmAutoDelete(ImgCtrl imgCtrl, List<ImgData> listImgData)
        {
            InitializeComponent();
            this._imgCtrl = imgCtrl;
            this._listImgData = listImgData;

            //設定の優先順位から判別関数を取得
            AppConfig appConfig = Config.GetInstance().AppConfig;
            this._listDicern = new List<DicernCompare>();
            this._listDicernName = new List<string>();
            foreach (string name in new string[] { appConfig.PriorityDicern1, appConfig.PriorityDicern2, appConfig.PriorityDicern3 })
            {
                // Empty or unknown names return null and are skipped, so the chain holds 0 to 3
                // entries and gaps close up; setting only 1 and 3 yields two entries.
                DicernCompare func = DicernFunctions.Get(name);
                if (func != null)
                {
                    this._listDicern.Add(func);
                    this._listDicernName.Add(name);
                }
            }
        }

        #region メソッド
        /// <summary>
        /// 差異値以下の組を優先順位で判定し、残さない方を削除リストに追加する。
        /// 削除リストにある画像の組と、判定できない組はそのまま。
        /// </summary>
        /// <param name="diffBorder">差異値</param>
        /// <returns>削除リストに追加した画像数</returns>
        internal int AddDeleteList(int diffBorder)
        {
            int count = 0;
            foreach (ImgData srcImg in this._listImgData)
            {
                foreach (ImgDiff diff in srcImg.ListImgDiff)
                {
                    // Once the source image itself is marked for deletion, its remaining pairs are
                    // left alone; break exits only the inner loop.
                    if (this._imgCtrl.DeleteList.ContainsKey(srcImg.PathID))
                    {
                        break;
                    }
                    // The border is inclusive: with 10, a diff of 10 is judged and 11 is skipped.
                    // Partners already marked for deletion are not judged again.
                    if (diff.Diff > diffBorder || this._imgCtrl.DeleteList.ContainsKey(diff.PathID))
                    {
                        continue;
                    }

                    ImgData simImg = this._imgCtrl.GetImgData(diff.PathID);
                    // A positive result favours the left image (the source), so the similar image
                    // is the one deleted.
                    int ret = DicernFunctions.Compare(this._listDicern, srcImg, simImg);
                    if (ret == 0)
                    {
                        //判定できないので利用者に任せる
                        continue;
                    }

                    //削除リストに追加
                    ImgData delImg = ret > 0 ? simImg : srcImg;
                    // The two ContainsKey checks above keep this key from already being in the
                    // list when Add runs.
                    this._imgCtrl.DeleteList.Add(delImg.PathID, delImg);
                    delImg.IsDelete = true;
                    // Counts images added, which the message in btnExec_Click reports.
                    count++;
                }
            }
            return count;
        }
        #endregion

        #region イベント
        private void FrmAutoDelete_Load(object sender, EventArgs e)
        {
            if (this._listDicernName.Count == 0)
            {
                this.lblPriority.Text = "未設定";
            }
            else
            {
                this.lblPriority.Text = "";
                for (int i = 0; i < this._listDicernName.Count; i++)
                {
                    // Builds a numbered list, for example "1. 解像度\r\n2. ファイルサイズ\r\n".
                    this.lblPriority.Text += (i + 1) + ". " + this._listDicernName[i] + "\r\n";
                }
            }
            this.txtDiff.Text = Config.GetInstance().AppConfig.DiffBorder.ToString();
        }

        private void btnExec_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty chain every Compare returns 0, so running would mark nothing; the
                // user is sent to the settings screen instead.
                if (this._listDicern.Count == 0)
                {
                    MessageBox.Show("優先順位が設定されていません。\r\n設定画面で選択してください。");
                    return;
                }
                if (string.IsNullOrEmpty(this.txtDiff.Text))
                {
                    MessageBox.Show("差異値を入力してください。");
                    return;
                }

                // Text that isn't an integer makes int.Parse throw; the catch below shows a
                // message and logs it.
                int count = this.AddDeleteList(int.Parse(this.txtDiff.Text));
                MessageBox.Show(count + "件の画像を削除リストに追加しました。\r\n削除リストで確認して削除してください。");
                this.Close();
            }
            catch (Exception ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(ex, "一括削除");
            }
        }
        #endregion
    }
}
