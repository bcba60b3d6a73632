// Stand-in for Blend's System.Windows.Interactivity: behaviors attached to elements.
using System.Collections.ObjectModel;

namespace System.Windows.Interactivity
{
    public abstract class Behavior : DependencyObject
    {
        readonly Type associatedType;
        DependencyObject associatedObject;

        internal Behavior(Type associatedType) { this.associatedType = associatedType; }

        protected DependencyObject AssociatedObject { get { return associatedObject; } }

        protected Type AssociatedType { get { return associatedType; } }

        public void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject == associatedObject) return;
            if (associatedObject != null) throw new InvalidOperationException("the behavior is already attached");
            associatedObject = dependencyObject;
            OnAttached();
        }

        public void Detach()
        {
            if (associatedObject == null) return;
            OnDetaching();
            associatedObject = null;
        }

        protected virtual void OnAttached() { }
        protected virtual void OnDetaching() { }
    }

    /// <summary>AssociatedObject is null when the element is not a T; the behaviors check for that.</summary>
    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected Behavior() : base(typeof(T)) { }

        protected new T AssociatedObject { get { return base.AssociatedObject as T; } }
    }

    /// <summary>An element's behaviors: each one is attached to the element while it is in the collection.</summary>
    public sealed class BehaviorCollection : ObservableCollection<Behavior>
    {
        internal BehaviorCollection(DependencyObject owner) { AssociatedObject = owner; }

        internal DependencyObject AssociatedObject { get; private set; }

        protected override void InsertItem(int index, Behavior item)
        {
            base.InsertItem(index, item);
            item.Attach(AssociatedObject);
        }

        protected override void SetItem(int index, Behavior item)
        {
            this[index].Detach();
            base.SetItem(index, item);
            item.Attach(AssociatedObject);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Detach();
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var b in this) b.Detach();
            base.ClearItems();
        }
    }

    /// <summary>
    /// Only behaviors are kept here; the Triggers attached collection of Blend's Interaction has no
    /// counterpart.
    /// </summary>
    public static class Interaction
    {
        // Named apart from "Behaviors" so that the XAML loader adds <i:Interaction.Behaviors> children through GetBehaviors.
        static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached("ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction), null);

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection(obj);
                obj.SetValue(BehaviorsProperty, behaviors);
            }
            return behaviors;
        }
    }
}
