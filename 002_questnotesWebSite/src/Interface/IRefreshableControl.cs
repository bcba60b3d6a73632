namespace questnotesWebSite.Interface
{
    /// <summary>
    /// 再描画処理を行うように指定するためのインターフェイス。
    /// </summary>
    public interface IRefreshableControl
    {
        /// <summary>
        /// 再描画処理を呼び出す。
        /// </summary>
        void Refresh();
    }
}
