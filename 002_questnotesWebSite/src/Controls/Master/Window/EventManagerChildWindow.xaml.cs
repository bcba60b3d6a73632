/*
 * Shows the current board's events on one tab and the scenario's common events on the other, and
 * lets the user create, open, delete, cut, copy, paste, import and export them. The currentListBox
 * field records which list is active, and every action uses it to choose between
 * CurrentBoardData.EventList and UserDataManager.ScenarioData.EventList. Board events carry the
 * board's Id, while common events get a null board id. Editing happens in separate
 * EventEditChildWindow instances handled by WindowManager. IsEdited marks unsaved changes with a
 * trailing asterisk in the title, and Refresh reloads both lists from UserDataManager.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using QuestNotesCommon.Interface;
using questnotesWebSite.Data;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using System.Windows.Controls.Primitives;

namespace questnotesWebSite.Controls.Master.Window
{
    public partial class EventManagerChildWindow : FloatableWindow
    {
        public EventManagerChildWindow()
        {
            InitializeComponent();

            Name = "EventManagerChildWindow";
            // Starts on the board list so that actions taken before any tab change act on board
            // events.
            currentListBox = listBoxEventBoard;
            // Data is loaded in Loaded through Refresh, not in the constructor.
            Loaded += EventManagerChildWindow_Loaded;

            HasMinimazeButton = true;
            importExportControl1.Filter = "QNE files (*.qne)|*.qne";

            // Because the helper is typed to EventData, imported values reach
            // importExportControl1_Imported as EventData.
            importExportControl1.ImportExportHelper = new ImportExportHelper<EventData>();
            
        }

        void EventManagerChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }
        private bool isEdited = false;
        /// <summary>
        /// The setter keeps at most one trailing asterisk. For example, "Events" set to true
        /// becomes "Events*", setting true again leaves it unchanged, and setting false gives
        /// "Events" again.
        /// </summary>
        public bool IsEdited
        {
            get { return isEdited; }
            set
            {
                isEdited = value;
                if (value)
                {
                    if (!Title.ToString().EndsWith("*"))
                        Title = Title.ToString() + "*";
                }
                else
                {
                    if (Title.ToString().EndsWith("*"))
                        Title = Title.ToString().Remove(Title.ToString().Count() - 1);
                }
            }
        }

        public static readonly DependencyProperty CurrentBoardDataProperty =
DependencyProperty.Register(
          "CurrentBoardData",
          typeof(BoardData),
          typeof(EventManagerChildWindow),
          null);
        /// <summary>
        /// Assigning through this property also sets DataContext, so bindings follow the board.
        /// Setting the dependency property directly with SetValue skips that step.
        /// </summary>
        public BoardData CurrentBoardData
        {
            get { return (BoardData)this.GetValue(CurrentBoardDataProperty); }
            set
            {
                DataContext = value;
                this.SetValue(CurrentBoardDataProperty, value);
            }
        }
        /// <summary>
        /// Reloads data and clears the edited marker without saving. When the scenario is
        /// read-only, it disables every button that changes data, including OK.
        /// </summary>
        public override void Refresh()
        {
            CurrentBoardData = UserDataManager.BoardData;
            tabItemCommonEvent.DataContext = UserDataManager.ScenarioData;
            IsEdited = false;

            buttonDeleteBoard.IsEnabled = !(MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario);
            buttonNewBoard.IsEnabled = !(MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario);
            buttonDelete.IsEnabled = !(MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario);
            buttonNew.IsEnabled = !(MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario);
            OKButton.IsEnabled = !(MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario);
        }

        /// <summary>
        /// Only when the flag is true, it saves each visible window in the "event" group. Every
        /// window in that group must be an EventEditChildWindow for the cast to succeed.
        /// </summary>
        public void DataReflect(Boolean saveChildWindowDatas = false)
        {
            if (saveChildWindowDatas)
            {
                //表示中の情報エディタを取得し、データを保存する
                foreach (var window in WindowManager.GetWindowGroup("event").Where(p => p.Visibility == Visibility.Visible))
                {

                    EventEditChildWindow item = (EventEditChildWindow)window;
                    item.SaveData();
                }
            }

            

        }

        ListBox currentListBox;

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Passing false means no open edit windows are saved here.
            DataReflect(false);
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Reloads and clears the asterisk before closing with a false result.
            Refresh();
            DialogResult = false;
        }

        private void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            EventEditChildWindow window = new EventEditChildWindow();


            //新規設定
            if (currentListBox == listBoxEventBoard)
            {
                window.EventData.Id = EventUtility.GetNextId(CurrentBoardData.EventList);
                window.BoardId = CurrentBoardData.Id;
                window.ParentEvenList = CurrentBoardData.EventList;
            }
            else
            {
                window.EventData.Id = EventUtility.GetNextId(UserDataManager.ScenarioData.EventList);
                window.BoardId = null;
                window.ParentEvenList = UserDataManager.ScenarioData.EventList;
            }

            WindowManager.ShowEditEventWindow(window, this);
         
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            EventData eventData = currentListBox.SelectedItem as EventData;
            // Does nothing when no item is selected, so IsEdited stays unchanged.
            if (eventData != null)
            {
                IsEdited = true;

                if (currentListBox == listBoxEventBoard)
                    CurrentBoardData.EventList.Remove(eventData);
                else
                    UserDataManager.ScenarioData.EventList.Remove(eventData);
            }

        }



        private void listBoxEvent_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            EventData eventData = currentListBox.SelectedItem as EventData;
            if (eventData != null)
            {

                if (currentListBox == listBoxEventBoard)
                    showEventEditWindow(eventData, CurrentBoardData.Id, CurrentBoardData.EventList);

                else
                    showEventEditWindow(eventData, null, UserDataManager.ScenarioData.EventList);
            }
        }

        /// <summary>
        /// Looks up an open editor by board id and event id and reuses it if found, so one event
        /// does not get two editors. A new editor stores the event's current id in BaseId before
        /// being shown.
        /// </summary>
        private void showEventEditWindow(EventData item, String boardId, ObservableCollection<EventData> eventList)
        {
            EventEditChildWindow eventEdit = WindowManager.GetEventWindow(boardId, item.Id);
            if (eventEdit == null)
            {
                eventEdit = new EventEditChildWindow();
                eventEdit.EventData = item;
                eventEdit.BaseId = eventEdit.EventData.Id;
                eventEdit.ParentEvenList = eventList;
                eventEdit.BoardId = boardId;
                eventEdit.Refresh();
                WindowManager.ShowEditEventWindow(eventEdit, this);
            }
            else
            {
                eventEdit.Visibility = Visibility.Visible;
                eventEdit.Refresh();
                eventEdit.BringToFront(true);
            }
            
        }

        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guards against tabControl1 not yet being assigned when the event fires.
            if (tabControl1 != null)
            {
                // Tab index 0 selects the board list, and any other index selects the common event
                // list.
                if (tabControl1.SelectedIndex == 0)
                {
                    currentListBox = listBoxEventBoard;
                }
                else
                {
                    currentListBox = listBoxEvent;
                }
                

            }

        }

        private void cm_Opened(object sender, RoutedEventArgs e)
        {

            ContextMenu contextMenu = sender as ContextMenu;
            EventData eventData = contextMenu.DataContext as EventData;
            // Selects the row under the menu so that cut, copy and paste act on that row.
            currentListBox.SelectedItem = eventData;

            var copidata = UserDataManager.EditClipboard as EventData;
            // The paste item is found by its header text and is enabled only while the clipboard
            // holds an EventData.
            var mitem = contextMenu.Items.Cast<MenuItem>().Where(p => (p.Header).ToString() == "貼り付け").FirstOrDefault();

            if (copidata != null)
            {
                mitem.IsEnabled = true;
            }
            else
                mitem.IsEnabled = false;

        }

        private void menuItemCut_Click(object sender, RoutedEventArgs e)
        {
            EventData editeventData = currentListBox.SelectedItem as EventData;
            if (editeventData != null)
            {
                // The clipboard keeps the removed object itself, so a later paste can clone it
                // back.
                UserDataManager.EditClipboard = editeventData;

                if (currentListBox == listBoxEventBoard)
                {
                    CurrentBoardData.EventList.Remove(editeventData);
                    // Removes the event from autocomplete under the type that matches its list,
                    // mirroring the Add done on paste and import.
                    Controls.CommandControl.AutoCompleteManager.Delete(editeventData, Controls.CommandControl.AutoCompleteType.Board);
                }
                else
                {
                    UserDataManager.ScenarioData.EventList.Remove(editeventData);
                    Controls.CommandControl.AutoCompleteManager.Delete(editeventData, Controls.CommandControl.AutoCompleteType.Scenario);
                }

                IsEdited = true;
            }
        }

        private void menuItemCopy_Click(object sender, RoutedEventArgs e)
        {

            // Stores whatever is selected, even null or a non-event. Paste only accepts EventData.
            object editbgmItem = currentListBox.SelectedItem;
            UserDataManager.EditClipboard = editbgmItem;
        }

        private void menuItemPaste_Click(object sender, RoutedEventArgs e)
        {
           var idlist = currentListBox.Items.Cast<EventData>();
           var eventItem = UserDataManager.EditClipboard as EventData;
            if (eventItem != null)
            {
                IsEdited = true;
                // A clone is inserted, not the clipboard object itself, so the same clipboard can
                // be pasted again.
                var data = eventItem.Clone();

                // Checks for an id clash only within the active list. For example, pasting id 3
                // into a list that already has id 3 gives the clone the next id from that list.
                var result = idlist.Where(p => p.Id == eventItem.Id);
                if (result.Count() != 0)
                {
                    //idが被るなら新しいidをふる
                    data.Id = EventUtility.GetNextId(idlist);
                }


                // Inserts at the selected index, which places the paste before the selected row
                // and moves that row down by one.
                if (currentListBox == listBoxEventBoard)
                    CurrentBoardData.EventList.Insert(currentListBox.SelectedIndex, data);
                else
                    UserDataManager.ScenarioData.EventList.Insert(currentListBox.SelectedIndex, data);

                Controls.CommandControl.AutoCompleteManager.Add(data, currentListBox == listBoxEventBoard
                    ? Controls.CommandControl.AutoCompleteType.Board
                    : Controls.CommandControl.AutoCompleteType.Scenario);
            }
        }

        private void textBox_MouseEnter(object sender, MouseEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            // The help text comes from the element's Tag, so every element using this handler
            // needs a Tag.
            MainViewControl.SetHelpText(element.Tag.ToString());
        }

        private void importExportControl1_Imported(object sender, EventArgs<object> e)
        {
            EventData eventData = e.Value as EventData;
            // Imports always go to the board list whatever tab is active. The id is renumbered
            // from the board list's items.
            eventData.Id = EventUtility.GetNextId(listBoxEventBoard.Items.Cast<EventData>());
            CurrentBoardData.EventList.Add(eventData);

            Controls.CommandControl.AutoCompleteManager.Add(eventData, Controls.CommandControl.AutoCompleteType.Board);
        }

        private void importExportControl1_Exporting(object sender, System.EventArgs e)
        {
            // Exports the selected item of the active list, and whatever it holds is set as the
            // object to serialize.
            importExportControl1.SerializalbeObject = currentListBox.SelectedItem;
        }
    }
}
