/*
 * Declares the option enums that commands and their editors choose from, plus an interface for
 * commands bound to a board object. Every enum here except EventOperationType labels its members
 * with LabeledEnum, which holds a Japanese display label. ShopType, DisableType, InputDataType,
 * MessageType and LoopType also give each member a Description. No enum sets explicit values, so
 * members are numbered from 0 in declaration order: CommandInvokeType.Own is 0 and None is 3, and
 * an unassigned field of any of these types holds its first member. Reordering members therefore
 * changes their integer values.
 */
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Command
{
    //コマンド実行種別
    public enum CommandInvokeType
    {
        /// <summary>
        /// 自分がマスターのボードのみ
        /// </summary>
        [LabeledEnum("自分がマスターのボードのみ")]
        Own,
        /// <summary>
        /// クエスト中のみ
        /// </summary>
        [LabeledEnum("クエスト中のみ")]
        OwnWithQuest,
        /// <summary>
        /// 自分がマスターのボード以外の場合、非アクティーブシーン時のみ
        /// </summary>
        [LabeledEnum("自分がマスターのボード以外の場合、非アクティーブシーン時のみ")]
        Compact,
        /// <summary>
        /// 制限なし
        /// </summary>
        [LabeledEnum("制限なし")]
        None,
    }

    //オブジェクトコマンド
    public interface IBoardObjectCommand
    {
        /// <summary>
        /// The board object the command acts on. It has both a getter and a setter, so an
        /// implementer's target can be assigned or replaced after the command has been constructed.
        /// </summary>
        ServiceReference1.BoardObject BoardObject { get; set; }
    }

    //リストコマンド
    public enum SkillCommandType
    {
        /// <summary>
        /// 獲得
        /// </summary>
        [LabeledEnum("獲得")]
        Get,
        /// <summary>
        /// 削除
        /// </summary>
        [LabeledEnum("削除")]
        Delete,
        /// <summary>
        /// 変更
        /// </summary>
        [LabeledEnum("変更")]
        Change
    }

    //ショップコマンドで使用する

    public enum ShopType
    {
        /// <summary>
        /// 購入と売却
        /// </summary>
        [LabeledEnum("購入と売却"), Description("アイテムの購入と売却を行います。")]
        Both,
        /// <summary>
        /// 購入
        /// </summary>
        [LabeledEnum("購入"), Description("アイテムを購入します。")]
        Buy,
        /// <summary>
        /// 売却
        /// </summary>
        [LabeledEnum("売却"), Description("アイテムを売却します。")]
        Sell
    }

    //イベントの処理を制御する
    public enum EventOperationType
    {
        /// <summary>
        /// Neither member has a LabeledEnum or Description attribute, so unlike the other enums
        /// here this one offers no display label. Break is 0 and Continue is 1.
        /// </summary>
        Break,
        Continue
    }

    //イベントの同期先
    public enum EventSyncType
    {
        /// <summary>
        /// パーティー
        /// </summary>
        [LabeledEnum("パーティー")]
        Party,
        /// <summary>
        /// ボード
        /// </summary>
        [LabeledEnum("ボード")]
        Board,
    }

    //AIの種別
    public enum AIType
    {
        /// <summary>
        /// アクション
        /// </summary>
        [LabeledEnum("アクション")]
        Action,
        /// <summary>
        /// リアクション
        /// </summary>
        [LabeledEnum("リアクション")]
        Reaction,
        /// <summary>
        /// デフォルト
        /// </summary>
        [LabeledEnum("デフォルト")]
        Default
    }

    //無効化するもの
    public enum DisableType
    {
        /// <summary>
        /// 移動や攻撃などの行動を指定します。
        /// </summary>
        [Description("移動や攻撃などの行動を指定します。")]
        [LabeledEnum("ボード")]
        Board,
        /// <summary>
        /// 公開チャットやダイスロールを指定します。
        /// </summary>
        [Description("公開チャットやダイスロールを指定します。")]
        [LabeledEnum("チャット")]
        Chat
    }

    //制御できるシステム
    public enum SystemControlType
    {
        /// <summary>
        /// These members carry a label but no Description. Some labels repeat across enums:
        /// BarMessage has the same label as MessageType.Bar, and Page the same as MessageType.Page.
        /// </summary>
        [LabeledEnum("パーティーパネル")]
        PartyGrid,
        [LabeledEnum("ゲストパネル")]
        GuestGrid,
        [LabeledEnum("ボードチップ")]
        Board,
        [LabeledEnum("メッセージログ")]
        MessageLog,
        [LabeledEnum("メニュー")]
        Menu,
        [LabeledEnum("ヘルプ")]
        Help,
        [LabeledEnum("ショートカット")]
        Shortcut,
        [LabeledEnum("ページ")]
        Page,
        [LabeledEnum("バー")]
        BarMessage,
    }

    //ミュージックコマンド
    public enum SoundOperation
    {
        /// <summary>
        /// 再生
        /// </summary>
        [LabeledEnum("再生")]
        Play,
        /// <summary>
        /// 停止
        /// </summary>
        [LabeledEnum("停止")]
        Stop,
        /// <summary>
        /// 消音
        /// </summary>
        [LabeledEnum("消音")]
        Mute,
        /// <summary>
        /// 一時停止
        /// </summary>
        [LabeledEnum("一時停止")]
        Pause
    }

    /// <summary>
    /// Chooses how a message asks the user for input, and None (0) is the default, which shows a
    /// plain message. Selection builds a list of choices and OKCancel is a fixed two-way choice.
    /// Text and NumberOnly take typed input, and Skill and Item have the user pick one of those
    /// instead of typing.
    /// </summary>
    public enum InputDataType
    {
        [Description("ユーザーに選択や入力操作を行わせない通常のメッセージを表示させます。")]
        [LabeledEnum("なし")]
        None,
        [Description("ユーザーに選択操作を行わせるための選択肢を作成します。")]
        [LabeledEnum("選択肢")]
        Selection,
        [Description("OK/キャンセルの二択の選択肢を作成します。")]
        [LabeledEnum("OK/キャンセル")]
        OKCancel,
        [Description("ユーザーにテキストを入力させます。")]
        [LabeledEnum("テキスト")]
        Text,
        [Description("ユーザーに数字を入力させます。")]
        [LabeledEnum("数字")]
        NumberOnly,
        [Description("ユーザーにスキルを選択させます。")]
        [LabeledEnum("スキル")]
        Skill,
        [Description("ユーザーにアイテムを選択させます。")]
        [LabeledEnum("アイテム")]
        Item
    }

    /// <summary>
    /// メッセージのタイプです
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// ウィンドウ式
        /// </summary>
        [Description("画面中央にウインドウ形式でメッセージを表示させます。")]
        [LabeledEnum("ウィンドウ")]
        Window,
        /// <summary>
        /// バー形式
        /// </summary>
        [Description("画面下部にバー形式でメッセージを表示させます。")]
        [LabeledEnum("バー")]
        Bar,
        /// <summary>
        /// ページ形式
        /// </summary>
        [Description("画面全体にページ形式でメッセージを表示させます。")]
        [LabeledEnum("ページ")]
        Page,
        /// <summary>
        /// ダイアログ
        /// </summary>
        [Description("エラーやチュートリアルなどのメッセージを表示させます。OKを押すまで他の操作を受けません。")]
        [LabeledEnum("ダイアログ")]
        Dialog,
        /// <summary>
        /// ログ出力
        /// </summary>
        [Description("チャットログにメッセージに表示させます。")]
        [LabeledEnum("ログ")]
        Log,
    }

    /// <summary>
    /// ループのタイプです。
    /// </summary>
    public enum LoopType
    {
        /// <summary>
        /// while文
        /// </summary>
        [Description("変数の数値を参照し、条件を満たす限り処理を繰り返します")]
        [LabeledEnum("条件繰り返し")]
        While,
        /// <summary>
        /// foreach文
        /// </summary>
        [Description("配列変数を参照し、要素の数だけ処理を繰り返します")]
        [LabeledEnum("配列繰り返し")]
        Foreach,
        /// <summary>
        /// for文
        /// </summary>
        [Description("入力した数値の回数だけ処理を繰り返します。")]
        [LabeledEnum("回数繰り返し")]
        For
    }
}
