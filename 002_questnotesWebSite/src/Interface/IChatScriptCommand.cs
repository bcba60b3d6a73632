namespace questnotesWebSite.Interface
{
    /// <summary>
    /// チャット欄から実行できるスクリプトコマンド。
    /// </summary>
    public interface IChatScriptCommand : IScriptCommand
    {
    }
}
