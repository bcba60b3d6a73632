namespace questnotesWebSite.Interface
{
    /// <summary>
    /// ビューワー用のインターフェイス。
    /// </summary>
    public interface IViewer
    {
        /// <summary>
        /// 処理を終了させます。
        /// </summary>
        void Break();
    }
}
