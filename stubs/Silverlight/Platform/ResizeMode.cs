// Stand-in for Silverlight 5's System.Windows.ResizeMode.
namespace System.Windows
{
    public enum ResizeMode { NoResize = 0, CanMinimize = 1, CanResize = 2 }
}
