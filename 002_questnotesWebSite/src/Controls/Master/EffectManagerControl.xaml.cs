/*
 * Edits a tree of EffectData records shown in treeViewExtendEffect. The root list is both the
 * tree's ItemsSource and the control's DataContext, and nested effects live in each parent's
 * ChainedEffect collection. The add, add-child and double-click handlers each open an
 * EffectDetailWindow that carries EditableTimingType. The add handlers also put the current
 * selection in Tag, and on a confirmed close they place the new effect relative to it. Delete
 * removes the selection from its parent's ChainedEffect or from the root list, SetData swaps in a
 * new root collection, and Clear empties the current one in place.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Windows.Controls;
using System.Windows.Input;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls.Master
{
	public partial class EffectManagerControl : UserControl
	{
        /// <summary>
        /// Timing type passed to every EffectDetailWindow opened here; ItemManagerControl sets it
        /// to Passive or Action in its Refresh.
        /// </summary>
        public EditableTimingType EditableTimingType { get; set; }

        /// <summary>
        /// The getter reads DataContext back, so it yields null if DataContext is later set to
        /// anything other than an ObservableCollection&lt;EffectData&gt;.
        /// </summary>
        public ObservableCollection<EffectData> EffectDetails
        {
            get
            {
                return DataContext as ObservableCollection<EffectData>;
            }
            set
            {
                // Tree and DataContext get the same instance, so adds and removes through
                // EffectDetails show up in the tree.
                this.treeViewExtendEffect.ItemsSource = value;
                this.DataContext = (value);
            }
        }

        public EffectManagerControl()
		{
			// Required to initialize variables
			InitializeComponent();

            // Single selection, since the delete and add handlers act only on SelectedItem.
            treeViewExtendEffect.IsAllowMultiSelect = false;
            // Gives EffectDetails a non-null collection before SetData is ever called, so Clear
            // and the Count checks in ItemManagerControl have something to work on.
            EffectDetails = new ObservableCollection<EffectData>();
        }

        public void Clear()
        {
            if (EffectDetails != null)
            {
                EffectDetails.Clear();
            }
        }

        /// <summary>
        /// A null argument keeps the current list; otherwise a new collection replaces it, so
        /// references to the old collection no longer track the tree.
        /// </summary>
        public void SetData(IEnumerable<EffectData> effectDatas)
        {
            if (effectDatas != null)
            {
                EffectDetails = effectDatas.ToObservableCollection();
            }
        }

        /// <summary>
        /// Removes the selected node together with the effects chained under it, either from its
        /// parent's ChainedEffect or, at root level, from EffectDetails.
        /// </summary>
        private void buttonDelete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (treeViewExtendEffect.SelectedItem != null)
            {
                var data = treeViewExtendEffect.SelectedItem as EffectData;

                var parent = getParentTreeviewItem();

                if (parent != null)
                {
                    var parentData = parent.DataContext as EffectData;
            
                    parentData.ChainedEffect.Remove(data);
                }
                else
                {
                    EffectDetails.Remove(data);
                }
            }
        }

        /// <summary>
        /// Maps the selected data item to its TreeViewItem container and returns the enclosing
        /// TreeViewItem; callers treat null as no selection or a root-level node.
        /// </summary>
        private TreeViewItem getParentTreeviewItem()
        {
            if (treeViewExtendEffect.SelectedItem != null)
            {
                var container = questnotesWebSite.Extend.TreeViewExtensions.ContainerFromItem(treeViewExtendEffect, treeViewExtendEffect.SelectedItem);

                return container.GetParentTreeViewItem();
            }

            return null;
        }

        /// <summary>
        /// Adds a sibling. With a nested selection the new effect is inserted right after it in the
        /// same parent via InsertNext; with a root selection or no selection it is appended to the
        /// root list.
        /// </summary>
        private void buttonAdd_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var window = new EffectDetailWindow();
            window.EditableTimingType = EditableTimingType;
            window.Tag = treeViewExtendEffect.SelectedItem;
            // Tells the detail control whether the new effect will sit at root level.
            window.effectDetailControl1.IsRootEffect = getParentTreeviewItem() == null;
            window.Closed += (s, e2) =>
            {
                if (window.DialogResult == true)
                {
                    if (window.Tag != null)
                    {
                        var data = window.Tag as EffectData;

                        // The parent is resolved from the selection at the moment the window
                        // closes, while data comes from Tag, set when it opened.
                        var container = questnotesWebSite.Extend.TreeViewExtensions.ContainerFromItem(treeViewExtendEffect, treeViewExtendEffect.SelectedItem);

                        var parent = container.GetParentTreeViewItem();

                        if (parent != null)
                        {
                            var parentData = parent.DataContext as EffectData;

                            parentData.ChainedEffect.InsertNext(data, window.EffectData);
                        }
                        else
                        {
                            EffectDetails.Add(window.EffectData);
                        }
                    }
                    else
                    {
                        EffectDetails.Add(window.EffectData);
                    }
                }
            };

            WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center, null);
        }

        /// <summary>
        /// Adds a child to the ChainedEffect of the item that was selected when the button was
        /// pressed; with no selection a confirmed result is dropped.
        /// </summary>
        private void buttonAddChild_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var window = new EffectDetailWindow();
            window.EditableTimingType = EditableTimingType;
            window.Tag = treeViewExtendEffect.SelectedItem;
            window.Closed += (s, e2) =>
            {
                if (window.DialogResult == true)
                {
                    if (window.Tag != null)
                    {
                        var data = window.Tag as EffectData;

                        data.ChainedEffect.Add(window.EffectData);
                    }
                }
            };

            WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center, null);
        }

        /// <summary>
        /// Opens the selected effect for editing; no Closed handler is attached, so nothing is
        /// added or moved in the tree afterwards.
        /// </summary>
        private void DoubleClickLabel_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (treeViewExtendEffect.SelectedItem != null)
            {
                EffectDetailWindow window = new EffectDetailWindow { EditableTimingType = EditableTimingType, EffectData = treeViewExtendEffect.SelectedItem as EffectData };
                window.effectDetailControl1.IsRootEffect = getParentTreeviewItem() == null;
                WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center, null);
            }
        }
    }
}
