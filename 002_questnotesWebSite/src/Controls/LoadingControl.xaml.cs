/*
 * A loading indicator whose CycleRectangles storyboard starts in the constructor. Start makes the
 * control visible and begins the storyboard, while Stop collapses the control and stops the
 * storyboard.
 */
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls
{
	public partial class LoadingControl : UserControl
	{
		public Visibility TextVisiblity
		{
			get
			{
				return (Visibility)GetValue (TextVisiblityProperty);
			}
			set
			{
				SetValue (TextVisiblityProperty, value);
                // The value is copied to textBlockLoading only through this setter; calling
                // SetValue on the property directly leaves the text block unchanged.
                this.textBlockLoading.Visibility = value;
			}
		}

		public static readonly DependencyProperty TextVisiblityProperty =
			DependencyProperty.Register ("TextVisiblity", typeof(Visibility), typeof(LoadingControl), null);

		public LoadingControl ()
		{
			this.InitializeComponent ();

			this.CycleRectangles.Begin ();
		}

		public void Start ()
		{
            this.Visibility = System.Windows.Visibility.Visible;
			this.CycleRectangles.Begin ();
		}

		public void Stop ()
		{
            this.Visibility = System.Windows.Visibility.Collapsed;
			this.CycleRectangles.Stop ();
		}
	}
}
