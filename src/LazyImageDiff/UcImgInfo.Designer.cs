namespace LazyImageDiff
{
    partial class UcImgInfo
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblResolution = new System.Windows.Forms.Label();
            this.lblDel = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblLastUpdate = new System.Windows.Forms.Label();
            this.lblDicern = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.Location = new System.Drawing.Point(3, 3);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(230, 14);
            this.lblFileName.TabIndex = 0;
            // 
            // lblResolution
            // 
            this.lblResolution.Location = new System.Drawing.Point(3, 19);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(150, 14);
            this.lblResolution.TabIndex = 1;
            // 
            // lblDel
            // 
            this.lblDel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.lblDel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDel.ForeColor = System.Drawing.Color.Red;
            this.lblDel.Location = new System.Drawing.Point(163, 19);
            this.lblDel.Name = "lblDel";
            this.lblDel.Size = new System.Drawing.Size(70, 16);
            this.lblDel.TabIndex = 2;
            this.lblDel.Text = "削除";
            this.lblDel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblDel.Visible = false;
            // 
            // lblFileSize
            // 
            this.lblFileSize.Location = new System.Drawing.Point(3, 35);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(150, 14);
            this.lblFileSize.TabIndex = 3;
            // 
            // lblLastUpdate
            // 
            this.lblLastUpdate.Location = new System.Drawing.Point(3, 51);
            this.lblLastUpdate.Name = "lblLastUpdate";
            this.lblLastUpdate.Size = new System.Drawing.Size(150, 14);
            this.lblLastUpdate.TabIndex = 4;
            // 
            // lblDicern
            // 
            this.lblDicern.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.lblDicern.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDicern.Location = new System.Drawing.Point(153, 51);
            this.lblDicern.Name = "lblDicern";
            this.lblDicern.Size = new System.Drawing.Size(80, 16);
            this.lblDicern.TabIndex = 5;
            this.lblDicern.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // UcImgInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.lblResolution);
            this.Controls.Add(this.lblDel);
            this.Controls.Add(this.lblFileSize);
            this.Controls.Add(this.lblLastUpdate);
            this.Controls.Add(this.lblDicern);
            this.Name = "UcImgInfo";
            this.Size = new System.Drawing.Size(238, 72);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblResolution;
        private System.Windows.Forms.Label lblDel;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblLastUpdate;
        private System.Windows.Forms.Label lblDicern;
    }
}
