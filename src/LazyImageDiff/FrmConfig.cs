/*
 * Settings dialog over the shared AppConfig. Load copies every setting into its control.
 * SetAppConfig checks that the numeric boxes are filled and then writes every control back into
 * the same AppConfig object. OK calls Config.Save only when SetAppConfig returns null, and Cancel
 * closes without copying anything back. The browse buttons only fill path text boxes.
 */
using System;
using System.Windows.Forms;

namespace LazyImageDiff
{
    /// <summary>
    /// 設定画面
    /// </summary>
    public partial class FrmConfig : Form
    {
        public FrmConfig()
        {
            InitializeComponent();
        }

        private void FrmConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // This is the single shared configuration object, so anything written into it is
                // visible to the rest of the program even before Save.
                AppConfig appConfig = Config.GetInstance().AppConfig;

                //検索
                this.txtDegrade.Text = appConfig.Degrade.ToString();
                this.txtDiffBorder.Text = appConfig.DiffBorder.ToString();
                this.txtWHRateBorder.Text = appConfig.WHRateBorder.ToString();
                this.txtLumBorder.Text = appConfig.LumBorder.ToString();
                this.chkYUV.Checked = appConfig.IsYUV;
                this.chkElimList.Checked = appConfig.IsElimList;
                this.chkFileExistCheckLoad.Checked = appConfig.IsFileExistCheckLoad;

                //優先判別(空は指定なし)
                foreach (ComboBox cmb in new ComboBox[] { this.cmbPriorityDicern1, this.cmbPriorityDicern2, this.cmbPriorityDicern3 })
                {
                    // The blank first item stands for no comparer; stored as "", it makes
                    // DicernFunctions.Get return null.
                    cmb.Items.Add("");
                    // All three combos get the same names, in the order the Functions dictionary
                    // enumerates them.
                    foreach (string name in DicernFunctions.Functions.Keys)
                    {
                        cmb.Items.Add(name);
                    }
                }
                this.cmbPriorityDicern1.SelectedItem = appConfig.PriorityDicern1;
                this.cmbPriorityDicern2.SelectedItem = appConfig.PriorityDicern2;
                this.cmbPriorityDicern3.SelectedItem = appConfig.PriorityDicern3;

                //キャッシュ
                this.chkCash.Checked = appConfig.IsCash;
                this.chkCompress.Checked = appConfig.IsCompress;

                //ファイルの種類
                this.chkSuffixJpg.Checked = appConfig.IsSuffixJpg;
                this.chkSuffixGif.Checked = appConfig.IsSuffixGif;
                this.chkSuffixPng.Checked = appConfig.IsSuffixPng;
                this.chkSuffixBmp.Checked = appConfig.IsSuffixBmp;
                this.chkSuffixZip.Checked = appConfig.IsSuffixZip;
                this.chkSuffixRar.Checked = appConfig.IsSuffixRar;
                this.chkSuffix7z.Checked = appConfig.IsSuffix7z;
                this.chkZipSort.Checked = appConfig.IsZipSort;
                this.chkZipWorkPath.Checked = appConfig.IsZipWorkPath;
                this.txtZipWorkPath.Text = appConfig.ZipWorkPath;

