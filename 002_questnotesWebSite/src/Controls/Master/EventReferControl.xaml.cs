/*
 * Lets the user open the event that a field refers to in an event edit child window, taking the
 * board from DataContext and the target from the EventId and IsCommon dependency properties. A
 * click on the image first asks WindowManager for a window already open for this board and ID, and
 * reuses it if there is one. Otherwise an ID that starts with "http" is downloaded and
 * deserialized, and any other ID is looked up in the scenario or board event list. The click then
 * opens either the found event or a new event seeded with that ID. Every window opened here gets a
 * back reference to this control.
 */
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Data;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using System;
using System.Linq;
using System.Net;
using System.Windows;

namespace questnotesWebSite.Controls.Master
{
    /// <summary>
    /// イベント参照取得コントロールのクラス
    /// </summary>
    public partial class EventReferControl : System.Windows.Controls.UserControl
    {
        #region DependencyProperty

        /// <summary>
        /// シナリオイベントかどうかを表すのDepenedncyProperty
        /// </summary>
        public static readonly DependencyProperty IsCommonProperty
            = DependencyProperty.Register("IsCommon", typeof(bool), typeof(EventReferControl), null);

        /// <summary>
        /// イベントIDのDependencyProperty
        /// </summary>
        public static readonly DependencyProperty EventIdProperty
            = DependencyProperty.Register("EventId", typeof(string), typeof(EventReferControl), null);

        #endregion

        #region Property

        /// <summary>
        /// 掲示板データを取得する。
        /// このコントロールから辿れる掲示板データ
        /// </summary>
        public questnotesWebSite.Data.BoardData BoardData
        {
            get
            {
                // Returns null when DataContext is not a BoardData. The click handler reads
                // BoardData.Id before any branch, so the control is expected to sit under a
                // BoardData context.
                return DataContext as questnotesWebSite.Data.BoardData;
            }
        }

        /// <summary>
        /// シナリオイベントかどうかを表すのプロパティ
        /// </summary>
        public bool IsCommon
        {
            get { return (bool)GetValue(IsCommonProperty); }
            set { this.SetValue(IsCommonProperty, value); }
        }

        /// <summary>
        /// イベントIDのプロパティ
        /// </summary>
        public string EventId
        {
            get { return (string)GetValue(EventIdProperty); }
            set { this.SetValue(EventIdProperty, value); }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EventReferControl()
        {
            InitializeComponent();
        }

        #region Event

        /// <summary>
        /// 「たいへん！」画像押下時のイベントメソッド
        /// 参照設定を行ったイベントを開く
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベント発生時の状態を格納したデータ</param>
        private void Image_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // すでに開かれている参照である場合は最前面に表示し、それ以外はリストから該当のイベントを繋げて表示する
            EventEditChildWindow window = WindowManager.GetEventWindow(this.BoardData.Id, this.EventId);
            // A null result means no window is open for this board and ID, so one has to be built;
            // otherwise the existing one is reused below.
            if (window == null)
            {
                Data.EventData eventData = null;
                // ハイパーリンク
                if (!string.IsNullOrEmpty(this.EventId) && this.EventId.StartsWith("http"))
                {
                    // For an ID that begins with "http", the event is fetched asynchronously and
                    // the window is opened from the download's completion handler rather than
                    // here.
                    eventData = showOpenEventWindow(window, eventData);
                }
                // 相対参照
                else
                {
                    // 共通イベントを参照している場合
                    string actualEventId = this.EventId;
                    if (!string.IsNullOrEmpty(actualEventId) && actualEventId.Contains(":"))
                    {
                        // Everything from the first colon on is dropped, so an ID such as
                        // "12:note" is looked up as "12"; an ID with no colon is used unchanged.
                        actualEventId = actualEventId.Remove(actualEventId.IndexOf(":"));
                    }
                    if (IsCommon)
                    {
                        // FirstOrDefault yields null when no event has that ID, which leads to the
                        // new-event branch; with duplicate IDs the first in list order wins.
                        eventData = UserDataManager.ScenarioData.EventList.Where(p => p.Id == actualEventId).FirstOrDefault();
                    }
                    // 掲示板イベントを参照
                    else
                    {
                        eventData = BoardData.EventList.Where(p => p.Id == actualEventId).FirstOrDefault();
                    }

                    if (eventData != null)
                    {
                        window = showWindow(window, eventData);
                        // The parent list set here is the same list the event was found in, so the
                        // edit window works against that list.
                        if (this.IsCommon)
                        {
                            window.ParentEvenList = UserDataManager.ScenarioData.EventList;
                        }
                        else
                        {
                            window.ParentEvenList = this.BoardData.EventList;
                        }
                    }
                    else
                    {
                        // An unmatched ID opens an empty edit window seeded with that ID instead
                        // of reporting an error.
                        showNewEventWindow(actualEventId);
                    }
                }
            }
            else
            {
                // The existing window is re-pointed at this control, made visible in case it was
                // hidden, refreshed and raised to the front.
                window.EventReferControl = this;
                window.Visibility = Visibility.Visible;
                window.Refresh();
                window.BringToFront(true);
            }
        }

