/*
 * Drives a duplicate-image search over a chosen folder and lets the user mark images for deletion.
 * A search is started on ImgCtrl, a timer polls its progress, and once the controller's end event
 * sets a flag, the tick handler pulls the results and lists each image that has similar images.
 * Selecting a listed image fills the grid and four thumbnails with its matches, sorted by
 * difference, and shows one match on the right. Marked images collect in _lstDelImg, keyed by full
 * path. The delete list dialog then prunes both the controller and the result list. Paths are
 * shown with the search folder prefix cut off and rebuilt by concatenating _searchPath before use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace TestImageSearch
{
    public partial class FrmLazyImageDiffSearch : Form
    {
        // 削除画像リスト
        private Dictionary<string, ImgData> _lstDelImg = new Dictionary<string, ImgData>();

        #region フィールド
        /// <summary>比較画像データリスト</summary>
        private List<ImgData> _listImgData;
        /// <summary>コントローラ</summary>
        private ImgCtrl _imgCtrl;
        //サムネイル表示用ピクチャボックスリスト
        private List<PictureBox> _picList;
        // サムネイル表示用削除済みラベルリスト
        private List<Label> _lblThmbList;
        //タイマー停止フラグ
        private bool _TimerStop;
        // グリッド構築フラグ
        private bool m_GridSetFlag = false;
        //画像表示フォーム
        private FormImageView _frmImageView1, _frmImageView2;
        //検索したフォルダ（結果のパスはこれを基にする）
        private string _searchPath;
        #endregion

        //------------------------------------------------------------
        #region コンストラクター
        //------------------------------------------------------------
        public FrmLazyImageDiffSearch()
        {
            // The thumbnail and "deleted" label lists are filled in the same order, so index i of
            // one matches index i of the other. This order also matches the Tag values "0" to "3"
            // that pictureBox_Click reads and the grid row each thumbnail shows.
            InitializeComponent();
            this._picList = new List<PictureBox>();
            this._picList.Add(this.picThmb1);
            this._picList.Add(this.picThmb2);
            this._picList.Add(this.picThmb3);
            this._picList.Add(this.picThmb4);
            //削除済みラベルリスト
            this._lblThmbList = new List<Label>();
            this._lblThmbList.Add(this.lblThmb1Del);
            this._lblThmbList.Add(this.lblThmb2Del);
            this._lblThmbList.Add(this.lblThmb3Del);
            this._lblThmbList.Add(this.lblThmb4Del);

            this._listImgData = new List<ImgData>();
            this._imgCtrl = new ImgCtrl();

            // The handler only raises a flag; timer1_Tick is what reacts to it, so search results
            // are read from the timer handler rather than from the event itself.
            this._imgCtrl.SearchEndEvent += new ImgCtrl.SearchEndEventHandler(_imgCtrl_SearchEndEvent);

        }
        private void Form1_Load(object sender, EventArgs e)
        {
            AppConfig appConfig = Config.GetInstance().AppConfig;

            this.lblPath.Text = appConfig.LoadPath;
            this.lblImgCount.Text = "";
            this.lblImgMaxCount.Text = "";
            this.txtThreshold.Text = appConfig.DiffBorder.ToString();
            this.txtAR.Text = appConfig.WHRateBorder.ToString();

            // NumericUpDown throws ArgumentOutOfRangeException when Value is outside its range, so
            // a stored Degrade outside 3–5 or a Resolution outside 3–7 makes loading fail here.
            this.udDegrade.Value = appConfig.Degrade;
            this.udResolution.Value = appConfig.Resolution;

            this.InitCtrl();

        }
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops any running search before the settings are saved.
            this._imgCtrl.Stop();

            Config conf = Config.GetInstance();
            conf.AppConfig.LoadPath = this.lblPath.Text;

            conf.AppConfig.Degrade = (int)this.udDegrade.Value;
            conf.AppConfig.Resolution = (int)this.udResolution.Value;
            double ar;
            // Text that does not parse leaves the previously stored value unchanged instead of
            // overwriting it.
            if (Double.TryParse(this.txtAR.Text, out ar))
            {
                conf.AppConfig.WHRateBorder = ar;
            }
            int threshold;
            if (int.TryParse(this.txtThreshold.Text, out threshold))
            {
                conf.AppConfig.DiffBorder = threshold;
            }

            conf.Save();

        }
        #endregion

        #region 検索処理関連
        //------------------------------------------------------------
        // 検索処理関連
        //------------------------------------------------------------
        /// <summary>
        /// コントロール に関る初期化処理
        /// </summary>
        private void InitCtrl()
        {
            // Clears the list, grid, info panels, thumbnails, deleted labels and both large
            // pictures, but leaves _listImgData and _lstDelImg alone; callers clear or rebuild
            // those themselves.
            this.listBox1.Items.Clear();
            this.dgvRight.Rows.Clear();
            this.ucImgInfo1.Clear();
            this.ucImgInfo2.Clear();

            for (int i = 0; i < this._picList.Count; i++)
            {
                this._picList[i].Image = null;
                this._lblThmbList[i].Visible = false;
            }

            this.picLeft.Image = null;
            this.picRight.Image = null;

        }

        /// <summary>
        /// 画像フォルダ を選択するフォルダダイアログを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = "画像フォルダを指定してください。";
                dlg.ShowNewFolderButton = false;

                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                this.lblPath.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// 検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The button toggles between start and stop, and its caption is the only state that
            // says which mode it is in.
            if (this.btnSearch.Text == "検索")
            {
                // 検索
                if (String.IsNullOrEmpty(this.lblPath.Text))
                {
                    return;
                }
                this.InitCtrl();

                // 前回の検索をクリア　
                this._imgCtrl.Clear();
                // _listImgData must stay index-aligned with listBox1.Items, so both are emptied
                // before a new search; InitCtrl has already cleared the list box.
                this._listImgData.Clear();

                int threshold;
                // A threshold or ratio that fails to parse is not sent, so the controller keeps
                // whatever value it had from before.
                if (int.TryParse(this.txtThreshold.Text, out threshold))
                {
                    this._imgCtrl.DiffBorder = threshold;
                }

                double ar;
                if (Double.TryParse(this.txtAR.Text, out ar))
                {
                    this._imgCtrl.WHRate = ar;
                }
                this._imgCtrl.Degrade = (int)this.udDegrade.Value;
                this._imgCtrl.Resolution = (int)this.udResolution.Value;
                // Captured before Search so that every later Substring(trim) and concatenation
                // uses the folder the results came from, even if lblPath changes afterwards.
                this._searchPath = this.lblPath.Text;
                this._imgCtrl.Search(this.lblPath.Text);

                // MaxCount is read right after Search is called and shown as the denominator of
                // the progress display.
                this.lblImgMaxCount.Text = this._imgCtrl.MaxCount.ToString();

                this.timer1.Enabled = true;

                this.btnSearch.Text = "ストップ";

            }
            else
            {
                this._imgCtrl.Stop();
                this.btnSearch.Text = "検索";
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Progress is updated on every tick; results are collected only after SearchEndEvent
            // has set _TimerStop.
            int cnt = this._imgCtrl.NowCount;
            this.lblImgCount.Text = cnt.ToString();

            // 処理結果を取得
            if (!this._TimerStop)
            {
                return;
            }
            // The timer is disabled and the flag reset first, so the results are gathered only
            // once per search.
            this.timer1.Enabled = false;
            this._TimerStop = false;

            List<ImgData> disp = this._imgCtrl.GetImgDataList();
            // Strips the folder prefix for display; for example, with _searchPath "D:\pics",
            // "D:\pics\a\b.jpg" is listed as "\a\b.jpg".
            int trim = this._searchPath.Length;
            foreach (ImgData temp in disp)
            {
                // Images with no similar images are skipped, and each added entry goes to
                // _listImgData and listBox1 together, which keeps their indexes aligned.
                if (temp.ListImgDiff.Count > 0)
                {
                    this._listImgData.Add(temp);
                    string path = temp.Path;
                    this.listBox1.Items.Add(path.Substring(trim));
                }
            }

            this.btnSearch.Text = "検索";
            if (this.listBox1.Items.Count > 0)
            {
                // Selecting the first entry raises SelectedIndexChanged, which fills the grid and
                // the pictures for it.
                this.listBox1.SelectedIndex = 0;
                this.listBox1.Focus();
            }

        }
        /// <summary>
        /// Only sets the flag polled by timer1_Tick; it does not touch any control.
        /// </summary>
        private void _imgCtrl_SearchEndEvent()
        {
            this._TimerStop = true;
        }
        #endregion

        #region 画像表示
        //-----------------------------------------------------------
        // 画像表示
        //-----------------------------------------------------------
        /// <summary>
        /// 結果画像を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The thumbnails are reset first so that leftover images or deleted labels from
                // the previous selection never stay visible when the new entry has fewer than four
                // matches.
                for (int i = 0; i < this._picList.Count; i++)
                {
                    this._picList[i].Image = null;
                    this._lblThmbList[i].Visible = false;
                }
                this.picRight.Image = null;
                int selectedIndex = this.listBox1.SelectedIndex;
                if (selectedIndex < 0)
                {
                    return;
                }

                // Relies on _listImgData being index-aligned with listBox1.Items.
                ImgData temp = this._listImgData[selectedIndex];

                // 2カ所同時に非同期ローディング
                this.picLeft.LoadAsync(temp.Path);
                this.ucImgInfo1.SetImgData(temp);
                this.ucImgInfo2.Clear();
                // Sorting in place changes the stored order, so the grid rows and thumbnails both
                // follow this sorted order.
                temp.ListImgDiff.Sort();

                // 一時停止
                this.m_GridSetFlag = true;

                // While m_GridSetFlag is true, dataGridView1_RowEnter returns at once, so adding
                // rows does not load the right picture once per row.
                this.dgvRight.Rows.Clear();
                int index = 0;
                int trim = this._searchPath.Length;
                foreach (ImgDiff imgDiff in temp.ListImgDiff)
                {
                    int row = this.dgvRight.Rows.Add();

                    // ソート済のリストから Diff 小　から追加する
                    this.dgvRight.Rows[row].Cells["colCount"].Value = imgDiff.Diff;
                    this.dgvRight.Rows[row].Cells["colPath"].Value = imgDiff.Path.Substring(trim);
                    // Only the first four matches, the smallest differences after sorting, get a
                    // thumbnail; thumbnail i shows grid row i.
                    if (index < this._picList.Count)
                    {
                        this._picList[index].LoadAsync(imgDiff.Path);
                        
                        // A thumbnail gets its deleted label when that match's full path has
                        // already been marked for deletion.
                        if (this._lstDelImg.ContainsKey(imgDiff.Path))
                        {
                            this._lblThmbList[index].Visible = true;
                        }
                    }
                    index++;
                }
                this.m_GridSetFlag = false;

                // Once filling is done, the first match is shown directly, because the RowEnter
                // events raised while adding rows were suppressed.
                if (index > 0)
                {
                    this.RightImageDisp(0);
                }
            }
            catch (Exception er)
            {
                System.Diagnostics.Trace.WriteLine("listBox1_SelectedIndexChanged Err:" + er.Message);
                // The flag is reset here too, so an exception while filling the grid does not
                // leave RowEnter disabled.
                this.m_GridSetFlag = false;
            }
        }
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.m_GridSetFlag == true)
            {
                return;
            }
            this.RightImageDisp(e.RowIndex);

        }
        /// <summary>
        /// DataGridView select rowindex
        /// </summary>
        /// <param name="index"></param>
        private void RightImageDisp(int index)
        {
            try
            {
                if (index < 0)
                {
                    return;
                }
                // Rebuilds the full path by putting the search folder back in front of the
                // relative path shown in the grid.
                string fileName = this._searchPath + (string)this.dgvRight.Rows[index].Cells["colPath"].Value;
                if (String.IsNullOrEmpty(fileName))
                {
                    return;
                }
                this.picRight.LoadAsync(fileName);

                // The match's details come from the controller's data rather than from a newly
                // loaded file.
                ImgData data = this._imgCtrl.GetImgData(fileName);

                this.ucImgInfo2.SetImgData(data);
                // CompDiff is called in both directions so each info panel can compare itself
                // against the other.
                this.ucImgInfo1.CompDiff(this.ucImgInfo2);
                this.ucImgInfo2.CompDiff(this.ucImgInfo1);

            }
            catch (Exception er)
            {
                System.Diagnostics.Trace.WriteLine("RightImageDisp Err:" + er.Message);
            }
        }
        
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            // At most one left viewer is open at a time; a second double-click while it exists
            // does nothing.
            if(this._frmImageView1 != null && !this._frmImageView1.IsDisposed)
            {
                return;
            }
            int index = this.listBox1.SelectedIndex;
            if (index < 0)
            {
                return;
            }

            ImgData temp = this._listImgData[index];
            this._frmImageView1 = new FormImageView(temp);
            this._frmImageView1.Top = this.Top + 50;
            // Lines up the viewer's right edge with picLeft's right edge; for example, picLeft at
            // Left 14 and width 240 gives this.Left + 254 minus the viewer width.
            this._frmImageView1.Left = this.Left + this.picLeft.Left + this.picLeft.Width - this._frmImageView1.GetSize().Width;
            this._frmImageView1.Show(this);
        }
        private void pictureBox2_DoubleClick(object sender, EventArgs e)
        {
            if (this._frmImageView2 != null && !this._frmImageView2.IsDisposed)
            {
                return;
            }
            if (this.dgvRight.SelectedRows.Count == 0)
            {
                return;
            }
            string fileName = this._searchPath + (string)this.dgvRight.SelectedRows[0].Cells["colPath"].Value;
            if (String.IsNullOrEmpty(fileName))
            {
                return;
            }
            // Unlike RightImageDisp, this builds a new ImgData from the file and loads it, instead
            // of asking the controller.
            ImgData temp = new ImgData(fileName);
            temp.LoadImage(false);
            this._frmImageView2 = new FormImageView(temp);

            // When the left viewer is open, the right one is placed next to it with the same
            // client size, so the two images can be compared side by side.
            if (this._frmImageView1 != null && !this._frmImageView1.IsDisposed)
            {
                this._frmImageView2.Top = this._frmImageView1.Top;
                this._frmImageView2.Left = this._frmImageView1.Left + this._frmImageView1.Width;
                this._frmImageView2.SetSize(this._frmImageView1.ClientSize);
            }
            else
            {
                this._frmImageView2.Top = this.Top + 50;
                this._frmImageView2.Left = this.Left + this.picRight.Left;
            }

            this._frmImageView2.Show(this);

        }
        private void pictureBox_Click(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            // A thumbnail only reacts once it holds an image; its Tag gives the grid row to
            // select, which then raises RowEnter and shows that match on the right.
            if (pic.Image != null)
            {
                int index = int.Parse((string)pic.Tag);
                this.dgvRight.CurrentCell = this.dgvRight[0, index];
            }
        }
        #endregion

        #region 移動・削除
        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // The Left key marks the right image and the Right key marks the left image, as the
            // code is written; Handled stops the list box from also acting on the key.
            switch ( e.KeyCode)
            {
                case Keys.Left:
                    e.Handled = true;
                    this.cTSMenuItemRightDel_Click(null,null);
                    break;
                case Keys.Right:
                    e.Handled = true;
                    this.cTSMenuItemLeftDel_Click(null, null);
                    break;
            }
        }
        /// <summary>
        /// 左画像　削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cTSMenuItemLeftDel_Click(object sender, EventArgs e)
        {
            int index = this.listBox1.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            ImgData src = this._listImgData[index];

            string path = src.Path;
            // An image already in the delete list is not asked about again.
            if (this._lstDelImg.ContainsKey(path))
            {
                return;
            }
            
            if (MessageBox.Show("左の画像を削除します。よろしいですか？", "削除確認", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                this._lstDelImg.Add(src.Path, src);
                src.IsDelete = true;
            }
            // Rebuilds the current view, whether or not the deletion was confirmed, so the deleted
            // labels reflect the updated list.
            listBox1_SelectedIndexChanged(null, null);

        }
        /// <summary>
        /// 右画像　削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cTSMenuItemRightDel_Click(object sender, EventArgs e)
        {
            if (this.dgvRight.SelectedRows.Count == 0)
            {
                return;
            }
            string fileName = this._searchPath + (string)this.dgvRight.SelectedRows[0].Cells["colPath"].Value;

            // The delete list is keyed by full path, so the rebuilt grid path is checked before
            // asking for confirmation.
            if (this._lstDelImg.ContainsKey(fileName))
            {
                return;
            }
            if (MessageBox.Show("右の画像を削除します。よろしいですか？", "削除確認", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Looks up the controller's ImgData for the path so that the same object is stored
                // and flagged.
                ImgData data = this._imgCtrl.GetImgData(fileName);

                this._lstDelImg.Add(data.Path, data);
                data.IsDelete = true;
            }
            listBox1_SelectedIndexChanged(null, null);

        }
        /// <summary>
        /// 削除リスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this._lstDelImg.Count == 0)
            {
                return;
            }
            using (FrmDeleteList frmDel = new FrmDeleteList(this._searchPath, this._lstDelImg))
            {
                frmDel.ShowDialog(this);
                int trim = this._searchPath.Length;

                // Unless the dialog was cancelled, the list is rebuilt from _listImgData, with
                // marked images taken out of every entry's match list.
                if(frmDel.Result != FrmDeleteList.DelResult.Cancel)
                {
                    this.InitCtrl();
                    foreach (ImgData temp in this._listImgData)
                    {
                        // ディフ対象を取得　
                        List<ImgDiff> rmDiffLst = new List<ImgDiff>();
                        foreach (ImgDiff diff in temp.ListImgDiff)
                        {
                            if (this._lstDelImg.ContainsKey(diff.Path))
                            {
                                rmDiffLst.Add(diff);
                            }
                        }
                        // ディフ対象を削除リストから外す
                        foreach (ImgDiff rmDiff in rmDiffLst)
                        {
                            temp.ListImgDiff.Remove(rmDiff);
                        }

                        // An entry stays listed only while it still has matches and was not itself
                        // marked.
                        if (temp.ListImgDiff.Count > 0
                            && temp.IsDelete == false)
                        {
                            // 類似画像がなくなった場合　あるいは自己削除の場合はリストに載せない
                            string path = temp.Path;
                            this.listBox1.Items.Add(path.Substring(trim));
                        }
                        else
                        {
                            // Every unlisted entry ends up in _lstDelImg, which means the removal
                            // loop below takes it out of _listImgData; this keeps _listImgData
                            // aligned with the rebuilt listBox1.
                            if (this._lstDelImg.ContainsKey(temp.Path) == false)
                            {
                                // 表示ファイルが削除リストに載っていない場合は　、マッチング対象から外して同時に削除を可能とする
                                this._lstDelImg.Add(temp.Path, temp);
                            }
                        }
                    }
                    // Removes each marked path from the controller and from the result list;
                    // entries that are not in _listImgData are simply not found by Remove.
                    foreach (KeyValuePair<string, ImgData> kvp in this._lstDelImg)
                    {
                        this._imgCtrl.Remove(kvp.Key);
                        this._listImgData.Remove(kvp.Value);
                    }
                    // The delete list is emptied once it has been applied, so marks do not carry
                    // over to the next round.
                    this._lstDelImg.Clear();
                    if (this.listBox1.Items.Count > 0)
                    {
                        this.listBox1.SelectedIndex = 0;
                    }
                }
            }
               
                
        }
        #endregion

    }
}
