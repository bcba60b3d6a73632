using questnotesWebSite.Data;
using QuestNotesCommon.Interface;
using System.Threading.Tasks;

namespace questnotesWebSite.Command.VariableSetter
{
    /// <summary>
    /// 変数を取得するためのインターフェースです。
    /// </summary>
    /// <remarks>
    /// 取得するとき、EventInvokerの情報からトリガーのサイドの関係、変数の持ち主を判断するとよいです。
    /// </remarks>
    public interface IVariableConsumer : IConsumer
    {
        /// <summary>
        /// 変数の値を取得します。
        /// </summary>
        /// <param name="eventInvoker">イベントインヴォーカー</param>
        string GetValue(EventInvoker eventInvoker);

        /// <summary>
        /// 変数の値を非同期的に取得します。
        /// </summary>
        /// <param name="eventInvoker">イベントインヴォーカー</param>
        Task<string> GetValueAsync(EventInvoker eventInvoker);
    }
}
