using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;

namespace TestImageSearch
{
    public class ImgCtrl
    {
        public delegate void SearchEndEventHandler();
        public event SearchEndEventHandler SearchEndEvent;
        public int MaxCount
        {
            get { return _MaxCount; }
        }

        public int NowCount
        {
            get { return _NowCount; }
        }

        public int Degrade = 4;
        public int Resolution = 4;
        public int DiffBorder = 1000;
        public double WHRate = 0.25;
        private int _MaxCount;
        private int _NowCount;
        private bool isStop;

        private List<string> _PathList;
        private Thread _SearchThread;
        private Dictionary<string, ImgData> _listImgData;

        public ImgCtrl()
        {
            _listImgData = new Dictionary<string, ImgData>();
        }

        public void Clear()
        {
            _listImgData.Clear();
            if (_PathList != null)
            {
                _PathList.Clear();
            }
        }
        public void Stop()
        {
            // Checked only after the current file is compared and added. The flag is cleared again
            // when the loop ends.
            isStop = true;
        }

        public ImgData GetImgData(string Path)
        {
            return _listImgData[Path];
        }

        public void Remove(string Path)
        {
            _listImgData.Remove(Path);
        }
        protected void OnSearchEnd()
        {
            if (SearchEndEvent != null)
            {
                SearchEndEvent();
            }
        }

        public List<ImgData> GetImgDataList()
        {
            List<ImgData> ret = new List<ImgData>();
            foreach (KeyValuePair<string, ImgData> kvp in _listImgData)
            {
                // Entries flagged IsDelete stay in the dictionary but are left out of this list.
                if (!kvp.Value.IsDelete)
                {
                    ret.Add(kvp.Value);
                }
            }
            return ret;
        }

        public void Search(string sPath)
        {
            _listImgData.Clear();
            // The directory walk runs on the calling thread before the worker starts. Its
            // exceptions reach the caller.
            _PathList = FileUtil.GetFilesDeep(sPath);
            // MaxCount counts every file found. NowCount counts only files that loaded, so it can
            // end below MaxCount.
            _MaxCount = _PathList.Count;

            _SearchThread = new Thread(SearchThread);
            _SearchThread.Start();
        }

        public void SearchThread()
        {
            _NowCount = 0;
            ImgData imgData;
            foreach (string sFilePath in _PathList)
            {
                imgData = new ImgData(sFilePath);
                imgData.Resolution = Resolution;
                imgData.Degrade = Degrade;
                try
                {
                    imgData.LoadImage();
                }
                catch(Exception e)
                {
                    Trace.WriteLine("Load Failed :" + sFilePath + " : " + e.Message);
                    continue;
                }
                _NowCount++;
                // Each new image is compared with all earlier ones, and the result is stored on
                // the earlier entry. For 100 files that makes 4950 AddDiff calls.
                foreach (KeyValuePair<string, ImgData> kvp in _listImgData)
                {
                    kvp.Value.AddDiff(imgData, DiffBorder, WHRate);
                }

                // A path listed twice makes Add throw here, outside the try.
                _listImgData.Add(imgData.Path, imgData);
                if (isStop)
                {
                    isStop = false;
                    break;
                }
            }
            isStop = false;
            // Raised on the worker thread, so handlers that touch controls must marshal to the UI
            // thread.
            OnSearchEnd();
        }
    }
}
