// Stand-in for Blend's InvokeCommandAction (System.Windows.Interactivity); the code only creates it.
namespace System.Windows.Interactivity
{
    public sealed class InvokeCommandAction : DependencyObject
    {
    }
}
