/*
 * Board toolbar control that drives the navigation window, round start and end, character focus,
 * the board edit-mode toggles and the event skip and auto modes. Its state lives mostly in
 * UserDataManager: board permissions, the user, the character in use, the config and the current
 * event invoker. StartActiveScene and EndActiveScene lock and unlock the activate and navigate
 * buttons around a scene. ChangeBoardVisible sets which buttons show for the current board and
 * user.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon.Message;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using questnotesWebSite.Data;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls
{
	public partial class UtilityButtonControl : UserControl
	{
		public Visibility VisiblityStackPanelMaster
		{
			get
			{
				return this.stackPanelMasterButtons.Visibility;
			}
			set
			{
				this.stackPanelMasterButtons.Visibility = value;
			}
		}

		public UtilityButtonControl()
		{
			// Required to initialize variables
			InitializeComponent();
			this.Loaded += UtilityButtonControl_Loaded;
		}

		void UtilityButtonControl_Loaded(object sender, RoutedEventArgs e)
		{
			
		}

        /// <summary>
        /// Keeps the last NavigateWindow opened here, so it can be closed before a new one opens or
        /// when a scene starts.
        /// </summary>
        Window.NavigateWindow navigateWindow;
        public Window.NavigateWindow NavigateWindow
        {
            get { return navigateWindow; }
            set { navigateWindow = value; }
        }

		/// <summary>
		/// Closing the previous window first means that at most one navigate window opened by this
		/// control is visible.
		/// </summary>
		private void buttonNavigate_Click(object sender, RoutedEventArgs e)
		{
			CloseNavigateWindow();
			this.NavigateWindow = new Window.NavigateWindow();
            WindowManager.ShowFloatbleWindow(NavigateWindow, WindowPositionHorizontal.Center, WindowPositionVertical.Center);
		}

		/// <summary>
		/// Only a window that is still visible is closed. A null or hidden window is left alone.
		/// </summary>
		private void CloseNavigateWindow()
		{
			if (this.NavigateWindow != null && this.NavigateWindow.Visibility == Visibility.Visible)
			{
				this.NavigateWindow.Close();
			}
		}

		private void buttonActivate_Click(object sender, RoutedEventArgs e)
		{
			this.ActivateBoard();
		}

		/// <summary>
		/// Undoes StartActiveScene by re-enabling both buttons without any master check.
		/// </summary>
		public void EndActiveScene()
		{
			this.buttonActivate.IsEnabled = true;
			this.buttonNavigate.IsEnabled = true;
		}

		/// <summary>
		/// Navigate is disabled for everyone, but activate only for non-masters, so a master can
		/// still use ActivateBoard during a scene.
		/// </summary>
		public void StartActiveScene()
		{
			// A missing entry is treated as not being the master, as in ChangeBoardVisible.
			CharacterScenario characterScenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
			//自分がマスターでない場合は選択不可能
			if (characterScenario == null || characterScenario.Scenario.MasterId != UserDataManager.UserId)
			{
				this.buttonActivate.IsEnabled = false;
			}

			this.buttonNavigate.IsEnabled = false;
			this.CloseNavigateWindow();
		}

		/// <summary>
		/// With Round 0 it starts a round, otherwise it ends one. Example: Round 0 with
		/// IsAllowActivate false sends nothing. With Round 2 on a scenario that is not read-only,
		/// EndRoundAsync is queued.
		/// </summary>
		public void ActivateBoard()
		{ 
			MainViewControl mainViewControl = MainPage.GetMainViewControl();
			if (mainViewControl.TacticsWindow.Round == 0)
			{
				//ラウンドをスタート
				if (UserDataManager.BoardData.IsAllowActivate && mainViewControl.IsEnableBoard)
				{
					RoundInitializeMessage roundInitializeMessage = new RoundInitializeMessage();
					// The round request carries the id of the character in use.
					roundInitializeMessage.CharacterId = UserDataManager.UsingCharacter.Id;
					UserDataManager.QuestNotesClient.SendMessage(roundInitializeMessage, false);
				}
			}
			else
			{
				if (mainViewControl.masterMenu.IsReadOnlyScneario == false)
				{
					// EndRoundAsync is called from a worker rather than directly on this handler's
					// thread.
					Utility.AsyncUtility.InvokeByWorker(() =>
					{
						UserDataManager.QuestNotesClient.EndRoundAsync(UserDataManager.UserToken);
					}, false);
				}
			}
		}

		private void buttonClose_Click(object sender, RoutedEventArgs e)
		{
			WindowManager.CloseAllWindow();
		}

		/// <summary>
		/// Nothing happens until the map container and BoardData both exist. Only checking moves
		/// the view to the character, while both states are recorded in ConfigData.IsFocused.
		/// </summary>
		private void buttonFocus_Checked(object sender, RoutedEventArgs e)
		{
			MainViewControl mainViewControl = MainPage.GetMainViewControl();
			if (mainViewControl.mapContainer1 != null && UserDataManager.BoardData != null)
			{
				IconButtonControl button = sender as IconButtonControl;
				if (button.IsChecked)
				{
                    mainViewControl.mapContainer1.FocusCharacter(UserDataManager.UsingCharacter);
					UserDataManager.ConfigData.IsFocused = true;
				}
				else
				{
					UserDataManager.ConfigData.IsFocused = false;
				}
			}
		}
			
		/// <summary>
		/// Sets the board label, shows exactly one of the private or public markers based on
		/// IsIsolatedByParty, and then binds the service Board as DataContext.
		/// </summary>
		public void SetBoard(BoardData boardData, ServiceReference1.Board board)
		{
			this.textBlockBoard.Text = boardData.Name;
			if (boardData.IsIsolatedByParty)
			{
                this.textBlockPrivate.Visibility = Visibility.Visible;
                this.textBlockPublic.Visibility = Visibility.Collapsed;
			}
			else
			{
                this.textBlockPrivate.Visibility = Visibility.Collapsed;
                this.textBlockPublic.Visibility = Visibility.Visible;
			}
			this.DataContext = board;
            board.SetPropertyChangedEvent();
		}

		/// <summary>
		/// Pointer ends up as the only checked toggle.
		/// </summary>
		public void ResetBoardMode()
		{
			this.toggleButtonEraser.IsChecked = false;
			this.toggleButtonObject.IsChecked = false;
			this.toggleButton.IsChecked = false;
			this.toggleButtonPointer.IsChecked = true;
		}

		/// <summary>
		/// Navigate is shown only when the board allows navigation and the character has no current
		/// scenario id. Activate follows visiblity unless the board forbids activation. The master
		/// panel is changed only for a matching master and otherwise keeps its current visibility.
		/// </summary>
		public void ChangeBoardVisible(Visibility visiblity)
		{
			if (UserDataManager.BoardData.IsAllowNavigate && string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
			{
				this.buttonNavigate.Visibility = Visibility.Visible;
			}
			else
			{
				this.buttonNavigate.Visibility = Visibility.Collapsed;
			}

			this.buttonActivate.IsEnabled = true;
			this.buttonNavigate.IsEnabled = true;
            this.buttonActivate.Visibility = visiblity;
			if(UserDataManager.BoardData.IsAllowActivate == false)
			{
				this.buttonActivate.Visibility = Visibility.Collapsed;
			}
            this.buttonFocus.Visibility = visiblity;
			CharacterScenario characterScenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
			if (characterScenario != null)
			{
				//シナリオのマスターか、全てのマスターの場合
				if (characterScenario.Scenario.MasterId == UserDataManager.UserId || characterScenario.Scenario.MasterId == "@MasterPortal")
				{
					this.stackPanelMasterButtons.Visibility = visiblity;
				}
			}
		}

		/// <summary>
		/// Handles all four mode toggles by comparing the sender with each one. It sets
		/// BoardEditMode, unchecks the other three and refreshes the map. The mapping is Eraser to
		/// Eraser, Pointer to Pointer, Object to Event, and toggleButton to Tip. It does nothing
		/// while toggleButtonObject is still null.
		/// </summary>
		private void toggleButtonPointer_Checked(object sender, RoutedEventArgs e)
		{
			if (this.toggleButtonObject != null)
			{
				System.Windows.Controls.Primitives.ToggleButton button = sender as System.Windows.Controls.Primitives.ToggleButton;
				if (button == this.toggleButtonEraser)
				{
					UserDataManager.BoardEditMode = BoardEditModeType.Eraser;
					this.toggleButtonObject.IsChecked = false;
					this.toggleButtonPointer.IsChecked = false;
					this.toggleButton.IsChecked = false;
				}
				if (button == this.toggleButtonPointer)
				{
					UserDataManager.BoardEditMode = BoardEditModeType.Pointer;
					this.toggleButtonEraser.IsChecked = false;
					this.toggleButtonObject.IsChecked = false;
					this.toggleButton.IsChecked = false;
				}
				if (button == this.toggleButtonObject)
				{
					UserDataManager.BoardEditMode = BoardEditModeType.Event;
					this.toggleButtonEraser.IsChecked = false;
					this.toggleButtonPointer.IsChecked = false;
					this.toggleButton.IsChecked = false;
				}
				if (button == this.toggleButton)
				{
					UserDataManager.BoardEditMode = BoardEditModeType.Tip;
					this.toggleButtonEraser.IsChecked = false;
					this.toggleButtonObject.IsChecked = false;
					this.toggleButtonPointer.IsChecked = false;
				}
				MainPage.GetMainViewControl().mapContainer1.map1.RefreshMode();
			}
		}

		/// <summary>
		/// Updates a running event invoker so that a change takes effect at once.
		/// </summary>
		private void buttonAuto_Checked(object sender, RoutedEventArgs e)
		{
			if (UserDataManager.CurrentEventInvoker != null)
			{
				UserDataManager.CurrentEventInvoker.EventProcessMode = this.GetEventProcessMode();
			}
		}

		/// <summary>
		/// Skip wins over auto. Both checked gives Skip, only auto gives ManualAuto, and neither
		/// gives Default.
		/// </summary>
		public EventProcessMode GetEventProcessMode()
		{
            if (this.buttonSkip.IsChecked)
			{
				return EventProcessMode.Skip;
			}
            else if (this.buttonAuto.IsChecked)
			{
				return EventProcessMode.ManualAuto;
			}
			return EventProcessMode.Default;
		}

		
		private void buttonSkip_Click(object sender, RoutedEventArgs e)
		{
			IconButtonControl button = sender as IconButtonControl;
			// Only turning skip on asks for confirmation, and a cancel turns it off again; turning
			// it off applies at once.
			if (button.IsChecked)
			{
				string message = "イベントスキップモードにしてよろしいですか？";
				NotifyChildWindow.ShowDialog(message, NotifyChildWindowButton.OKCancel, NotifyChildWindowType.Caution, (s, e2) =>
				 	{
						FloatableWindow window = s as FloatableWindow;
						if (window.DialogResult == true)
						{
							if (UserDataManager.CurrentEventInvoker != null)
							{
								UserDataManager.CurrentEventInvoker.EventProcessMode = this.GetEventProcessMode();
								// The state is read again inside the callback because the dialog
								// closes after the click. Both branches send the go-next request
								// with the checked state as text ("True" or "False"), and only
								// when the character has a party.
								if (button.IsChecked)
								{
									if (UserDataManager.UsingCharacter.Party != null)
									{
										UserDataManager.QuestNotesClient.CharacterInvokeEventGoNextAsync(UserDataManager.UserToken, EventInvokerType.Party, Utility.EventUtility.EventSkipId, button.IsChecked.ToString());
									}
								}
								else
								{
									if (UserDataManager.UsingCharacter.Party != null)
									{
										UserDataManager.QuestNotesClient.CharacterInvokeEventGoNextAsync(UserDataManager.UserToken, EventInvokerType.Party, Utility.EventUtility.EventSkipId, button.IsChecked.ToString());
									}
								}
							}
						}
						else
						{
							// After a cancel the button is unchecked, but the invoker mode and the
							// server are left unchanged.
							button.IsChecked = false;
						}
					 });
			}
			else if (UserDataManager.CurrentEventInvoker != null)
			{
				UserDataManager.CurrentEventInvoker.EventProcessMode = this.GetEventProcessMode();
				if (UserDataManager.UsingCharacter.Party != null)
				{
					UserDataManager.QuestNotesClient.CharacterInvokeEventGoNextAsync(UserDataManager.UserToken, EventInvokerType.Party, Utility.EventUtility.EventSkipId, button.IsChecked.ToString());
				}
			}
		}

		/// <summary>
		/// Shows the main view's SystemWindow centered as a static window.
		/// </summary>
		private void buttonSystem_Click(object sender, RoutedEventArgs e)
		{
			WindowManager.ShowStaticWindow(MainPage.GetMainViewControl().SystemWindow, WindowPositionHorizontal.Center, WindowPositionVertical.Center);
		}
	}
}
