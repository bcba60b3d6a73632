namespace questnotesWebSite.Interface
{
    /// <summary>
    /// 公開チャットに出力されるスクリプトコマンド。
    /// </summary>
    public interface IPublicChatScriptCommand : IScriptCommand
    {
    }
}
