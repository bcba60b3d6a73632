// Stand-in for Silverlight 5 Toolkit drag and drop: the drop targets around an items control or panel,
// their events and overridable steps. No mouse is here, so a drag only happens when code calls the steps
// or the host drags an item (PluginHost.DragItem).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;
using Microsoft.Windows;

namespace Microsoft.Windows
{
    [Flags]
    public enum DragDropEffects { None = 0, Copy = 1, Move = 2, Link = 4, Scroll = -2147483648, All = -2147483645 }

    [Flags]
    public enum DragDropKeyStates { None = 0, LeftMouseButton = 1, RightMouseButton = 2, ShiftKey = 4, ControlKey = 8, MiddleMouseButton = 16, AltKey = 32 }

    public delegate void DragEventHandler(object sender, DragEventArgs e);

    public sealed class DragEventArgs : System.Windows.RoutedEventArgs
    {
        internal System.Windows.Point position;
        public DragEventArgs(System.Windows.IDataObject data) { Data = data; }
        public System.Windows.IDataObject Data { get; private set; }
        public DragDropEffects AllowedEffects { get; internal set; } = DragDropEffects.All;
        public DragDropEffects Effects { get; set; }
        public DragDropKeyStates KeyStates { get; internal set; }
        public bool Handled { get; set; }
        /// <summary>
        /// The relativeTo argument is ignored in this stub, so the stored point comes back
        /// unchanged for any element. In the Toolkit, the point is given relative to the element
        /// passed in.
        /// </summary>
        public System.Windows.Point GetPosition(System.Windows.UIElement relativeTo) { return position; }
    }

    /// <summary>Data of a drag: one object under its type's full name.</summary>
    public sealed class DataObject : System.Windows.IDataObject
    {
        readonly Dictionary<string, object> data = new Dictionary<string, object>();
        public DataObject() { }
        public DataObject(object data) { if (data != null) SetData(data.GetType().FullName, data); }
        public object GetData(string format) { return data.TryGetValue(format, out var v) ? v : null; }
        public object GetData(Type format) { return data.Values.FirstOrDefault(format.IsInstanceOfType); }
        public bool GetDataPresent(string format) { return data.ContainsKey(format); }
        public bool GetDataPresent(Type format) { return data.Values.Any(format.IsInstanceOfType); }
        public void SetData(string format, object value) { data[format] = value; }
        public string[] GetFormats() { return data.Keys.ToArray(); }
    }
}

namespace System.Windows.Controls
{
    /// <summary>An item being dragged, with its index in the source.</summary>
    public class Selection
    {
        public Selection(object item) { Item = item; }
        public Selection(int index, object item) { Index = index; Item = item; }
        public int? Index { get; set; }
        public object Item { get; set; }
    }

    public class SelectionCollection : Collection<Selection>
    {
        public IEnumerable<object> SelectedItems { get { return this.Select(s => s.Item); } }
    }

    public sealed class ItemDragEventArgs : ExceptionRoutedEventArgs
    {
        public ItemDragEventArgs(SelectionCollection data, DependencyObject dragSource) : base(null) { Data = data; DragSource = dragSource; }
        public object Data { get; set; }
        public DependencyObject DragSource { get; private set; }
        public DragDropEffects AllowedEffects { get; internal set; } = DragDropEffects.All;
        public DragDropEffects Effects { get; set; }
        public DragDropKeyStates KeyStates { get; internal set; }
        public bool Cancel { get; set; }
        public bool Handled { get; set; }
        public bool DataRemovedFromDragSource { get; set; }
        public object DragDecoratorContent { get; set; }
    }

    /// <summary>Not Toolkit API: a drop target the host drags an item in.</summary>
    internal interface IItemDrag { bool DragItem(DependencyObject item, UIElement over, Point at); }

