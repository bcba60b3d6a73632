namespace questnotesWebSite.Enums
{
    /// <summary>
    /// イベントを終わるための処理
    /// </summary>
    public enum EventProcessMode
    {
        /// <summary>
        /// 通常
        /// </summary>
        Default,

        /// <summary>
        /// スキップ
        /// </summary>
        Skip,

        /// <summary>
        /// オート（キー入力でマニュアルに戻る）
        /// </summary>
        ManualAuto,

        /// <summary>
        /// オート（スキップできない）
        /// </summary>
        Auto
    }
}
