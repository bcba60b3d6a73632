/*
 * Command that asks the server client to fetch a character, a character item or a character skill
 * by id, and can hold the event until the fetch reports back. Invoke calls the base, queues Run on
 * the dispatcher and returns TaskSource.Task at once, so the caller's task completes only when Run
 * or a load callback sets it. Run expands special text in TargetId and then issues the matching
 * async call on a worker. When WaitsCompletion is false, Run completes the task with true itself;
 * otherwise the client callback does.
 */
using questnotesWebSite.Manager;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using System;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Data;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// ロードのタイミングで処理を行うコマンドです。
    /// </summary>
    [Description("データをロードさせます。")]
    [EditableControl(typeof(Controls.CommandControl.DataLoadCommandControl))]
    [Header("データのロード")]
    public class LoadDataCommand : BaseCommand
    {
        /// <summary>
        /// データのロード元の種類
        /// </summary>
        public enum LoadDataType
        {
            [LabeledEnum("キャラクター")]
            Character,
            [LabeledEnum("アイテム")]
            CharacterItem,
            [LabeledEnum("スキル")]
            CharacterSkill,
        }

        /// <summary>
        /// Raw id text, which may contain special placeholders such as {ActionOwner}. It is stored
        /// unchanged and only expanded when Run executes.
        /// </summary>
        private string _targetId;

        /// <summary>
        /// Loadするエンティティのidを指定します。{ActionOwner}等を使って指定できます。
        /// </summary>
        [Header("対象ID")]
        [Description("ロードする対象のIDを指定します。")]
        [CommandControlMember(CommandControlMemberType.ReplaceText)]
        public string TargetId
        {
            get { return _targetId; }
            set { _targetId = value; }
        }

        /// <summary>
        /// Loadするエンティティのデータタイプを指定します。
        /// </summary>
        private LoadDataType _loadType;

        [Description("ロードする対象の種類を選択します。")]
        [Header("タイプ")]
        public LoadDataType LoadType
        {
            get { return _loadType; }
            set { _loadType = value; }
        }
        private bool _waitsCompletion;

        [Header("ウェイト")]
        [Description("ロードが完了するまで待機するかどうかを設定します。")]
        public bool WaitsCompletion
        {
            get { return _waitsCompletion; }
            set { _waitsCompletion = value; }
        }

        /// <summary>
        /// Defaults are an empty id, Character loading, and WaitsCompletion on, so the returned
        /// task is held until the load callback fires.
        /// </summary>
        public LoadDataCommand()
        {
            TargetId = "";
            LoadType = LoadDataType.Character;
            WaitsCompletion = true;
        }

        public override CommandInvokeType CommandInvokerType
        {
            // None is labelled as no restriction on where this command may be invoked, unlike
            // QuestStateCommand, which returns OwnWithQuest.
            get { return CommandInvokeType.None; }
        }

        public override System.Threading.Tasks.Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);
            return TaskSource.Task;
        }

        private void Run(EventInvoker eventInvoker)
        {
            // Placeholders are expanded here on the dispatcher thread before the worker runs, and
            // the worker closure captures the resulting string.
            var replaceId = TextUtility.ReplaceAllSpecialText(TargetId, eventInvoker);
            AsyncUtility.InvokeByWorker(() =>
            {
                if (LoadType == LoadDataType.Character)
                {
                    // When waiting, the callback completes the task with true once the client
                    // reports the loaded data. The loaded value itself is ignored, and if the
                    // callback never fires the task stays incomplete.
                    if (WaitsCompletion)
                        UserDataManager.QuestNotesClient.GetCharacterAsync(replaceId,
                            new Action<Character>(c => { TaskSource.TrySetResult(true); }));
                    else
                        UserDataManager.QuestNotesClient.GetCharacterAsync(replaceId);
                }
                else if (LoadType == LoadDataType.CharacterItem)
                {
                    if (WaitsCompletion)
                        UserDataManager.QuestNotesClient.GetCharacterItemAsync(replaceId,
                            new Action<CharacterItem>(c => { TaskSource.TrySetResult(true); }));
                    else
                        UserDataManager.QuestNotesClient.GetCharacterItemAsync(replaceId);
                }
                else if (LoadType == LoadDataType.CharacterSkill)
                {
                    if (WaitsCompletion)
                        UserDataManager.QuestNotesClient.GetCharacterSkillAsync(replaceId,
                            new Action<CharacterSkill>(c => { TaskSource.TrySetResult(true); }));
                    else
                        UserDataManager.QuestNotesClient.GetCharacterSkillAsync(replaceId);
                }
            }, false);
            // When not waiting, the task is completed immediately, possibly before the worker has
            // even issued the request.
            if (!WaitsCompletion)
            {
                TaskSource.TrySetResult(true);
            }
        }

        public override string ToString()
        {
            // Shows the raw TargetId, before placeholder expansion.
            return
                string.Format("[{0}] タイプ：{1} ID：{2} ", Name, LoadType, TargetId);
        }
    }
}