        /// <summary>
        /// 新規のイベント編集子ウィンドウを開くメソッド
        /// </summary>
        /// <param name="actualEventId">イベントID</param>
        private void showNewEventWindow(string actualEventId)
        {
            EventEditChildWindow childWindow = new EventEditChildWindow();
            childWindow.EventReferControl = this;
            int temp = 0;
            // A numeric ID is kept in its parsed form, so "007" becomes "7". A non-numeric or
            // empty ID is replaced by the next ID that EventUtility.GetNextId derives from the
            // target list.
            if (this.IsCommon)
            {
                if (!int.TryParse(actualEventId, out temp))
                {
                    childWindow.EventData.Id = EventUtility.GetNextId(UserDataManager.ScenarioData.EventList);
                }
                else
                {
                    childWindow.EventData.Id = temp.ToString();
                }
                childWindow.ParentEvenList = UserDataManager.ScenarioData.EventList;
            }
            else
            {
                if (!int.TryParse(actualEventId, out temp))
                {
                    childWindow.EventData.Id = EventUtility.GetNextId(BoardData.EventList);
                }
                else
                {
                    childWindow.EventData.Id = temp.ToString();
                }
                // Only the board branch sets BoardId; a scenario event window keeps whatever
                // BoardId a new window starts with.
                childWindow.BoardId = this.BoardData.Id;
                childWindow.ParentEvenList = BoardData.EventList;
            }
            WindowManager.ShowEditEventWindow(childWindow, null);
        }

        /// <summary>
        /// イベント編集子ウィンドウを開くメソッド
        /// </summary>
        /// <param name="window">子ウィンドウ</param>
        /// <param name="eventData">イベントデータ</param>
        /// <returns>イベントデータ</returns>
        private Data.EventData showOpenEventWindow(EventEditChildWindow window, Data.EventData eventData)
        {
            WebClient client = new WebClient();
            // The completion handler is attached before the download is started, so the result is
            // never raised before a handler exists.
            client.DownloadStringCompleted +=
            (s, e2) =>
            {
                // A failed download and a body that deserializes to null both end in the same
                // error dialog.
                if (e2.Error == null)
                {
                    eventData = QuestNotesCommon.Utility.SerializeUtility.Deserialize<questnotesWebSite.Data.EventData>(e2.Result);

                    if (eventData != null)
                    {
                        showWindow(window, eventData);
                    }
                    else
                    {
                        showError();
                    }
                }
                else
                {
                    showError();
                }
            };
            // EventId itself is used as the address to download from.
            client.DownloadStringNoCasheAsync(this.EventId, null);
            return eventData;
        }

        /// <summary>
        /// イベント編集子ウィンドウを開くメソッド
        /// </summary>
        /// <param name="window">子ウィンドウ</param>
        /// <param name="eventData">イベントデータ</param>
        /// <returns>子ウィンドウ</returns>
        private EventEditChildWindow showWindow(EventEditChildWindow window, Data.EventData eventData)
        {
            // The incoming window argument is not used; a fresh window is created, and that new
            // window is the one returned.
            window = new EventEditChildWindow();
            window.EventData = eventData;
            window.EventReferControl = this;

            // BaseId is set to the event's ID as it is at the moment the window opens.
            window.BaseId = window.EventData.Id;

            // BoardId is taken from the board context even for scenario events, so BoardData must
            // be set on this path too.
            window.BoardId = this.BoardData.Id;
            window.Refresh();
            WindowManager.ShowEditEventWindow(window, null);
            return window;
        }

        /// <summary>
        /// エラーの場合に通知ウィンドウを表す
        /// </summary>
        private static void showError()
        {
            // Shows a modal error notice with a single OK button, telling the user the event ID
            // could not be loaded.
            NotifyChildWindow notifyChildWindow = new NotifyChildWindow();
            notifyChildWindow.ButtonType = questnotesWebSite.Enums.NotifyChildWindowButton.OK;
            notifyChildWindow.NotifyType = questnotesWebSite.Enums.NotifyChildWindowType.Error;
            notifyChildWindow.MessageContent = "指定したイベントIDが読み込めません。";
            notifyChildWindow.ShowDialog();
        }

        /// <summary>
        /// textBoxのマウス移動時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">マウスイベントデータ</param>
        private void textBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            System.Windows.FrameworkElement ctrl = sender as System.Windows.FrameworkElement;
            // Each hovered element must carry a non-null Tag; its text is passed to the main view
            // as help text.
            MainViewControl.SetHelpText(ctrl.Tag.ToString());
        }

        #endregion
    }
}
