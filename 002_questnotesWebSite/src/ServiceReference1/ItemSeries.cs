/*
 * Implements IDetailData's display members for ItemSeries explicitly, so they are reached only
 * through that interface. The content is a wrapping TextBlock showing GetHelpText, and the type
 * text is a fixed label. The image, thumbnail, illustrator and right text are null or empty. The
 * XmlIgnore and IgnoreDataMember attributes keep these computed values out of serialization.
 */
namespace questnotesWebSite.ServiceReference1 {
    
    public partial class ItemSeries {
        
        System.Windows.FrameworkElement questnotesWebSite.Interface.IDetailData.GetContent() {
            // Stretch and Wrap let a long description header wrap to the width of its container.
            return new System.Windows.Controls.TextBlock() {
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                TextWrapping = System.Windows.TextWrapping.Wrap,
                Text = this.GetHelpText(),
            };
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.TypeText {
            get {
                return "アイテムシリーズ";
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.ImageUrl {
            get {
                // Null means the series shows no image.
                return null;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.IllustratorName {
            get {
                return "";
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.TextRight {
            get {
                // Empty, so nothing appears in the right-hand text slot.
                return "";
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        System.Uri questnotesWebSite.Interface.IDetailData.ThumbnailImageUri {
            get {
                // Null means no thumbnail is shown.
                return null;
            }
        }
        
        /// <summary>
        /// The series has no effect text of its own here; its description header is shown.
        /// </summary>
        public string GetHelpText() {
            // Returns DescriptionHeader as it is, which may be null or empty.
            return this.DescriptionHeader;
        }
    }
}
