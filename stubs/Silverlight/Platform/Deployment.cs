// Stand-in for Silverlight 5's Deployment: the running application's package, reached for its UI dispatcher.
namespace System.Windows
{
    public sealed class Deployment : DependencyObject
    {
        static readonly Deployment current = new Deployment();

        Deployment() { }

        public static Deployment Current { get { return current; } }
    }
}
