/*
 * Hosts a list box of ItemListBoxItemControl rows, each wrapping an Item or CharacterItem, and
 * re-raises the list box's double-click, selection and drop events as its own. Adding and removing
 * CharacterItems merges stackable items into one row by their base item Id, and removes that row
 * once its amount reaches zero. When IsTempItemList is true, a drop is handled here: a count
 * window decides how many of each dragged stack move, and those items are removed from the using
 * character and the item window, then added to this list as new rows. The drag-start and
 * drag-completed handlers publish and then clear the dragged rows through
 * DragDropManager.CurrentItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Windows; 

using questnotesWebSite.Extend;
using System.Windows.Browser;
using questnotesWebSite.Window;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls
{
	/// <summary>
	/// アイテムリスト表示部分のコントロール
	/// </summary>
	public partial class ItemListBoxControl : UserControl
	{ 

		/// <summary>
		/// Backs IsTempItemList, which switches the drop handling between moving items in here and
		/// forwarding the drop to listeners. No property metadata is passed, so no callback runs
		/// when the value changes.
		/// </summary>
		public static readonly DependencyProperty IsTempItemListProperty = DependencyProperty.Register( "IsTempItemList", typeof ( bool ), typeof ( ItemListBoxControl ), null );


		public ItemListBoxControl( ) {


			InitializeComponent( );


			listBoxItems.DoubleClick += new MouseButtonEventHandler( listBoxItems_DoubleClick );

			listBoxItems.SelectionChanged += new SelectionChangedEventHandler( listBoxItems_SelectionChanged );
			this.listBoxDropTarget.Drop += new Microsoft.Windows.DragEventHandler( this.listBoxDropTarget_Drop );
			
		
			this.listBoxItems.MouseEnter +=new MouseEventHandler(listBoxItems_MouseEnter);
			this.listBoxItems.MouseRightButtonDown += new MouseButtonEventHandler( listBoxItems_MouseRightButtonDown );
			this.listBoxItems.MouseRightButtonUp += new MouseButtonEventHandler( listBoxItems_MouseRightButtonUp );
			// AddItem copies this value into each row when the row is created, so a later change
			// does not reach rows already in the list.
			PriceMode = PriceMode.None;
			this.listBoxDropTarget.ItemDragCompleted += listBoxDropTarget_ItemDragCompleted;

			listBoxDropTarget.ItemDroppedOnTarget += listBoxDropTarget_ItemDroppedOnTarget;

			HelpText = "右クリックでアイテムの詳細を表示できます。";
			listBoxDropTarget.IsDeleteSource = false;

		}

		/// <summary>
		/// Listの要素をドラッグで移動した場合
		/// </summary>
		private void listBoxDropTarget_ItemDragCompleted( object sender, ItemDragEventArgs e ) {
			if ( IsTempItemList ) {
			}
		}

		public string HelpText {
			get;
			set;
		}

		#region DoubleClickイベント
		public event MouseButtonEventHandler DoubleClick;
		/// <summary>コントロールをダブルクリックしたときに発生します。</summary>
		/// <param name="e">イベントデータ</param>
		protected virtual void OnDoubleClick( MouseButtonEventArgs e ) {
			// Raising the event with no subscribers would dereference null, so it is only raised
			// when a handler is attached.
			if ( DoubleClick != null ) {
				DoubleClick( this, e );
			}
		}

		private void listBoxItems_DoubleClick( object sender, MouseButtonEventArgs e ) {
			this.OnDoubleClick( e );
		}
		#endregion




		/// <summary>
		/// アイテムを追加する
		/// </summary>
		/// <param name="item"></param>
		public void AddItem( Item item ) {

			if ( item == null )
				return;
				

			// No duplicate check is made here, so adding the same Item twice gives two rows.
			ItemListBoxItemControl control = new ItemListBoxItemControl();
			control.DetailData = item;
			control.PriceMode = PriceMode;
			this.listBoxItems.Items.Add( control );
		}
		public void AddItem( ItemListBoxItemControl control ) {



			// A control already in the list is moved to the end instead of appearing twice.
			if ( listBoxItems.Items.Contains( control ) ) {
				this.listBoxItems.Items.Remove( control );
			}

			this.listBoxItems.Items.Add( control );
		}

		public void AddItem( CharacterItem item ) {
			if ( item == null )
				return;
			
			ItemListBoxItemControl itemControl;

			// Stackable items share one row per base item. For example, two potions with different
			// CharacterItem Ids but the same Item Id end up in one row, and the second call only
			// raises that row's count.
			if ( item.Item.IsEnableStack ) {
				//スタック可能なアイテムの場合は既にアイテムがリストボックスに登録されているかどうか調べる
				itemControl = this.listBoxItems.Items
							.Cast<ItemListBoxItemControl>()
							.Where(p =>p.CastItem().Id == item.Item.Id)
							.FirstOrDefault();

				if ( itemControl != null ) {
					//登録されていた場合は個数を＋する
					itemControl.AddItem( item );
					return;
				}

			} 
				//存在しない場合は新規に登録する
				itemControl = this.listBoxItems.Items
							.Cast<ItemListBoxItemControl>()
							.Where(p => p.CastCharacterItem().Id == item.Id )
							.FirstOrDefault();

				// This path covers non-stackable items and stackable items with no row yet. A new
				// row is created only if no row already holds this exact CharacterItem Id, so
				// re-adding the same CharacterItem does nothing.
				if ( itemControl == null ) {

					itemControl = new ItemListBoxItemControl();
					itemControl.DetailData = item;
					itemControl.PriceMode = PriceMode;
					this.listBoxItems.Items.Add( itemControl );
				}



		}


		public IEnumerable<ItemListBoxItemControl> SelectedItems {
			get {
				return this.listBoxItems.SelectedItems.Cast<ItemListBoxItemControl>( );
			}
		}

		public ItemListBoxItemControl SelectedItem {
			get {
				return this.listBoxItems.SelectedItem as ItemListBoxItemControl;
			}
			set {
				this.listBoxItems.SelectedItem = value;
			}
		}

		/// <summary>
		/// アイテムを削除する
		/// </summary>
		/// <param name="item"></param>
		public void RemoveItem( Item item ) {


			// Only the first row whose DetailData equals the given item is removed.
			var itemControl = this.listBoxItems.Items
							.Cast<ItemListBoxItemControl>()
							.Where( p => p.DetailData == item )
							.FirstOrDefault( );

			if ( itemControl != null ) {
				this.listBoxItems.Items.Remove( itemControl );
			}
		}

		public void RemoveItem( CharacterItem item ) {

			ItemListBoxItemControl control;
			// For stackable items, the matching row loses this one CharacterItem from its stack.
			// The row is dropped only when its Amount falls to 0; for example, a row with amount 1
			// is removed after the delete.
			if ( item.Item.IsEnableStack ) {
				control = this.listBoxItems.Items
								.Cast<ItemListBoxItemControl>()
								.Where( p => p.CastItem().Id == item.Item.Id )
								.LastOrDefault();

				if ( control != null ) {
					control.DeleteItem( item.Id );


					if ( control.Amount == 0 ) {
						this.listBoxItems.Items.Remove( control );
					}
					return;
				}
			}




			// Otherwise the row is matched by comparing its DetailData Id with the CharacterItem
			// Id, and the last match is removed.
			control = this.listBoxItems.Items
							.Cast<ItemListBoxItemControl>()
							.Where( p => p.DetailData.Id == item.Id)
							.LastOrDefault();

			if ( control != null ) {
				this.listBoxItems.Items.Remove( control );
			}


		}

		/// <summary>
		/// Passes straight through to the drop target's group name.
		/// </summary>
		public string GroupName {
			get {
				return this.listBoxDropTarget.GroupName;
			}
			set {
				this.listBoxDropTarget.GroupName = value;
			}
		}

		#region SelectionChangedイベント
		public event SelectionChangedEventHandler SelectionChanged;

		/// <summary>選択が変更されたときに発生します。</summary>
		/// <param name="e">イベントデータ</param>
		protected virtual void OnSelectionChanged( SelectionChangedEventArgs e ) {
			if ( SelectionChanged != null )
				SelectionChanged( this, e );
		}
		#endregion

		#region DropToListboxイベント
		public event Microsoft.Windows.DragEventHandler DropToListbox;

		/// <summary>リストボックスにドロップされたときに発生します。</summary>
		/// <param name="e">イベントデータ</param>
		protected virtual void OnDropToListbox( Microsoft.Windows.DragEventArgs e ) {
			if ( DropToListbox != null )
				DropToListbox( this, e );

		}
		#endregion

		#region ItemDragCompletedイベント
		public event EventHandler<ItemDragEventArgs> ItemDragCompleted;
		/// <summary>アイテムのドラッグが完了したときに発生します。</summary>
		/// <param name="e">イベントデータ</param>
		protected virtual void OnItemDragCompleted( ItemDragEventArgs e ) {
			if ( ItemDragCompleted != null )
				ItemDragCompleted( this, e );
		}
		#endregion

		private void listBoxDropTarget_ItemDroppedOnTarget( object sender, ItemDragEventArgs e ) {



		}

		/// <summary>
		/// In a temp list the drop is marked handled and its payload is read under its first
		/// format, as an ItemDragEventArgs wrapping a SelectionCollection. Only entries that are
		/// ItemListBoxItemControl are kept. If none remain, DropToListbox is not raised on this
		/// path.
		/// </summary>
		private void listBoxDropTarget_Drop( object sender, Microsoft.Windows.DragEventArgs e ) {
			

			if ( IsTempItemList ) {
				e.Handled = true;
				var collection = e.Data.GetData( e.Data.GetFormats( )[0] );

				ItemDragEventArgs item = collection as ItemDragEventArgs;
				SelectionCollection selectionCollection = item.Data as SelectionCollection;


				if ( selectionCollection != null ) {
					var items = from selection in selectionCollection
								select selection.Item
								into objItem
								where objItem is ItemListBoxItemControl
								select objItem as ItemListBoxItemControl;

					if ( items.Any( ) ) {
						this.DropSellItemAsync( items, e );
					}
				}





			} else {
				OnDropToListbox( e );
			}
		}

		/// <summary>
		/// If no count window task is returned, an empty list is used, so every dragged row moves
		/// whole. If the awaited result is null, nothing moves, but DropToListbox is still raised.
		/// </summary>
		private async void DropSellItemAsync(IEnumerable<ItemListBoxItemControl> items, Microsoft.Windows.DragEventArgs e)
		{
			var window = questnotesWebSite.Extend.ControlExtend.GetParentControl<FloatableWindow>(this);
			var countTask = DropCountWindow.ShowDropCountWindow(items, window);
			
			IEnumerable<Tuple<string, int>> dropItems;
			if (countTask != null)
			{
				dropItems = await countTask;
			}
			else
			{
				dropItems = new List<Tuple<string, int>>();
			}


			if ( dropItems != null ) {

				foreach ( var control in items ) {

					// The chosen count is looked up by the row's CharacterItem Id. No entry means
					// the row's single CharacterItem moves as one.
					var count =
					dropItems.Where( p => p.Item1 == control.CastCharacterItem().Id ).FirstOrDefault();


					//控え欄に追加
					ItemListBoxItemControl control2 = new ItemListBoxItemControl();

					if ( count == null ) {
						MainPage.GetMainViewControl().ItemWindow.DeleteItem( control.CastCharacterItem().Id, false );
						if ( UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Contains( control.CastCharacterItem() ) ) {
							UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Remove( control.CastCharacterItem() );
						}


						control2.AddItem( control.CastCharacterItem() );
					} else {
						// Only the first Item2 stacked items move. For example, with a stack of 5
						// and a count of 2, two items are taken from the character and the item
						// window and added to the new row. The taken items are copied into a list
						// before the loop removes them elsewhere.
						var stackItems2 = control.StackItems.Take( count.Item2 ).ToList( );
						foreach ( var item2 in stackItems2 ) {

							if ( UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Contains( item2 ) ) {
								UserDataManager.UsingCharacter.CharacterBase.CharacterItem.Remove( item2 );
							}

							MainPage.GetMainViewControl().ItemWindow.DeleteItem( item2.Id, false );
							control2.AddItem( item2 );
						}


					}

					// One new row is added for each dragged row. With a count of 0, Take yields
					// nothing and the added row is empty.
					this.listBoxItems.Items.Add( control2 );
				}
			}
			// This is raised after the await, so listeners see the drop only once the moves are
			// done.
			this.OnDropToListbox( e );
		}

		private void listBoxItems_SelectionChanged( object sender, SelectionChangedEventArgs e ) {
			this.OnSelectionChanged( e );
		}

		private void ListBoxDragDropTarget_ItemDragStarting( object sender, ItemDragEventArgs e ) {
			SelectionCollection collection = e.Data as SelectionCollection;
			// Rows are published for other drop targets to read. Any selection entry that is not
			// an ItemListBoxItemControl becomes null in this list.
			DragDropManager.CurrentItem = collection.Select(p => p.Item as ItemListBoxItemControl).ToList( );
		}

		private void ListBoxDragDropTarget_ItemDragCompleted( object sender, ItemDragEventArgs e ) {
			//アイテムドラッグ完了時のイベントを呼ぶ
			this.OnItemDragCompleted( e );
			// The list is cleared only after the completed event runs, so its subscribers can
			// still read CurrentItem.
			DragDropManager.CurrentItem = null;
		}

		private void listBoxItems_MouseEnter( object sender, MouseEventArgs e ) {
			// Hovering the list shows this control's HelpText in the main view.
			MainViewControl.SetHelpText( HelpText );
		}

		private void listBoxItems_MouseRightButtonUp( object sender, MouseButtonEventArgs e ) {
		}

		private void listBoxItems_MouseRightButtonDown( object sender, MouseButtonEventArgs e ) {
			// Marking right-button down as handled stops Silverlight from showing its default
			// context menu, and lets the right-button up event reach handlers.
			e.Handled = true;
		}

		public bool IsTempItemList {
			get {
				return ( bool )GetValue( IsTempItemListProperty );
			}
			set {
				SetValue( IsTempItemListProperty, value );
			}
		}

		public PriceMode PriceMode {
			get;
			set;
		}

		/// <summary>
		/// Only the displayed rows are removed; character data is not touched.
		/// </summary>
		internal void Clear( ) {
			this.listBoxItems.Items.Clear( );
		}







	}
}
