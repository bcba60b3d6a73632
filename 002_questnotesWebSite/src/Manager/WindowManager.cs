/*
 * Places floating windows on the main view's layout canvas and keeps them in the shared Windows
 * list until their Closed event removes them. Static windows are hidden instead of closed by
 * cancelling Closing, and each move of a named static window is saved into
 * UserDataManager.ConfigData.WindowConfigList so that its location can be restored the next time
 * it is attached. Event edit windows stay in EventWindowList while a confirmed close is turned
 * into a hide. Detail windows open in a cascade, one loading window is shared by GUID-keyed items,
 * and HideAllWindow and RestoreWindow share the hideWindows list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Data;
using questnotesWebSite.Window;
using System.ComponentModel;

namespace questnotesWebSite.Manager
{
	public static class WindowManager
	{
		/// <summary>
		/// Group value whose windows CloseAllWindow closes even when they have no close button.
		/// </summary>
		public const string Unimportant = "unimportant";

		/// <summary>
		/// Cascade position for the next detail window; each detail window shown moves it by 20,
		/// and closing any detail window resets it to (10, 500).
		/// </summary>
		public static double DetailWindowCardTop = 10.0;
		public static double DetailWindowCardLeft = 500.0;
		/// <summary>
		/// Single shared loading window; ShowLoadingWindow adds items to it and CloseLoadingWindow
		/// completes or clears them.
		/// </summary>
		private static LoadingChildWindow loadingWindow = new LoadingChildWindow();

		/// <summary>
		/// Windows collapsed by HideAllWindow that are waiting for RestoreWindow; null when nothing
		/// is pending.
		/// </summary>
		private static List<FloatableWindow> hideWindows;

		private static List<FloatableWindow> windows;
		public static List<FloatableWindow> Windows
		{
			get { return WindowManager.windows; }
			set { WindowManager.windows = value; }
		}

		static WindowManager()
		{
			EventWindowList = new List<EventEditChildWindow>();
			Windows = new List<FloatableWindow>();
		}
		/// <summary>
		/// When the main view is missing, only the parent link is set, and the window is neither
		/// shown nor added to Windows. None leaves the window's existing Canvas position. For
		/// example, with a host height of 800 and a window height of 300, Center gives a top of 250
		/// and Bottom gives 450.
		/// </summary>
		public static void ShowFloatbleWindow(FloatableWindow window,
												 WindowPositionHorizontal horizontal = WindowPositionHorizontal.None,
												 WindowPositionVertical vertical = WindowPositionVertical.None,
												 FloatableWindow parentWindow = null)
		{
			if (parentWindow != null)
			{
                window.ParentWindow = parentWindow;
				parentWindow.ChildWindows.Add(window);
			}
			if (MainPage.GetMainViewControl()!=null)
			{

				if (vertical == WindowPositionVertical.Top)
				{
					Canvas.SetTop(window, 50);
				}
				else if (vertical == WindowPositionVertical.Bottom)
				{
					// An auto-sized window has a NaN Height, so it cannot be placed from the
					// bottom and keeps its current top.
					if (!double.IsNaN(window.Height))
						Canvas.SetTop(window, Math.Round(Application.Current.Host.Content.ActualHeight - 50 - window.Height));
				}
				else if (vertical == WindowPositionVertical.Center)
				{
					if (!double.IsNaN(window.Height))
						Canvas.SetTop(window, Math.Round(Application.Current.Host.Content.ActualHeight / 2 - window.Height / 2));

				}
				if (horizontal == WindowPositionHorizontal.Left)
				{
					Canvas.SetLeft(window, 50);
				}
				else if (horizontal == WindowPositionHorizontal.Right)
				{
					if (!double.IsNaN(window.Width))
						Canvas.SetLeft(window, Math.Round(Application.Current.Host.Content.ActualWidth - 50 - window.Width));
				}
				else if (horizontal == WindowPositionHorizontal.Center)
				{
					if (!double.IsNaN(window.Width))
						Canvas.SetLeft(window, Math.Round(Application.Current.Host.Content.ActualWidth / 2 - window.Width / 2));

				}

				window.ParentLayoutRoot = MainPage.GetMainViewControl().LayoutRoot;
					MainPage.GetMainViewControl().LayoutRoot.Children.Add(window);
				window.BringToFront(true);
				Windows.Add(window);
				// window_Closed takes the window back out of Windows.
				window.Closed += new EventHandler(window_Closed);
			}
		}

		public static void ShowStaticWindow(FloatableWindow window, WindowPositionHorizontal horizontal = WindowPositionHorizontal.Center, WindowPositionVertical vertical = WindowPositionVertical.Center)
		{
			// Removing the handler before adding it keeps a single subscription across repeated
			// calls.
			window.Moved -= new EventHandler<FloatableWindowExnted.EventArgs<Point>>(window_Moved);
			window.Moved += new EventHandler<FloatableWindowExnted.EventArgs<Point>>(window_Moved);
			// Only a window that has never been attached gets the handler that turns its close
			// into a hide, so the handler is not added twice.
			if (window.ParentLayoutRoot == null)
			{
				window.Closing += new EventHandler<System.ComponentModel.CancelEventArgs>(staticWindow_Closing);
			}
			// A window already on the main layout root is only made visible again. Otherwise its
			// saved location is applied before it is placed and attached.
			if (window.ParentLayoutRoot != MainPage.GetMainViewControl().LayoutRoot)
			{
				if (!string.IsNullOrEmpty(window.Name))
				{
					var data = UserDataManager.ConfigData.WindowConfigList.Where(p => p.Id == window.Name).FirstOrDefault();
					if (data != null)
					{
						window.Location = data.Location;
					}
				}
				if (window.ParentLayoutRoot != null)
				{
					// An element can belong to only one panel, so it has to leave its old parent
					// before ShowFloatbleWindow adds it.
					window.ParentLayoutRoot.Children.Remove(window);
				}
				ShowFloatbleWindow(window, horizontal, vertical);
				}
			window.Visibility = Visibility.Visible;
			window.Refresh();
			window.IsMinimazed = false;
			window.BringToFront(true);
		}

		/// <summary>
		/// Moves every tracked window to (0,0) and drops all saved positions.
		/// </summary>
		public static void Reset()
		{
			foreach (var item in Windows)
			{
				item.Location = new Point();
			}
			UserDataManager.ConfigData.WindowConfigList.Clear();
		}


		/// <summary>
		/// Toggles a static window and returns it so the caller can keep the instance. A new
		/// instance starts collapsed so that the next check shows it; a window that is visible and
		/// attached is collapsed.
		/// </summary>
		public static T ChangeVisibleForStaticWindow<T>(T window, WindowPositionHorizontal horizontal = WindowPositionHorizontal.Center, WindowPositionVertical vertical = WindowPositionVertical.Center,Func<T> constructor=null)
			where T:FloatableWindow,new()
		{
			if (window == null)
			{
				if (constructor != null)
				{
					window = constructor();
				}
				else
				{
					window = new T();
				}
				window.Visibility = Visibility.Collapsed;
			}
			if (window.Visibility != Visibility.Visible || window.ParentLayoutRoot == null)
			{
				ShowStaticWindow(window, horizontal, vertical);
			}
			else
			{
				window.Visibility = Visibility.Collapsed;
			}
			return window;
		}

		/// <summary>
		/// The saved entry is replaced rather than edited, and a window without a Name is not
		/// saved.
		/// </summary>
		static void window_Moved(object sender, FloatableWindowExnted.EventArgs<Point> e)
		{
			var window = sender as FloatableWindow;
			if (!string.IsNullOrEmpty(window.Name))
			{
				var data = UserDataManager.ConfigData.WindowConfigList.Where(p => p.Id == window.Name).FirstOrDefault();
				if (data != null)
				{
					UserDataManager.ConfigData.WindowConfigList.Remove(data);
				}
				 data = new WindowConfig();
				data.Id = window.Name;
				data.Location = window.Location;
				UserDataManager.ConfigData.WindowConfigList.Add(data);
			}
		}

		/// <summary>
		/// Cancelling the close keeps the instance alive, so ShowStaticWindow can show it again.
		/// </summary>
		static void staticWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var window = sender as FloatableWindow;
			e.Cancel = true;
			window.Visibility = Visibility.Collapsed;
		}

		private static List<EventEditChildWindow> eventWindowList;
		public static List<EventEditChildWindow> EventWindowList
		{
			get { return WindowManager.eventWindowList; }
			set { WindowManager.eventWindowList = value; }
		}

		/// <summary>
		/// Returns null when no open edit window matches both ids.
		/// </summary>
		public static EventEditChildWindow GetEventWindow(string boardId, string eventId)
		{
			return EventWindowList.Where(p => p.EventData.Id == eventId && p.BoardId == boardId).FirstOrDefault();
		}

		public static void ShowEditEventWindow(EventEditChildWindow window, FloatableWindow parentWindow = null)
		{
			EventWindowList.Add(window);
			window.Closing += new EventHandler<System.ComponentModel.CancelEventArgs>(EventEditChildWindow_Closing);
			WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center, parentWindow);
		}

		/// <summary>
		/// With DialogResult true the data is saved, the close is cancelled and the window is
		/// hidden, marked as edited and kept in EventWindowList. Any other result lets the close go
		/// ahead and drops the window from the list.
		/// </summary>
		static void EventEditChildWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var window = sender as EventEditChildWindow;
			if (window.DialogResult == true)
			{
                window.SaveData();
				window.Visibility = Visibility.Collapsed;
                if (window.EventReferControl != null)
                {
                    window.EventReferControl.EventId = window.EventData.Id;
                }
				window.IsEdited = true;
				e.Cancel = true;
			}
			else
			{
				EventWindowList.Remove(window);
			}
		}

		internal static void CloseLoadingWindow(string id)
		{
			// A null or empty id closes the loading window and clears all of its items; any other
			// id completes only that item.
			if (string.IsNullOrEmpty(id))
			{
				if (loadingWindow.IsOpen)
				{
					loadingWindow.LoadingItemList.Clear();
					loadingWindow.IsOpen = false;
					loadingWindow.Close();
				}
			}
			else
			{
				loadingWindow.CompleteLoading(id);
			}
		}

		internal static string ShowLoadingWindow(string content)
		{
			// The GUID returned here is the key that CloseLoadingWindow takes to finish this item.
			var id = Guid.NewGuid().ToString();
			var item=new LoadingItem();
			item.Id = id;
			item.Content = content;
			loadingWindow.AddLoading(item);
			return id;
		}

		static void window_Closed(object sender, EventArgs e)
		{
			var window = sender as FloatableWindow;
			if (Windows.Contains(window))
			{
				Windows.Remove(window);
			}
		}

		public static CheckWindow FindCheckWindow(string commandId)
		{
			// Finds an open CheckWindow whose command has the given id, or returns null.
			return Windows.Where(p => p.GetType() == typeof(CheckWindow)).Cast<CheckWindow>().Where(p => p.CheckCommand.Id == commandId).FirstOrDefault();

		}


		public static void ShowFloatableWindowForDetail(DetailChildWindow window)
		{
			var hasWindow = Windows.Where(p => p.GetType() == typeof(DetailChildWindow)).Cast<DetailChildWindow>().Where(p=>p.Data==window.Data).FirstOrDefault();
			// If a detail window with the same Data is already open, it is brought to the front
			// and the new window is not shown.
			if (hasWindow != null)
			{
				hasWindow.BringToFront(true);
				return;
			}
			Canvas.SetTop(window, WindowManager.DetailWindowCardTop);
			Canvas.SetLeft(window, WindowManager.DetailWindowCardLeft);

			// For example, the first window opens at top 10 and left 500, and the next at 30 and
			// 520. Top wraps to 10 once it passes the host height minus 400, while left keeps
			// growing.
			WindowManager.DetailWindowCardLeft += 20;
			WindowManager.DetailWindowCardTop += 20;
			if (WindowManager.DetailWindowCardTop > Application.Current.Host.Content.ActualHeight - 400)
			{
				WindowManager.DetailWindowCardTop = 10;
			}
			
			Windows.Add(window);
			window.Closed += new EventHandler(detailWindow_Closed);
			window.BringToFront(true);
			if (MainPage.GetMainViewControl() != null)
			{
				window.ParentLayoutRoot = MainPage.GetMainViewControl().LayoutRoot;
				MainPage.GetMainViewControl().LayoutRoot.Children.Add(window);
			}
			else
			{
				// With no main view, the window is hosted on a canvas inside a new open Popup.
				var popup = new System.Windows.Controls.Primitives.Popup();
				popup.Child = new System.Windows.Controls.Canvas();
				(popup.Child as Panel).Children.Add(window);
				window.ParentLayoutRoot = popup.Child as Panel;
				popup.IsOpen = true;
			}
		}

		static void detailWindow_Closed(object sender, EventArgs e)
		{
			WindowManager.DetailWindowCardTop = 10;
			WindowManager.DetailWindowCardLeft = 500;
			var window = sender as FloatableWindow;
			Windows.Remove(window);
		}

		public static IEnumerable<FloatableWindow> GetWindowGroup(string group)
		{
			return
					Windows.Where(p => p.Group == group).ToArray();
		}
		private static IEnumerable<FloatableWindow> GetAllWindow(string group = null)
		{
			FloatableWindow[] list = null;
			// A null or empty group selects every tracked window.
			if (!string.IsNullOrEmpty(group))
			{
				list = Windows.Where(p => p.Group == group).ToArray();
			}
			else
			{
				list = Windows.ToArray();
			}
			return list;
		}
		public static void HideAllWindow(string group = null)
		{
			// Only windows visible at the time are recorded, and repeated calls before a restore
			// add to the same list, so RestoreWindow shows every window recorded since the last
			// restore.
			if (hideWindows == null)
			{
				hideWindows = GetAllWindow(group).Where(p => p.Visibility == Visibility.Visible).ToList();
			}
			else
			{
				hideWindows.AddRange(GetAllWindow(group).Where(p => p.Visibility == Visibility.Visible).ToList());
			}
			foreach (var item in hideWindows)
			{
				item.Visibility = Visibility.Collapsed;
			}
		}

		public static void RestoreWindow(string group = null)
		{
			if (hideWindows != null)
			{
				foreach (var item in hideWindows)
				{
					item.Visibility = Visibility.Visible;
				}
			}
			// Clearing the list means a second RestoreWindow call has nothing to show.
			hideWindows = null;
		}


		public static void CloseAllWindow(string group = null)
		{
			// All event edit windows are forgotten, even those that this call leaves open.
			EventWindowList.Clear();
			// Iterating over a copy lets the Closed handlers remove windows from Windows during
			// the loop.
			foreach (var window in GetAllWindow(group))
			{
				if (window.HasCloseButton || window.Group == Unimportant)
				{
					window.Close();
				}
			}
		}
	}
}
