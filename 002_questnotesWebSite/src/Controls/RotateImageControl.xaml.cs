/*
 * Starts the RotateImage animation as soon as the control is built, so it spins from first
 * display.
 */
using System.Windows.Controls;

namespace questnotesWebSite.Controls
{
	/// <summary>
	/// 回転し続ける画像（処理中の表示）
	/// </summary>
	public partial class RotateImageControl : UserControl
	{
		public RotateImageControl()
		{
			InitializeComponent();

			this.RotateImage.Begin();
		}
	}
}
