using questnotesWebSite.Data;
using System.Threading.Tasks;

namespace questnotesWebSite.Interface
{
    /// <summary>
    /// ユーザーの操作の結果を持つコマンド用のインターフェース
    /// </summary>
    public interface ICommandRequireOperation
    {
        /// <summary>
        /// コマンドがメッセージ上で起動されたとき、このメソッドが呼ばれます。
        /// </summary>
        Task<bool> Invoke(EventInvoker eventInvoker);
    }
}
