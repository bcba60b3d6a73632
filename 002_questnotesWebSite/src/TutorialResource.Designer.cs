namespace questnotesWebSite {
    /// <summary>
    ///   ローカライズされた文字列などを検索する、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TutorialResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TutorialResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("questnotesWebSite.TutorialResource", typeof(TutorialResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ActiveAction {
            get {
                return ResourceManager.GetString("ActiveAction", resourceCulture);
            }
        }
        
        internal static string ActiveEnd {
            get {
                return ResourceManager.GetString("ActiveEnd", resourceCulture);
            }
        }
        
        internal static string ActiveReaction {
            get {
                return ResourceManager.GetString("ActiveReaction", resourceCulture);
            }
        }
        
        internal static string ActiveTargetSelect {
            get {
                return ResourceManager.GetString("ActiveTargetSelect", resourceCulture);
            }
        }
        
        internal static string Board {
            get {
                return ResourceManager.GetString("Board", resourceCulture);
            }
        }
        
        internal static string CharacterEquip {
            get {
                return ResourceManager.GetString("CharacterEquip", resourceCulture);
            }
        }
        
        internal static string CharacterSelect {
            get {
                return ResourceManager.GetString("CharacterSelect", resourceCulture);
            }
        }
        
        internal static string CharacterStatus {
            get {
                return ResourceManager.GetString("CharacterStatus", resourceCulture);
            }
        }
        
        internal static string Chat {
            get {
                return ResourceManager.GetString("Chat", resourceCulture);
            }
        }
        
        internal static string Check {
            get {
                return ResourceManager.GetString("Check", resourceCulture);
            }
        }
        
        internal static string CommunityBoard {
            get {
                return ResourceManager.GetString("CommunityBoard", resourceCulture);
            }
        }
        
        internal static string CommunityFriend {
            get {
                return ResourceManager.GetString("CommunityFriend", resourceCulture);
            }
        }
        
        internal static string CommunityParty {
            get {
                return ResourceManager.GetString("CommunityParty", resourceCulture);
            }
        }
        
        internal static string CommunityRoom {
            get {
                return ResourceManager.GetString("CommunityRoom", resourceCulture);
            }
        }
        
        internal static string ConfigBasic {
            get {
                return ResourceManager.GetString("ConfigBasic", resourceCulture);
            }
        }
        
        internal static string ConfigBlock {
            get {
                return ResourceManager.GetString("ConfigBlock", resourceCulture);
            }
        }
        
        internal static string ConfigFavorite {
            get {
                return ResourceManager.GetString("ConfigFavorite", resourceCulture);
            }
        }
        
        internal static string death {
            get {
                return ResourceManager.GetString("death", resourceCulture);
            }
        }
        
        internal static string Feedback {
            get {
                return ResourceManager.GetString("Feedback", resourceCulture);
            }
        }
        
        internal static string GameOver {
            get {
                return ResourceManager.GetString("GameOver", resourceCulture);
            }
        }
        
        internal static string injure {
            get {
                return ResourceManager.GetString("injure", resourceCulture);
            }
        }
        
        internal static string Invite {
            get {
                return ResourceManager.GetString("Invite", resourceCulture);
            }
        }
        
        internal static string Item {
            get {
                return ResourceManager.GetString("Item", resourceCulture);
            }
        }
        
        internal static string knockout {
            get {
                return ResourceManager.GetString("knockout", resourceCulture);
            }
        }
        
        internal static string LevelUp {
            get {
                return ResourceManager.GetString("LevelUp", resourceCulture);
            }
        }
        
        internal static string Navigate {
            get {
                return ResourceManager.GetString("Navigate", resourceCulture);
            }
        }
        
        internal static string OpenBoardActive {
            get {
                return ResourceManager.GetString("OpenBoardActive", resourceCulture);
            }
        }
        
        internal static string PrivateBoard {
            get {
                return ResourceManager.GetString("PrivateBoard", resourceCulture);
            }
        }
        
        internal static string PublicBoard {
            get {
                return ResourceManager.GetString("PublicBoard", resourceCulture);
            }
        }
        
        internal static string Quest {
            get {
                return ResourceManager.GetString("Quest", resourceCulture);
            }
        }
        
        internal static string QuestClear {
            get {
                return ResourceManager.GetString("QuestClear", resourceCulture);
            }
        }
        
        internal static string ReturnHomePoint {
            get {
                return ResourceManager.GetString("ReturnHomePoint", resourceCulture);
            }
        }
        
        internal static string ReturnQuestPoint {
            get {
                return ResourceManager.GetString("ReturnQuestPoint", resourceCulture);
            }
        }
        
        internal static string Shop {
            get {
                return ResourceManager.GetString("Shop", resourceCulture);
            }
        }
        
        internal static string Skill {
            get {
                return ResourceManager.GetString("Skill", resourceCulture);
            }
        }
        
        internal static string Trade {
            get {
                return ResourceManager.GetString("Trade", resourceCulture);
            }
        }
        
        internal static string Will {
            get {
                return ResourceManager.GetString("Will", resourceCulture);
            }
        }
    }
}
