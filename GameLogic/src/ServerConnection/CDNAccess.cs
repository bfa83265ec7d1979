/*
 * Downloads a set of files listed in an XML config and keeps their bytes in memory, keyed by name.
 * CreateParametersList receives the config download and parses each Parameter node into a
 * CDNItemInfo. It appends a timestamp query to each URL, resets the loaded table, and starts one
 * download per item through the shared WWW helper. Each download callback decrements a shared
 * counter and stores the bytes on the item whose URL matches. When the counter reaches zero, the
 * instance is marked ready and both the constructor callback and the OnCDNFilesReady event are
 * raised. GetData and GetTextData then read the stored bytes by name.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Selravex;
using UnityEngine;
using System.IO;
using System.Text;

namespace ServerConnection
{
    public class CDNAccess
    {
        private Action _onCDNFilesReady;
        private SelravexWWWHelper _wwwHelper = SelravexWWWHelper.Instance;
        /// <summary>
        /// The number of downloads still pending. It is set to the item count before any request
        /// starts.
        /// </summary>
        private int _counter;
        private bool _ready;
        private bool _configExist;
        
        /// <summary>
        /// Keyed by each Parameter's Name attribute. Add throws if one config lists the same Name
        /// twice.
        /// </summary>
        private Dictionary<string, CDNItemInfo> _loaded = new Dictionary<string, CDNItemInfo>();

        public CDNAccess()
        {
            GetConfigFromCDN();
        }

        public CDNAccess(Action onCDNFilesReady)
        {
            _onCDNFilesReady = onCDNFilesReady;
            GetConfigFromCDN();
        }
        
        /// <summary>
        /// Raised right after the constructor callback, from the same readiness point.
        /// </summary>
        public event Action OnCDNFilesReady;

        public bool IsReady { get { return _ready; } }

        public string GetTextData(string filename)
        {
            byte[] data = GetData(filename);
            if (data != null)
            {
                return Encoding.UTF8.GetString(data);
            }
            return null;
        }

        public void GetConfigFromCDN()
        {
        }

        public byte[] GetData(string key)
        {
            CDNItemInfo item = null;
            // TryGetValue leaves item null for an unknown key. A known item whose download has not
            // finished yet returns its still-null Data without logging.
            _loaded.TryGetValue(key, out item);
            if (item != null)
            {
                return item.Data;
            }
            Debug.LogError(string.Format("Could not find data for {0}", key));
            return null;
        }

        public void CreateParametersList(object url, WWW www = null)
        {
            Debug.Log(string.Format("CreateParametersList. Local Config Exists: {0}", _configExist));

            // A null www leaves the table, the counter and the ready state unchanged.
            if (www != null)
            {
                var itemInfoForDownload = new List<CDNItemInfo>();

                string data = Encoding.UTF8.GetString(www.bytes);

                XmlDocument config = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the config.
                config.XmlResolver = null;
                config.LoadXml(data);

                Debug.Log(data);

                var nodes = config.SelectNodes("/Config/Parameters/Parameter");
                foreach (XmlNode node in nodes)
                {
                    var cdnItem = CDNItemFromXml(node);
                    // The timestamp gives each run a distinct query string: "dir/f.bin" becomes
                    // "dir/f.bin?" plus the stamp. Later callbacks are matched against this full
                    // URL.
                    cdnItem.Url = cdnItem.Url + "?" + SelravexUtils.TimeStamp();
                    itemInfoForDownload.Add(cdnItem);
                }

                // Clearing first makes a newer config replace the items of an earlier one.
                _loaded.Clear();
                _counter = itemInfoForDownload.Count;

                foreach (var itemInfo in itemInfoForDownload)
                {
                    Debug.Log(itemInfo);
                    _loaded.Add(itemInfo.Name, itemInfo);
                    _wwwHelper.ExecWWW(itemInfo.Url, ProcessDownloadCDNFile);
                }
                // An empty config starts no downloads and so gets no callbacks, which means
                // readiness must be raised here.
                if (_counter == 0)
                {
                    _ready = true;
                    RiseOnCDNFilesReady();
                }
            }
        }

        private void RiseOnCDNFilesReady()
        {
            if (_onCDNFilesReady != null)
            {
                _onCDNFilesReady();
            }

            if (OnCDNFilesReady != null)
            {
                OnCDNFilesReady();
            }
        }

        private CDNItemInfo CDNItemFromXml(XmlNode node)
        {
            var newItem = new CDNItemInfo();

            // Every attribute is required. A missing one makes the indexer return null and throw
            // on .Value, and int.Parse throws on a non-numeric Size or MinVersion.
            string url = node.Attributes["Url"].Value;
            string size = node.Attributes["Size"].Value;
            string name = node.Attributes["Name"].Value;
            string minVer = node.Attributes["MinVersion"].Value;
            string hash = node.Attributes["Hash"].Value;

            newItem.Size = int.Parse(size);
            newItem.MinVer = int.Parse(minVer);
            newItem.Name = name;
            newItem.Hash = hash;
            newItem.Url = url;
            newItem.FileName = url.Contains("?") ? Path.GetFileName(url.Substring(0, url.LastIndexOf('?'))) : Path.GetFileName(url);

            return newItem;
        }

        private void CreatePath(string path)
        {
            // A path containing a dot is treated as a file path, and only its folder up to the
            // last '/' is created. For example, "a/b/c.txt" creates "a/b".
            if (path.IndexOf('.') != -1)
            {
                var pathRight = path.Substring(0, path.LastIndexOf('/'));
                Directory.CreateDirectory(pathRight);
            }
            else
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// A linear scan comparing against the stored timestamped Url, so the helper must pass back
        /// exactly the requested URL.
        /// </summary>
        private CDNItemInfo GetItemByUrl(string url)
        {
            foreach (CDNItemInfo itemInfo in _loaded.Values)
            {
                if (itemInfo.Url == url)
                    return itemInfo;
            }
            return null;
        }
        
        private void ProcessDownloadCDNFile(object url, UnityEngine.Networking.UnityWebRequest www = null)
        {
            // The counter drops even for a failed download, and readiness is raised from the last
            // callback whether or not it brought data.
            _counter--;
            if (www != null)
            {
                CDNItemInfo item = GetItemByUrl(url as string);
                // The bytes are stored on the shared item object, which makes them visible to
                // GetData through _loaded immediately.
                item.Data = www.downloadHandler.data;
            }
            else
            {
                if (_counter <= 0)
                {
                    _ready = true;
                    RiseOnCDNFilesReady();
                }
                return;
            }

            if (_counter <= 0)
            {
                _ready = true;
                RiseOnCDNFilesReady();
            }
        }

        /// <summary>
        /// Size, MinVer, Hash and Url come straight from the config attributes. Data stays null
        /// until that item's download callback stores it.
        /// </summary>
        public class CDNItemInfo
        {
            public int Size { get; set; }
            public int MinVer { get; set; }
            public string Url { get; set; }
            public string Name { get; set; }
            public string Hash { get; set; }
            public string FileName { get; set; }
            public byte[] Data { get; set; }
        }
    }
}
