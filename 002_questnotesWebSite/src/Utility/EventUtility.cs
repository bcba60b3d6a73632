/*
 * Helpers for running and editing scenario events. InvokeSelf wraps one command into a new
 * EventData and runs it for the current user only, through an EventInvoker bound to the current
 * scenario and that scenario's password. The editor helpers resolve coordinate text into a Point
 * and produce the next sequential event ID from an event list.
 */
using System.Collections.Generic;
using System.Windows;
using questnotesWebSite.Command;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// イベント ユーティリティ
    /// </summary>
    public static class EventUtility
    {
        /// <summary>
        /// スキップイベントのID
        /// </summary>
        public const string EventSkipId = "@eventSkip";

        /// <summary>
        /// 自分だけを対象に単発のイベントを実行する。
        /// </summary>
        /// <param name="command">実行コマンド</param>
        /// <param name="isBackground">バックグラウンド処理の場合<c>true</c></param>
        public static System.Threading.Tasks.Task<bool> InvokeSelf(BaseCommand command, bool isBackground)
        {
            var eventData = new EventData();
            eventData.CommandList.Add(command);
            // The character scenario for the current scenario supplies the password that
            // EventInvoker needs, so the user must already have one for this scenario.
            var characterScenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            var invoker = new EventInvoker(eventData, UserDataManager.ScenarioData.Id, characterScenario.Scenario.Password);
            invoker.IsBackground = isBackground;
            // The returned task is the one from EventInvoker.LoadEvent(true).
            return invoker.LoadEvent(true);
        }

        #region エディタ用 ユーティリティ

        /// <summary>
        /// 座標を取得する。
        /// </summary>
        /// <param name="locationX">X座標</param>
        /// <param name="locationY">Y座標</param>
        /// <param name="invoker">イベント実行者</param>
        /// <returns>座標</returns>
        public static Point GetLocation(string locationX, string locationY, EventInvoker invoker)
        {
            // int.TryParse writes 0 to its out value on failure, so unparsable or empty text
            // yields 0 here, not -1.
            var x = -1;
            var y = -1;
            //invokerがnullの場合は受け取る座標がスペシャルテキストではないので取得方法は2つ。
            if (invoker == null)
            {
                // Without an invoker the special text is resolved with no event context. The
                // branch below passes the invoker so that context can be used.
                int.TryParse(TextUtility.ReplaceAllSpecialText(locationX), out x);
                int.TryParse(TextUtility.ReplaceAllSpecialText(locationY), out y);
            }
            else
            {
                int.TryParse(TextUtility.ReplaceAllSpecialText(locationX, invoker), out x);
                int.TryParse(TextUtility.ReplaceAllSpecialText(locationY, invoker), out y);
            }
            return new Point(x, y);
        }

        /// <summary>
        /// イベントのIDを連番で作成する。
        /// </summary>
        /// <param name="eventList">イベントリスト</param>
        /// <returns>イベントのID</returns>
        public static string GetNextId(IEnumerable<EventData> eventList)
        {
            System.Func<EventData, string> predicate = (data) =>
            {
                return data.Id;
            };
            // Each event's Id is passed with the "{0}" format to
            // CollectionUtility.GetSequenceName, which builds the next ID in the sequence.
            return CollectionUtility.GetSequenceName(eventList, predicate, "{0}");
        }
        #endregion
    }
}
