/*
 * Shows one shared preview window for a board. Show creates the window once, then for each call
 * resets the target flag, the picked location and the closing callback before assigning the board
 * and showing the window centred. A click on the map stores the point, and when a target is
 * required it closes the window with DialogResult true. The closing callback receives the window,
 * so it can read SelectedLocation. Refresh clears the map and, if a board is set, reloads its
 * image and map.
 */
using System;
using questnotesWebSite.Data;
using questnotesWebSite.Extend;
using WM = questnotesWebSite.Manager.WindowManager;


namespace questnotesWebSite.Controls.Master.Window
{
	/// <summary>
	/// ボードのプレビューを表示するウィンドウを提供します。
	/// </summary>
	public partial class BoardTipPreviewWindow : global::System.Windows.Controls.FloatableWindow
	{
		/// <summary>
		///  ボードを取得または設定します。
		/// </summary>
		public BoardData BoardData
		{
			get
			{
				return this.mapContainer1.map1.BoardData;
			}
			set
			{
				this.mapContainer1.map1.BoardData = value;
			}
		}


		
		/// <summary>
		/// Reused by every Show call, so state from an earlier call must be reset there.
		/// </summary>
		private static BoardTipPreviewWindow instance;

		/// <summary>
		/// ボードを表示するウィンドウを表示します。
		/// </summary>
		public static void Show(BoardData boardData, bool isTargetRequired, Action<BoardTipPreviewWindow> closingAction = null)
		{
			if (instance == null)
			{
				instance = new BoardTipPreviewWindow();
				// Attached only once, at creation. It reads Tag when closing, so the callback from
				// the latest Show is the one that runs.
				instance.Closing += (s, e) =>
				{
					var action = instance.Tag as Action<BoardTipPreviewWindow>;
					if (action != null)
						action(instance);
				};
			}
			instance.IsTargetRequired = isTargetRequired;
			// Cleared so a point picked during an earlier showing does not carry over.
			instance.SelectedLocation = new System.Windows.Point(-1, -1);
			// The callback is kept in Tag; null means nothing runs on close.
			instance.Tag = closingAction;

			instance.BoardData = boardData;

			global::questnotesWebSite.Manager.WindowManager.ShowStaticWindow(instance, global::questnotesWebSite.Manager.WindowPositionHorizontal.Center, global::questnotesWebSite.Manager.WindowPositionVertical.Center);
		}
		bool isTargetRequired = false;
		public bool IsTargetRequired
		{
			get
			{
				return this.isTargetRequired;
			}
			set
			{
				this.isTargetRequired = value;
			}
		}
		System.Windows.Point selectedLocation;
		public System.Windows.Point SelectedLocation
		{
			get { return this.selectedLocation; }
			set { this.selectedLocation = value; }
		}
		/// <summary>
		/// BoardTipPreviewWindowクラスのインスタンスを構築します。
		/// </summary>
		public BoardTipPreviewWindow()
		{
			this.InitializeComponent();

			// Pan and zoom act on the map container's grid and scale transform.
			this.movableCanvasBehavior.TargetElement = this.mapContainer1.baseGrid;
			this.scaleBehavior.TargetTransform = this.mapContainer1.scaleTransform;

			this.mapContainer1.map1.IsPreviewMode = true;
			this.mapContainer1.map1.SelectedLocationChanged += map1_SelectedLocationChanged;

			this.canvasRoot.Background = new System.Windows.Media.SolidColorBrush(

				System.Windows.SystemColors.ControlColor);
		}

		void map1_SelectedLocationChanged(object sender, Extend.EventArgs<global::System.Windows.Point> e)
		{

			this.SelectedLocation = e.Value;


			// Without a required target, a click only updates SelectedLocation and the window
			// stays open.
			if (this.IsTargetRequired)
			{
				this.DialogResult = true;
			}

		}
		/// <summary>
		/// ビューモードで使用したウィンドウのOKボタンが押下されたときに実行されます。
		/// </summary>
		private void OKButton_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		/// <summary>
		/// キャンセルボタンが押下されたときに実行されます。
		/// </summary>
		private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		public override void Refresh()
		{

			this.mapContainer1.map1.ClearMap();

			if (this.BoardData != null)
			{

				this.Title = string.Format("BoardPreviewWindow[{0}]", this.BoardData.Name);
				this.imageBackground.Source = new System.Windows.Media.Imaging.BitmapImage(
												 UriExtend.CreateOrDefault(this.BoardData.Image));
				// Offsets the map grid 150 units to the left on the canvas.
				System.Windows.Controls.Canvas.SetLeft(this.mapContainer1.baseGrid, -150);


				this.mapContainer1.map1.LoadMap();


				this.textBlockLocation.Text = "";
			}
			else
			{
				// Reached when no board is set; the map stays cleared.
				this.textBlockLocation.Text = "ボードが読み込めません。";
			}
		}
	}
}
