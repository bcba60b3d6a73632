/*
 * Extends the blob metadata with a description and a license type for shared data. Both are plain
 * properties over private fields, and the Header and Description attributes attach a label and an
 * explanation to each.
 */
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Message;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace questnotesWebSite.Data
{
    /// <summary>
    /// 共有Blobデータを保持するクラスです。
    /// </summary>
    public class ShareBlobDataItem:BlobDataItem
    {
        /// <summary>説明</summary>
        private string description;

        /// <summary>ライセンス種類 </summary>
        private LicenseType licenseType;

        /// <summary>
        /// 説明を取得または設定します。
        /// </summary>
        [Header("説明")]
        [Description("データの内容の説明を設定します。")]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// ライセンス種類を取得または設定します。
        /// </summary>
        [Header("ライセンス")]
        [Description("公開するデータのライセンスを設定します。")]
        public LicenseType LicenseType
        {
            // LicenseType holds the enum's zero value until it is set.
            get { return licenseType; }
            set { licenseType = value; }
        }
    }
}
