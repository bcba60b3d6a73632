namespace questnotesWebSite.Controls.Master
{
    /// <summary>
    /// リソースのタイプ
    /// </summary>
    public enum ResourceType
    {
        /// <summary>
        /// テクスチャ
        /// </summary>
        Picture = 0,

        /// <summary>
        /// 効果音
        /// </summary>
        Sound = 1,

        /// <summary>
        /// データ
        /// </summary>
        Other = 2,

        /// <summary>
        /// ボード
        /// </summary>
        Board = 3,
    }
}
