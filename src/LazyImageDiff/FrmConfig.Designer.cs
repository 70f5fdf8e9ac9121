namespace LazyImageDiff
{
    partial class FrmConfig
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpSearch = new System.Windows.Forms.GroupBox();
            this.lblDegrade = new System.Windows.Forms.Label();
            this.txtDegrade = new LazyImageDiff.TextBoxNumeric();
            this.lblDiffBorder = new System.Windows.Forms.Label();
            this.txtDiffBorder = new LazyImageDiff.TextBoxNumeric();
            this.lblWHRateBorder = new System.Windows.Forms.Label();
            this.txtWHRateBorder = new LazyImageDiff.TextBoxNumeric();
            this.lblLumBorder = new System.Windows.Forms.Label();
            this.txtLumBorder = new LazyImageDiff.TextBoxNumeric();
            this.chkYUV = new System.Windows.Forms.CheckBox();
            this.chkElimList = new System.Windows.Forms.CheckBox();
            this.chkFileExistCheckLoad = new System.Windows.Forms.CheckBox();
            this.grpPriorityDicern = new System.Windows.Forms.GroupBox();
            this.lblPriorityDicern1 = new System.Windows.Forms.Label();
            this.cmbPriorityDicern1 = new System.Windows.Forms.ComboBox();
            this.lblPriorityDicern2 = new System.Windows.Forms.Label();
            this.cmbPriorityDicern2 = new System.Windows.Forms.ComboBox();
            this.lblPriorityDicern3 = new System.Windows.Forms.Label();
            this.cmbPriorityDicern3 = new System.Windows.Forms.ComboBox();
            this.grpCash = new System.Windows.Forms.GroupBox();
            this.chkCash = new System.Windows.Forms.CheckBox();
            this.chkCompress = new System.Windows.Forms.CheckBox();
            this.grpFileType = new System.Windows.Forms.GroupBox();
            this.chkSuffixJpg = new System.Windows.Forms.CheckBox();
            this.chkSuffixGif = new System.Windows.Forms.CheckBox();
            this.chkSuffixPng = new System.Windows.Forms.CheckBox();
            this.chkSuffixBmp = new System.Windows.Forms.CheckBox();
            this.chkSuffixZip = new System.Windows.Forms.CheckBox();
            this.chkSuffixRar = new System.Windows.Forms.CheckBox();
            this.chkSuffix7z = new System.Windows.Forms.CheckBox();
            this.chkZipSort = new System.Windows.Forms.CheckBox();
            this.chkZipWorkPath = new System.Windows.Forms.CheckBox();
            this.txtZipWorkPath = new System.Windows.Forms.TextBox();
            this.btnZipWorkPath = new System.Windows.Forms.Button();
            this.grpDisp = new System.Windows.Forms.GroupBox();
            this.chkDispConfMessage = new System.Windows.Forms.CheckBox();
            this.chkSearchComplMessage = new System.Windows.Forms.CheckBox();
            this.chkSearchComplSound = new System.Windows.Forms.CheckBox();
            this.txtSearchComplSoundPath = new System.Windows.Forms.TextBox();
            this.btnSearchComplSoundPath = new System.Windows.Forms.Button();
            this.chkProgressImage = new System.Windows.Forms.CheckBox();
            this.lblProgressImageWait = new System.Windows.Forms.Label();
            this.txtProgressImageWait = new LazyImageDiff.TextBoxNumeric();
            this.lblWideWidth = new System.Windows.Forms.Label();
            this.txtWideWidth = new LazyImageDiff.TextBoxNumeric();
            this.lblWideHeight = new System.Windows.Forms.Label();
            this.txtWideHeight = new LazyImageDiff.TextBoxNumeric();
            this.lblPreviewMaxSizeMode = new System.Windows.Forms.Label();
            this.rdoPreviewZoom = new System.Windows.Forms.RadioButton();
            this.rdoPreviewOriginal = new System.Windows.Forms.RadioButton();
            this.chkOuterViewer = new System.Windows.Forms.CheckBox();
            this.txtOuterViewerPath = new System.Windows.Forms.TextBox();
            this.btnOuterViewerPath = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpSearch.SuspendLayout();
            this.grpPriorityDicern.SuspendLayout();
            this.grpCash.SuspendLayout();
            this.grpFileType.SuspendLayout();
            this.grpDisp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSearch
            // 
            this.grpSearch.Controls.Add(this.chkFileExistCheckLoad);
            this.grpSearch.Controls.Add(this.chkElimList);
            this.grpSearch.Controls.Add(this.chkYUV);
            this.grpSearch.Controls.Add(this.txtLumBorder);
            this.grpSearch.Controls.Add(this.lblLumBorder);
            this.grpSearch.Controls.Add(this.txtWHRateBorder);
            this.grpSearch.Controls.Add(this.lblWHRateBorder);
            this.grpSearch.Controls.Add(this.txtDiffBorder);
            this.grpSearch.Controls.Add(this.lblDiffBorder);
            this.grpSearch.Controls.Add(this.txtDegrade);
            this.grpSearch.Controls.Add(this.lblDegrade);
            this.grpSearch.Location = new System.Drawing.Point(12, 12);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new System.Drawing.Size(290, 195);
            this.grpSearch.TabIndex = 11;
            this.grpSearch.TabStop = false;
            this.grpSearch.Text = "検索";
            // 
            // lblDegrade
            // 
            this.lblDegrade.AutoSize = true;
            this.lblDegrade.Location = new System.Drawing.Point(12, 22);
            this.lblDegrade.Name = "lblDegrade";
            this.lblDegrade.Size = new System.Drawing.Size(61, 12);
            this.lblDegrade.TabIndex = 0;
            this.lblDegrade.Text = "分解レベル";
            // 
            // txtDegrade
            // 
            this.txtDegrade.Location = new System.Drawing.Point(190, 19);
            this.txtDegrade.Name = "txtDegrade";
            this.txtDegrade.Size = new System.Drawing.Size(80, 19);
            this.txtDegrade.TabIndex = 1;
            // 
            // lblDiffBorder
            // 
            this.lblDiffBorder.AutoSize = true;
            this.lblDiffBorder.Location = new System.Drawing.Point(12, 47);
            this.lblDiffBorder.Name = "lblDiffBorder";
            this.lblDiffBorder.Size = new System.Drawing.Size(61, 12);
            this.lblDiffBorder.TabIndex = 2;
            this.lblDiffBorder.Text = "差分の閾値";
            // 
            // txtDiffBorder
            // 
            this.txtDiffBorder.Location = new System.Drawing.Point(190, 44);
            this.txtDiffBorder.Name = "txtDiffBorder";
            this.txtDiffBorder.Size = new System.Drawing.Size(80, 19);
            this.txtDiffBorder.TabIndex = 3;
            // 
            // lblWHRateBorder
            // 
            this.lblWHRateBorder.AutoSize = true;
            this.lblWHRateBorder.Location = new System.Drawing.Point(12, 72);
            this.lblWHRateBorder.Name = "lblWHRateBorder";
            this.lblWHRateBorder.Size = new System.Drawing.Size(73, 12);
            this.lblWHRateBorder.TabIndex = 4;
            this.lblWHRateBorder.Text = "縦横比の閾値";
            // 
            // txtWHRateBorder
            // 
            this.txtWHRateBorder.IsFloat = true;
            this.txtWHRateBorder.Location = new System.Drawing.Point(190, 69);
            this.txtWHRateBorder.Name = "txtWHRateBorder";
            this.txtWHRateBorder.Size = new System.Drawing.Size(80, 19);
            this.txtWHRateBorder.TabIndex = 5;
            // 
            // lblLumBorder
            // 
            this.lblLumBorder.AutoSize = true;
            this.lblLumBorder.Location = new System.Drawing.Point(12, 97);
            this.lblLumBorder.Name = "lblLumBorder";
            this.lblLumBorder.Size = new System.Drawing.Size(73, 12);
            this.lblLumBorder.TabIndex = 6;
            this.lblLumBorder.Text = "輝度差の閾値";
            // 
            // txtLumBorder
            // 
            this.txtLumBorder.Location = new System.Drawing.Point(190, 94);
            this.txtLumBorder.Name = "txtLumBorder";
            this.txtLumBorder.Size = new System.Drawing.Size(80, 19);
            this.txtLumBorder.TabIndex = 7;
            // 
            // chkYUV
            // 
            this.chkYUV.AutoSize = true;
            this.chkYUV.Location = new System.Drawing.Point(12, 122);
            this.chkYUV.Name = "chkYUV";
            this.chkYUV.Size = new System.Drawing.Size(98, 16);
            this.chkYUV.TabIndex = 8;
            this.chkYUV.Text = "YUVで比較する";
            this.chkYUV.UseVisualStyleBackColor = true;
            // 
            // chkElimList
            // 
            this.chkElimList.AutoSize = true;
            this.chkElimList.Location = new System.Drawing.Point(12, 144);
            this.chkElimList.Name = "chkElimList";
            this.chkElimList.Size = new System.Drawing.Size(218, 16);
            this.chkElimList.TabIndex = 9;
            this.chkElimList.Text = "互いに似ている組は1行だけ表示する";
            this.chkElimList.UseVisualStyleBackColor = true;
            // 
            // chkFileExistCheckLoad
            // 
            this.chkFileExistCheckLoad.AutoSize = true;
            this.chkFileExistCheckLoad.Location = new System.Drawing.Point(12, 166);
            this.chkFileExistCheckLoad.Name = "chkFileExistCheckLoad";
            this.chkFileExistCheckLoad.Size = new System.Drawing.Size(272, 16);
            this.chkFileExistCheckLoad.TabIndex = 10;
            this.chkFileExistCheckLoad.Text = "キャッシュ読込時にファイルの存在を確認する";
            this.chkFileExistCheckLoad.UseVisualStyleBackColor = true;
            // 
            // grpPriorityDicern
            // 
            this.grpPriorityDicern.Controls.Add(this.cmbPriorityDicern3);
            this.grpPriorityDicern.Controls.Add(this.lblPriorityDicern3);
            this.grpPriorityDicern.Controls.Add(this.cmbPriorityDicern2);
            this.grpPriorityDicern.Controls.Add(this.lblPriorityDicern2);
            this.grpPriorityDicern.Controls.Add(this.cmbPriorityDicern1);
            this.grpPriorityDicern.Controls.Add(this.lblPriorityDicern1);
            this.grpPriorityDicern.Location = new System.Drawing.Point(12, 213);
            this.grpPriorityDicern.Name = "grpPriorityDicern";
            this.grpPriorityDicern.Size = new System.Drawing.Size(290, 100);
            this.grpPriorityDicern.TabIndex = 18;
            this.grpPriorityDicern.TabStop = false;
            this.grpPriorityDicern.Text = "優先判別";
            // 
            // lblPriorityDicern1
            // 
            this.lblPriorityDicern1.AutoSize = true;
            this.lblPriorityDicern1.Location = new System.Drawing.Point(12, 22);
            this.lblPriorityDicern1.Name = "lblPriorityDicern1";
            this.lblPriorityDicern1.Size = new System.Drawing.Size(55, 12);
            this.lblPriorityDicern1.TabIndex = 12;
            this.lblPriorityDicern1.Text = "優先順位1";
            // 
            // cmbPriorityDicern1
            // 
            this.cmbPriorityDicern1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorityDicern1.FormattingEnabled = true;
            this.cmbPriorityDicern1.Location = new System.Drawing.Point(120, 19);
            this.cmbPriorityDicern1.Name = "cmbPriorityDicern1";
            this.cmbPriorityDicern1.Size = new System.Drawing.Size(150, 20);
            this.cmbPriorityDicern1.TabIndex = 13;
            // 
            // lblPriorityDicern2
            // 
            this.lblPriorityDicern2.AutoSize = true;
            this.lblPriorityDicern2.Location = new System.Drawing.Point(12, 47);
            this.lblPriorityDicern2.Name = "lblPriorityDicern2";
            this.lblPriorityDicern2.Size = new System.Drawing.Size(55, 12);
            this.lblPriorityDicern2.TabIndex = 14;
            this.lblPriorityDicern2.Text = "優先順位2";
            // 
            // cmbPriorityDicern2
            // 
            this.cmbPriorityDicern2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorityDicern2.FormattingEnabled = true;
            this.cmbPriorityDicern2.Location = new System.Drawing.Point(120, 44);
            this.cmbPriorityDicern2.Name = "cmbPriorityDicern2";
            this.cmbPriorityDicern2.Size = new System.Drawing.Size(150, 20);
            this.cmbPriorityDicern2.TabIndex = 15;
            // 
            // lblPriorityDicern3
            // 
            this.lblPriorityDicern3.AutoSize = true;
            this.lblPriorityDicern3.Location = new System.Drawing.Point(12, 72);
            this.lblPriorityDicern3.Name = "lblPriorityDicern3";
            this.lblPriorityDicern3.Size = new System.Drawing.Size(55, 12);
            this.lblPriorityDicern3.TabIndex = 16;
            this.lblPriorityDicern3.Text = "優先順位3";
            // 
            // cmbPriorityDicern3
            // 
            this.cmbPriorityDicern3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorityDicern3.FormattingEnabled = true;
            this.cmbPriorityDicern3.Location = new System.Drawing.Point(120, 69);
            this.cmbPriorityDicern3.Name = "cmbPriorityDicern3";
            this.cmbPriorityDicern3.Size = new System.Drawing.Size(150, 20);
            this.cmbPriorityDicern3.TabIndex = 17;
            // 
            // grpCash
            // 
            this.grpCash.Controls.Add(this.chkCompress);
            this.grpCash.Controls.Add(this.chkCash);
            this.grpCash.Location = new System.Drawing.Point(12, 319);
            this.grpCash.Name = "grpCash";
            this.grpCash.Size = new System.Drawing.Size(290, 70);
            this.grpCash.TabIndex = 21;
            this.grpCash.TabStop = false;
            this.grpCash.Text = "キャッシュ";
            // 
            // chkCash
            // 
            this.chkCash.AutoSize = true;
            this.chkCash.Location = new System.Drawing.Point(12, 22);
            this.chkCash.Name = "chkCash";
            this.chkCash.Size = new System.Drawing.Size(140, 16);
            this.chkCash.TabIndex = 19;
            this.chkCash.Text = "キャッシュを使用する";
            this.chkCash.UseVisualStyleBackColor = true;
            // 
            // chkCompress
            // 
            this.chkCompress.AutoSize = true;
            this.chkCompress.Location = new System.Drawing.Point(12, 44);
            this.chkCompress.Name = "chkCompress";
            this.chkCompress.Size = new System.Drawing.Size(140, 16);
            this.chkCompress.TabIndex = 20;
            this.chkCompress.Text = "キャッシュを圧縮する";
            this.chkCompress.UseVisualStyleBackColor = true;
            // 
            // grpFileType
            // 
            this.grpFileType.Controls.Add(this.btnZipWorkPath);
            this.grpFileType.Controls.Add(this.txtZipWorkPath);
            this.grpFileType.Controls.Add(this.chkZipWorkPath);
            this.grpFileType.Controls.Add(this.chkZipSort);
            this.grpFileType.Controls.Add(this.chkSuffix7z);
            this.grpFileType.Controls.Add(this.chkSuffixRar);
            this.grpFileType.Controls.Add(this.chkSuffixZip);
            this.grpFileType.Controls.Add(this.chkSuffixBmp);
            this.grpFileType.Controls.Add(this.chkSuffixPng);
            this.grpFileType.Controls.Add(this.chkSuffixGif);
            this.grpFileType.Controls.Add(this.chkSuffixJpg);
            this.grpFileType.Location = new System.Drawing.Point(310, 12);
            this.grpFileType.Name = "grpFileType";
            this.grpFileType.Size = new System.Drawing.Size(300, 140);
            this.grpFileType.TabIndex = 33;
            this.grpFileType.TabStop = false;
            this.grpFileType.Text = "ファイルの種類";
            // 
            // chkSuffixJpg
            // 
            this.chkSuffixJpg.AutoSize = true;
            this.chkSuffixJpg.Location = new System.Drawing.Point(12, 22);
            this.chkSuffixJpg.Name = "chkSuffixJpg";
            this.chkSuffixJpg.Size = new System.Drawing.Size(44, 16);
            this.chkSuffixJpg.TabIndex = 22;
            this.chkSuffixJpg.Text = "JPEG";
            this.chkSuffixJpg.UseVisualStyleBackColor = true;
            // 
            // chkSuffixGif
            // 
            this.chkSuffixGif.AutoSize = true;
            this.chkSuffixGif.Location = new System.Drawing.Point(82, 22);
            this.chkSuffixGif.Name = "chkSuffixGif";
            this.chkSuffixGif.Size = new System.Drawing.Size(38, 16);
            this.chkSuffixGif.TabIndex = 23;
            this.chkSuffixGif.Text = "GIF";
            this.chkSuffixGif.UseVisualStyleBackColor = true;
            // 
            // chkSuffixPng
            // 
            this.chkSuffixPng.AutoSize = true;
            this.chkSuffixPng.Location = new System.Drawing.Point(152, 22);
            this.chkSuffixPng.Name = "chkSuffixPng";
            this.chkSuffixPng.Size = new System.Drawing.Size(38, 16);
            this.chkSuffixPng.TabIndex = 24;
            this.chkSuffixPng.Text = "PNG";
            this.chkSuffixPng.UseVisualStyleBackColor = true;
            // 
            // chkSuffixBmp
            // 
            this.chkSuffixBmp.AutoSize = true;
            this.chkSuffixBmp.Location = new System.Drawing.Point(222, 22);
            this.chkSuffixBmp.Name = "chkSuffixBmp";
            this.chkSuffixBmp.Size = new System.Drawing.Size(38, 16);
            this.chkSuffixBmp.TabIndex = 25;
            this.chkSuffixBmp.Text = "BMP";
            this.chkSuffixBmp.UseVisualStyleBackColor = true;
            // 
            // chkSuffixZip
            // 
            this.chkSuffixZip.AutoSize = true;
            this.chkSuffixZip.Location = new System.Drawing.Point(12, 44);
            this.chkSuffixZip.Name = "chkSuffixZip";
            this.chkSuffixZip.Size = new System.Drawing.Size(38, 16);
            this.chkSuffixZip.TabIndex = 26;
            this.chkSuffixZip.Text = "ZIP";
            this.chkSuffixZip.UseVisualStyleBackColor = true;
            // 
            // chkSuffixRar
            // 
            this.chkSuffixRar.AutoSize = true;
            this.chkSuffixRar.Location = new System.Drawing.Point(82, 44);
            this.chkSuffixRar.Name = "chkSuffixRar";
            this.chkSuffixRar.Size = new System.Drawing.Size(38, 16);
            this.chkSuffixRar.TabIndex = 27;
            this.chkSuffixRar.Text = "RAR";
            this.chkSuffixRar.UseVisualStyleBackColor = true;
            // 
            // chkSuffix7z
            // 
            this.chkSuffix7z.AutoSize = true;
            this.chkSuffix7z.Location = new System.Drawing.Point(152, 44);
            this.chkSuffix7z.Name = "chkSuffix7z";
            this.chkSuffix7z.Size = new System.Drawing.Size(32, 16);
            this.chkSuffix7z.TabIndex = 28;
            this.chkSuffix7z.Text = "7z";
            this.chkSuffix7z.UseVisualStyleBackColor = true;
            // 
            // chkZipSort
            // 
            this.chkZipSort.AutoSize = true;
            this.chkZipSort.Location = new System.Drawing.Point(12, 66);
            this.chkZipSort.Name = "chkZipSort";
            this.chkZipSort.Size = new System.Drawing.Size(248, 16);
            this.chkZipSort.TabIndex = 29;
            this.chkZipSort.Text = "アーカイブ内の画像をファイル名順に選ぶ";
            this.chkZipSort.UseVisualStyleBackColor = true;
            // 
            // chkZipWorkPath
            // 
            this.chkZipWorkPath.AutoSize = true;
            this.chkZipWorkPath.Location = new System.Drawing.Point(12, 88);
            this.chkZipWorkPath.Name = "chkZipWorkPath";
            this.chkZipWorkPath.Size = new System.Drawing.Size(224, 16);
            this.chkZipWorkPath.TabIndex = 30;
            this.chkZipWorkPath.Text = "アーカイブの作業フォルダを指定する";
            this.chkZipWorkPath.UseVisualStyleBackColor = true;
            // 
            // txtZipWorkPath
            // 
            this.txtZipWorkPath.Location = new System.Drawing.Point(12, 110);
            this.txtZipWorkPath.Name = "txtZipWorkPath";
            this.txtZipWorkPath.Size = new System.Drawing.Size(240, 19);
            this.txtZipWorkPath.TabIndex = 31;
            // 
            // btnZipWorkPath
            // 
            this.btnZipWorkPath.Location = new System.Drawing.Point(258, 108);
            this.btnZipWorkPath.Name = "btnZipWorkPath";
            this.btnZipWorkPath.Size = new System.Drawing.Size(30, 23);
            this.btnZipWorkPath.TabIndex = 32;
            this.btnZipWorkPath.Text = "...";
            this.btnZipWorkPath.UseVisualStyleBackColor = true;
            this.btnZipWorkPath.Click += new System.EventHandler(this.btnZipWorkPath_Click);
            // 
            // grpDisp
            // 
            this.grpDisp.Controls.Add(this.btnOuterViewerPath);
            this.grpDisp.Controls.Add(this.txtOuterViewerPath);
            this.grpDisp.Controls.Add(this.chkOuterViewer);
            this.grpDisp.Controls.Add(this.rdoPreviewOriginal);
            this.grpDisp.Controls.Add(this.rdoPreviewZoom);
            this.grpDisp.Controls.Add(this.lblPreviewMaxSizeMode);
            this.grpDisp.Controls.Add(this.txtWideHeight);
            this.grpDisp.Controls.Add(this.lblWideHeight);
            this.grpDisp.Controls.Add(this.txtWideWidth);
            this.grpDisp.Controls.Add(this.lblWideWidth);
            this.grpDisp.Controls.Add(this.txtProgressImageWait);
            this.grpDisp.Controls.Add(this.lblProgressImageWait);
            this.grpDisp.Controls.Add(this.chkProgressImage);
            this.grpDisp.Controls.Add(this.btnSearchComplSoundPath);
            this.grpDisp.Controls.Add(this.txtSearchComplSoundPath);
            this.grpDisp.Controls.Add(this.chkSearchComplSound);
            this.grpDisp.Controls.Add(this.chkSearchComplMessage);
            this.grpDisp.Controls.Add(this.chkDispConfMessage);
            this.grpDisp.Location = new System.Drawing.Point(310, 158);
            this.grpDisp.Name = "grpDisp";
            this.grpDisp.Size = new System.Drawing.Size(300, 290);
            this.grpDisp.TabIndex = 52;
            this.grpDisp.TabStop = false;
            this.grpDisp.Text = "表示";
            // 
            // chkDispConfMessage
            // 
            this.chkDispConfMessage.AutoSize = true;
            this.chkDispConfMessage.Location = new System.Drawing.Point(12, 22);
            this.chkDispConfMessage.Name = "chkDispConfMessage";
            this.chkDispConfMessage.Size = new System.Drawing.Size(200, 16);
            this.chkDispConfMessage.TabIndex = 34;
            this.chkDispConfMessage.Text = "削除リストの出し入れを確認する";
            this.chkDispConfMessage.UseVisualStyleBackColor = true;
            // 
            // chkSearchComplMessage
            // 
            this.chkSearchComplMessage.AutoSize = true;
            this.chkSearchComplMessage.Location = new System.Drawing.Point(12, 44);
            this.chkSearchComplMessage.Name = "chkSearchComplMessage";
            this.chkSearchComplMessage.Size = new System.Drawing.Size(188, 16);
            this.chkSearchComplMessage.TabIndex = 35;
            this.chkSearchComplMessage.Text = "検索完了メッセージを表示する";
            this.chkSearchComplMessage.UseVisualStyleBackColor = true;
            // 
            // chkSearchComplSound
            // 
            this.chkSearchComplSound.AutoSize = true;
            this.chkSearchComplSound.Location = new System.Drawing.Point(12, 66);
            this.chkSearchComplSound.Name = "chkSearchComplSound";
            this.chkSearchComplSound.Size = new System.Drawing.Size(152, 16);
            this.chkSearchComplSound.TabIndex = 36;
            this.chkSearchComplSound.Text = "検索完了時に音を鳴らす";
            this.chkSearchComplSound.UseVisualStyleBackColor = true;
            // 
            // txtSearchComplSoundPath
            // 
            this.txtSearchComplSoundPath.Location = new System.Drawing.Point(12, 88);
            this.txtSearchComplSoundPath.Name = "txtSearchComplSoundPath";
            this.txtSearchComplSoundPath.Size = new System.Drawing.Size(240, 19);
            this.txtSearchComplSoundPath.TabIndex = 37;
            // 
            // btnSearchComplSoundPath
            // 
            this.btnSearchComplSoundPath.Location = new System.Drawing.Point(258, 86);
            this.btnSearchComplSoundPath.Name = "btnSearchComplSoundPath";
            this.btnSearchComplSoundPath.Size = new System.Drawing.Size(30, 23);
            this.btnSearchComplSoundPath.TabIndex = 38;
            this.btnSearchComplSoundPath.Text = "...";
            this.btnSearchComplSoundPath.UseVisualStyleBackColor = true;
            this.btnSearchComplSoundPath.Click += new System.EventHandler(this.btnSearchComplSoundPath_Click);
            // 
            // chkProgressImage
            // 
            this.chkProgressImage.AutoSize = true;
            this.chkProgressImage.Location = new System.Drawing.Point(12, 114);
            this.chkProgressImage.Name = "chkProgressImage";
            this.chkProgressImage.Size = new System.Drawing.Size(152, 16);
            this.chkProgressImage.TabIndex = 39;
            this.chkProgressImage.Text = "検索中の画像を表示する";
            this.chkProgressImage.UseVisualStyleBackColor = true;
            // 
            // lblProgressImageWait
            // 
            this.lblProgressImageWait.AutoSize = true;
            this.lblProgressImageWait.Location = new System.Drawing.Point(30, 138);
            this.lblProgressImageWait.Name = "lblProgressImageWait";
            this.lblProgressImageWait.Size = new System.Drawing.Size(121, 12);
            this.lblProgressImageWait.TabIndex = 40;
            this.lblProgressImageWait.Text = "切り替え間隔(ミリ秒)";
            // 
            // txtProgressImageWait
            // 
            this.txtProgressImageWait.Location = new System.Drawing.Point(190, 135);
            this.txtProgressImageWait.Name = "txtProgressImageWait";
            this.txtProgressImageWait.Size = new System.Drawing.Size(80, 19);
            this.txtProgressImageWait.TabIndex = 41;
            // 
            // lblWideWidth
            // 
            this.lblWideWidth.AutoSize = true;
            this.lblWideWidth.Location = new System.Drawing.Point(12, 163);
            this.lblWideWidth.Name = "lblWideWidth";
            this.lblWideWidth.Size = new System.Drawing.Size(109, 12);
            this.lblWideWidth.TabIndex = 42;
            this.lblWideWidth.Text = "プレビューの最大幅";
            // 
            // txtWideWidth
            // 
            this.txtWideWidth.Location = new System.Drawing.Point(190, 160);
            this.txtWideWidth.Name = "txtWideWidth";
            this.txtWideWidth.Size = new System.Drawing.Size(80, 19);
            this.txtWideWidth.TabIndex = 43;
            // 
            // lblWideHeight
            // 
            this.lblWideHeight.AutoSize = true;
            this.lblWideHeight.Location = new System.Drawing.Point(12, 188);
            this.lblWideHeight.Name = "lblWideHeight";
            this.lblWideHeight.Size = new System.Drawing.Size(121, 12);
            this.lblWideHeight.TabIndex = 44;
            this.lblWideHeight.Text = "プレビューの最大高さ";
            // 
            // txtWideHeight
            // 
            this.txtWideHeight.Location = new System.Drawing.Point(190, 185);
            this.txtWideHeight.Name = "txtWideHeight";
            this.txtWideHeight.Size = new System.Drawing.Size(80, 19);
            this.txtWideHeight.TabIndex = 45;
            // 
            // lblPreviewMaxSizeMode
            // 
            this.lblPreviewMaxSizeMode.AutoSize = true;
            this.lblPreviewMaxSizeMode.Location = new System.Drawing.Point(12, 213);
            this.lblPreviewMaxSizeMode.Name = "lblPreviewMaxSizeMode";
            this.lblPreviewMaxSizeMode.Size = new System.Drawing.Size(85, 12);
            this.lblPreviewMaxSizeMode.TabIndex = 46;
            this.lblPreviewMaxSizeMode.Text = "最大化時の表示";
            // 
            // rdoPreviewZoom
            // 
            this.rdoPreviewZoom.AutoSize = true;
            this.rdoPreviewZoom.Location = new System.Drawing.Point(120, 211);
            this.rdoPreviewZoom.Name = "rdoPreviewZoom";
            this.rdoPreviewZoom.Size = new System.Drawing.Size(56, 16);
            this.rdoPreviewZoom.TabIndex = 47;
            this.rdoPreviewZoom.TabStop = true;
            this.rdoPreviewZoom.Text = "ズーム";
            this.rdoPreviewZoom.UseVisualStyleBackColor = true;
            // 
            // rdoPreviewOriginal
            // 
            this.rdoPreviewOriginal.AutoSize = true;
            this.rdoPreviewOriginal.Location = new System.Drawing.Point(190, 211);
            this.rdoPreviewOriginal.Name = "rdoPreviewOriginal";
            this.rdoPreviewOriginal.Size = new System.Drawing.Size(44, 16);
            this.rdoPreviewOriginal.TabIndex = 48;
            this.rdoPreviewOriginal.TabStop = true;
            this.rdoPreviewOriginal.Text = "原寸";
            this.rdoPreviewOriginal.UseVisualStyleBackColor = true;
            // 
            // chkOuterViewer
            // 
            this.chkOuterViewer.AutoSize = true;
            this.chkOuterViewer.Location = new System.Drawing.Point(12, 236);
            this.chkOuterViewer.Name = "chkOuterViewer";
            this.chkOuterViewer.Size = new System.Drawing.Size(128, 16);
            this.chkOuterViewer.TabIndex = 49;
            this.chkOuterViewer.Text = "外部ビューワで開く";
            this.chkOuterViewer.UseVisualStyleBackColor = true;
            // 
            // txtOuterViewerPath
            // 
            this.txtOuterViewerPath.Location = new System.Drawing.Point(12, 258);
            this.txtOuterViewerPath.Name = "txtOuterViewerPath";
            this.txtOuterViewerPath.Size = new System.Drawing.Size(240, 19);
            this.txtOuterViewerPath.TabIndex = 50;
            // 
            // btnOuterViewerPath
            // 
            this.btnOuterViewerPath.Location = new System.Drawing.Point(258, 256);
            this.btnOuterViewerPath.Name = "btnOuterViewerPath";
            this.btnOuterViewerPath.Size = new System.Drawing.Size(30, 23);
            this.btnOuterViewerPath.TabIndex = 51;
            this.btnOuterViewerPath.Text = "...";
            this.btnOuterViewerPath.UseVisualStyleBackColor = true;
            this.btnOuterViewerPath.Click += new System.EventHandler(this.btnOuterViewerPath_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(454, 458);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 53;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(535, 458);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 54;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(622, 493);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpDisp);
            this.Controls.Add(this.grpFileType);
            this.Controls.Add(this.grpCash);
            this.Controls.Add(this.grpPriorityDicern);
            this.Controls.Add(this.grpSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.Load += new System.EventHandler(this.FrmConfig_Load);
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            this.grpPriorityDicern.ResumeLayout(false);
            this.grpPriorityDicern.PerformLayout();
            this.grpCash.ResumeLayout(false);
            this.grpCash.PerformLayout();
            this.grpFileType.ResumeLayout(false);
            this.grpFileType.PerformLayout();
            this.grpDisp.ResumeLayout(false);
            this.grpDisp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpSearch;
        private System.Windows.Forms.Label lblDegrade;
        private TextBoxNumeric txtDegrade;
        private System.Windows.Forms.Label lblDiffBorder;
        private TextBoxNumeric txtDiffBorder;
        private System.Windows.Forms.Label lblWHRateBorder;
        private TextBoxNumeric txtWHRateBorder;
        private System.Windows.Forms.Label lblLumBorder;
        private TextBoxNumeric txtLumBorder;
        private System.Windows.Forms.CheckBox chkYUV;
        private System.Windows.Forms.CheckBox chkElimList;
        private System.Windows.Forms.CheckBox chkFileExistCheckLoad;
        private System.Windows.Forms.GroupBox grpPriorityDicern;
        private System.Windows.Forms.Label lblPriorityDicern1;
        private System.Windows.Forms.ComboBox cmbPriorityDicern1;
        private System.Windows.Forms.Label lblPriorityDicern2;
        private System.Windows.Forms.ComboBox cmbPriorityDicern2;
        private System.Windows.Forms.Label lblPriorityDicern3;
        private System.Windows.Forms.ComboBox cmbPriorityDicern3;
        private System.Windows.Forms.GroupBox grpCash;
        private System.Windows.Forms.CheckBox chkCash;
        private System.Windows.Forms.CheckBox chkCompress;
        private System.Windows.Forms.GroupBox grpFileType;
        private System.Windows.Forms.CheckBox chkSuffixJpg;
        private System.Windows.Forms.CheckBox chkSuffixGif;
        private System.Windows.Forms.CheckBox chkSuffixPng;
        private System.Windows.Forms.CheckBox chkSuffixBmp;
        private System.Windows.Forms.CheckBox chkSuffixZip;
        private System.Windows.Forms.CheckBox chkSuffixRar;
        private System.Windows.Forms.CheckBox chkSuffix7z;
        private System.Windows.Forms.CheckBox chkZipSort;
        private System.Windows.Forms.CheckBox chkZipWorkPath;
        private System.Windows.Forms.TextBox txtZipWorkPath;
        private System.Windows.Forms.Button btnZipWorkPath;
        private System.Windows.Forms.GroupBox grpDisp;
        private System.Windows.Forms.CheckBox chkDispConfMessage;
        private System.Windows.Forms.CheckBox chkSearchComplMessage;
        private System.Windows.Forms.CheckBox chkSearchComplSound;
        private System.Windows.Forms.TextBox txtSearchComplSoundPath;
        private System.Windows.Forms.Button btnSearchComplSoundPath;
        private System.Windows.Forms.CheckBox chkProgressImage;
        private System.Windows.Forms.Label lblProgressImageWait;
        private TextBoxNumeric txtProgressImageWait;
        private System.Windows.Forms.Label lblWideWidth;
        private TextBoxNumeric txtWideWidth;
        private System.Windows.Forms.Label lblWideHeight;
        private TextBoxNumeric txtWideHeight;
        private System.Windows.Forms.Label lblPreviewMaxSizeMode;
        private System.Windows.Forms.RadioButton rdoPreviewZoom;
        private System.Windows.Forms.RadioButton rdoPreviewOriginal;
        private System.Windows.Forms.CheckBox chkOuterViewer;
        private System.Windows.Forms.TextBox txtOuterViewerPath;
        private System.Windows.Forms.Button btnOuterViewerPath;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
