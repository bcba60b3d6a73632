/*
 * Lets the user pick a board coordinate and writes it into the two editor controls held in
 * LocationXControl and LocationYControl. When BoardData is null or is UserDataManager's board, an
 * image click registers SetLocation as ActionUtility.RequestTarget. For any other board, the click
 * opens a BoardTipPreviewWindow and passes its selected location to SetLocation on OK. SetLocation
 * takes its point from the argument, or from a character's stored location when a character ID is
 * given.
 */
#region Using

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Controls.CommandControl;
#endregion

namespace questnotesWebSite.Controls
{
    public partial class LocationPickerControl : UserControl
    {
		#region Propery

		/// <summary>
		/// ボードデータを取得／設定します。
		/// </summary>
		public BoardData BoardData { get; set; }

		/// <summary>
		/// 出力先となるX座標のコントロールを取得／設定します。
		/// </summary>
		public Control LocationXControl { get; set; }

		/// <summary>
		/// 出力先となるY座標のコントロールを取得／設定します。
		/// </summary>
		public Control LocationYControl { get; set; }
		#endregion

		#region Constructor

		public LocationPickerControl()
        {
            InitializeComponent();
        }

		#endregion

		#region Handler

		private void textBox_MouseEnter(object sender, MouseEventArgs e)
		{
			FrameworkElement element = sender as FrameworkElement;

			// The sender must be a FrameworkElement with a non-null Tag, whose text becomes the
			// help text.
			MainViewControl.SetHelpText(element.Tag.ToString());
		}

		private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (this.BoardData == UserDataManager.BoardData || this.BoardData == null)
			{
				ActionUtility.RequestTarget = SetLocation;
			}
			else
			{
				// ボードが現在選択されているボードと違う場合
				BoardData boardData = this.BoardData;
				bool isClickEnabled = true;
				BoardTipPreviewWindow.Show(boardData, isClickEnabled, window =>
				{
					if (window.DialogResult == true)
					{
						// The preview result carries no character, so the window's selected point
						// is written directly.
						SetLocation(null, window.SelectedLocation);
					}
				});
			}

		}
		#endregion

		#region Method

		/// <summary>
		/// The Y control must be the same kind as the X control. An AutoCompleteBox gets text, so
		/// point (120, 45) gives "120" and "45", while a NumericUpDown gets the numbers; any other
		/// kind is left unchanged.
		/// </summary>
		public void SetLocation(string characterId, Point location)
		{
			if (string.IsNullOrEmpty(characterId) == true)
			{
				if (this.LocationXControl is CommandControl.AutoCompleteBox)
				{
					(this.LocationXControl as CommandControl.AutoCompleteBox).Text = location.X.ToString();
					(this.LocationYControl as CommandControl.AutoCompleteBox).Text = location.Y.ToString();
				}
				else if (this.LocationXControl is NumericUpDown)
				{
					(this.LocationXControl as NumericUpDown).Value = location.X;
					(this.LocationYControl as NumericUpDown).Value = location.Y;
				}
			}
			else
			{
				Character character = ServiceDataManager.GetCharacter(characterId);

				if (this.LocationXControl is CommandControl.AutoCompleteBox)
				{
					(this.LocationXControl as CommandControl.AutoCompleteBox).Text = character.LocationX.ToString();
					(this.LocationYControl as CommandControl.AutoCompleteBox).Text = character.LocationY.ToString();
				}
				else if (this.LocationXControl is NumericUpDown)
				{
					(this.LocationXControl as NumericUpDown).Value = character.LocationX;
					(this.LocationYControl as NumericUpDown).Value = character.LocationY;
				}
			}
		}
		#endregion
	}
}
