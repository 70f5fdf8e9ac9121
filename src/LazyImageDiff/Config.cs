/*
 * Keeps one process-wide AppConfig that is read from Config.xml on first request and written back
 * on demand. GetInstance creates the single Config on its first call, and that constructor runs
 * Load, so every later caller shares the same AppConfig object and sees field changes made by any
 * other caller. Load falls back to a default-built AppConfig when the file is absent. Save
 * serializes whatever the shared object holds at that moment. Config.xml is a relative name, so it
 * is resolved against the process's current working directory at each Load or Save.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
namespace LazyImageDiff
{

    /// <summary>
    /// システム共通環境クラス。
    /// </summary>
    class Config
    {
        private const string FileName = "Config.xml";

        private AppConfig _AppConfig;
        /// <summary>
        /// Set only by GetInstance and null until its first call; if Load throws, the assignment
        /// never happens, so the next call tries to load again.
        /// </summary>
        private static Config _this;

        /// <summary>
        /// システム共通クラスの初期化。
        /// </summary>
        private Config()
        {
            Load();
        }

        /// <summary>
        /// システム共通クラスのインスタンスを返す
        /// </summary>
        /// <returns>システム共通クラスのインスタンス</returns>
        public static Config GetInstance()
        {
            if (Config._this == null)
            {
                Config._this = new Config();
            }
            return Config._this;
        }

        /// <summary>
        /// AppConfigプロパティ
        /// </summary>
        /// <returns>AppConfigプロパティ</returns>
        public AppConfig AppConfig
        {
            get { return _AppConfig; }
        }

        /// <summary>
        /// XMLファイルを読み込む。
        /// </summary>
        private void Load()
        {
            // A missing file is not an error: the AppConfig constructor defaults are used, and no
            // file is written until Save is called.
            if (!File.Exists(FileName))
            {//XMLファイルがなければ
                _AppConfig = new AppConfig();//デフォルト値を読込む。
                return;
            }

            FileStream fs = null;
            try
            {
                // XmlSerializer builds the object through the parameterless AppConfig constructor,
                // so any field absent from the file keeps its default; malformed XML throws out of
                // Load and through GetInstance.
                XmlSerializer xs = new XmlSerializer(typeof(AppConfig));
                fs = new FileStream(FileName, FileMode.Open);
                _AppConfig = (AppConfig)xs.Deserialize(fs);
            }
            finally
            {
                // fs stays null if the FileStream constructor threw, so only a stream that was
                // opened is released, even when Deserialize fails.
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }

        /// <summary>
        /// XMLファイルに保存する。
        /// </summary>
        public void Save()
        {
            FileStream fs = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(AppConfig));
                // FileMode.Create replaces an existing Config.xml entirely, so the file holds only
                // the current state of the shared object.
                fs = new FileStream(FileName, FileMode.Create);
                xs.Serialize(fs, this._AppConfig);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }

    }

    /// <summary>
    /// アプリケーションごとの共通環境クラス。
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// XmlSerializer reads and writes these public fields, and each one becomes an element of
        /// Config.xml named after the field.
        /// </summary>
        public string LoadPath;//検索ディレクトリ
        public string MovePath;//移動ディレクトリ
        public int Degrade;//似画像検索の縮小度
        public int Resolution;//似画像検索の精度
        public int DiffBorder;//RGBの差の合計の閾値
        public double WHRateBorder;//横縦比の閾値
        public int LumBorder;//輝度差の閾値

        public bool IsDeepDir;//再検索
        public bool IsCash;
        public bool IsDispConfMessage;//削除確認Formを表示する。
        public bool IsCompress;//削除Formのファイル圧縮

        public bool IsSearchComplMessage;//検索完了メッセージ
        public bool IsSearchComplSound;//検索完了効果音
        public string SearchComplSoundPath;//効果音のあるパス

        public bool IsFileExistCheckLoad;//読込みのファイル存在チェック

        public int WideWidth;
        public int WideHeight;
        public int PreviewMaxSizeMode;//画像プレビュー時の最大サイズ調整

        public List<string> ExclusionList;//除外ファイルリスト
        public bool IsElimList;//除外有無

        public bool IsOuterViewer;//外部ビューワ起動
        public string OuterViewerPath;//外部ビューワのパス

        public bool IsProgressImage; //搬送中画像表示 default = true
        public int ProgressImageWait; //搬送中時表示切り替え
        //拡張子チェック
        public bool IsSuffixJpg;
        public bool IsSuffixGif;
        public bool IsSuffixPng;
        public bool IsSuffixBmp;
        public bool IsSuffixZip;
        /// <summary>
        /// IsSuffixRar, IsSuffix7z, IsZipSort, IsZipWorkPath and ZipWorkPath are not assigned in
        /// the constructor, so they start as false or null unless Config.xml supplies them.
        /// </summary>
        public bool IsSuffixRar;
        public bool IsSuffix7z;
        //zip中ソート処理
        public bool IsZipSort;
        public bool IsZipWorkPath;
        public string ZipWorkPath;
        public string KeyLDel;
        public string KeyRDel;
        public string KeyLZoom;
        public string KeyRZoom;
        public string KeyListUp;
        public string KeyListDown;
        public string KeyThmbUp;
        public string KeyThmbDown;
        public string KeyLZoomOrign;
        public string KeyRZoomOrign;
        public string KeyLDir;
        public string KeyRDir;

        //優先距離関数
        public string PriorityDicern1;
        public string PriorityDicern2;
        public string PriorityDicern3;
        public bool IsYUV;

        //コンストラクタ
        public AppConfig()
        {
            //デフォルト値
            LoadPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
            MovePath = "";
            Degrade = 4;
            Resolution = 0;
            DiffBorder = 500;
            WHRateBorder = 0.125;

            IsDeepDir = true;

            IsCash = false;

            IsDispConfMessage = true;

            IsCompress = false;

            IsSearchComplMessage = true;
            IsSearchComplSound = false;
            SearchComplSoundPath = "";

            IsFileExistCheckLoad = false;

            PreviewMaxSizeMode = 1;
            WideWidth = 640;
            WideHeight = 480;

            ExclusionList = new List<string>();

            IsOuterViewer = false;
            OuterViewerPath = "";

            IsElimList = true;

            LumBorder = 8;

            ProgressImageWait = 1000;//ミリ秒
            IsProgressImage = true;
            IsSuffixJpg = true;
            IsSuffixGif = true;
            IsSuffixPng = true;
            IsSuffixBmp = true;
            IsSuffixZip = false;

            // Key bindings are kept as text such as "Ctrl+←" rather than as key codes, so they are
            // saved to Config.xml as plain strings.
            KeyLDel = "←"; // 左矢印;
            KeyRDel = "→"; // 右矢印
            KeyLZoom = "Ctrl+←"; // 左矢印;
            KeyRZoom = "Ctrl+→"; // 右矢印;
            KeyListUp = "↑"; // 上矢印
            KeyListDown = "↓";
            KeyThmbUp = "Ctrl+↑"; // 上矢印
            KeyThmbDown = "Ctrl+↓";
            KeyLZoomOrign = "Shift+↑"; // 上矢印;
            KeyRZoomOrign = "Shift+↓"; // 下矢印;
            KeyLDir = "Ctrl+Shift+←";
            KeyRDir = "Ctrl+Shift+→";

            //優先距離関数


            PriorityDicern1 = "";
            PriorityDicern2 = "";
            PriorityDicern3 = "";
            IsYUV = true;
        }
    }
}
