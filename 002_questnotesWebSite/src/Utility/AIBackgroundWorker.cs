/*
 * Runs NPC AI on three background workers: a one-shot action pass, a one-shot reaction pass over a
 * list of incoming actions, and a default pass that restarts itself. Each pass walks a snapshot of
 * UserDataManager.ObjectDataControlList, keeps the controls whose DetailData is a Character, and
 * hands that character to AddAction with the matching AI item list and condition type. AddAction
 * checks each AI item's triggers and targets and collects IActionData entries. Default results go
 * to SetDefaultAction, which moves the character, runs a self-action or starts a round. Action and
 * reaction results are serialized into a RoundActionMessage, sent, and then registered with
 * ActionManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using questnotesWebSite.Command;
using questnotesWebSite.Controls;
using questnotesWebSite.Data.AI;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using QuestNotesCommon.Message;
using QuestNotesCommon.Utility;
using CharacterSkill = questnotesWebSite.ServiceReference1.CharacterSkill;

namespace questnotesWebSite.Utility
{
    public static class AIBackgroundWorker
    {
        /// <summary>
        /// Runs one AI action pass per RunWorkerAsync call; it has no cancellation support, so a
        /// started pass runs to its end.
        /// </summary>
        private static BackgroundWorker actionWorker;

        /// <summary>
        /// Runs one reaction pass; the incoming List&lt;ActionData&gt; is passed in as the worker
        /// argument.
        /// </summary>
        private static BackgroundWorker reactionWorker;

        /// <summary>
        /// The only cancellable worker; its completed handler starts it again, so it runs as a
        /// repeating loop paced by the sleep at the end of each pass.
        /// </summary>
        private static BackgroundWorker defaultWorker;

        /// <summary>
        /// Handlers are attached once here, so each worker always runs the same DoWork method.
        /// </summary>
        static AIBackgroundWorker()
        {
            actionWorker = new BackgroundWorker();
            reactionWorker = new BackgroundWorker();
            defaultWorker = new BackgroundWorker();
            actionWorker.DoWork += worker_DoWork;
            reactionWorker.DoWork += rectionWorker_DoWork;
            defaultWorker.DoWork += defaultWorker_DoWork;
            defaultWorker.WorkerSupportsCancellation = true;
            defaultWorker.RunWorkerCompleted += defaultWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Restarts the default loop after each pass, but only while the tactics window mode is
        /// None; in any other mode the loop stays stopped until StartNPCDefault runs it again. The
        /// IsBusy check matters because RunWorkerAsync throws if the worker is still running.
        /// </summary>
        private static void defaultWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!defaultWorker.IsBusy)
            {
                if (MainPage.GetMainViewControl().TacticsWindow.Mode == TacticsWindowMode.None)
                {
                    defaultWorker.RunWorkerAsync();
                }
            }
        }

        private static void defaultWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // ToList takes a copy so the pass walks a fixed list even if the shared control list
            // changes while it runs.
            foreach (var objectControl in UserDataManager.ObjectDataControlList.ToList())
            {
                // Any exception for one character is swallowed, so that character is skipped and
                // the pass goes on to the next one.
                try
                {
                    // The notifier flag and pending cancellation are checked for each character,
                    // so a stop request skips the remaining characters, but the sleep below still
                    // runs.
                    if (UserDataManager.IsBoardEventNotifier)
                    {
                        if (!defaultWorker.CancellationPending)
                        {
                            var ch = objectControl.ObjectData.DetailData as Character;
                            if (ch != null)
                            {
                                AddDefaultAction(ch);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            // Because the completed handler restarts the worker at once, this 2000 ms pause sets
            // the gap between default passes.
            Thread.Sleep(2000);
        }

        private static void rectionWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The as cast gives null for any other argument type, and AddAction then falls back to
            // its single null entry.
            var actionData = e.Argument as List<ActionData>;
            foreach (var objectControl in UserDataManager.ObjectDataControlList.ToList())
            {
                var ch = objectControl.ObjectData.DetailData as Character;
                if (ch != null)
                {
                    AddAIReaction(actionData, ch);
                }
            }
        }

        /// <summary>
        /// A call made while a pass is running, or when this client is not the board event
        /// notifier, is dropped, not queued.
        /// </summary>
        public static void SendNPCAction()
        {
            if (!actionWorker.IsBusy && UserDataManager.IsBoardEventNotifier)
            {
                actionWorker.RunWorkerAsync();
            }
        }

        private static void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (var objectControl in UserDataManager.ObjectDataControlList.ToList())
            {
                var ch = objectControl.ObjectData.DetailData as Character;
                if (ch != null)
                {
                    AddAIAction(ch);
                }
            }
        }
   	    /// <summary>
   	    /// Checks the character's reaction AI items against every incoming action.
   	    /// </summary>
   	    public static void AddAIReaction(List<ActionData> actionDatas, Character character)
        {
            AddAction(AIType.Reaction, character, character.CharacterBase.AIItemsReaction, ConditionType.Reaction,
                      actionDatas);
        }

        public static void AddDefaultAction(Character character)
        {
            AddAction(AIType.Default, character, character.CharacterBase.AIItemsDefault, ConditionType.Action);
        }

        public static void AddAIAction(Character character)
        {
            AddAction(AIType.Action, character, character.CharacterBase.AIItems, ConditionType.Action);
        }

        /// <summary>
        /// Same drop rule as SendNPCAction; the list reaches rectionWorker_DoWork through the
        /// worker argument.
        /// </summary>
        public static void SendNPCReaction(List<ServiceReference1.ActionData> actionDatas)
        {
            if (!reactionWorker.IsBusy && UserDataManager.IsBoardEventNotifier)
            {
                reactionWorker.RunWorkerAsync(actionDatas);
            }
        }

        /// <summary>
        /// Besides the idle and notifier checks, the loop only starts while the board allows
        /// activation.
        /// </summary>
        public static void StartNPCDefault()
        {
            if (!defaultWorker.IsBusy && UserDataManager.IsBoardEventNotifier &&
                UserDataManager.BoardData.IsAllowActivate)
            {
                defaultWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Only requests cancellation; the running pass sees it between characters, and
        /// SetDefaultAction also calls this after it starts a round.
        /// </summary>
        public static void StopDefault()
        {
            defaultWorker.CancelAsync();
        }

        /// <summary>
        /// A character yields nothing unless ActionManager.IsRequireActionItem accepts it and it
        /// has at least one AI item.
        /// </summary>
        private static void AddAction(AIType aiType,Character character, IEnumerable<AIItem> aiItems, ConditionType conditionType, List<ActionData> actionDatas = null)
        {
            if (ActionManager.IsRequireActionItem(character))
            {
                if (aiItems.Count() != 0)
                {
                    if (actionDatas == null)
                    {
                        // A single null entry makes the outer loop run once for Action and
                        // Default, so their triggers and targets receive a null actionData.
                        actionDatas = new List<ActionData>{ null };
                    }
                  
                    //IActionDataダウンキャストしたList
                    var result = new List<IActionData>();
                    // For reactions, every item is checked against every incoming action: 2
                    // actions and 3 items can give up to 6 entries.
                    foreach (var actionData in actionDatas)
                    {
                        foreach (var item in aiItems)
                        {
                            // Target candidates are reset from the active board characters for
                            // each item, based on whether the item allows objects and knocked-out
                            // characters. The triggers and targets below then narrow this list.
                            item.TargetCharacters = UserDataManager.GetBoardActiveCharacterList(item.AllowsObject, item.AllowsKnockOut);

                            // Every trigger must pass and the first failure stops the check; an
                            // item with no triggers always counts as triggered.
                            bool isTriggered = true;
                            foreach (var item2 in item.Triggers)
                            {
                                isTriggered = item2.IsTriggered(character, actionData);
                                if (!isTriggered)
                                {
                                    break;
                                }
                            }

                            if (isTriggered)
                            {
                                foreach (var target in item.Targets)
                                {
                                    target.SetTargetCharacter(item, character,actionData);
                                }

                                // An item only produces data if it has a target character or a
                                // target point; only the first target character is used.
                                if (item.TargetCharacters.Count != 0 || item.TargetPoint.HasValue)
                                {
                                    if (aiType == AIType.Action || aiType == AIType.Default)
                                    {
                                        var hisActionData = item.Action.GetActionData(character, item.TargetCharacters.FirstOrDefault(), item.TargetPoint);
                                        result.Add(hisActionData);

                                        //Actionのために自分が反撃を受けてしまう場合は停止
                                        if (item.IsStopAction)
                                        {
                                            // The break leaves the item loop for the current
                                            // actionData. For Action and Default there is only one
                                            // actionData, so no later items are checked.
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        var hisReactionData = item.Reaction.GetReactionData(character, item.TargetCharacters.FirstOrDefault(), item.TargetPoint, actionData.Id);
                                        result.Add(hisReactionData);
                                    }
                                }
                            }
                        }
                    }
                  
                    //キャラクター側のActionを実行する。
                    if (aiType == AIType.Default)
                    {
                        // Default results are not sent as a round message; SetDefaultAction uses
                        // only the first entry.
                        SetDefaultAction(character,result);
                    }
                    else
                    {
                        sendAction(result, character, aiType);
                    }
                }
            }
        }


        private static void SetDefaultAction(Character character,List<IActionData> hisActionDatas)
        {
            // Only the first collected entry counts; an empty list or a non-ActionData entry gives
            // null, and then nothing happens.
            var actionData = hisActionDatas.FirstOrDefault() as ActionData;
            if (actionData != null)
            {
                //移動
                if (actionData.ActionType == ServiceReference1.ActionType.Move)
                {
                    actionData.SetTargetEach();
                    // This code runs on a worker thread, so the map move is dispatched to the UI
                    // thread.
                    AsyncUtility.DispatcherBeginInvoke(() => MainPage.GetMainViewControl().mapContainer1.map1.MoveObject(actionData.CharacterId ,new System.Windows.Point(actionData.LocationX,actionData.LocationY), true, 1));
                }
                else if (actionData.ActionType == ServiceReference1.ActionType.Action || actionData.TargetCharacterId == actionData.CharacterId)
                {
                    // Wraps the default skill for this action type in a CharacterSkill and runs it
                    // at once with no reactions. A non-null result is shown on the UI thread and
                    // broadcast to the other clients.
                    CharacterSkill characterSkill = new CharacterSkill();
                    characterSkill.Skill = DefaultActionFactory.GetDefaultAction(actionData.ActionType);

                    actionData.EffectableData = characterSkill;
                    var result = actionData.RunAction(new List<ReactionData>());
                    if (result != null)
                    {
                        AsyncUtility.DispatcherBeginInvoke(() => ResultUtility.StartShowResultAsync(result, false));
                        UserDataManager.QuestNotesClient.BroadcastEffectAsync(UserDataManager.UserToken,result,false);
                    }
                }
                else
                {
                    //自動的にラウンド開始
                    if (UserDataManager.BoardData.IsAllowActivate)
                    {
                        //何もしなかったらラウンドを開始する
                        if (actionData.ActionType == ServiceReference1.ActionType.None)
                        {
                            // Doing nothing starts the round through a RoundInitializeMessage, and
                            // the default loop is then told to stop.
                            var m = new RoundInitializeMessage();
                            m.CharacterId = character.Id;
                            UserDataManager.QuestNotesClient.SendMessage(m, true);
                            defaultWorker.CancelAsync();
                        }   
                        //通常攻撃を行うか、アクションアイテムを使ったらラウンドを開始する
                        else if (actionData.ActionType == ServiceReference1.ActionType.Attack || actionData.ActionType == ServiceReference1.ActionType.Item || actionData.ActionType == ServiceReference1.ActionType.Skill)
                        {
                            // Attack, item or skill actions go to the service as this character's
                            // action, and the loop is then told to stop; other action types, or a
                            // board that does not allow activation, do nothing.
                            UserDataManager.QuestNotesClient.CharacterActionAsync(UserDataManager.UserToken, character.Id,actionData);
                            defaultWorker.CancelAsync();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one RoundActionMessage for the character, with the whole result list serialized
        /// as its payload. The as casts turn entries of the other type into null. After sending,
        /// the same list is recorded locally through ActionManager.
        /// </summary>
        private static void sendAction(List<IActionData> hisIActionDatas, Character character, AIType aiType)
        {
            //AIによるアクション
            var roundActionMessage = new RoundActionMessage();
            roundActionMessage.TargetCharacterId = character.Id;

            string serializedData;
            if (aiType == AIType.Reaction)
            {
                roundActionMessage.Type = RoundActionType.Reaction;
                serializedData = SerializeUtility.SerializeList(hisIActionDatas.Select(p => p as ReactionData));
                roundActionMessage.SerializedData = serializedData;
            }
            else
            {
                roundActionMessage.Type = RoundActionType.Action;
                serializedData = SerializeUtility.SerializeList(hisIActionDatas.Select(p => p as ActionData));
                roundActionMessage.SerializedData = serializedData;
            }

            UserDataManager.QuestNotesClient.SendMessage(roundActionMessage, true);

            if (aiType == AIType.Reaction)
            {
                // Cast, unlike the as casts above, throws if an entry is not of the requested
                // type.
                ActionManager.AddReactionAsync(character.Id,hisIActionDatas.Cast<ReactionData>(),false);
            }
            else
            {
                   ActionManager.AddRoundActionAsync(character.Id, hisIActionDatas.Cast<ServiceReference1.ActionData>(),false);
            }
        }
    }
}
