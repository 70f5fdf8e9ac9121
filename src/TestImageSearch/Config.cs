/*
 * Holds a single shared AppConfig for this program. GetInstance creates one Config whose
 * constructor loads Config.xml from the working directory, or uses the constructor defaults when
 * the file is absent. Save writes the current object back and replaces the file. Callers such as
 * the delete-list form change AppConfig fields in place and then call Save.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TestImageSearch
{
    class Config
    {
        private const string FileName = "Config.xml";
        private AppConfig _AppConfig;
        static Config _this;
        private Config()
        {
            Load();
        }

        static public Config GetInstance()
        {
            if (_this == null)
            {
                _this = new Config();
            }
            return _this;
        }

        public AppConfig AppConfig
        {
            get { return _AppConfig; }
        }

        private void Load()
        {
            if (!File.Exists(FileName))
            {
                _AppConfig = new AppConfig();
                return;
            }

            FileStream fs = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(AppConfig));
                fs = new FileStream(FileName, FileMode.Open);
                // Reading through an XmlReader with DTD processing ignored and no resolver means
                // any DOCTYPE in the file is skipped and no external resource is fetched while
                // parsing.
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                // XmlReader.Create leaves the stream open by default, so the finally block still
                // has to close fs.
                using (XmlReader reader = XmlReader.Create(fs, settings))
                {
                    _AppConfig = (AppConfig)xs.Deserialize(reader);
                }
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

        public void Save()
        {

            FileStream fs = null;
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(AppConfig));
                fs = new FileStream(FileName, FileMode.Create);
                xs.Serialize(fs, _AppConfig);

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

    public class AppConfig
    {
        public string LoadPath;
        public string MovePath;
        public int Degrade;
        public int Resolution;
        public int DiffBorder;
        public double WHRateBorder;

        public AppConfig()
        {
            LoadPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            MovePath = "";
            Degrade = 4;
            // These defaults differ from the LazyImageDiff AppConfig: Resolution 4, DiffBorder
            // 1000 and WHRateBorder 0.25.
            Resolution = 4;
            DiffBorder = 1000;
            WHRateBorder = 0.25;
        }
    }
}
