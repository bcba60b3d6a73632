/*
 * Shows a context menu with a hyperlink item for a link clicked in text. One shared instance is
 * reused each time: the static Open reads the link's first inline as the URL, places it on the
 * hyperlink button and opens the menu at a point. Clicking the item passes the URL to
 * BoardUtility.NavigateByUser. Closing is cancelled while the hyperlink button has focus.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using VIBlend.Silverlight.Controls;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Menu
{
	public partial class NavigateContextMenu : ContextMenuBase
	{
		/// <summary>
		/// Single shared menu, created when the type is first used and reused by every Open call.
		/// </summary>
		private static NavigateContextMenu instance = new NavigateContextMenu();

		public Uri Uri
		{
			get
			{
				return this.HyperlinkButton1.NavigateUri;
			}
			set
			{
				this.HyperlinkButton1.NavigateUri = value;
			}
		}

		public NavigateContextMenu()
		{
			this.InitializeComponent();
			this.PopupClosing += NavigateContextMenu_PopupClosing;
		}

		/// <summary>
		/// Keeps the menu open while the hyperlink button holds focus, so the popup does not close
		/// as the button is clicked.
		/// </summary>
		private void NavigateContextMenu_PopupClosing( object sender, MenuCancelEventArgs args )
		{
			object control = FocusManager.GetFocusedElement();

			if( control == this.HyperlinkButton1 )
			{
				args.Cancel = true;
			}
		}

		/// <summary>
		/// The first inline is cast to Run, and its text is used as an absolute URL; new Uri throws
		/// if that text is not one. A link with no inlines keeps the Uri from the previous call.
		/// </summary>
		public static void Open( Point p, Hyperlink link )
		{
			if( link.Inlines.FirstOrDefault() != null )
			{
				string url = ( ( Run )link.Inlines.FirstOrDefault() ).Text;
				Uri uri = new Uri( url );

				instance.Uri = uri;
			}

			instance.Open( p );
		}

		private void Item1_Click( object sender, EventArgs e )
		{
			BoardUtility.NavigateByUser( this.Uri.ToString() );
		}
	}
}
