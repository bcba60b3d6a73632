/*
 * Holds the metadata of one stored blob: name, URL, type, size and ID, each a plain get/set over a
 * private field. GetNonHttpsUrl derives an http form of the URL, and ToString shows the name.
 */
using System;
using QuestNotesCommon.Message;
using System.Windows.Controls;
using System.Xml.Serialization;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Data
{
    /// <summary>Blobデータを保持するクラスです。</summary>
    public class BlobDataItem
    {
        /// <summary>名前</summary>
        private string _name;

        /// <summary>URL</summary>
        private string _url;

        /// <summary>型</summary>
        private string _type;

        /// <summary>サイズ </summary>
        private long _size;

        /// <summary>ID</summary>
        private string _id;

        /// <summary>
        /// 名前
        /// </summary>
        [Header("名前")]
        [Description("データの名前を設定します。")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// URL
        /// </summary>
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// 型
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// サイズ
        /// </summary>
        public long Size
        {
            // Size is a long, so values beyond the int range fit.
            get { return _size; }
            set { _size = value; }
        }

        /// <summary>
        /// ID
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// httpsをhttpに置き換えたUrlを取得します。
        /// </summary>
        public string GetNonHttpsUrl()
        {
            return Url.Replace("https://", "http://");
        }

        public override string ToString()
        {
            // string.Format turns a null Name into an empty string instead of throwing.
            return string.Format("{0}", Name);
        }
    }
}
