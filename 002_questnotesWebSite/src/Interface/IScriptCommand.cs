namespace questnotesWebSite.Interface
{
    /// <summary>
    /// スクリプトをパースするためのコマンドを表すインターフェイス。
    /// </summary>
    public interface IScriptCommand
    {
        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        /// <param name="text">対象の文字列</param>
        void Invoke(string text);
    }
}