    public abstract class DragDropTarget<TItemsControlType, TItemContainerType> : ContentControl, IItemDrag
        where TItemsControlType : UIElement
        where TItemContainerType : UIElement
    {
        public DragDropEffects AllowedSourceEffects { get; set; } = DragDropEffects.Move | DragDropEffects.Scroll;

        public event EventHandler<ItemDragEventArgs> ItemDragStarting;
        public event EventHandler<ItemDragEventArgs> ItemDragCompleted;
        public event Microsoft.Windows.DragEventHandler ItemDroppedOnSource;
        public event EventHandler<ItemDragEventArgs> ItemDroppedOnTarget;
        public new event Microsoft.Windows.DragEventHandler Drop;
        public new event Microsoft.Windows.DragEventHandler DragEnter;
        public new event Microsoft.Windows.DragEventHandler DragOver;
        public new event Microsoft.Windows.DragEventHandler DragLeave;

        protected virtual void OnItemDragStarting(ItemDragEventArgs eventArgs) { ItemDragStarting?.Invoke(this, eventArgs); }
        protected virtual void OnItemDragCompleted(ItemDragEventArgs args) { ItemDragCompleted?.Invoke(this, args); }

        /// <summary>The dragged items were dropped back on this target: when moved, they leave their place (the drop puts them where dropped).</summary>
        public virtual void OnItemDroppedOnSource(Microsoft.Windows.DragEventArgs args)
        {
            ItemDroppedOnSource?.Invoke(this, args);
            if (args.Handled) return;
            if (args.Data.GetData(typeof(ItemDragEventArgs).FullName) is ItemDragEventArgs drag && (drag.Effects & DragDropEffects.Move) != 0 && drag.Data is SelectionCollection selection)
            {
                foreach (var s in selection.ToList()) RemoveItem(GetItemsControlAncestor(s.Item as DependencyObject), s.Item);
                drag.DataRemovedFromDragSource = true;
            }
            args.Handled = true;
        }

        /// <summary>
        /// Not Toolkit API: what the mouse does, called by the host. An item of this target is
        /// dragged and released over an element of this target at a point relative to it; it lands
        /// before the item under the point (after it below its middle), or last. False when nothing moved.
        /// </summary>
        bool IItemDrag.DragItem(DependencyObject item, UIElement over, Point at)
        {
            var source = GetItemsControlAncestor(item);
            var container = GetItemContainerAncestor(source, item);
            if (container == null) return false;
            int from = IndexOf(source, container);
            var data = ItemFromContainer(source, container);
            var drag = new ItemDragEventArgs(new SelectionCollection { new Selection(from, data) }, this) { AllowedEffects = AllowedSourceEffects, Effects = AllowedSourceEffects & DragDropEffects.Move };
            OnItemDragStarting(drag);
            if (drag.Cancel) return false;
            var args = new Microsoft.Windows.DragEventArgs(new Microsoft.Windows.DataObject(drag)) { OriginalSource = over, position = at, AllowedEffects = drag.AllowedEffects, Effects = drag.Effects };
            var target = AllowDrop ? GetDropTarget(args) : null;
            // The dragged item and what lies inside it take no drop, nor an item inside this target that refuses drops.
            for (var e = (DependencyObject)target; e != null && target != null; e = VisualTreeHelper.GetParent(e))
                if (e == container) target = null;
            bool dropped = target != null && (target == Content || target.AllowDrop);
            if (dropped)
            {
                OnDrop(args);
                var onto = GetItemContainerAncestor(target, over);
                int index = onto == null ? GetItemCount(target) : IndexOf(target, onto) + (at.Y > ((onto as FrameworkElement)?.ActualHeight ?? 0) / 2 ? 1 : 0);
                OnItemDroppedOnSource(args);
                if (drag.DataRemovedFromDragSource && target == source && from < index) index--;
                InsertItem(target, index, data);
            }
            else drag.Effects = DragDropEffects.None;
            OnItemDragCompleted(drag);
            return dropped;
        }

        int IndexOf(TItemsControlType itemsControl, TItemContainerType container)
        {
            for (int i = 0; i < GetItemCount(itemsControl); i++)
                if (ContainerFromIndex(itemsControl, i) == container) return i;
            return -1;
        }

        protected virtual object ItemFromContainer(TItemsControlType itemsControl, TItemContainerType container) { return container; }

        /// <summary>The dragged items were dropped on another target: they leave this one when moved.</summary>
        protected virtual void OnItemDroppedOnTarget(ItemDragEventArgs args)
        {
            ItemDroppedOnTarget?.Invoke(this, args);
            if (args.Handled) return;
            if ((args.Effects & DragDropEffects.Move) != 0 && Content is TItemsControlType source && args.Data is SelectionCollection selection)
            {
                foreach (var s in selection.ToList()) RemoveItem(source, s.Item);
                args.DataRemovedFromDragSource = true;
            }
            args.Handled = true;
        }

        protected virtual void OnDrop(Microsoft.Windows.DragEventArgs args) { Drop?.Invoke(this, args); }
        protected virtual void OnDragEnter(Microsoft.Windows.DragEventArgs args) { DragEnter?.Invoke(this, args); }
        protected virtual void OnDragOver(Microsoft.Windows.DragEventArgs args) { DragOver?.Invoke(this, args); }
        protected virtual void OnDragLeave(Microsoft.Windows.DragEventArgs args) { DragLeave?.Invoke(this, args); }

        protected virtual TItemsControlType GetDropTarget(Microsoft.Windows.DragEventArgs args) { return GetItemsControlAncestor(args.OriginalSource as DependencyObject); }

        /// <summary>The nearest items control that holds the element, or an element above it, as an item container; else this target's own.</summary>
        protected TItemsControlType GetItemsControlAncestor(DependencyObject dependencyObject)
        {
            for (var e = dependencyObject; e != null && e != this; e = VisualTreeHelper.GetParent(e))
                if (e is TItemContainerType && VisualTreeHelper.GetParent(e) is TItemsControlType t) return t;
            return Content as TItemsControlType;
        }

        protected TItemContainerType GetItemContainerAncestor(TItemsControlType itemsControl, DependencyObject dependencyObject)
        {
            for (var e = dependencyObject; e != null && e != itemsControl; e = VisualTreeHelper.GetParent(e))
                if (e is TItemContainerType c && VisualTreeHelper.GetParent(c) == itemsControl) return c;
            return null;
        }

        protected virtual Panel GetItemsHost(TItemsControlType itemsControl) { return itemsControl as Panel ?? new StackPanel(); }
        protected virtual Geometry GetInsertionIndicatorGeometry(TItemsControlType dropTarget, int insertionIndex, Microsoft.Windows.DragEventArgs dragEventArgs) { return null; }
        protected abstract int GetItemCount(TItemsControlType itemsControl);
        protected abstract TItemContainerType ContainerFromIndex(TItemsControlType itemsControl, int index);
        protected abstract void RemoveItem(TItemsControlType itemsControl, object data);
        protected abstract void InsertItem(TItemsControlType itemsControl, int index, object data);
        protected abstract void AddItem(TItemsControlType itemsControl, object data);
    }

