/*
 * Lists the scenario's boards and edits the selected one in a tab, with buttons to add, delete,
 * import and export boards. Selecting a board, from the list or through the property, rebuilds the
 * editor control; double-clicking navigates to it. IsEdited marks unsaved changes with a trailing
 * * in the title and notes when the edited board is the one being shown. OK navigates again to the
 * current board when that board is selected, then closes with a true result.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using System;

namespace questnotesWebSite.Controls.Master.Window
{
    public partial class BoardChildWindow : FloatableWindow
    {
        bool isEditedCurrentBoard;
        /// <summary>
        /// Set by IsEdited when the selected board has the same actual id as the board currently
        /// navigated to; cleared by OK.
        /// </summary>
        public bool IsEditedCurrentBoard
        {
            get { return isEditedCurrentBoard; }
            set { isEditedCurrentBoard = value; }
        }
		
		bool isEdited = false;
		public bool IsEdited
		{
			get { return isEdited; }
			set
			{
				isEdited = value;
				// Example: the title "Boards" becomes "Boards*" on the first true, stays so on
				// later ones, and returns to "Boards" when set to false.
				if (value) 
				{
					// 現在ナビゲートしているボードと同じボードならば現在のボードを編集している
					if (UserDataManager.BoardData.GetActualId() 
					    == SelectedBoardData.GetActualId()) 
					{
						IsEditedCurrentBoard = true; 
					}
					
					if (Title.ToString().EndsWith("*") == false)
					{
						Title += "*";
					}
				}
				else
				{
					if (Title.ToString().EndsWith("*"))
					{
						Title = Title.ToString().Remove(Title.ToString().Count() - 1);
					}
				}
			}
		}

		public static readonly DependencyProperty SelectedBoardDataProperty = DependencyProperty.Register(
			"SelectedBoardData",
			typeof(BoardData),
			typeof(BoardChildWindow),
			null);

		public BoardData SelectedBoardData
		{
			get
			{
			    return (BoardData)GetValue(SelectedBoardDataProperty);
			}
			// The side effects below run only when this CLR setter is used, not when the
			// dependency property is set directly; each non-null value gets a new editor control
			// and is selected in the list.
			set
			{
				SetValue(SelectedBoardDataProperty, value);
				if (value != null) 
				{
					tabItemBoardData.DataContext = value;
					var control = new BoardDataEditorControl();
					control.SelectedBoardData = value;

					tabItemBoardData.Content = control;
					listBoxBoard.SelectedItem = value;
				}
			}
		}
		void value_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			IsEdited = true;
		}

		public BoardChildWindow()
		{
			InitializeComponent();
					Name = "BoardChildWindow";
			this.Loaded += BoardChildWindow_Loaded;
			HasMinimazeButton = true;

			importExportControl1.ImportExportHelper = new ImportExportHelper<BoardData>();
			importExportControl1.Filter = "QNBfiles (*.qnb)|*.qnb";
		}

		void BoardChildWindow_Loaded(object sender, RoutedEventArgs e)
		{
			SelectedBoardData = UserDataManager.BoardData;
		}

		public override void Refresh()
		{
            DataContext = UserDataManager.ScenarioData;
            UpdateLayout();
			// Re-selects the navigated board on each refresh, replacing any other selection; OK
			// stays enabled only while the scenario is not read-only.
			SelectedBoardData = UserDataManager.BoardData;
			OKButton.IsEnabled = MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario == false;
		}

		void OKButton_Click(object sender, RoutedEventArgs e)
		{
			// 現在ナビゲートしているボードならば戻す
			if (SelectedBoardData == UserDataManager.BoardData)
			{
				IsEditedCurrentBoard = false;
				BoardUtility.Navigate(SelectedBoardData.Id, false);
			}
			DialogResult = true;
		}

		void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}

		void buttonNew_Click(object sender, RoutedEventArgs e)
		{
			var board = new BoardData();
			Func<BoardData, string> nameFunction = (BoardData boardData) =>
			{
				return boardData.Name;
			};
			// Builds the name from the existing board names and the pattern; the id comes from the
			// scenario, and the new board is added to the list but not selected.
			var baseBoardName = CollectionUtility.GetSequenceName(UserDataManager.ScenarioData.BoardDataList, nameFunction, "新規ボード{0}");

			board.Name = baseBoardName;
			board.Id = UserDataManager.ScenarioData.GetNewBoardId();

            UserDataManager.ScenarioData.BoardDataList.Add(board);
			IsEdited = true;
		}

		void buttonDelete_Click(object sender, RoutedEventArgs e)
		{
			UserDataManager.ScenarioData.DeleteBoard(SelectedBoardData);
		}

		void DoubleClickListBox_DoubleClick(object sender, MouseButtonEventArgs e)
		{
			var board = listBoxBoard.SelectedItem as BoardData;
			if (board != null)
			{
				// The waiting window and its cancel button are shown only when the character is in
				// a party.
				if (UserDataManager.UsingCharacter.Party != null)
				{
					MainPage.GetMainViewControl().NavigationWaitngWindow.VisibleCancel = Visibility.Visible;
					MainPage.GetMainViewControl().NavigationWaitngWindow.Visibility = Visibility.Visible;
				}
				bool isMasterForce = false;
				BoardUtility.NavigateWithCommand(board.Id, true, -1, -1, isMasterForce, true);
			}
		}

		void listBoxBoard_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var board = listBoxBoard.SelectedItem as BoardData;
			if (board != null)
			{
				SelectedBoardData = board;
			}
		}

		void textBox_MouseEnter(object sender, MouseEventArgs e)
		{
			var control = sender as FrameworkElement;
			// Hovered elements must carry their help text in Tag.
			MainViewControl.SetHelpText(control.Tag.ToString());
		}

		void importExportControl1_Imported(object sender, Extend.EventArgs<object> e)
		{
			var boardData = e.Value as BoardData;
			// Every imported board gets a fresh id from the scenario id and a new GUID, so the id
			// stored in the file is not reused.
			boardData.Id = "board:" + UserDataManager.ScenarioData.Id + System.Guid.NewGuid().ToString();
			UserDataManager.ScenarioData.BoardDataList.Add(boardData);
		}

		void importExportControl1_Exporting(object sender, EventArgs e)
		{
			// Export serializes whichever board is selected at the moment the export starts.
			importExportControl1.SerializalbeObject = SelectedBoardData;
		}

		void listBoxBoard_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			var control = e.OriginalSource as FrameworkElement;
			// The board comes from the clicked element's DataContext and is selected before the
			// menu opens, so the menu and the editor refer to the same board.
			var board = control.DataContext as BoardData;
			listBoxBoard.SelectedItem = board; 
			Menu.BoardContextMenu.Open(InputUtility.GetMousePoint(), board );
		}
	}
}
