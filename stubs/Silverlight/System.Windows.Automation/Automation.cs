// Stand-in for Silverlight 5: the automation peer of a button, through which a test presses it (Invoke raises Click).
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace System.Windows.Automation.Provider
{
    public interface IInvokeProvider
    {
        void Invoke();
    }
}

namespace System.Windows.Automation.Peers
{
    public enum PatternInterface { Invoke, Selection, Value, RangeValue, Scroll, ExpandCollapse, Toggle }

    public abstract class AutomationPeer : DependencyObject
    {
        public virtual object GetPattern(PatternInterface patternInterface) { return null; }
    }

    public class FrameworkElementAutomationPeer : AutomationPeer
    {
        public FrameworkElementAutomationPeer(FrameworkElement owner) { Owner = owner; }
        public UIElement Owner { get; private set; }
    }

    public abstract class ButtonBaseAutomationPeer : FrameworkElementAutomationPeer
    {
        protected ButtonBaseAutomationPeer(ButtonBase owner) : base(owner) { }
    }

    public class ButtonAutomationPeer : ButtonBaseAutomationPeer, Provider.IInvokeProvider
    {
        public ButtonAutomationPeer(Button owner) : base(owner) { }
        public override object GetPattern(PatternInterface patternInterface) { return patternInterface == PatternInterface.Invoke ? this : base.GetPattern(patternInterface); }

        /// <summary>Presses the button: Click is raised when it is enabled.</summary>
        void Provider.IInvokeProvider.Invoke() { ((ButtonBase)Owner).PerformClick(); }
    }
}
