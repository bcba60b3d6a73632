/*
 * Holds the definition of one board: its ID, name, image and sounds, entry point and size,
 * permission flags, the commands that create board and tip objects, tip data, events, and the ids
 * of the enter and round-start events. The constructor sets defaults so every collection starts
 * empty rather than null. GetActualId turns the stored Id into the id used to load the board, and
 * it adds a per-character or per-party suffix when the board is isolated by party. That suffix
 * reads the current character from UserDataManager, so the character must be set before
 * GetActualId is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using questnotesWebSite.ServiceReference1;
using System.Windows;
using questnotesWebSite.Command;
using QuestNotesCommon.Attribute;
using System.Xml.Serialization;
using questnotesWebSite.Manager;
using System.IO.IsolatedStorage;
using QuestNotesCommon.Model;

namespace questnotesWebSite.Data
{
    /// <summary>
    /// 盤面のデータを格納するクラスです。
    /// </summary>
    public class BoardData : StructuralObjectBase, QuestNotesCommon.Interface.ISerializedCloneable
    {
        /// <summary>
        /// 名前
        /// </summary>
        private string NameField;

        #region メンバー変数

        /// <summary>
        /// Backing field for EnterPoint; the constructor starts it at (0, 0).
        /// </summary>
        private Point enterPoint;

        /// <summary>
        /// ID
        /// </summary>
        private string id;

        /// <summary>
        /// 概観のImage
        /// </summary>
        private string image;

        /// <summary>
        /// サウンド
        /// </summary>
        private string sound;

        /// <summary>
        /// アクティブシーン時のサウンド
        /// </summary>
        private string activeSound;

        /// <summary>
        /// アクション設定可か否か。
        /// </summary>
        private bool isAllowActivate;

        /// <summary>
        /// Backing field for IsIsolatedByParty, which defaults to true and decides whether
        /// GetActualId appends a character or party suffix.
        /// </summary>
        private bool isIsolatedByParty;

        /// <summary>
        /// Backing field for IsVisibleBoard, which the constructor sets to true.
        /// </summary>
        private bool isVisibleBoard;

        private bool

            isAllowFavorite;

        private bool isAllowNavigate;

        /// <summary>
        /// The constructor leaves this unset, so HasBoss starts false.
        /// </summary>
        private bool hasBoss;

        /// <summary>
        /// Backing field for ObjectList; it starts empty, and the setter replaces the whole
        /// collection, so code holding the old instance does not see later changes.
        /// </summary>
        private ObservableCollection<CreateObjectCommand> objectList;

        private ObservableCollection<CreateTipObjectCommand> tipObjectList;

        /// <summary>
        /// チップデータのリスト
        /// </summary>
        private List<TipData> tipList;

        /// <summary>
        /// Backing field for EventList, created empty by the constructor.
        /// </summary>
        private ObservableCollection<EventData> eventList;

        /// <summary>
        /// 盤面入場するときに呼ばれるイベント
        /// </summary>
        private string enterEvent;

        /// <summary>
        /// 各ラウンド開始時に呼ばれるイベント
        /// </summary>
        private string loadEvent;

        /// <summary>
        /// 画面のサイズ
        /// </summary>
        private Point size;

        #endregion

        #region プロパティ

        /// <summary>
        /// ユーザーが盤面に入場する際の座標
        /// </summary>
        public Point EnterPoint
        {
            get { return enterPoint; }
            set { this.enterPoint = value; }
        }

        /// <summary>
        /// 名前
        /// </summary>
        public string Name
        {
            get { return this.NameField; }
            set { this.NameField = value; }
        }

        /// <summary>
        /// ID
        /// </summary>
        public string Id
        {
            get { return id; }
            set { this.id = value; }
        }


        /// <summary>
        /// 概観のImage
        /// </summary>
        public string Image
        {
            get { return image; }
            set { this.image = value; }
        }

        /// <summary>
        /// サウンド
        /// </summary>
        public string Sound
        {
            get { return sound; }
            set { this.sound = value; }
        }

        /// <summary>
        /// アクティブシーン時のサウンド
        /// </summary>
        public string ActiveSound
        {
            get { return activeSound; }
            set { this.activeSound = value; }
        }

        /// <summary>
        /// アクション設定可
        /// </summary>
        public bool IsAllowActivate
        {
            get { return isAllowActivate; }
            set { this.isAllowActivate = value; }
        }

        /// <summary>
        /// パーティごとに盤面を分けるかどうか
        /// </summary>
        public bool IsIsolatedByParty
        {
            get { return isIsolatedByParty; }
            set { this.isIsolatedByParty = value; }
        }

        /// <summary>
        /// Exposes isVisibleBoard, which starts as true.
        /// </summary>
        public bool IsVisibleBoard
        {
            get { return isVisibleBoard; }
            set { this.isVisibleBoard = value; }
        }

        /// <summary>
        /// お気に入り登録を許可するかどうか
        /// </summary>
        public bool IsAllowFavorite
        {
            get { return isAllowFavorite; }
            set { this.isAllowFavorite = value; }
        }

        /// <summary>
        /// ユーザーが『先導する』機能選択できるかどうか
        /// </summary>
        public bool IsAllowNavigate
        {
            get { return isAllowNavigate; }
            set { this.isAllowNavigate = value; }
        }

        /// <summary>
        /// ボスがいるかどうか
        /// </summary>
        public bool HasBoss
        {
            get { return hasBoss; }
            set { this.hasBoss = value; }
        }

        /// <summary>
        /// 盤面オブジェクトを作成するコマンドのリスト
        /// </summary>
        public ObservableCollection<CreateObjectCommand> ObjectList
        {
            get { return objectList; }
            set { this.objectList = value; }
        }

        /// <summary>
        /// 吹き出しオブジェクトを作成するコマンドのリスト
        /// </summary>
        public ObservableCollection<CreateTipObjectCommand> TipObjectList
        {
            get { return this.tipObjectList; }
            set { this.tipObjectList = value; }
        }

        /// <summary>
        /// チップデータのリスト
        /// </summary>
        public List<TipData> TipDataList
        {
            get { return tipList; }
            set { this.tipList = value; }
        }

        /// <summary>
        /// イベントのリスト
        /// </summary>
        public ObservableCollection<EventData> EventList
        {
            get { return eventList; }
            set { this.eventList = value; }
        }

        /// <summary>
        /// 盤面入場するときに呼ばれるイベント
        /// </summary>
        public string EnterEvent
        {
            get { return enterEvent; }
            set { this.enterEvent = value; }
        }

        /// <summary>
        /// ラウンド開始時に呼ばれるイベント
        /// </summary>
        public string LoadEvent
        {
            get { return loadEvent; }
            set { this.loadEvent = value; }
        }

        /// <summary>
        /// ボードの大きさ
        /// </summary>
        public Point Size
        {
            get { return size; }
            set { this.size = value; }
        }

        #endregion

        #region  メソッド

        /// <summary> 初期化処理 </summary>
        public BoardData()
        {
            this.Id = "";
            this.EnterPoint = new Point();
            // Name's backing field is set directly, which has the same effect as assigning Name,
            // whose setter only stores the value.
            this.NameField = "";
            this.IsAllowActivate = false;
            // Favorites and navigation are allowed by default, while activation starts disallowed.
            this.IsAllowFavorite = true;
            this.IsAllowNavigate = true;
            this.ActiveSound = "";
            this.Image = "";
            this.Sound = "";
            // Isolation by party is on by default, so GetActualId adds a suffix unless this is
            // changed.
            this.IsIsolatedByParty = true;
            this.ObjectList = new ObservableCollection<CreateObjectCommand>();
            this.EventList = new ObservableCollection<EventData>();
            this.TipDataList = new List<TipData>();
            this.TipObjectList = new ObservableCollection<CreateTipObjectCommand>();
            this.IsVisibleBoard = true;
            // Size keeps its two dimensions in a Point's X and Y and defaults to 10 by 10;
            // EnterEvent and LoadEvent are not set here and stay null.
            this.Size = new Point(10, 10);
        }

        /// <summary>
        /// 実際のボードのロードに使うIDを取得します。
        /// </summary>
        public string GetActualId()
        {
            // An Id starting with "http" is taken as complete and returned unchanged before the
            // isolation setting is checked; the test is case-sensitive, and a null Id throws.
            if (Id.StartsWith("http")) return Id;
            if (this.IsIsolatedByParty)
            {
                // A character without a party gets a per-character id; for example, Id "cave" with
                // character id "c7" gives "cave@[character]c7".
                if (UserDataManager.UsingCharacter.Party == null)
                {
                    return this.Id + "@[character]" + UserDataManager.UsingCharacter.Id;
                }
                else
                {
                    // With a party, all members share one id, for example "cave@[party]p3" for
                    // party id "p3".
                    return this.Id + "@[party]" + UserDataManager.UsingCharacter.Party.Id;
                }
            }
            else
            {
                // Without isolation, all characters load the same board id.
                return this.Id;
            }
        }

        #endregion

        #region  ToString : string
        /// <summary> 盤面の名前を含む文字列を返します。</summary>
        /// <returns>盤面を表す文字列</returns>
        public override string ToString()
        {
            // A board named Forest prints as "[Forest]".
            return string.Format("[{0}]", this.Name);
        }
        #endregion
    }
}
