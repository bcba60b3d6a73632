/*
 * A single shared context menu for text inputs. The static Open method stores the target control
 * in a static field, enables items according to the clipboard, the selection and read-only state,
 * and then shows the menu. Item handlers act on that stored control through helpers that branch on
 * TextBox, RichTextBox and MyAutoCompleteBox. Security exceptions from cut, copy and paste are
 * caught and raised through OnClipboardSecurityException. When the popup closes, focus returns to
 * the stored control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MyControls.Controls;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Menu
{
	public partial class TextBoxContextMenu : ContextMenuBase
	{
		public enum ClipboardActions
		{
			Undo,
			Copy,
			Cut,
			Paste,
			Delete,
			SelectAll,
		}

		/// <summary>
		/// Carries the caught exception, its message and which action failed, for
		/// OnClipboardSecurityException handlers.
		/// </summary>
		public class ClipboardSecurityExceptionEventArgs : RoutedEventArgs
		{
			public ClipboardSecurityExceptionEventArgs(System.Security.SecurityException exception, string exceptionText, ClipboardActions clipboardAction)
			{
				this.Exception = exception;
				this.ExceptionText = exceptionText;
				this.ClipboardAction = clipboardAction;
			}

			public System.Security.SecurityException Exception { get; private set; }
			public string ExceptionText { get; private set; }
			public ClipboardActions ClipboardAction { get; private set; }
		}

		/// <summary>
		/// Created once when the type initializes and reused by every Open call, so item states and
		/// event subscriptions live on this one instance.
		/// </summary>
		private static TextBoxContextMenu instance = new TextBoxContextMenu();
		/// <summary>
		/// The control the menu was last opened for. Only Open sets it, and every helper and the
		/// close handler read it.
		/// </summary>
		private static System.Windows.Controls.Control Sender;
		public delegate void ClipboardSecurityExceptionEventHandler(object sender, ClipboardSecurityExceptionEventArgs e);

		public TextBoxContextMenu()
		{
			InitializeComponent();
			this.PopupClosed += TextBoxContextMenu_PopupClosed;
		}

		void TextBoxContextMenu_PopupClosed(object sender, VIBlend.Silverlight.Controls.MenuEventArgs args)
		{
			// Open always sets Sender before showing the menu, so focus goes back to the control
			// that opened it.
			Sender.Focus();
		}

		private void selectAll()
		{
			if (Sender is TextBox)
			{
				TextBox box = Sender as TextBox;
				box.SelectAll();
			}
			else if (Sender is RichTextBox)
			{
				var box = Sender as RichTextBox;
				box.SelectAll();
			}
			else if (Sender is MyAutoCompleteBox)
			{
				var box = Sender as MyAutoCompleteBox;
				// An autocomplete box is treated as whole-text throughout: getSelectedText returns
				// Text and setSelectedText replaces Text.
				box.SelectedText = box.Text;
			}
		}

		private bool getIsReadOnly()
		{
			if (Sender is TextBox)
			{
				TextBox box = Sender as TextBox;
				return box.IsReadOnly;
			}
			else if (Sender is RichTextBox)
			{
				var box = Sender as RichTextBox;
				return box.IsReadOnly;
			}
			else if (Sender is MyAutoCompleteBox)
			{
				var box = Sender as MyAutoCompleteBox;
				return box.IsReadOnly;
			}
			// Unrecognized control types count as editable, so the read-only step in Open disables
			// nothing for them.
			return false;
		}

		private string getSelectedText()
		{
			if (Sender is TextBox)
			{
				TextBox box = Sender as TextBox;
				return box.SelectedText;
			}
			else if (Sender is RichTextBox)
			{
				var box = Sender as RichTextBox;
				return box.Selection.Text;
			}
			else if (Sender is MyAutoCompleteBox)
			{
				var box = Sender as MyAutoCompleteBox;
				return box.Text;
			}
			// A null here makes Open disable cut, copy and delete for unrecognized controls.
			return null;
		}

		private void setSelectedText(string value)
		{
			if (Sender is TextBox)
			{
				TextBox box = Sender as TextBox;
				box.SelectedText = value;
			}
			else if (Sender is RichTextBox)
			{
				var box = Sender as RichTextBox;
				box.Selection.Text = value;
			}
			else if (Sender is MyAutoCompleteBox)
			{
				var box = Sender as MyAutoCompleteBox;
				// This replaces the entire text, so cut or delete on an autocomplete box empties
				// it.
				box.Text = value;
			}
		}

		public static void Open(Point point, System.Windows.Controls.Control sender)
		{
			//Set Sender
			Sender = sender;

			//初期化
			instance.pasteMenu.IsEnabled = Clipboard.ContainsText();
			// Paste, set just above, depends only on the clipboard holding text, and it may be
			// switched off again below for read-only controls.
			instance.selectAllMenu.IsEnabled = true;
			// Example: a TextBox with no selection turns cut, copy and delete off, while paste
			// still follows the clipboard.
			if (string.IsNullOrEmpty(instance.getSelectedText()))
			{
				instance.cutMenu.IsEnabled = false;
				instance.copyMenu.IsEnabled = false;
				instance.deleteMenu.IsEnabled = false;
			}
			else
			{
				instance.cutMenu.IsEnabled = true;
				instance.copyMenu.IsEnabled = true;
				instance.deleteMenu.IsEnabled = true;
			}

			//ReadOnlyだったら変更系の動作はしない
			if (instance.getIsReadOnly())
			{
				instance.cutMenu.IsEnabled = false;
				instance.pasteMenu.IsEnabled = false;
				instance.deleteMenu.IsEnabled = false;
			}

			//開く
			instance.Open(point);
		}

		/// <summary>
		/// Handlers receive the menu instance as sender; with no subscriber, a caught exception is
		/// dropped silently.
		/// </summary>
		public event ClipboardSecurityExceptionEventHandler OnClipboardSecurityException;
		private void RaiseClipboardSecurityExceptionEvent(ClipboardSecurityExceptionEventArgs args)
		{
			if (OnClipboardSecurityException != null)
			{
				OnClipboardSecurityException(this, args);
			}
		}

		private void cutMenu_Click(object sender, EventArgs e)
		{
			try
			{
				ClipboardExtend.SetText(getSelectedText());
				// The text is cleared only after SetText returns, so a security exception leaves
				// the selection in place.
				setSelectedText(string.Empty);
			}
			catch (System.Security.SecurityException ex)
			{
				this.RaiseClipboardSecurityExceptionEvent(new ClipboardSecurityExceptionEventArgs(ex, ex.Message, ClipboardActions.Cut));
			}
		}

		private void copyMenu_Click(object sender, EventArgs e)
		{
			try
			{
				ClipboardExtend.SetText(getSelectedText());
			}
			catch (System.Security.SecurityException ex)
			{
				this.RaiseClipboardSecurityExceptionEvent(new ClipboardSecurityExceptionEventArgs(ex, ex.Message, ClipboardActions.Copy));
			}
		}

		private void pasteMenu_Click(object sender, EventArgs e)
		{
			try
			{
				// If GetText throws, the selection is left unchanged and the exception goes to the
				// event.
				setSelectedText(ClipboardExtend.GetText());
			}
			catch (System.Security.SecurityException ex)
			{
				this.RaiseClipboardSecurityExceptionEvent(new ClipboardSecurityExceptionEventArgs(ex, ex.Message, ClipboardActions.Paste));
			}
		}

		private void deleteMenu_Click(object sender, EventArgs e)
		{
			// Delete never touches the clipboard, so it has no security handling.
			setSelectedText(string.Empty);
		}

		private void selectAllMenu_Click(object sender, EventArgs e)
		{
			selectAll();
		}
	}
}
