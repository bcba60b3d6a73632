/*
 * Edits an ordered list of AI items that lives only in a list box: the AIItems getter copies the
 * non-null entries into a new list, and the setter replaces the list box contents. The create
 * button and a double-click both open an AIManagerChildWindow for the character. When that window
 * closes, its handler either puts the edited item back in the same place or appends the new one.
 * The import/export control gets a file filter that matches the reaction flag and is handed a
 * fresh list before each export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using questnotesWebSite.Data.AI;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.Window;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls.AI
{
	public partial class AIItemManagerControl : UserControl
	{
		/// <summary>
		/// Each get builds a new list, so a caller holds a snapshot that later list box edits do
		/// not change.
		/// </summary>
		public List<AIItem> AIItems
		{
			get { return this.listBoxAI.Items.Cast<AIItem>().Where(p => p != null).ToList(); }
			set 
			{ 
				this.listBoxAI.Items.Clear();
				foreach (var item in value)
				{
					this.listBoxAI.Items.Add(item);
				}
			}
		}

		public Character Character { get; set; }

		private bool isReaction;

		/// <summary>
		/// Setting the flag changes which file extension the import/export dialog offers; the
		/// constructor makes the same choice once, using the flag's initial value.
		/// </summary>
		public bool IsReaction
		{
			get { return this.isReaction; }
			set
			{
				this.isReaction = value;
				if (value)
				{
					this.importExportControl1.Filter = "QNR files (*.qnr)|*.qnr";
				}
				else
				{
					this.importExportControl1.Filter = "QNA files (*.qna)|*.qna";
				}
			}
		}

		public AIItemManagerControl()
		{
			InitializeComponent();
			if (this.IsReaction)
			{
				this.importExportControl1.Filter = "QNR files (*.qnr)|*.qnr";
			}
			else
			{
				this.importExportControl1.Filter = "QNA files (*.qna)|*.qna";
			}
			this.importExportControl1.ImportExportHelper = new Master.ImportExportListHelper<AIItem>();
			// This is a snapshot taken now; importExportControl1_Exporting replaces it with the
			// current contents before each export.
			this.importExportControl1.SerializalbeObject = this.AIItems;
		}

		private void buttonCreateAI_Click(object sender, RoutedEventArgs e)
		{
			var window = new AIManagerChildWindow(this.Character, null, this.IsReaction);
			window.Closed += new EventHandler(window_Closed);
			questnotesWebSite.Manager.WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.None);
		}

		void window_Closed(object sender, EventArgs e)
		{
			var window = sender as AIManagerChildWindow;
			// Only an OK result changes the list; a cancelled dialog leaves it as it was.
			if (window.DialogResult.HasValue && window.DialogResult.Value)
			{
				// The match is by reference, so an existing item that was edited is found, while a
				// newly created one is not found and is appended.
				var existing = this.listBoxAI.Items.Where(p => p == window.AIItem).FirstOrDefault();
				if (existing != null)
				{
					var count = this.listBoxAI.Items.Count;
					for (int i = 0; i < count; i++)
					{
						if (this.listBoxAI.Items[i] == window.AIItem)
						{
							// Removing and reinserting at the same index keeps the item's place in
							// the order.
							this.listBoxAI.Items.RemoveAt(i);
							this.listBoxAI.Items.Insert(i, window.AIItem);
							break;
						}
					}
				}
				else
				{
					this.listBoxAI.Items.Add(window.AIItem);
				}
			}
		}

		private void buttonDeleteAI_Click(object sender, RoutedEventArgs e)
		{
			var item = this.listBoxAI.SelectedItem;
			if (item != null)
			{
				this.listBoxAI.Items.Remove(item);
			}
		}

		private void listBoxAI_DoubleClick(object sender, MouseButtonEventArgs e)
		{
			var item = this.listBoxAI.SelectedItem;
			if (item != null)
			{
				var window = new AIManagerChildWindow(this.Character, item as AIItem, this.IsReaction);
				window.Closed += new EventHandler(window_Closed);
				questnotesWebSite.Manager.WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center);
			}
		}

		private void buttonUp_Click(object sender, RoutedEventArgs e)
		{
			this.listBoxAI.UpSelectedItem();
		}

		private void buttonDown_Click(object sender, RoutedEventArgs e)
		{
			this.listBoxAI.DownSelectedItem();
		}

		private void importExportControl1_Imported(object sender, EventArgs<object> e)
		{
			var aiItemList = e.Value as List<AIItem>;

			this.AIItems = aiItemList;
		}

		private void importExportControl1_Exporting(object sender, EventArgs e)
		{
			this.importExportControl1.SerializalbeObject = this.AIItems;
		}
	}
}
