/*
 * Opens one of the program's windows, chosen by WindowCommandType, after special text in TargetId
 * has been replaced. Invoke queues Run on the dispatcher; Run picks one branch and completes the
 * task with true once the window is shown or its loading has started. Floating windows are created
 * fresh on each run, while the character, item, skill, system, config and community windows are
 * shared instances taken from the main view. window_Closed reacts to an upload dialog closing: it
 * reads scenario data from a local file or a URL, stores it in UserDataManager and opens a quest
 * window for it.
 */
using questnotesWebSite.Window;
using System;
using System.Net;
using questnotesWebSite.Attribute;
using questnotesWebSite.Utility;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Enums;
using System.Threading.Tasks;
using System.Windows.Controls;
using QuestNotesCommon.Message;
using System.IO;
using questnotesWebSite.Extend;
using questnotesWebSite.Data;
using questnotesWebSite.Interface;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// ウィンドウに関するコマンド
    /// </summary>
    [Description("ウィンドウに関する操作を行います。")]
    [Header("ウィンドウの操作")]
    [EditableControl(typeof(questnotesWebSite.Controls.CommandControl.WindowCommandControl))]
	public class WindowCommand : BaseCommand
    {
        /// <summary>
        /// ターゲットのID
        /// </summary>
        string _TargetId;
        /// <summary>
        /// Its meaning depends on the type. It serves as a scenario or character id for the
        /// scenario and detail windows, and as a URL for the RSS, browser and text windows; other
        /// types ignore it.
        /// </summary>
        [Header("対象ID")]
        [Description("表示させるウィンドウの対象を指定します。")]
        [CommandControlMemberAttribute(CommandControlMemberType.None)]
        public string TargetId { get { return _TargetId; } set { _TargetId = value; } }

        /// <summary>
        /// コマンドの種類
        /// </summary>
        [Header("タイプ")]
        [Description("表示させるウィンドウの種類を選択します。")]
        public WindowCommandType WindowCommandType { get; set; }

        /// <inheritdoc />
        public override CommandInvokeType CommandInvokerType
        {
            get { return CommandInvokeType.None; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public WindowCommand()
        {
            TargetId = "";

            // A freshly created command opens the navigate window until another type is chosen.
            WindowCommandType = WindowCommandType.NavigateWindow;
        }

        /// <summary>
        /// 文字列表記
        /// </summary>
        /// <returns>「[{0}] タイプ：{1}」</returns>
        public override string ToString()
        {

            return string.Format("[{0}] タイプ：{1}", Name, WindowCommandType);
        }

        /// <inheritdoc />
        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);

            // Run is deferred to the dispatcher because it creates and shows UI elements; the
            // returned task stays pending until Run finishes.
            AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);

            return TaskSource.Task;
        }

        /// <summary>
        /// コマンドの実行
        /// </summary>
        /// <param name="eventInvoker"></param>
        void Run(EventInvoker eventInvoker)
        {
            //リプレース
            var replacedId = Utility.TextUtility.ReplaceAllSpecialText(TargetId, eventInvoker);

            //ウィンドウの表示
            if (WindowCommandType == WindowCommandType.ScenarioWindow)
            {
                var scenairoWindow = new QuestWindow();

                // The window is shown before its data is requested, and this same instance is
                // passed to the request below.
                Manager.WindowManager.ShowFloatbleWindow(scenairoWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);


                // Unlike the equivalent call in window_Closed, this request is not wrapped in
                // InvokeByWorker and starts on the dispatcher thread.
                Manager.UserDataManager.QuestNotesClient.GetCharacterScenarioAsync(Manager.UserDataManager.UserToken, replacedId, false, scenairoWindow);
            }
            else if (WindowCommandType == WindowCommandType.ScenarioSearchWindow)
            {
                var n = new QuestSearchWindow();

                Manager.WindowManager.ShowFloatbleWindow(n, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.BoardSearchWindow)
            {
                var n = new QuestSearchWindow();


                // Board search reuses the quest search window; the flag must be set before the
                // window is shown.
                n.IsBoardSearch = true;


                Manager.WindowManager.ShowFloatbleWindow(n, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);

            }
            else if (WindowCommandType == WindowCommandType.RoomSeachWindow)
            {
                var n = new RoomSearchWindow();

                Manager.WindowManager.ShowFloatbleWindow(n, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.NavigateWindow)
            {
                var n = new NavigateWindow();

                Manager.WindowManager.ShowFloatbleWindow(n, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.DetailWindowForCharacter)
            {
                // The lookup runs on a worker. The callback opens the detail window through the
                // static Show with the returned character, so no window instance is created up
                // front.
                AsyncUtility.InvokeByWorker(() =>
                {
                    Manager.UserDataManager.QuestNotesClient.GetCharacterAsync(replacedId, new Action<ServiceReference1.Character>((c) =>
                    {
                        DetailChildWindow.Show(c);
                    }));
                });

            }
            else if (WindowCommandType == WindowCommandType.DetailWindowForCharacterItem)
            {
                // For items and skills, the detail window is created on the dispatcher thread,
                // because a UI element is involved. It is then handed to the worker request, and
                // this code does not show it.
                var window = new DetailChildWindow();

                AsyncUtility.InvokeByWorker(() =>
                {
                    Manager.UserDataManager.QuestNotesClient.GetCharacterItemAsync(replacedId, window);

                });
            }
            else if (WindowCommandType == WindowCommandType.DetailWindowForCharacterSkill)
            {
                var window = new DetailChildWindow();

                AsyncUtility.InvokeByWorker(() =>
                {
                    Manager.UserDataManager.QuestNotesClient.GetCharacterSkillAsync(replacedId, window);

                });
            }
            // This if, and the ones for BrowseNewWindow and TextWindow, start new tests rather
            // than continuing the else-if chain above. The cascade after TextWindow hangs off that
            // last if. Each branch tests a different member, so a given type enters one branch; an
            // unmatched type opens nothing and still completes with true.
            if (WindowCommandType == WindowCommandType.RssWindow)
            {
                var rssWindow = new RssWindow();

                // The replaced TargetId is used directly as the feed address.
                rssWindow.Url = replacedId;



                Manager.WindowManager.ShowFloatbleWindow(rssWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }

            if (WindowCommandType == WindowCommandType.BrowseNewWindow)
            {
                var browseNewWindow = new BrowseNewWindow();

                browseNewWindow.Url = replacedId;
                
                // This is the only branch that opens its window through ShowDialog instead of
                // WindowManager.
                browseNewWindow.ShowDialog();
            }
            if (WindowCommandType == WindowCommandType.TextWindow)
            {
                var notifyChild = new NotifyChildWindow();


                // Sizes fit together: a 310-high window holds a 250-high ScrollViewer for the
                // downloaded text. The top of 90 is the only vertical placement this code gives,
                // since the window is later shown with WindowPositionVertical.None.
                notifyChild.Height = 310;
                Canvas.SetTop(notifyChild, 90);

                // The default content of gridContent is removed so the scroll viewer below is its
                // only child.
                notifyChild.gridContent.Children.Clear();

                notifyChild.Title = "Notice";

                var tb = new TextBlock();

                var sv = new ScrollViewer();
                sv.Height = 250;
                sv.Content = tb;

                notifyChild.gridContent.Children.Add(sv);

                var wc = new WebClient();
                // The window is shown only after the text arrives. On a download error, nothing
                // appears and no error is reported; the command has already completed with true by
                // then.
                wc.DownloadStringCompleted += (s, e) =>
                {
                    if (e.Error == null)
                    {
                        tb.Text = e.Result;



                        Manager.WindowManager.ShowFloatbleWindow(notifyChild, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.None);

                    }

                };
                // The replaced TargetId is the address whose text is downloaded.
                wc.DownloadStringNoCasheAsync(replacedId);


            }
            else if (WindowCommandType == WindowCommandType.CharacterWindow)
            {
                // The tab is selected before showing, so the shared window opens on this tab
                // whatever tab was last left open. The same pattern gives each of the following
                // character, config and community types its own starting tab.
                MainPage.GetMainViewControl().CharacterWindow.tabControl1.SelectedItem = MainPage.GetMainViewControl().CharacterWindow.tabItemBasic;
                Manager.WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().CharacterWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.CharacterWindowCharacteristic)
            {
                MainPage.GetMainViewControl().CharacterWindow.tabControl1.SelectedItem = MainPage.GetMainViewControl().CharacterWindow.tabItemCharacteristic;
                Manager.WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().CharacterWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.CharacterWindowEquip)
            {
                MainPage.GetMainViewControl().CharacterWindow.tabControl1.SelectedItem = MainPage.GetMainViewControl().CharacterWindow.tabItemEquip;
                Manager.WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().CharacterWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }

            else if (WindowCommandType == WindowCommandType.ItemWindow)
            {
                // The item, skill and system windows are shown as they are, without choosing a
                // tab.
                Manager.WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().ItemWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.SkillWindow)
            {
                Manager.WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().SkillWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.SystemWindow)
            {
                Manager.WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().SystemWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.ConfigWindow)
            {
                MainPage.GetMainViewControl().ConfigWindow.tabControl1.SelectedItem = MainPage.GetMainViewControl().ConfigWindow.tabItemBasic;
                Manager.WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().ConfigWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.ConfigWindowBookmark)
            {
                MainPage.GetMainViewControl().ConfigWindow.tabControl1.SelectedItem = MainPage.GetMainViewControl().ConfigWindow.tabItemFavorite;
                Manager.WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().ConfigWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.ConfigWindowBlock)
            {
                MainPage.GetMainViewControl().ConfigWindow.tabControl1.SelectedItem = MainPage.GetMainViewControl().ConfigWindow.tabItemBlock;
                Manager.WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().ConfigWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.CommunityWindow)
            {
                MainPage.GetMainViewControl().CommunityWindow.tabControl1.SelectedItem = MainPage.GetMainViewControl().CommunityWindow.tabItemBoard;
                Manager.WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().CommunityWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.CommunityWindowFriend)
            {
                MainPage.GetMainViewControl().CommunityWindow.tabControl1.SelectedItem = MainPage.GetMainViewControl().CommunityWindow.tabItemFriend;
                Manager.WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().CommunityWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.CommunityWindowParty)
            {
                MainPage.GetMainViewControl().CommunityWindow.tabControl1.SelectedItem = MainPage.GetMainViewControl().CommunityWindow.tabItemParty;
                Manager.WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().CommunityWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }
            else if (WindowCommandType == WindowCommandType.CommunityWindowRoom)
            {
                MainPage.GetMainViewControl().CommunityWindow.tabControl1.SelectedItem = MainPage.GetMainViewControl().CommunityWindow.tabItemRoom;
                Manager.WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().CommunityWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
            }


            // This is reached right after the chosen branch starts its work. It does not wait for
            // downloads, service calls or the user closing a window.
            TaskSource.TrySetResult(true);
        }


        /// <summary>
        /// Expects the sender to be an UploadFileChildWindow. It acts only when the dialog was
        /// confirmed, and then takes one of two sources: a local file or a URL.
        /// </summary>
        void window_Closed(object sender, EventArgs e)
        {

            var window = sender as UploadFileChildWindow;

            if (window.DialogResult == true)
            {
                if (window.uploadControlThumb.IsLocalMode)
                {
                    if (window.uploadControlThumb.DialogResultFile == true)
                    {
                        // Local mode requires that the file dialog inside the upload control was
                        // also confirmed; otherwise nothing happens.
                        var file = window.uploadControlThumb.DialogOpenFile.File;

                        var text = file.OpenText().ReadToEnd();

                        // A null result leaves UserDataManager.ScenarioData unchanged and opens no
                        // window.
                        var result = QuestNotesCommon.Utility.SerializeUtility.Deserialize<questnotesWebSite.Data.ScenarioData>(text);

                        if (result != null)
                        {
                            // Stored before the window opens, replacing any scenario data held
                            // before.
                            Manager.UserDataManager.ScenarioData = result;


                            var scenairoWindow = new QuestWindow();

                            // The request is queued on a worker, and the window is shown at once
                            // on the current thread, so the window may appear before the request
                            // runs.
                            AsyncUtility.InvokeByWorker(() =>
                             {

                                 Manager.UserDataManager.QuestNotesClient.GetCharacterScenarioAsync(Manager.UserDataManager.UserToken, result.Id, false, scenairoWindow);

                             });

                            Manager.WindowManager.ShowFloatbleWindow(scenairoWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
                        }
                    }
                }
                else
                {
                    // An empty or null URL does nothing.
                    if (!string.IsNullOrEmpty(window.uploadControlThumb.Url))
                    {
                        // Only exceptions raised while building the client, parsing the Uri or
                        // starting the download are caught here and dropped. Code in the
                        // completion handler runs later, outside this try.
                        try
                        {

                            var wc = new WebClient();
                            wc.DownloadStringCompleted += (sender2, e2) =>
                            {
                                // A failed download ends silently, with no window and no data
                                // change.
                                if (e2.Error != null)
                                {
                                    return;
                                }

                                // From here on, the path matches the local-file branch:
                                // deserialize, store, open a QuestWindow and request the scenario
                                // by the deserialized Id.
                                var result = QuestNotesCommon.Utility.SerializeUtility.Deserialize<questnotesWebSite.Data.ScenarioData>(e2.Result);

                                if (result != null)
                                {
                                    Manager.UserDataManager.ScenarioData = result;


                                    var scenairoWindow = new QuestWindow();

                                    AsyncUtility.InvokeByWorker(() =>
                                     {

                                         Manager.UserDataManager.QuestNotesClient.GetCharacterScenarioAsync(Manager.UserDataManager.UserToken, result.Id, false, scenairoWindow);

                                     });

                                    Manager.WindowManager.ShowFloatbleWindow(scenairoWindow, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
                                }

                            };



                            wc.DownloadStringAsync(new Uri(window.uploadControlThumb.Url));

                        }
                        catch { }


                    }
                }


            }
        }
    }
}
