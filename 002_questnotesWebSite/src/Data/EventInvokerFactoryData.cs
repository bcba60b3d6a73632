namespace questnotesWebSite.Data
{
    /// <summary>
    /// 瞬間的にイベントを実行させるインタープリタ
    /// </summary>
    public class EventInvokerFactoryData
    {
        /// <summary>
        /// インタープリタの名前
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// EventのIdもしくはURL
        /// </summary>
        public string EventIdOrUrl { get; set; }

        /// <summary>
        /// シナリオのID
        /// </summary>
        public string ScenarioId { get; set; }

        /// <summary>
        /// インタープリタのキー。この種類のインタープリタは終了時に削除される。
        /// </summary>
        public string Key { get; set; }
    }
}
