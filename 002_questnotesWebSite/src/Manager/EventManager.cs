/*
 * Keeps process-wide static registries for two kinds of event work. One set holds pending waits,
 * each an EventTaskCompletionSource tied to a character and an event: CreateOtherEventTask
 * registers one, RestoreEvent restarts its event through a new EventInvoker, and EndEvent removes
 * it and completes it with true. The other set holds background EventInvokers that callers add and
 * remove themselves. Clear drops every pending wait without completing it and cancels every
 * background invoker.
 */
using questnotesWebSite.Data;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

namespace questnotesWebSite.Manager
{
    /// <summary>
    /// イベント（Lua Script）を管理するクラスです。
    /// </summary>
    public static class EventManager
    {
        //--------------------------------------------------------------------------------
        // フィールド
        //--------------------------------------------------------------------------------
        //==========
        // 静的フィールド
        //==========
        private static HashSet<EventTaskCompletionSource> 
            boardCharacterEventTasks = new HashSet<EventTaskCompletionSource>();

        /// <summary>
        /// Invokers registered here are cancelled by Clear; adding the same instance twice leaves a
        /// single entry.
        /// </summary>
        private static HashSet<EventInvoker> backgroundEventInvokers = new HashSet<EventInvoker>();

        //--------------------------------------------------------------------------------
        // メソッド
        //--------------------------------------------------------------------------------
        //==========
        // 静的メソッド
        //==========

        /// <summary>
        /// 背景を実行するEventInvokerを追加します。
        /// </summary>
        public static void AddBackgroundEventInvoker(EventInvoker invoker)
        {
            backgroundEventInvokers.Add(invoker);
        }

        /// <summary>
        /// 背景を実行するEventInvokerを削除します。
        /// </summary>
        public static void RemoveBackgroundEventInvoker(EventInvoker invoker)
        {
            backgroundEventInvokers.Remove(invoker);
        }

        /// <summary>
        /// トークタスクを作成します。
        /// </summary>
        /// <param name="characterId">キャラクターID</param>
        /// <param name="eventId">イベントID</param>
        public static Task<bool> CreateOtherEventTask(string characterId, string eventId)
        {
            // Only one pending wait per character is allowed. The HashSet alone cannot enforce
            // this because its entries compare by reference, so this lookup does it. A second
            // request for the same character gets null, not a task.
            var task = boardCharacterEventTasks.Where(p => p.CharacterId == characterId).FirstOrDefault();

            if (task == null)
            {
                EventTaskCompletionSource newTask = new EventTaskCompletionSource();
                newTask.CharacterId = characterId;
                newTask.EventId = eventId;
                boardCharacterEventTasks.Add(newTask);

                return newTask.Task;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// イベントを復帰させます。
        /// </summary>
        /// <param name="characterId">キャラクターID</param>
        public static void RestoreEvent(string characterId)
        {
            var task = boardCharacterEventTasks.Where(p => p.CharacterId == characterId).FirstOrDefault();

            if (task != null)
            {
                // The new invoker replays the stored event with the character as both invoke
                // target and actor. When it ends, the entry is removed without setting a result,
                // so only EndEvent completes the task.
                EventInvoker invoker = new EventInvoker(task.EventId);
                invoker.CharacterIdInvoke = characterId;
                invoker.ActorCharacterId = characterId;

                invoker.Ended += (s, e) =>
                {
                    boardCharacterEventTasks.Remove(task);
                };

                invoker.LoadEvent(true);
            }
        }

        /// <summary>
        /// イベントを終了させます。
        /// </summary>
        public static void EndEvent(string characterId)
        {
            var task = boardCharacterEventTasks.Where(p => p.CharacterId == characterId).FirstOrDefault();

            if (task != null)
            {
                // Removing first means the character's slot is already free when code awaiting the
                // task resumes, so a new wait can be registered.
                boardCharacterEventTasks.Remove(task);
                task.TrySetResult(true);
            }
        }

        /// <summary>
        /// 登録されているイベントの情報を全て破棄します。
        /// </summary>
        public static void Clear()
        {
            // Pending waits are dropped without TrySetResult, so this class never completes their
            // tasks afterwards.
            boardCharacterEventTasks.Clear();

            // Iterates a copy so the set can change during Cancel without breaking the loop.
            foreach (var invoker in backgroundEventInvokers.ToList())
            {
                invoker.Cancel();
            }

            backgroundEventInvokers.Clear();
        }
    }
}
