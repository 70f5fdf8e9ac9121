/*
 * Edits the list of file names excluded from searches. Load fills the list box from
 * AppConfig.ExclusionList, and Add and Delete change only the list box. OK replaces the configured
 * list with the box contents and saves it; Cancel discards the edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LazyImageDiff
{
    /// <summary>
    /// 検索除外リスト画面
    /// </summary>
    public partial class FrmExclusion : Form
    {
        public FrmExclusion()
        {
            InitializeComponent();
        }

        private void FrmExclusion_Load(object sender, EventArgs e)
        {
            foreach (string name in Config.GetInstance().AppConfig.ExclusionList)
            {
                this.lstExclusion.Items.Add(name);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            //空や登録済みのファイル名は追加しない
            string name = this.txtFileName.Text;
            // Blank names are ignored, and Items.Contains uses string equality, so "a.jpg" and
            // "A.jpg" both count as distinct entries.
            if (string.IsNullOrEmpty(name) || this.lstExclusion.Items.Contains(name))
            {
                return;
            }
            this.lstExclusion.Items.Add(name);
            this.txtFileName.Text = "";
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            //選択中のファイル名を削除
            for (int i = this.lstExclusion.SelectedIndices.Count - 1; i >= 0; i--)
            {
                // Indices are removed from the highest down so the lower ones stay valid; with 1
                // and 3 selected, 3 goes first and then 1.
                this.lstExclusion.Items.RemoveAt(this.lstExclusion.SelectedIndices[i]);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> list = new List<string>();
                foreach (string name in this.lstExclusion.Items)
                {
                    list.Add(name);
                }
                Config cons = Config.GetInstance();
                // The configured list is replaced wholesale, so the saved order follows the list
                // box.
                cons.AppConfig.ExclusionList = list;
                cons.Save();
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。");
                LogOut.WriteTrace(ex, "検索除外リスト保存");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
