/*
 * Merges one action and its reactions into a result sent to the service. An action that is already
 * set is kept. Each reaction not already in the collection is appended, and the collection is
 * created on first use.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace questnotesWebSite.ServiceReference1 {
    public partial class ResultData {

        /// <summary>
        /// サービスへ通知する行動とリアクションを結果に加える
        /// </summary>
        public void AddServiceNotifyResultData(ActionData actionData, List<ReactionData> reactionDatas) {
            // An existing ActionData is never replaced. Only a null one takes the passed action.
            if (this.ActionData == null) {
                this.ActionData = actionData;
            }
            // The action is set before this check, so a null reaction list still records the
            // action.
            if (reactionDatas == null) {
                return;
            }
            if (this.ReactionDatas == null) {
                this.ReactionDatas = new ObservableCollection<ReactionData>();
            }
            foreach (var reactionData in reactionDatas) {
                // Contains compares with ReactionData's Equals, so a reaction already held is
                // skipped. For example, passing [a, a] into an empty collection adds a only once.
                if (!this.ReactionDatas.Contains(reactionData)) {
                    this.ReactionDatas.Add(reactionData);
                }
            }
        }
    }
}