                //表示
                this.chkDispConfMessage.Checked = appConfig.IsDispConfMessage;
                this.chkSearchComplMessage.Checked = appConfig.IsSearchComplMessage;
                this.chkSearchComplSound.Checked = appConfig.IsSearchComplSound;
                this.txtSearchComplSoundPath.Text = appConfig.SearchComplSoundPath;
                this.chkProgressImage.Checked = appConfig.IsProgressImage;
                this.txtProgressImageWait.Text = appConfig.ProgressImageWait.ToString();
                this.txtWideWidth.Text = appConfig.WideWidth.ToString();
                this.txtWideHeight.Text = appConfig.WideHeight.ToString();
                // Mode 0 selects zoom and 1 selects original; any other value leaves both radio
                // buttons unchecked.
                this.rdoPreviewZoom.Checked = appConfig.PreviewMaxSizeMode == 0;
                this.rdoPreviewOriginal.Checked = appConfig.PreviewMaxSizeMode == 1;
                this.chkOuterViewer.Checked = appConfig.IsOuterViewer;
                this.txtOuterViewerPath.Text = appConfig.OuterViewerPath;
            }
            catch (Exception ex)
            {
                // A failure here leaves the controls filled only up to the point of the error, and
                // the form stays open.
                MessageBox.Show("エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。");
                LogOut.WriteTrace(ex, "設定画面オープン");
            }
        }

        /// <summary>
        /// 入力内容を確認し、AppConfigに書き込む。
        /// </summary>
        /// <returns>入力に誤りがあればそのメッセージ、書き込んだ場合はnull</returns>
        internal string SetAppConfig()
        {
            //数値の未入力チェック
            Label[] labels = { this.lblDegrade, this.lblDiffBorder, this.lblWHRateBorder, this.lblLumBorder,
                               this.lblProgressImageWait, this.lblWideWidth, this.lblWideHeight };
            // labels and texts are parallel arrays; an empty txtLumBorder, for example, returns
            // lblLumBorder.Text + "を入力してください。".
            TextBoxNumeric[] texts = { this.txtDegrade, this.txtDiffBorder, this.txtWHRateBorder, this.txtLumBorder,
                                       this.txtProgressImageWait, this.txtWideWidth, this.txtWideHeight };
            for (int i = 0; i < texts.Length; i++)
            {
                // Only emptiness is checked, and it is checked before anything is written. A value
                // that fails to parse below throws after earlier fields have already been
                // assigned, but Save is not reached.
                if (string.IsNullOrEmpty(texts[i].Text))
                {
                    return labels[i].Text + "を入力してください。";
                }
            }

            AppConfig appConfig = Config.GetInstance().AppConfig;

            //検索
            appConfig.Degrade = int.Parse(this.txtDegrade.Text);
            appConfig.DiffBorder = int.Parse(this.txtDiffBorder.Text);
            // double.Parse uses the current culture's decimal separator.
            appConfig.WHRateBorder = double.Parse(this.txtWHRateBorder.Text);
            appConfig.LumBorder = int.Parse(this.txtLumBorder.Text);
            appConfig.IsYUV = this.chkYUV.Checked;
            appConfig.IsElimList = this.chkElimList.Checked;
            appConfig.IsFileExistCheckLoad = this.chkFileExistCheckLoad.Checked;

            //優先判別
            appConfig.PriorityDicern1 = this.cmbPriorityDicern1.Text;
            appConfig.PriorityDicern2 = this.cmbPriorityDicern2.Text;
            appConfig.PriorityDicern3 = this.cmbPriorityDicern3.Text;

            //キャッシュ
            appConfig.IsCash = this.chkCash.Checked;
            appConfig.IsCompress = this.chkCompress.Checked;

            //ファイルの種類
            appConfig.IsSuffixJpg = this.chkSuffixJpg.Checked;
            appConfig.IsSuffixGif = this.chkSuffixGif.Checked;
            appConfig.IsSuffixPng = this.chkSuffixPng.Checked;
            appConfig.IsSuffixBmp = this.chkSuffixBmp.Checked;
            appConfig.IsSuffixZip = this.chkSuffixZip.Checked;
            appConfig.IsSuffixRar = this.chkSuffixRar.Checked;
            appConfig.IsSuffix7z = this.chkSuffix7z.Checked;
            appConfig.IsZipSort = this.chkZipSort.Checked;
            appConfig.IsZipWorkPath = this.chkZipWorkPath.Checked;
            appConfig.ZipWorkPath = this.txtZipWorkPath.Text;

            //表示
            appConfig.IsDispConfMessage = this.chkDispConfMessage.Checked;
            appConfig.IsSearchComplMessage = this.chkSearchComplMessage.Checked;
            appConfig.IsSearchComplSound = this.chkSearchComplSound.Checked;
            appConfig.SearchComplSoundPath = this.txtSearchComplSoundPath.Text;
            appConfig.IsProgressImage = this.chkProgressImage.Checked;
            appConfig.ProgressImageWait = int.Parse(this.txtProgressImageWait.Text);
            appConfig.WideWidth = int.Parse(this.txtWideWidth.Text);
            appConfig.WideHeight = int.Parse(this.txtWideHeight.Text);
            // The reverse of the load mapping: original gives 1 and anything else gives 0.
            appConfig.PreviewMaxSizeMode = this.rdoPreviewOriginal.Checked ? 1 : 0;
            appConfig.IsOuterViewer = this.chkOuterViewer.Checked;
            appConfig.OuterViewerPath = this.txtOuterViewerPath.Text;

            return null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // null means every field was written; any other value is the message naming the
                // empty field.
                string message = this.SetAppConfig();
                if (message != null)
                {
                    MessageBox.Show(message);
                    return;
                }
                // Persists the whole configuration, only after a successful write-back.
                Config.GetInstance().Save();
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。");
                LogOut.WriteTrace(ex, "設定保存");
            }
        }

        /// <summary>
        /// Nothing is copied back, so AppConfig keeps its values unless an earlier OK attempt had
        /// already written them.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnZipWorkPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = "アーカイブの作業フォルダを指定してください。";
                // Opens at the folder currently typed in the box.
                dlg.SelectedPath = this.txtZipWorkPath.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.txtZipWorkPath.Text = dlg.SelectedPath;
                }
            }
        }

        private void btnSearchComplSoundPath_Click(object sender, EventArgs e)
        {
            // The filter string uses the dialog's "description|pattern" pairs.
            this.SelectFile(this.txtSearchComplSoundPath, "WAVファイル(*.wav)|*.wav");
        }

        private void btnOuterViewerPath_Click(object sender, EventArgs e)
        {
            this.SelectFile(this.txtOuterViewerPath, "プログラム(*.exe)|*.exe|すべてのファイル(*.*)|*.*");
        }

        /// <summary>
        /// ファイルを選んでテキストボックスに入れる
        /// </summary>
        private void SelectFile(TextBox txt, string filter)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = filter;
                // Pre-fills the dialog with the current path; the box changes only when the user
                // confirms.
                dlg.FileName = txt.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    txt.Text = dlg.FileName;
                }
            }
        }
    }
}
