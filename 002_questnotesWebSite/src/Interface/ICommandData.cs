using questnotesWebSite.Data;
using System.Threading.Tasks;

namespace questnotesWebSite.Interface
{
    /// <summary>
    /// コマンドのデータ
    /// </summary>
    public interface ICommandData : ICommandSupportObject
    {
        /// <summary>
        /// このコマンドのID。
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// 名前を取得します。
        /// </summary>
        string Name { get; }

        /// <summary>
        /// コマンドを実行したかを返します。
        /// </summary>
        /// <remarks>この返り値がfalseの場合、実行しなかったものとして解釈されます。</remarks>
        Task<bool> Invoke(EventInvoker eventInvoker);

        /// <summary>
        /// バックグラウンドで実行。
        /// </summary>
        Task<bool> InvokeAsBackground(EventInvoker eventInvoker);

        /// <summary>
        /// 次の動作を呼びます。
        /// </summary>
        /// <param name="value">値</param>
        void CallNext(string value);

        /// <summary>
        /// 強制終了します。
        /// </summary>
        void Break();

        /// <summary>
        /// コマンドの完了を通知するタスクソース。
        /// </summary>
        System.Threading.Tasks.TaskCompletionSource<bool> TaskSource { get; set; }

        /// <summary>
        /// 実行モードが変更されたときの処理。
        /// </summary>
        void OnChangedProcessMode();
    }
}
