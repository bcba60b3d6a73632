/*
 * Edits the target list of a TargetEffect. On Loaded, listBoxTarget is bound to the Targets
 * collection of the effect held in EditableDataPreview. The add button appends whatever
 * aITargetControl1 builds, and the delete button removes the selected entry. Both buttons change
 * that same collection directly, so the list box shows their changes only through the collection's
 * own change notifications, with no re-binding here.
 */
namespace questnotesWebSite.Controls.Effect
{
    using questnotesWebSite;
    using questnotesWebSite.Command;
    using questnotesWebSite.Data.AI;
    using questnotesWebSite.Data.Target;
    using questnotesWebSite.Effect;
    using questnotesWebSite.Enums;
    using questnotesWebSite.ServiceReference1;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interactivity;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;

    public partial class TargetEffectControl : EffectControlBase
    {
        public TargetEffectControl()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(this.TargetEffectControl_Loaded);
        }

        public override void DataReflect()
        {
        }

        private void TargetEffectControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Precondition: by the time Loaded fires, EditableDataPreview must hold a
            // TargetEffect, otherwise the as-cast gives null.
            TargetEffect ep = base.EditableDataPreview as TargetEffect;
            this.listBoxTarget.ItemsSource = ep.Targets;
        }

        private void buttonAddTarget_Click(object sender, RoutedEventArgs e)
        {
            TargetBase target = this.aITargetControl1.GetTarget();
            // A null target leaves the list unchanged.
            if (target != null)
            {
                TargetEffect ep = base.EditableDataPreview as TargetEffect;
                ep.Targets.Add(target);
            }
        }

        private void buttonDeleteTarget_Click(object sender, RoutedEventArgs e)
        {
            TargetBase currentTarget = this.listBoxTarget.SelectedItem as TargetBase;
            // With no selection, or a selected item that is not a TargetBase, the click does
            // nothing.
            if (currentTarget != null)
            {
                TargetEffect ep = base.EditableDataPreview as TargetEffect;
                ep.Targets.Remove(currentTarget);
            }
        }
    }
}