    public abstract class ItemsControlDragDropTarget<TItemsControlType, TItemContainerType> : DragDropTarget<TItemsControlType, TItemContainerType>
        where TItemsControlType : ItemsControl
        where TItemContainerType : FrameworkElement
    {
        protected override int GetItemCount(TItemsControlType itemsControl) { return itemsControl.Items.Count; }
        protected override TItemContainerType ContainerFromIndex(TItemsControlType itemsControl, int index) { return itemsControl.ItemContainerGenerator.ContainerFromIndex(index) as TItemContainerType; }
        /// <summary>
        /// This returns a new, empty StackPanel that holds none of the control's items. In the
        /// Toolkit, this gives the panel that actually hosts the item containers, so any code that
        /// measures or hit-tests items through it sees nothing here.
        /// </summary>
        protected override Panel GetItemsHost(TItemsControlType itemsControl) { return new StackPanel(); }
        protected override object ItemFromContainer(TItemsControlType itemsControl, TItemContainerType container) { return itemsControl.ItemContainerGenerator.ItemFromContainer(container); }

        protected override void RemoveItem(TItemsControlType itemsControl, object data)
        {
            if (itemsControl.ItemsSource is System.Collections.IList list) list.Remove(data); else itemsControl.Items.Remove(data);
        }

        protected override void InsertItem(TItemsControlType itemsControl, int index, object data)
        {
            if (itemsControl.ItemsSource is System.Collections.IList list) list.Insert(index, data); else itemsControl.Items.Insert(index, data);
        }

        protected override void AddItem(TItemsControlType itemsControl, object data)
        {
            if (itemsControl.ItemsSource is System.Collections.IList list) list.Add(data); else itemsControl.Items.Add(data);
        }
    }

    public class ListBoxDragDropTarget : ItemsControlDragDropTarget<ListBox, ListBoxItem> { }

    public class TreeViewDragDropTarget : ItemsControlDragDropTarget<ItemsControl, TreeViewItem>
    {
        /// <summary>The item's own row, without its children; nothing is laid out, so it is the item's size.</summary>
        protected static Rect GetTreeViewItemRectExcludingChildren(TreeViewItem treeViewItem)
        {
            return new Rect(0, 0, treeViewItem.ActualWidth, treeViewItem.ActualHeight);
        }
    }

    public class PanelDragDropTarget : DragDropTarget<Panel, UIElement>
    {
        protected override int GetItemCount(Panel itemsControl) { return itemsControl.Children.Count; }
        protected override UIElement ContainerFromIndex(Panel itemsControl, int index) { return itemsControl.Children[index]; }
        protected override Panel GetItemsHost(Panel itemsControl) { return itemsControl; }
        protected override void RemoveItem(Panel itemsControl, object data) { if (data is UIElement u) itemsControl.Children.Remove(u); }
        protected override void InsertItem(Panel itemsControl, int index, object data) { if (data is UIElement u) itemsControl.Children.Insert(index, u); }
        protected override void AddItem(Panel itemsControl, object data) { if (data is UIElement u) itemsControl.Children.Add(u); }
    }
}
