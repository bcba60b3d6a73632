/*
 * Lists the kinds of window a command can open. Each member carries a Japanese display label
 * through LabeledEnumAttribute and a Japanese description through DescriptionAttribute. No member
 * has an explicit value, so they are numbered 0 to 23 in declaration order.
 */
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// Each tabbed variant sits directly after its base window, so a window and its tabs form one
    /// contiguous run of values; for example, CommunityWindow is 16 and its party, friend and room
    /// tabs are 17, 18 and 19.
    /// </summary>
    public enum WindowCommandType
    {
        [LabeledEnumAttribute("ナビゲート"), DescriptionAttribute("ボードの移動を行うことができるナビゲートウィンドウを表示させます。")]
        NavigateWindow,
        [LabeledEnumAttribute("ウェブページ"), DescriptionAttribute("他のウェブページへの移動を促すためのリンクを表示させます。")]
        BrowseNewWindow,
        /// <summary>
        /// By their descriptions, TextWindow and RssWindow both fetch their content from a given
        /// URL, while the detail and scenario members further down work from a given ID.
        /// </summary>
        [LabeledEnumAttribute("テキスト"), DescriptionAttribute("指定されたURLからテキストを取得し表示します。")]
        TextWindow,
        [LabeledEnumAttribute("RSS"), DescriptionAttribute("指定されたURLからRSSを取得し表示します。")]
        RssWindow,
        /// <summary>
        /// The three detail members differ only in whether the ID names a character, an item or a
        /// skill; they hold values 4, 5 and 6.
        /// </summary>
        [LabeledEnumAttribute("詳細（キャラクター）"), DescriptionAttribute("指定されたIDのキャラクターの詳細を表示させます。")]
        DetailWindowForCharacter,
        [LabeledEnumAttribute("詳細（アイテム）"), DescriptionAttribute("指定されたIDのアイテムの詳細を表示させます。")]
        DetailWindowForCharacterItem,
        [LabeledEnumAttribute("詳細（スキル）"), DescriptionAttribute("指定されたIDのスキルの詳細を表示させます")]
        DetailWindowForCharacterSkill,
        [LabeledEnumAttribute("シナリオ"), DescriptionAttribute("指定されたIDのシナリオの参加画面を表示させます")]
        ScenarioWindow,
        [LabeledEnumAttribute("シナリオ検索"), DescriptionAttribute("シナリオ検索ウィンドウを表示させます")]
        ScenarioSearchWindow,
        [LabeledEnumAttribute("ボード検索"), DescriptionAttribute("ボード検索ウィンドウを表示させます。")]
        BoardSearchWindow,
        [LabeledEnumAttribute("ルーム検索"), DescriptionAttribute("ルーム検索ウィンドウを表示させます。")]
        RoomSeachWindow,
        [LabeledEnumAttribute("キャラクター"), DescriptionAttribute("キャラクターウィンドウを表示させます。")]
        CharacterWindow,
        [LabeledEnumAttribute("キャラクター（装備）"), DescriptionAttribute("キャラクターウィンドウ（装備タブ）を表示させます")]
        CharacterWindowEquip,
        [LabeledEnumAttribute("キャラクター（特性）"), DescriptionAttribute("キャラクターウィンドウ（特性タブ）を表示させます。")]
        CharacterWindowCharacteristic,
        [LabeledEnumAttribute("アイテム"), DescriptionAttribute("アイテムウィンドウを表示させます。")]
        ItemWindow,
        [LabeledEnumAttribute("スキル"), DescriptionAttribute("スキルウィンドウを表示させます。")]
        SkillWindow,
        [LabeledEnumAttribute("コミュニティ"), DescriptionAttribute("コミュニティウィンドウを表示させます。")]
        CommunityWindow,
        [LabeledEnumAttribute("コミュニティ（パーティー）"), DescriptionAttribute("コミュニティウィンドウ（パーティータブ）を表示させます。")]
        CommunityWindowParty,
        [LabeledEnumAttribute("コミュニティ（フレンド）"), DescriptionAttribute("コミュニティウィンドウ（フレンドタブ）を表示させます。")]
        CommunityWindowFriend,
        [LabeledEnumAttribute("コミュニティ（ルーム）"), DescriptionAttribute("コミュニティウィンドウ（ルームタブ）を表示させます。")]
        CommunityWindowRoom,
        [LabeledEnumAttribute("システム"), DescriptionAttribute("システムウィンドウを表示させます。")]
        SystemWindow,
        [LabeledEnumAttribute("コンフィグ"), DescriptionAttribute("コンフィグウィンドウを表示させます。")]
        ConfigWindow,
        [LabeledEnumAttribute("コンフィグ（ブックマーク）"), DescriptionAttribute("コンフィグウィンドウ（ブックマークタブ）を表示させます。。")]
        ConfigWindowBookmark,
        /// <summary>
        /// ConfigWindowBlock is the last member, with value 23. Appending new members below it
        /// leaves every existing value unchanged, whereas inserting one above shifts all later
        /// values by one.
        /// </summary>
        [LabeledEnumAttribute("コンフィグ（ブロック）"), DescriptionAttribute("コンフィグウィンドウ（ブロックタブ）を表示させます。")]
        ConfigWindowBlock,
    }
}
