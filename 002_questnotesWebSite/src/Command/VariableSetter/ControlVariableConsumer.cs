using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Variable;
using questnotesWebSite.Manager;
using questnotesWebSite.Data;
using System.Windows;
using QuestNotesCommon.Utility;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command.VariableSetter
{
    /// <summary>
    /// HTMLコントロール：変数処理
    /// </summary>
    [ConsumerType(typeof(ControlVariableSetter))]
    public class ControlVariableConsumer : VariableConsumerBase<ControlVariableSetter>
    {
        #region GetValue - 値を取得します
        /// <summary>
        /// 値を取得します。
        /// </summary>
        /// <param name="eventInvoker">状態を保築するイベント起動情報</param>
        /// <returns>出現したもの</returns>
        public override string GetValue(EventInvoker eventInvoker)
        {
            // The control id may contain special text, so it is expanded with the current event
            // state before lookup. List ignores it.
            string id = TextUtility.ReplaceAllSpecialText(this.Variable.Value, eventInvoker, 0);
            if (this.Variable.Type == ControlVariableType.List)
            {
                #region IDリスト取得処理
                // List returns every registered control key serialized as one list string,
                // without reading any single control.
                return SerializeUtility.SerializeList(UserDataManager.ControlDictionary.Select(p => p.Key));
                #endregion
            }
            else
            {
                #region その他情報取得処理
                // The indexer throws KeyNotFoundException for an unknown id. If the Tag is not a
                // ControlCommandBase, commandBase is null and the position and event cases throw.
                ControlCommandBase commandBase = UserDataManager.ControlDictionary[id].Tag as ControlCommandBase;

                switch (this.Variable.Type)
                {
                    case ControlVariableType.Width:
                        // Width and Height come from the control itself, while position and event
                        // ids come from the command stored in its Tag.
                        return UserDataManager.ControlDictionary[id].Width.ToString();

                    case ControlVariableType.Height:
                        return UserDataManager.ControlDictionary[id].Height.ToString();

                    case ControlVariableType.LocationX:
                        return commandBase.LocationX;

                    case ControlVariableType.LocationY:
                        return commandBase.LocationY;

                    case ControlVariableType.ClickEventId:
                        return commandBase.ClickEventId;

                    case ControlVariableType.EnterEventId:
                        return commandBase.EnterEventId;
                }
                #endregion
            }

            // This is reached when Type is a value the switch does not handle, so the caller
            // receives null.
            return null;
        }
        #endregion

        #region GetValueAsync
        /// <summary>
        /// 値を取得します。
        /// </summary>
        /// <param name="eventInvoker">状態を保築するイベント起動情報</param>
        /// <returns>出現したもの</returns>
        public override Task<string> GetValueAsync(EventInvoker eventInvoker)
        {
            // This runs on the UI thread, because it reads UserDataManager.ControlDictionary and the
            // controls' Width and Height.
            var dispatcher = Deployment.Current.Dispatcher;
            if (dispatcher.CheckAccess())
            {
                return TaskEx.FromResult(this.GetValue(eventInvoker));
            }
            var source = new TaskCompletionSource<string>();
            dispatcher.BeginInvoke(() => source.SetResult(this.GetValue(eventInvoker)));
            return source.Task;
        }
        #endregion
    }
}
