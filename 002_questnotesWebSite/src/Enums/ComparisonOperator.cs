namespace questnotesWebSite.Enums
{
    /// <summary>
    /// 比較演算子。
    /// </summary>
    public enum ComparisonOperator
    {
        /// <summary>
        /// 　等しい(=)
        /// </summary>
        Equal,

        /// <summary>
        /// 以上(>=)
        /// </summary>
        GreaterOrEqual,

        /// <summary>
        /// より大きい(>)
        /// </summary>
        Greater,

        /// <summary>
        /// 以下(&lt;=)
        /// </summary>
        LessOrEqual,

        /// <summary>
        /// より小さい(&lt;)
        /// </summary>
        Less,

        /// <summary>
        /// 等しくない(!=)
        /// </summary>
        NotEqual,
    }
}
