/*
 * Plays back one action result on the game board. It loads the result's data, then shows the skill
 * or item announcement, chat text, reactions and hit effects, with pauses between steps. After
 * that it fires status-change events for the board objects those effects touched.
 * StartShowResultAsync is the entry point; when isActionEffect is set, it queues behind the
 * previous effect result through a shared TaskCompletionSource slot. The result-level
 * ShowEffectAsync clears the shared ChangedBoardObjectList, the effect-level overload fills it,
 * and GetChangedEventInvoker reads it afterwards, so those steps must run in that order, one
 * result at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using QuestNotesCommon.Action;
using QuestNotesCommon.Utility;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Effect;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Utility
{
    public static class ResultUtility
    {
        /// <summary>
        /// Guards only the read-and-replace of ResultTaskSouce, so two concurrent effect-mode
        /// callers each get a distinct predecessor to wait on.
        /// </summary>
        private static object resultLocker;
        /// <summary>
        /// Each source created by an effect-mode call is appended here in call order.
        /// </summary>
        private static List<TaskCompletionSource<bool>> resultTaskSouceList;
        /// <summary>
        /// Holds the source of the latest effect-mode call; the next effect-mode call waits on it
        /// before doing any work.
        /// </summary>
        private static TaskCompletionSource<bool> resultTaskSouce;
        /// <summary>
        /// Holds the board objects hit by an effect in the current result; being a set, an object
        /// hit by several effects is recorded once.
        /// </summary>
        private static HashSet<IObjectData> changedBoardObjectList;
        public static List<TaskCompletionSource<bool>> ResultTaskSouceList { get => resultTaskSouceList; set => resultTaskSouceList = value; }
        public static TaskCompletionSource<bool> ResultTaskSouce { get => resultTaskSouce; set => resultTaskSouce = value; }
        public static HashSet<IObjectData> ChangedBoardObjectList { get => changedBoardObjectList; set => changedBoardObjectList = value; }
        static ResultUtility() { resultLocker = new object(); ResultTaskSouceList = new List<TaskCompletionSource<bool>>(); ChangedBoardObjectList = new HashSet<IObjectData>(); }
        /// <summary>
        /// Returns a task whose inner task is already complete. Its value is true unless all three
        /// of these hold: this client is the board event notifier, a touched object had a
        /// status-change event, and loading that event returned false. Example: notifier, one
        /// invoker, LoadEvent gives false, so the inner result is false.
        /// </summary>
        public async static Task<Task<bool>> StartShowResultAsync(ResultData item, bool isActionEffect = false)
        {
            EventInvoker invoker = null;

            TaskCompletionSource<bool> resultSource = new TaskCompletionSource<bool>();
            bool isChangeEventInvoker = false;


            // Calls without isActionEffect skip the queue entirely and can run alongside queued
            // ones.
            if (isActionEffect)
            {
                ResultTaskSouceList.Add(resultSource);
                TaskCompletionSource<bool> previousTaskSouce;
                lock (resultLocker)
                {
                    previousTaskSouce = ResultTaskSouce;
                    ResultTaskSouce = resultSource;
                }
                if (previousTaskSouce != null)
                {
                    // Effect results run one at a time: each call takes the slot and then waits
                    // for the previous one's source, so chat lines and effects from two results
                    // never interleave.
                    await (previousTaskSouce.Task);
                }
            }

            List<ResultData> results = new List<ResultData>();
            results.Add((item));
            // The result's referenced data must be loaded before the display code reads characters
            // and items, so all load tasks are awaited together first.
            List<Task> loadTasks = ActionUtility.GetLoadTaskResultData(results);
            await (TaskEx.WhenAll(loadTasks));

            await (AsyncUtility.InvokeHandlingError(() =>
                {
                    return ShowEffectAsync((item));
                }));

            isChangeEventInvoker = true;

            // Must come after the effects are shown, because showing them is what fills
            // ChangedBoardObjectList.
            invoker = GetChangedEventInvoker();
            if (UserDataManager.IsBoardEventNotifier)
            {
                if (invoker != null)
                {
                    bool isLoaded = (await (AsyncUtility.InvokeHandlingError(() =>
                        {
                            return invoker.LoadEvent((true));
                        })));

                    // Only on the notifier client can the outcome turn false, and only when there
                    // is an event to load.
                    isChangeEventInvoker = isLoaded;
                }
            }
            if (ActionUtility.IsGameOver())
            {
                MainPage.GetMainViewControl().GameOver();
            }

            // Completing this source releases the next effect-mode call, which is awaiting this
            // source's task.
            resultSource.TrySetResult((isChangeEventInvoker));
            return resultSource.Task;

        }

        /// <summary>
        /// Builds a chain of invokers: each one created links to the one before it, and the last is
        /// returned. Example: objects A (event e1), B (no event), C (event e3) give an invoker for
        /// e3 whose ParentInvoker is e1's. The order follows HashSet enumeration, and the result is
        /// null if no object has an event.
        /// </summary>
        private static EventInvoker GetChangedEventInvoker()
        {
            EventInvoker invoker = null;
            Character character;
            foreach (IObjectData objectData in ChangedBoardObjectList)
            {
                character = objectData.DetailData as Character;
                // Each touched character's revision is refreshed, whether or not it has a
                // status-change event.
                character.RefreshRevision();
                if (!string.IsNullOrEmpty(objectData.StatusChangeEventId))
                {
                    invoker = new EventInvoker(objectData.StatusChangeEventId) { Argument = objectData.Id, ParentInvoker = invoker };
                }
            }
            return invoker;
        }

        /// <summary>
        /// The sleep runs on a pool thread, so an awaiting caller pauses for the configured
        /// EffectInterval without blocking its own thread.
        /// </summary>
        private static Task WaitInterval()
        {
            return Task.Factory.StartNew(() =>
            {
                System.Threading.Thread.Sleep(UserDataManager.ConfigData.EffectInterval);
            });
        }

        /// <summary>
        /// Skills and items are always shown. Other action types are shown only once the tactics
        /// round is non-zero, so a plain action in round 0 gives false.
        /// </summary>
        private static bool IsShowEffect(ResultData item)
        {

            if ((item.ActionData.ActionType != ActionType.Skill) && (item.ActionData.ActionType != ActionType.Item))
            {
                if (MainPage.GetMainViewControl().TacticsWindow.Round == 0)
                {
                    return false;
                }
            }
            return true;
        }

        private async static Task<Task<bool>> ShowEffectAsync(ResultData item)
        {
            BoardObjectControl ownerControl;
            BoardObjectControl targetControl;
            Character character;
            string targetName;
            Character reactingCharacter;

            // Cleared here so that the set reflects only this result's effects when the invoker
            // chain is built afterwards.
            ResultUtility.ChangedBoardObjectList.Clear();
            MainViewControl mainView = MainPage.GetMainViewControl();

            if (item != null)
            {
                // A failed action skips the whole display and only goes through failedAction.
                if (!QuestNotesCommon.Utility.ActionUtility.IsFailed((item.ActionData.HitResult)))
                {
                    ownerControl = (UserDataManager.ObjectDataControlList.Where((p) => p.ObjectData.Id == item.ActionData.CharacterId).FirstOrDefault());
                    targetControl = (UserDataManager.ObjectDataControlList.Where((p) => p.ObjectData.Id == item.ActionData.TargetCharacterId).FirstOrDefault());
                    character = ServiceDataManager.GetCharacter(item.ActionData.CharacterId);
                    if (character == null)
                    {
                        // The empty placeholder keeps later Name reads working when the service
                        // has no character for this id.
                        character = (new Character());
                    }

                    // Skills and items each announce themselves and then pause one interval; other
                    // actions just show an icon when allowed.
                    if (item.ActionData.ActionType == ActionType.Skill)
                    {

                        showEffectActionSkill(item, mainView, character);

                        await (WaitInterval());
                    }
                    else if (item.ActionData.ActionType == ActionType.Item)
                    {
                        showEffectActionItem(item, mainView, character);

                        await (WaitInterval());
                    }
                    else
                    {
                        if (IsShowEffect(item))
                        {
                            mainView.mapContainer1.map1.ShowActionIcon(item.ActionData.CharacterId, item.ActionData);
                        }
                    }

                    if (item.ActionData.ActionType != ActionType.None)
                    {
                        if (!string.IsNullOrEmpty(item.ActionData.EffectableData.EffectText))
                        {
                            if (IsShowEffect(item))
                            {
                                // The target name falls back to empty when the target has no board
                                // control.
                                targetName = ("");
                                if (targetControl != null)
                                {
                                    targetName = targetControl.ObjectData.DetailData.Name;
                                }
                                mainView.ChatChildWindow.AddContent(("")
                                    , TextUtility.ReplaceName((item.ActionData.EffectableData.EffectText)
                                    , character.Name, targetName), SystemColors.System, null);
                            }
                        }
                    }

                    if (ownerControl != null)
                    {
                        if (IsShowEffect(item))
                        {
                            ownerControl.Flash(Colors.White, false);
                        }
                    }

                    // Reactions play before the main action's own effects, with one pause before
                    // the first reaction.
                    if (item.ReactionDatas != null)
                    {
                        await (WaitInterval());
                        foreach (ReactionData reactionData in item.ReactionDatas)
                        {
                            // Reactions of type None are skipped entirely: no icon, text or
                            // effects.
                            if (reactionData.ReactionType != ReactionType.None)
                            {
                                reactingCharacter = ServiceDataManager.GetCharacter(reactionData.CharacterId);
                                IDetailData reactionDetail = (reactionData.EffectableData as IDetailData);

                                mainView.mapContainer1.map1.ShowActionIcon(reactionData.CharacterId, reactionData);

                                if (reactionData.ReactionType == ReactionType.Skill)
                                {
                                    mainView.SpeakAction(reactionData.CharacterId, (reactionDetail.Name + "！"), reactionData);
                                    await (WaitInterval());
                                }
                                // Reaction text names the reacting character, with the original
                                // action's target as the target name.
                                if (!string.IsNullOrEmpty(reactionData.EffectableData.EffectText))
                                {
                                    mainView.ChatChildWindow.AddContent(("")
                                    , TextUtility.ReplaceName((reactionData.EffectableData.EffectText)
                                        , reactingCharacter.Name, (targetControl != null ? targetControl.ObjectData.DetailData.Name : "")), SystemColors.System, null);
                                    await (WaitInterval());
                                }
                                if (QuestNotesCommon.Utility.ActionUtility.IsHit((reactionData.HitResult)))
                                {
                                    // Reaction effects are passed the original actor's id as
                                    // actionOwner, not the reacting character's.
                                    await (ShowEffectAsync((reactionData.ResultEffects), (item.ActionData.CharacterId)));
                                }
                                else
                                {
                                    failedAction(reactionData, mainView);
                                }

                            }
                        }
                    }

                    // Only non-failed results reach here, so a result that is not Hit gets the
                    // extra hit message and sound.
                    if (item.ActionData.HitResult != HitResult.Hit)
                    {
                        showHitEffect(item, mainView);
                    }
                    await (ShowEffectAsync((item.ActionData.ResultEffects), (item.ActionData.CharacterId)));

                }
                else
                {
                    failedAction(item.ActionData, mainView);
                }
            }
            TaskCompletionSource<bool> completed = new TaskCompletionSource<bool>();
            completed.TrySetResult((true));
            return completed.Task;

        }

        /// <summary>
        /// Adds the action's AP to the character's DamageAP even though the action failed. The
        /// flash and chat line appear only if the character has a board control and is not knocked
        /// out.
        /// </summary>
        private static void failedAction(IActionData item, MainViewControl mainViewControl)
        {
            Character character = ServiceDataManager.GetCharacter(item.CharacterId);
            character.DamageAP += item.AP;
            BoardObjectControl boardObjectControl = UserDataManager.ObjectDataControlList.Where((p) => p.ObjectData.Id == item.CharacterId).FirstOrDefault();
            if (boardObjectControl != null)
            {
                if (!character.IsKnockedOut())
                {
                    boardObjectControl.Flash(Colors.White, false);
                    mainViewControl.ChatChildWindow.AddContent("",
                        string.Format("{0}の行動は{1}", character.Name, EnumUtility.GetHitResult(item.HitResult)),
                        SystemColors.System, null);
                }
            }
        }

        /// <summary>
        /// For each effect that hit, it records the target's board object, shows the effect and
        /// waits for its task when one is returned. Chained effects then go through the same
        /// method. Effects that missed are ignored, along with their chained effects.
        /// </summary>
        private async static Task<Task<bool>> ShowEffectAsync(IEnumerable<EffectData> effects, string actionOwner = null, string reactionOwner = null)
        {
            foreach (EffectData effectData in effects)
            {
                if (QuestNotesCommon.Utility.ActionUtility.IsHit((effectData.HitResult)))
                {
                    Character targetCharacter = ServiceDataManager.GetCharacter(effectData.TargetCharacterId);
                    BoardObjectControl boardObject = UserDataManager.GetBoardObject(effectData.TargetCharacterId);

                    if (boardObject != null)
                    {
                        // Recording here is what lets GetChangedEventInvoker find this object once
                        // the result finishes.
                        ChangedBoardObjectList.Add(boardObject.ObjectData);
                    }

                    EffectBase effectBase = EffectUtility.GetEffect((effectData));

                    // The effect may return null, in which case there is nothing to await.
                    Task<bool> effectTask = effectBase.ShowEffect((actionOwner), boardObject, targetCharacter);
                    if (effectTask != null)
                    {
                        await effectTask;
                    }
                    ShowEffectAsync((effectData.ChainedEffect), (actionOwner), reactionOwner);
                }
            }

            TaskCompletionSource<bool> completed = new TaskCompletionSource<bool>();
            completed.TrySetResult((true));
            return completed.Task;
        }

        /// <summary>
        /// Posts to the dispatcher a chat line with the hit result text. Critical and Fumble each
        /// also play their own sound; other results play no sound.
        /// </summary>
        private static void showHitEffect(ResultData item, MainViewControl mainViewControl)
        {
            AsyncUtility.DispatcherBeginInvoke(() =>
            {
                mainViewControl.ChatChildWindow.AddContent("", EnumUtility.GetHitResult(item.ActionData.HitResult), SystemColors.System, null);

                if (item.ActionData.HitResult == HitResult.Critical)
                {
                    UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/critical.mp3",
                        false, ActionUtility.GetSoundId(), 1, true, null);
                }
                else
                {
                    if (item.ActionData.HitResult == HitResult.Fumble)
                    {
                        UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/fumble.mp3",
                            false, ActionUtility.GetSoundId(), 1, true, null);
                    }
                }
            });
        }

        /// <summary>
        /// Posts to the dispatcher a chat line saying the character used the item, with the item
        /// attached to the line. It also shows the item's detail window when the config allows it.
        /// </summary>
        private static void showEffectActionItem(ResultData item, MainViewControl mainViewControl, Character character)
        {
            CharacterItem characterItem = ((item.ActionData.EffectableData) as CharacterItem);

            AsyncUtility.DispatcherBeginInvoke(() =>
            {
                mainViewControl.ChatChildWindow.AddContent(null,
                    character.Name + "は、" + characterItem.Name + "を使った。", SystemColors.System, characterItem);
                if (characterItem.Item.ItemType == ItemType.UseItem)
                {
                    // Consumption is handled only on the client whose own character used the item:
                    // it removes the item locally and sends a Delete message for that character
                    // item.
                    if (UserDataManager.UsingCharacter.Id == item.ActionData.CharacterId)
                    {
                        mainViewControl.ItemWindow.DeleteItem(characterItem.Id, true);

                        QuestNotesCommon.Message.ItemMessage message1 = new QuestNotesCommon.Message.ItemMessage();
                        message1.ItemMessageType = QuestNotesCommon.Message.ItemMessageType.Delete;
                        message1.CharacterItemId = item.ActionData.EffectableDataId;
                        message1.TargetCharacterId = UserDataManager.UsingCharacter.Id;
                        UserDataManager.QuestNotesClient.SendMessage(message1, true);
                    }
                }
                if (UserDataManager.ConfigData.IsAllowShowDetailData)
                {
                    DetailChildWindow detailChildWindow = new DetailChildWindow(characterItem);
                    WindowManager.ShowFloatableWindowForDetail(detailChildWindow);
                }
            });
        }

        /// <summary>
        /// Posts to the dispatcher a speech line with the skill name followed by an exclamation
        /// mark. It also shows the skill's detail window when the config allows it.
        /// </summary>
        private static void showEffectActionSkill(ResultData item, MainViewControl mainViewControl, Character character)
        {
            IDetailData skill = (item.ActionData.EffectableData as IDetailData);

            AsyncUtility.DispatcherBeginInvoke(() =>
            {
                mainViewControl.SpeakAction(character.Id, (skill.Name + "！"), item.ActionData);

                if (UserDataManager.ConfigData.IsAllowShowDetailData)
                {
                    DetailChildWindow detailChildWindow = new DetailChildWindow(skill);
                    WindowManager.ShowFloatableWindowForDetail(detailChildWindow);
                }
            });
        }
    }
}
