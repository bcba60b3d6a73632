namespace questnotesWebSite.Interface
{
    /// <summary>
    /// コマンドをサポートするオブジェクト。@引数や戻り値の名前を入力できます。
    /// </summary>
    public interface ICommandSupportObject
    {
    }
}
