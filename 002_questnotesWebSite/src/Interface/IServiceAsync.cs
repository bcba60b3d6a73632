namespace questnotesWebSite.Interface
{
    /// <summary>
    /// 非同期的に取得するサービスで使用するインターフェイス。
    /// </summary>
    public interface IServiceAsync<T>
    {
        /// <summary>
        /// サービスからのデータを受け取ります。
        /// </summary>
        /// <param name="data">サービスから受け取ったデータ</param>
        void SetServiceData(T data);
    }
}
