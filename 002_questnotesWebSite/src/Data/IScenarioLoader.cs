namespace questnotesWebSite.Data
{
    /// <summary>
    /// Xmlに保存されたシナリオを読み込むためのインターフェイス。
    /// </summary>
    public interface IScenarioLoader
    {
        /// <summary>
        /// 対象の場所からデータを読み込みます。
        /// </summary>
        /// <param name="url">読み込む場所／ファイル名</param>
        void Load(string url);
    }
}
