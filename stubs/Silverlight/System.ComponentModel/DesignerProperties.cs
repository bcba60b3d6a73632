// Stand-in for Silverlight 5: never in a designer here.
namespace System.ComponentModel
{
    public static class DesignerProperties
    {
        public static bool IsInDesignTool { get { return false; } }
    }
}
