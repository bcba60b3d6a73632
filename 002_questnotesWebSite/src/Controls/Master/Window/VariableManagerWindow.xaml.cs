/*
 * A floating window that shows and edits script variables in four tabs: character, board, global
 * and local. Each tab has a data grid bound to collections taken from UserDataManager. Refresh
 * rebinds the grids from the current scenario, the character in use and the current event invoker.
 * When a row's Value deserializes as a string list, its value cell becomes a button that opens a
 * VariableCollectionWindow; otherwise the cell is a text block. Add, Save and Delete each pick
 * their target from the selected tab. Save and Delete send changes to the service in the
 * background, while local variables are only changed in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using QuestNotesCommon.Utility;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Menu;

namespace questnotesWebSite.Controls.Master.Window {
    public partial class VariableManagerWindow : FloatableWindow {

        /// <summary>
        /// Binding waits for Loaded, so Refresh runs after InitializeComponent has created the
        /// named grids and tab items it reads.
        /// </summary>
        public VariableManagerWindow() {
            this.InitializeComponent();
            this.Name = "VariableManagerWindow";
            this.Loaded += VariableManagerWindow_Loaded;
            this.HasMinimazeButton = true;
            
        }

        void VariableManagerWindow_Loaded(object sender, RoutedEventArgs e) {
            this.Refresh();
        }

        private void SetContextMenu() {
        
        }

        /// <summary>
        /// The grids get the collection instances held by the scenario, board and scenario globals
        /// themselves, so committed edits and removals change that shared data directly. The
        /// scenario is looked up again by ScenarioData.Id on every call.
        /// </summary>
        public override void Refresh() {
            CharacterScenario scenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            dataGridCharacter.ItemsSource = scenario.CharacterVariable;
            dataGridBoard.ItemsSource = UserDataManager.UsingCharacter.Board.BoardVariable;
            dataGridGlobal.ItemsSource = scenario.Scenario.GlobalVariable;
            RefreshLocal();
        }

        /// <summary>
        /// Local variables exist only while an event invoker is current. With none, ItemsSource is
        /// cleared so the hidden grid no longer holds the previous invoker's variables, and the
        /// notice is shown in its place.
        /// </summary>
        public void RefreshLocal() {
            if (UserDataManager.CurrentEventInvoker != null) {
                textBlockNotice.Visibility = Visibility.Collapsed;
                dataGridLocal.Visibility = Visibility.Visible;
                dataGridLocal.ItemsSource = UserDataManager.CurrentEventInvoker.LocalVariables;
            } else {
                dataGridLocal.ItemsSource = null;
                textBlockNotice.Visibility = Visibility.Visible;
                dataGridLocal.Visibility = Visibility.Collapsed;

            }
        }

        /// <summary>
        /// Only a committed edit is checked. A cancelled edit leaves the cell content unchanged.
        /// </summary>
        private void dataGridBoard_CellEditEnded(object sender, DataGridCellEditEndedEventArgs e) {
            if (e.EditAction == DataGridEditAction.Commit) {
                var v = dataGridBoard.SelectedItem as BoardVariable;
                this.CheckIsCollection<BoardVariable>(dataGridBoard);
            }
        }

        /// <summary>
        /// Reads the grid's SelectedItem, so it relies on the edited row being selected, and that
        /// item must cast to T because v.Value is read without a null check. If the new Value
        /// deserializes to a list, the row's value cell becomes the collection button. Otherwise
        /// nothing changes here, and a cell becomes text again only when loadingRow runs for that
        /// row.
        /// </summary>
        private void CheckIsCollection<T>(DataGridExtend dataGrid)where T : class ,IVariable {
            var v = dataGrid.SelectedItem as T;
            var s = SerializeUtility.DeserializeList<string>(v.Value);
            if (s != null) {
                this.setCollectionRow(dataGrid, dataGrid.SelectedDataGridRow, v);
            }
        }

        private void dataGridGlobal_CellEditEnded(object sender, DataGridCellEditEndedEventArgs e) {
            if (e.EditAction == DataGridEditAction.Commit) {
                var v = dataGridGlobal.SelectedItem as GlobalVariable;
                this.CheckIsCollection<GlobalVariable>(dataGridGlobal);
            }
        }

        /// <summary>
        /// Every character variable of the current scenario is set to "0" and flagged IsTemp, so
        /// each counts as unsaved. Nothing is sent to the service until Save is used.
        /// </summary>
        private void buttonReset_Click(object sender, RoutedEventArgs e) {
            CharacterScenario characterScenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            foreach (CharacterVariable cv in characterScenario.CharacterVariable) {
                cv.Value = "0";
                cv.IsTemp = true;
            }
            dataGridCharacter.ItemsSource = characterScenario.CharacterVariable;
        }

        /// <summary>
        /// Builds a new OK/Cancel caution dialog on each call, because every deletion branch
        /// attaches its own Closed handler that captures a different variable.
        /// </summary>
        private NotifyChildWindow createVariableConfirmationWindow() {
            return new NotifyChildWindow() {
                MessageContent = "変数を完全に削除してしまってよろしいですか？",
                ButtonType = NotifyChildWindowButton.OKCancel,
                NotifyType = NotifyChildWindowType.Caution
            };
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e) {
            this.DeleteSelectedItem();
            

        }

        /// <summary>
        /// Maps the selected tab to the IVariableManager that owns that scope; tabItem is the
        /// character tab. Returns null when the local tab is selected with no current event
        /// invoker, and when no known tab matches.
        /// </summary>
        private IVariableManager GetVariableManagerCurrentSelectedTab() {
            if (tabControlBasic.SelectedItem == tabItemLocal) {
                if (UserDataManager.CurrentEventInvoker != null) {
                    return UserDataManager.CurrentEventInvoker.VariableManager;
                }
            } else if (tabControlBasic.SelectedItem == tabItem) {
                CharacterScenario characterScenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
                return characterScenario.VariableManager;
            } else if (tabControlBasic.SelectedItem == tabItemBoard) {
                return UserDataManager.UsingCharacter.Board.VariableManager;
            } else if (tabControlBasic.SelectedItem == tabItemGlobal) {
                CharacterScenario characterScenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
                return characterScenario.Scenario.VariableManager;
            }
            return null;
        }

        /// <summary>
        /// An empty id adds nothing. The check box decides between an empty string collection and a
        /// plain value of 0, and a null manager from the tab lookup also adds nothing.
        /// </summary>
        private void buttonAdd_Click(object sender, RoutedEventArgs e) {
            if (!String.IsNullOrEmpty(this.textBoxId.Text)) {
                var vm = this.GetVariableManagerCurrentSelectedTab();
                if (vm != null) {
                    if (this.checkBoxIsCollection.IsChecked == true) {
                        vm.SetVariableCollectionData(this.textBoxId.Text, new ObservableCollection<string>());
                    } else {
                        vm.SetVariableData(this.textBoxId.Text, 0, false);
                    }
                }
            }
        }

        public void Reload() { 
        
        }

        /// <summary>
        /// Only character variables are checked for IsTemp. If any is unsaved, Reload runs only
        /// after the user confirms with OK; otherwise it runs at once.
        /// </summary>
        private void buttonRefresh_Click(object sender, RoutedEventArgs e) {
            CharacterScenario characterScenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            CharacterVariable cv = characterScenario.CharacterVariable.Where(p => p.IsTemp).FirstOrDefault();
            if (cv != null) {
                NotifyChildWindow window = new NotifyChildWindow();
                window.MessageContent = "保存されていない変数がありますが、再読み込みしてもよろしいですか？";
                window.Closed += (s, e2) => {
                    if (window.DialogResult == true) {
                        this.Reload();
                    }
                };
                window.NotifyType = NotifyChildWindowType.Info;
                window.ButtonType = NotifyChildWindowButton.OKCancel;
                window.ShowDialog();
            } else {
                this.Reload();
            }
        }

        /// <summary>
        /// Board rows go through the same loadingRow logic as the other grids, so each row loaded
        /// for an item gets a button or a text cell to match that item's Value.
        /// </summary>
        private void dataGridBoard_LoadingRow(object sender, DataGridRowEventArgs e) {
            var data = e.Row.DataContext as BoardVariable;
            loadingRow(dataGridBoard, e.Row, data);
        }

        private void dataGridGlobal_LoadingRow(object sender, DataGridRowEventArgs e) {
            var data = e.Row.DataContext as GlobalVariable;
            loadingRow(dataGridGlobal, e.Row, data);

        }

        /// <summary>
        /// Column 1 is the value column. isCollection is true only when DeserializeList returns a
        /// non-null list for the row's Value, and that choice goes to setRowContent.
        /// </summary>
        private void loadingRow(DataGrid dataGrid,DataGridRow row ,IVariable data) {
            var list = SerializeUtility.DeserializeList<string>(data.Value);
            FrameworkElement x = dataGrid.Columns[1].GetCellContent(row);

            bool isCollection = (list != null);

            this.setRowContent(data, x, isCollection);
        }


        /// <summary>
        /// Used after an edit commits, when the caller has already found that the value is a list,
        /// so the collection form is forced.
        /// </summary>
        private void setCollectionRow(DataGrid grid, DataGridRow row, object source) {
            FrameworkElement c = grid.Columns[1].GetCellContent(row);
            this.setRowContent(source, c,true);
        }

        /// <summary>
        /// Walks up from the column's element to its DataGridCell and replaces the whole cell
        /// content; if no DataGridCell ancestor is found, nothing is changed. The button's Tag
        /// carries the variable so button_Click knows which one to edit. The text block's binding
        /// has no Source, so "Value" resolves against the DataContext the cell inherits, which is
        /// the row's item.
        /// </summary>
        private void setRowContent(object source,FrameworkElement cell,bool isCollection) {
            DataGridCell dataGridCell = cell.GetParentControl<DataGridCell>();
            if (dataGridCell != null) {
                if (isCollection) {

                    Button button = new Button() { Content = "配列変数" };
                    button.Click += button_Click;
                    button.Tag = source;
                    dataGridCell.Content = button;
                } else {
                    TextBlock textBlock = new TextBlock();
                    System.Windows.Data.Binding bind = new System.Windows.Data.Binding("Value");
                    textBlock.SetBinding(TextBlock.TextProperty, bind);
                    dataGridCell.Content = textBlock;
                }
            }
        }

        /// <summary>
        /// The write-back runs on every close of the collection window. It copies the Value of each
        /// CollectionDatas entry into a new collection and stores it through VariableUtility by the
        /// variable's PrivateId. Setting IsTemp marks the variable as unsaved until Save sends it.
        /// </summary>
        void button_Click(object sender, RoutedEventArgs e) {
            Button button = sender as Button;
            VariableCollectionWindow window = new VariableCollectionWindow();
            window.Source = button.Tag;
            window.Closed += (s, e2) => {
                IVariable v = button.Tag as IVariable;
                VariableUtility.SetVariableCollectionData(v.PrivateId,window.CollectionDatas.Select(p=>p.Value).ToObservableCollection(),null);
                v.IsTemp = true;
            };
            WindowManager.ShowFloatbleWindow(window,WindowPositionHorizontal.Center,WindowPositionVertical.Center,this);
        }

        /// <summary>
        /// Character rows choose their value cell content the same way as the board and global
        /// grids.
        /// </summary>
        private void dataGridCharacter_LoadingRow(object sender, DataGridRowEventArgs e) {
            var data = e.Row.DataContext as CharacterVariable;
            loadingRow(dataGridCharacter, e.Row, data);
        }

        /// <summary>
        /// The null check covers this handler running before the tabControlBasic field has been
        /// set. Save is hidden on the local tab because buttonSave_Click has no branch for local
        /// variables.
        /// </summary>
        private void tabControlBasic_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (this.tabControlBasic != null) {
                if (tabControlBasic.SelectedItem == tabItemLocal) {
                    this.buttonSave.Visibility = Visibility.Collapsed;
                } else {
                    this.buttonSave.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Marking the row IsTemp is what makes buttonRefresh_Click warn before reloading. The row
        /// comes from the event args, while the collection check uses the grid's selection.
        /// </summary>
        private void dataGridCharacter_CellEditEnded(object sender, DataGridCellEditEndedEventArgs e) {
            if (e.EditAction == DataGridEditAction.Commit) {
                var v = e.Row.DataContext as CharacterVariable;
                v.IsTemp = true;
                this.CheckIsCollection<CharacterVariable>(dataGridCharacter);
            }
        }

   


        /// <summary>
        /// Saves only the selected row of the active tab. IsTemp is cleared before the background
        /// call is queued, and the call sends the variable's PrivateId and current Value under the
        /// user token.
        /// </summary>
        private void buttonSave_Click(object sender, RoutedEventArgs e) {
            if (tabControlBasic.SelectedItem == tabItem) {
                var variable = this.dataGridCharacter.SelectedItem as CharacterVariable;
                if (variable != null) {
                    variable.IsTemp = false;
                    AsyncUtility.InvokeByWorker(()=>UserDataManager.QuestNotesClient.SetCharacterVariableAsync(UserDataManager.UserToken, variable.PrivateId, variable.Value), false);
                }
            } else if (tabControlBasic.SelectedItem == tabItemBoard) {
                var variable = this.dataGridBoard.SelectedItem as BoardVariable;
                if (variable != null) {
                    variable.IsTemp = false;
                    AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.SetBoardVariableAsync(UserDataManager.UserToken,  variable.PrivateId, variable.Value,VariableUtility.NoLocker), false);
                }
            } else if (tabControlBasic.SelectedItem == tabItemGlobal) {
                var variable = this.dataGridGlobal.SelectedItem as GlobalVariable;
                if (variable != null) {
                    variable.IsTemp = false;
                    AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.SetGlobalVariableAsync(UserDataManager.UserToken, variable.PrivateId, variable.Value,VariableUtility.NoLocker), false);
                }
            }
        }

        /// <summary>
        /// Each time the window gains focus, the local tab is rebound to whichever event invoker is
        /// current at that moment.
        /// </summary>
        private void FloatableWindow_GotFocus(object sender, RoutedEventArgs e) {
            this.RefreshLocal();
        }

        /// <summary>
        /// Local rows get the same button or text cell treatment as the other grids.
        /// </summary>
        private void dataGridLocal_LoadingRow(object sender, DataGridRowEventArgs e) {
            var data = e.Row.DataContext as LocalVariable;
            loadingRow(this.dataGridLocal, e.Row, data);
        }

        /// <summary>
        /// Local edits change the invoker's collection in memory only, because local variables have
        /// no service call in this window.
        /// </summary>
        private void dataGridLocal_CellEditEnded(object sender, DataGridCellEditEndedEventArgs e) {
            if (e.EditAction == DataGridEditAction.Commit) {
                var v = e.Row.DataContext as LocalVariable;
                v.IsTemp = true;
                this.CheckIsCollection<LocalVariable>(dataGridLocal);
            }
        }

        /// <summary>
        /// Opens the context menu only when the grid has a selected IVariable. DeleteSelectedItem
        /// is passed as the callback, so deleting from the menu uses the same confirmation path as
        /// the Delete button.
        /// </summary>
        private void dataGrid_MouseRightButtonUp(object sender, MouseButtonEventArgs e) {
            DataGrid dataGrid = sender as DataGrid;
            IVariable variable = dataGrid.SelectedItem as IVariable;
            if (variable != null) {
                VariableManagerContextMenu.Open(InputUtility.GetMousePoint(), variable,DeleteSelectedItem);
            }
        }

        /// <summary>
        /// Each branch captures the selected variable, and the scenario where one is used, before
        /// showing the dialog. The Closed handler therefore acts on the item selected when deletion
        /// was requested. Server-side deletion is sent as a null value, and the item is removed
        /// from its bound collection right after that background call is queued.
        /// </summary>
        private void DeleteSelectedItem() {
            if (tabControlBasic.SelectedItem == tabItemLocal) {
                if (UserDataManager.CurrentEventInvoker != null) {
                    LocalVariable variable = this.dataGridLocal.SelectedItem as LocalVariable;
                    if (variable != null) {
                        NotifyChildWindow window = createVariableConfirmationWindow();
                        window.Closed += (s2, e2) => {
                            if (window.DialogResult == true) {
                                UserDataManager.CurrentEventInvoker.LocalVariables.Remove(variable);
                            }
                        };
                        window.ShowDialog();
                    }
                }
            } else if (tabControlBasic.SelectedItem == tabItem) {
                var scenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
                var variable = this.dataGridCharacter.SelectedItem as CharacterVariable;
                if (variable != null) {
                    NotifyChildWindow window = createVariableConfirmationWindow();
                    window.Closed += (s, e2) => {
                        if (window.DialogResult == true) {
                            AsyncUtility.InvokeByWorker(() => { UserDataManager.QuestNotesClient.SetCharacterVariableAsync(UserDataManager.UserToken, variable.PrivateId, null); }, false);
                            scenario.CharacterVariable.Remove(variable);
                        }
                    };
                    window.ShowDialog();
                }
            } else if (tabControlBasic.SelectedItem == tabItemBoard) {
                var variable = this.dataGridBoard.SelectedItem as BoardVariable;
                if (variable != null) {
                    NotifyChildWindow window = createVariableConfirmationWindow();
                    window.Closed += (s, e2) => {
                        if (window.DialogResult == true) {
                            // Unlike the save path, the board delete call also passes the Id of
                            // the board in use before the variable's PrivateId.
                            AsyncUtility.InvokeByWorker(() => { UserDataManager.QuestNotesClient.SetBoardVariableAsync(UserDataManager.UserToken, UserDataManager.UsingCharacter.Board.Id, variable.PrivateId, null,VariableUtility.NoLocker); }, false);
                            UserDataManager.UsingCharacter.Board.BoardVariable.Remove(variable);
                        }
                    };
                    window.ShowDialog();
                }
            } else if (tabControlBasic.SelectedItem == tabItemGlobal) {
                var scenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
                var variable = this.dataGridGlobal.SelectedItem as GlobalVariable;
                if (variable != null) {
                    NotifyChildWindow window = createVariableConfirmationWindow();
                    window.Closed += (s, e2) => {
                        if (window.DialogResult == true) {
                            AsyncUtility.InvokeByWorker(() => { UserDataManager.QuestNotesClient.SetGlobalVariableAsync(UserDataManager.UserToken, variable.PrivateId, null,VariableUtility.NoLocker); }, false);
                            scenario.Scenario.GlobalVariable.Remove(variable);
                        }
                    };
                    window.ShowDialog();
                }
            }
        }

    }
}
