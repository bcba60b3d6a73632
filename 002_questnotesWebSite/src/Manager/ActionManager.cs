/*
 * Runs a board's tactics round: it keeps one ActionItem per character that must act or react,
 * collects their action and reaction lists, and moves the board through its phases. A null list
 * means the character is still awaited, and an empty list means it has nothing to do. Once no item
 * holds a null list, the board event notifier advances the round. A finished action phase goes to
 * GoNextActionStep, or ends the round when every action list is empty. A finished reaction phase
 * goes to GoResultStepAsync, which resolves the step's actions one by one and then calls
 * GoNextActionStep again. The async adders wait on ReadyTask, which Ready completes and Clear
 * replaces.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using QuestNotesCommon.Interface;
using questnotesWebSite.Controls;
using questnotesWebSite.Data;
using questnotesWebSite.Effect;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;

namespace questnotesWebSite.Manager
{

    public static partial class ActionManager
    {
        /// <summary>
        /// Awaited by AddActionItemAsync, RemoveActionItemListByCharacterId, AddReactionAsync and
        /// AddRoundActionAsync before they touch ActionItemList. Ready completes it. Clear swaps in
        /// a fresh, uncompleted source, so adders called after Clear wait until Ready is called
        /// again.
        /// </summary>
        public static System.Threading.Tasks.TaskCompletionSource<bool> ReadyTask { get; set; }

        /// <summary>
        /// Guards the find-or-create and assignment step in AddReactionAsync; it is a separate
        /// object from actionLocker, so a reaction update never blocks an action update.
        /// </summary>
        private static object reactionLocker = new object();

        /// <summary>
        /// Guards the find-or-create, assignment and completion check in AddRoundActionAsync.
        /// </summary>
        private static object actionLocker = new object();

        /// <summary>
        /// Set by RestoreRoundAsync and consumed by the next InitializeRoundStep, which then skips
        /// ClearReaction once so that reactions restored from the server are not wiped.
        /// </summary>
        private static bool isFirstStepLoading = false;

        public static bool HasRoundEffect = false;

        /// <summary>
        /// Load tasks awaited by RestoreRoundAsync and ShowTacticsWindowAsync before they read
        /// board characters; Clear empties it.
        /// </summary>
        public static List<System.Threading.Tasks.Task> BoardCharacterLoadTaskList { get; set; }

        /// <summary>
        /// One entry per character, looked up by CharacterId with FirstOrDefault. Null ActionDatas
        /// or ReactionDatas means the character is still awaited, and an empty list means it has
        /// finished with nothing; the completion checks rely on this.
        /// </summary>
        public static List<ActionItem> ActionItemList { get; set; }

        /// <summary>
        /// Holds the actions at the current step index, at most one per character.
        /// InitializeRoundStep rebuilds it, and GoResultStepAsync indexes it by Board.StepCount to
        /// pick which action to resolve next.
        /// </summary>
        public static List<ActionData> ActionDataStepList { get; set; }

        /// <summary>
        /// Effects gathered by AddRoundEffect and played by runRoundEffect. runRoundEffect only
        /// appends to this list; InitializeItemList and Clear empty it.
        /// </summary>
        public static List<EffectData> RoundEffect { get; set; }


        /// <summary>
        /// Creates every collection and an uncompleted ReadyTask up front, so no member is null
        /// before first use and adders wait until Ready.
        /// </summary>
        static ActionManager()
        {

            BoardCharacterLoadTaskList = new List<System.Threading.Tasks.Task>();

            RoundEffect = new List<EffectData>();

            ActionDataStepList = new List<ActionData>();

            ActionItemList = new List<ActionItem>();

            ReadyTask = new System.Threading.Tasks.TaskCompletionSource<bool>();

        }

        /// <summary>
        /// Resets the manager for a new session. The lists are cleared in place, so any code
        /// holding a reference sees them empty. The new ReadyTask makes later async adders wait for
        /// the next Ready call.
        /// </summary>
        public static void Clear()
        {
            ReadyTask = new System.Threading.Tasks.TaskCompletionSource<bool>();

            RoundEffect.Clear();

            BoardCharacterLoadTaskList.Clear();

            ActionDataStepList.Clear();

            ActionItemList.Clear();
        }

        /// <summary>
        /// TrySetResult, unlike SetResult, returns false instead of throwing when the task is
        /// already complete, so calling Ready twice is harmless.
        /// </summary>
        public static void Ready()
        {
            ReadyTask.TrySetResult(true);

        }

        /// <summary>
        /// Keeps only the items whose CharacterId appears in characterIds; an empty list removes
        /// every item. Example: with ids {A, B} and items A, B, C, only C is removed.
        /// </summary>
        public static void RemoveDeletedCharacterItemFromBeforeStep(List<string> characterIds)
        {
            var actionItemList = ActionItemList;
            // The loop runs over a ToList copy because removing from a List while enumerating that
            // same list throws.
            foreach (var actionItem in actionItemList.ToList())
            {
                if (!characterIds.Contains(actionItem.CharacterId))
                {
                    actionItemList.Remove(actionItem);
                }
            }
        }

        /// <summary>
        /// Rebuilds the items at the start of a round. ClearAction and ClearReaction run on the
        /// previous round's items before ActionItemList is cleared and refilled below.
        /// </summary>
        public static void InitializeItemList()
        {
            RoundEffect.Clear();
            ClearAction();
            ClearReaction();

            // characterItems is a deferred LINQ query, so each foreach below re-runs
            // GetBoardActiveCharacterList and the filter.
            var characterItems = UserDataManager.GetBoardActiveCharacterList()
                .Where(p => IsRequireActionItem(p));

            foreach (var item in characterItems)
            {
                // Per-round character state is reset before the new items are built.
                item.DamageAP = 0;
                item.CurrentAction = null;
                item.CurrentReaction = null;
            }

            ActionItemList.Clear();

            foreach (var item in characterItems)
            {
                // A new item starts with null lists, meaning the character is awaited, until the
                // steps below or a later submission fill them in.
                var actionItem = new ActionItem();
                actionItem.CharacterId = item.Id;
                ActionItemList.Add(actionItem);

                // AIとリアクションを持っていないキャラクターは行動及びリアクションを持つ必要はない
                if (!item.IsPlayerCharacter || item.IsPartyMember)
                {
                    // Player characters outside the party keep null lists here, because they are
                    // expected to submit their own actions; the later logout pass handles those
                    // that are offline.
                    SetNoAICharacterTactics(item, actionItem);
                }

                // サプライズアタックの場合は、行動をキャンセルさせる
                if (MainPage.GetMainViewControl().TacticsWindow.IsSurprise)
                {
                    // 行動なしの状態にするため空のリストで初期化しておく
                    actionItem.ActionDatas = new List<ActionData>();
                }

            }

            // The condition pass runs before the logout pass; both only overwrite lists with empty
            // ones, and only the logout pass sets IsInvoluntary.
            setConditionCharacterAction();

            setActionsLogoutCharacter();

        }

        /// <summary>
        /// An empty AI string gives an empty ActionDatas, and an empty AIReaction gives an empty
        /// ReactionDatas. When a string is present, the list is left as it is (null for a new
        /// item), so the character stays awaited until the AI submits.
        /// </summary>
        private static void SetNoAICharacterTactics(Character item, ActionItem actionItem)
        {
            if (string.IsNullOrEmpty(item.CharacterBase.AI))
            {
                // 行動を持っていない状態にするため空のリストで初期化しておく
                actionItem.ActionDatas = new List<ActionData>();
            }

            if (string.IsNullOrEmpty(item.CharacterBase.AIReaction))
            {
                // リアクションを持っていない状態にするため空のリストで初期化しておく
                actionItem.ReactionDatas = new List<ReactionData>();
              
            }

        }

        /// <summary>
        /// Player characters that are neither logged in nor party members get empty action and
        /// reaction lists, so the completion checks never wait for them. IsInvoluntary marks them,
        /// so AddActionItem can reopen them later.
        /// </summary>
        private static void setActionsLogoutCharacter()
        { 
            
            foreach (var item in ActionItemList)
            {
                // The result is dereferenced without a null check, so every item's CharacterId
                // must resolve to a character.
                var character = ServiceDataManager.GetCharacter(item.CharacterId); 

                // ログインしていないキャラクターと、登場していないキャラクターは行動をしない
                if (!character.IsLogin && !character.IsPartyMember && character.IsPlayerCharacter)
                {
                    item.IsInvoluntary = true;
                    item.ActionDatas = new List<ActionData>();
                    item.ReactionDatas = new List<ReactionData>();
                }
            }
        }

        /// <summary>
        /// The Action and Reaction conditions are checked independently. Example: a character with
        /// only the Reaction condition still keeps a null ActionDatas and is awaited for actions.
        /// InitializeRoundStep also calls this at every step.
        /// </summary>
        private static void setConditionCharacterAction()
        {
           
            foreach (var item in ActionItemList)
            {
                var character = ServiceDataManager.GetCharacter(item.CharacterId);

                // 行動不能のコンディションを持っているキャラクターは行動しない
                if (character.HasCondition(ConditionType.Action))
                {
                    item.ActionDatas = new List<ActionData>();
                }

                // リアクション不能のコンディションを持っているキャラクターはリアクションしない
                if (character.HasCondition(ConditionType.Reaction))
                {
                    item.ReactionDatas = new List<ReactionData>();
                }
            }
        }

        /// <summary>
        /// async void: callers cannot await this or see its exceptions. The work is deferred until
        /// ReadyTask completes and then runs through AsyncUtility.InvokeHandlingError.
        /// </summary>
        public static async void AddActionItemAsync(string characterId, bool isNeedDemeandReaction = true)
        {
            await ReadyTask.Task;

            AsyncUtility.InvokeHandlingError(() => AddActionItem(characterId, isNeedDemeandReaction));
        }

        /// <summary>
        /// Only the board event notifier acts here, and only for an existing character that passes
        /// IsRequireActionItem. With tactics open, it either adds an item for the new character or
        /// reopens an involuntary one, and then it may resend the current reaction step to that
        /// player.
        /// </summary>
        private static void AddActionItem(string characterId, bool isNeedDemeandReaction)
        {
            if (UserDataManager.IsBoardEventNotifier)
            {
                var mainView = MainPage.GetMainViewControl();
                var character = ServiceDataManager.GetCharacter(characterId);
                if (character != null && IsRequireActionItem(character))
                {
                    // In mode None there are no tactics running, so no item is created; the
                    // reaction resend below is also skipped, because it needs mode Reaction.
                    if (mainView.TacticsWindow.Mode != TacticsWindowMode.None)
                    {
                        var item = ActionItemList.Where(p => p.CharacterId == characterId).FirstOrDefault();
                        if (item == null)
                        {
                            var actionItem = new ActionItem();

                            if (!character.IsPlayerCharacter || character.IsPartyMember)
                            {
                                SetNoAICharacterTactics(character, actionItem);
                            }

                            actionItem.CharacterId = characterId;
                            ActionItemList.Add(actionItem);

                            // AIがない場合は行動・リアクションを持っていない設定をする。
                            // AIがある場合は、コンディションによって行動をできなくなっている場合は、行動を持っていない設定をする。
                            // ある場合はAIを走らせて行動を作っておく
                            if (mainView.TacticsWindow.Mode == TacticsWindowMode.Action)
                            {
                                if (character.HasCondition(ConditionType.Action))
                                {
                                    // 異常で行動できない場合は、行動を持っていない設定をする。
                                    actionItem.ActionDatas = new List<ActionData>();
                                }
                                else
                                {
                                    AIBackgroundWorker.AddAIAction(character);
                                }
                            }
                            else if (mainView.TacticsWindow.Mode == TacticsWindowMode.Reaction)
                            {
                                if (character.HasCondition(ConditionType.Reaction))
                                {
                                    // 異常でリアクションできない場合は、リアクションを持っていない設定をする。
                                    actionItem.ReactionDatas = new List<ReactionData>();
                                }
                                else
                                {
                                    AIBackgroundWorker.AddAIReaction(mainView.TacticsWindow.ActionDatas, character);
                                }
                            }

                            // 途中参加等の場合は、プレイヤーキャラクターの人数をカウントして、
                            // 1人の場合は、NPCの行動を発動させる
                            if (ActionItemList.Where(p => ServiceDataManager.GetCharacter(p.CharacterId).IsPlayerCharacter).Count() == 1)
                            {
                                if (mainView.TacticsWindow.Mode == TacticsWindowMode.Action)
                                {
                                    AIBackgroundWorker.SendNPCAction();
                                }
                                else if (mainView.TacticsWindow.Mode == TacticsWindowMode.Reaction)
                                {
                                    AIBackgroundWorker.SendNPCReaction(mainView.TacticsWindow.ActionDatas);
                                }
                            }
                        }
                        else
                        {
                            // パーティー解散で自動的にActionDataを入れたキャラクターは再度行動・リアクションをする設定にする。
                            if (item.IsInvoluntary && UserDataManager.BoardData.IsIsolatedByParty)
                            {
                                item.IsInvoluntary = false;
                                if (mainView.TacticsWindow.Mode == TacticsWindowMode.Action)
                                {
                                    item.ActionDatas = null;
                                    item.ReactionDatas = null;
                                }
                                else if (mainView.TacticsWindow.Mode == TacticsWindowMode.Reaction)
                                {
                                    item.ReactionDatas = null;

                                }
                            }

                        }
                    }

                    // With isNeedDemeandReaction true (the default), a player character in
                    // Reaction mode gets the current step resent with its own character id.
                    // Step.Value is read here, so the step must already be set in that mode.
                    if (isNeedDemeandReaction && character.IsPlayerCharacter)
                    {
                        if (mainView.TacticsWindow.Mode == TacticsWindowMode.Reaction)
                        {

                            if (mainView.TacticsWindow.ActionDatas != null)
                            {
                                AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.GoNextRoundStepAsync(UserDataManager.UserToken, mainView.TacticsWindow.ActionDatas.ToObservableCollection(), mainView.TacticsWindow.Step.Value, character.Id), false);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// True for characters that are not knocked out, are not objects, and are either player
        /// characters or have an AI or an AIReaction. Example: an NPC with an empty AI but a set
        /// AIReaction qualifies; an NPC with both empty does not.
        /// </summary>
        public static bool IsRequireActionItem(Character character)
        {
            return character.IsKnockedOut() == false
                    && (character.IsPlayerCharacter
                                || !string.IsNullOrEmpty(character.CharacterBase.AI)
                                || !string.IsNullOrEmpty(character.CharacterBase.AIReaction))
                    && character.IsObject() == false;
        }

        /// <summary>
        /// Only the notifier acts, and it waits for ReadyTask only inside that branch. With
        /// isDelete the item is removed, and the phase advances if the removal completed it.
        /// Otherwise the character stays but is auto-filled with an empty list and marked
        /// involuntary.
        /// </summary>
        public static async void RemoveActionItemListByCharacterId(string characterId, bool isDelete)
        {

            if (UserDataManager.IsBoardEventNotifier)
            {
                await ReadyTask.Task;

                var item = ActionItemList.Where(p => p.CharacterId == characterId).FirstOrDefault();
                if (item != null)
                {
                    // After a removal, the remaining items alone decide completion. An empty
                    // ActionItemList also counts as complete.
                    if (isDelete)
                    {
                        ActionItemList.Remove(item);

                        // ちょうど行動一斉取りの場合は、自動的に次のフェーズに進ませる
                        if (MainPage.GetMainViewControl().TacticsWindow.Mode == TacticsWindowMode.Action && CheckIsCompletedAction())
                        {
                            GoNextActionStep();
                        }

                        // ちょうどリアクション一斉取りの場合は、自動的に結果フェースに進ませる
                        if (MainPage.GetMainViewControl().TacticsWindow.Mode == TacticsWindowMode.Reaction && CheckIsCompletedReaction())
                        {
                            AsyncUtility.InvokeHandlingError(() => ActionManager.GoResultStepAsync());
                        }
                    }
                    else
                    {
                        // ActionDatas is checked first, so during the reaction phase, where the
                        // action list is already set, the reaction list is filled instead. If both
                        // lists are set, nothing changes.
                        if (item.ActionDatas == null)
                        {
                            item.IsInvoluntary = true;
                            item.ActionDatas = new List<ActionData>();
                            if (CheckIsCompletedAction())
                                ActionManager.GoNextActionStep();

                        }
                        else if (item.ReactionDatas == null)
                        {
                            item.IsInvoluntary = true;
                            item.ReactionDatas = new List<ReactionData>();
                            if (CheckIsCompletedReaction())
                                AsyncUtility.InvokeHandlingError(() => ActionManager.GoResultStepAsync());
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Sets every item's actions back to null (awaited), except logged-out player characters,
        /// which get an empty list. This check does not look at party membership, unlike
        /// ClearReaction.
        /// </summary>
        private static void ClearAction()
        {
            foreach (var item in ActionItemList)
            {
                item.ActionDatas = null;
                var character = ServiceDataManager.GetCharacter(item.CharacterId);
                if (character.IsPlayerCharacter && !character.IsLogin)
                {
                    item.ActionDatas = new List<ActionData>();
                }
            }
        }

        /// <summary>
        /// Sets every reaction back to null. Logged-out player characters outside the party get an
        /// empty, involuntary list. Non-player characters and party members without an AIReaction
        /// get an empty list. Everyone else stays awaited.
        /// </summary>
        private static void ClearReaction()
        {
            foreach (var item in ActionItemList)
            {
                item.ReactionDatas = null;
                var character = ServiceDataManager.GetCharacter(item.CharacterId);
                if (character.IsPlayerCharacter && !character.IsPartyMember && !character.IsLogin)
                {
                    item.IsInvoluntary = true;
                    item.ReactionDatas = new List<ReactionData>();
                }
                // AIとリアクションを持っていないキャラクターはリアクションを持つ必要はない
                else if (!character.IsPlayerCharacter || character.IsPartyMember)
                {
                    if (string.IsNullOrEmpty(character.CharacterBase.AIReaction))
                    {
                        // リアクションを持っていない状態にするため空のリストで初期化しておく
                        item.ReactionDatas = new List<ReactionData>();
                    }
                }
            }
        }

        /// <summary>
        /// Waits for ReadyTask. On a fresh submission (isRestore false), each reaction is stamped
        /// with the character id and given a Wills collection if it has none. This changes the
        /// caller's objects.
        /// </summary>
        public static async void AddReactionAsync(string characterId, IEnumerable<ReactionData> reactionDatas, bool isRestore = false)
        {
            await ReadyTask.Task;

            if (isRestore == false)
            {
                if (reactionDatas != null)
                {
                    foreach (var reactionData in reactionDatas)
                    {
                        if (reactionData.Wills == null)
                        {
                            reactionData.Wills = new ObservableCollection<WillType>();
                        }
                        reactionData.CharacterId = characterId;
                    }
                }
            }

            // Related data is loaded before the lock, because await cannot appear inside a lock
            // block.
            var tasks = ActionUtility.GetLoadTaskReacctionData(reactionDatas);

            await System.Threading.Tasks.TaskEx.WhenAll(tasks);

            lock (reactionLocker)
            {
                // Creates the item if the character has none, so a reaction that arrives before
                // InitializeItemList still lands somewhere.
                var item = ActionItemList.Where(p => p.CharacterId == characterId).FirstOrDefault();
                if (item == null)
                {
                    item = new ActionItem();
                    item.CharacterId = characterId;
                    ActionItemList.Add(item);
                }

                if (reactionDatas != null)
                {
                    // ToList stores a separate list, so later changes to the caller's collection
                    // do not reach the item. Passing null sets the character back to awaited.
                    item.ReactionDatas = reactionDatas.ToList();
                }
                else
                {
                    item.ReactionDatas = null;
                }

                if (UserDataManager.IsBoardEventNotifier)
                {
                    // リアクション一斉取りが終了した場合は、自動的に次の結果フェイズに進ませる
                    if (ActionManager.CheckIsCompletedReaction())
                    {
                        AsyncUtility.InvokeHandlingError(() => ActionManager.GoResultStepAsync());
                    }
                }
            }

        }


        /// <summary>
        /// Mirrors AddReactionAsync for actions. On a fresh submission, each action also gets a new
        /// Guid Id. Reactions refer to that Id through ActionId, and GetActionData and
        /// GoResultStepAsync match on it. Restored actions keep the Ids they already have.
        /// </summary>
        public static async void AddRoundActionAsync(string characterId, IEnumerable<ActionData> actionDatas, bool isRestore = false)
        {
            await ReadyTask.Task;

            if (isRestore == false)
            {
                if (actionDatas != null)
                {
                    foreach (var actionData in actionDatas)
                    {
                        if (actionData.Wills == null)
                        {
                            actionData.Wills = new ObservableCollection<WillType>();
                        }
                        actionData.Id = Guid.NewGuid().ToString();
                        actionData.CharacterId = characterId;
                    }
                }
            }

            var tasks = ActionUtility.GetLoadTaskActionData(actionDatas);

            await System.Threading.Tasks.TaskEx.WhenAll(tasks);

            lock (actionLocker)
            {
                var item = ActionItemList.Where(p => p.CharacterId == characterId).FirstOrDefault();
                if (item == null)
                {
                    item = new ActionItem();
                    item.CharacterId = characterId;
                    ActionItemList.Add(item);
                }

                if (actionDatas != null)
                {
                    item.ActionDatas = actionDatas.ToList();
                }
                else
                {
                    item.ActionDatas = null;
                }

                if (UserDataManager.IsBoardEventNotifier)
                {
                    // When the last outstanding action arrives, IsEndRound decides the next step.
                    // If every relevant character submitted an empty list, the round ends on the
                    // server. Otherwise the first action step starts.
                    if (CheckIsCompletedAction())
                    {
                        // 行動を取り終わって、もう行動取りはできないようになれば、ラウンド終了とする。
                        if (ActionManager.IsEndRound())
                        {
                            AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.EndRoundAsync(UserDataManager.UserToken), false);
                        }
                        else
                        {
                            // 行動一斉取りが終了した場合は、自動的に次のアクションの反応フェイズに進ませる
                            AsyncUtility.InvokeHandlingError(() => ActionManager.GoNextActionStep());
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Rebuilds round state from server data for a client that joins mid-round. The adders
        /// called here wait on ReadyTask, so their updates take effect only after the Ready call at
        /// the end. By that point, this method has already set which lists are awaited.
        /// </summary>
        public static async void RestoreRoundAsync(IEnumerable<RoundData> roundDatas)
        {
            await System.Threading.Tasks.TaskEx.WhenAll(ActionManager.BoardCharacterLoadTaskList);

            ActionManager.InitializeItemList();

            MainViewControl mainView = MainPage.GetMainViewControl();

            // The next InitializeRoundStep skips ClearReaction once, so the reactions restored
            // below survive.
            ActionManager.isFirstStepLoading = true;

            foreach (var item in ActionManager.ActionItemList)
            {
                // Actions are set to awaited when the server holds them, since they are about to
                // be restored, or when the window is already past the action phase.
                if (roundDatas.Where(p => p.ActionDataList != null).Select(p => p.CharacterId).Contains(item.CharacterId)
                    || (mainView.TacticsWindow.Mode != TacticsWindowMode.None && mainView.TacticsWindow.Mode != TacticsWindowMode.Action))
                {
                    item.ActionDatas = null;
                }

                // Reactions are set to awaited when the server holds them or when the window is in
                // Result mode.
                if (roundDatas.Where(p => p.ReactionDataList != null).Select(p => p.CharacterId).Contains(item.CharacterId) 
                    || MainPage.GetMainViewControl().TacticsWindow.Mode == TacticsWindowMode.Result)
                {
                    item.ReactionDatas = null;
                }
            }

            // GoNextActionStep uses Step + 1, so lowering Step by one makes it recompute the same
            // step. Example: 2 becomes 1 and is read back as 2. A null Step stays null.
            mainView.TacticsWindow.Step = mainView.TacticsWindow.Step - 1;


            foreach (var item in roundDatas)
            {
                var character = ServiceDataManager.GetCharacter(item.CharacterId);
                character.DamageAP = item.AP;
                character.Initiative = item.Initiative;

                if (item.ActionDataList != null)
                {
                    foreach (var actionData in item.ActionDataList)
                    {
                        actionData.CharacterId = item.CharacterId;
                    }

                    var loadTasks = ActionUtility.GetLoadTaskActionData(item.ActionDataList);
                    await System.Threading.Tasks.TaskEx.WhenAll(loadTasks);

                    // isRestore true keeps the server's action Ids, so restored reactions still
                    // match their actions.
                    ActionManager.AddRoundActionAsync(item.CharacterId, item.ActionDataList, true);

                }
                else
                {
                    // A character with no saved actions gets an empty list under surprise, or when
                    // the phase is past actions and nothing was set. In the action phase, only AI
                    // characters are queued to generate one.
                    if (mainView.TacticsWindow.IsSurprise)
                    {
                        ActionManager.AddRoundActionAsync(item.CharacterId, new List<ActionData>(), false);
                    }
                    else if (mainView.TacticsWindow.Mode != TacticsWindowMode.Action)
                    {
                        // 行動フェイズ以外で復帰し、キャラクターが行動を持っていない場合は空のActionDataListを作る
                        var actionItem = ActionManager.ActionItemList.Where(p => p.CharacterId == item.CharacterId).FirstOrDefault();
                        if (actionItem.ActionDatas == null)
                        {
                            ActionManager.AddRoundActionAsync(item.CharacterId, new List<ActionData>(), false);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(character.CharacterBase.AI))
                        {
                            AIBackgroundWorker.AddAIAction(character);
                        }
                    }
                }
            }

            foreach (var item in roundDatas)
            {
                if (item.ReactionDataList != null)
                {
                    foreach (var reactionData in item.ReactionDataList)
                    {
                        reactionData.CharacterId = item.CharacterId;
                    }
                    ActionManager.AddReactionAsync(item.CharacterId, item.ReactionDataList, true);
                }
                else if (mainView.TacticsWindow.Mode == TacticsWindowMode.Result)
                {
                    // In Result mode, a character with no saved reactions is marked finished with
                    // an empty list. In Reaction mode, only AI-reaction characters are queued.
                    ActionManager.AddReactionAsync(item.CharacterId, new List<ReactionData>(), false);
                }
                else if (mainView.TacticsWindow.Mode == TacticsWindowMode.Reaction)
                {
                    var character = ServiceDataManager.GetCharacter(item.CharacterId);
                    if (!string.IsNullOrEmpty(character.CharacterBase.AIReaction))
                    {
                        AIBackgroundWorker.AddAIReaction(mainView.TacticsWindow.ActionDatas, character);
                    }
                }
            }


            // Releases every adder queued above, and any other caller waiting on ReadyTask.
            ActionManager.Ready();

        }

        /// <summary>
        /// Returns null both when the character has no item and when its actions are still awaited,
        /// so callers cannot tell these cases apart.
        /// </summary>
        private static List<ActionData> GetRoundAction(string characterId)
        {
            var actionItem = ActionItemList.FirstOrDefault(p => p.CharacterId == characterId);
            if (actionItem != null)
            {
                return actionItem.ActionDatas;
            }
            return null;
        }

        /// <summary>
        /// The round ends only when every player character or AI character on the board that needs an action item has
        /// submitted an empty action list, meaning nobody has actions left. For example, with 3
        /// such characters and 3 empty lists, count equals allCount.
        /// </summary>
        private static bool IsEndRound()
        {
            var count = 0;
            // Unlike IsRequireActionItem alone, this also requires a player character or an AI, so
            // NPCs that only have an AIReaction are not counted. With no such characters at all,
            // both counts are 0 and the round ends.
            var characters = UserDataManager.GetBoardActiveCharacterList().Where(p => (p.IsPlayerCharacter || !string.IsNullOrEmpty(p.CharacterBase.AI)) && IsRequireActionItem(p));
            var allCount = characters.Count();
            foreach (var item in characters)
            {
                var actionDatas = GetRoundAction(item.Id);
                if (actionDatas != null && actionDatas.Count == 0)
                {
                    count++;
                }
            }

            if (count == allCount)
            {
                // On a round end the items are dropped here, so nothing from the finished round
                // lingers in ActionItemList.
                ActionItemList.Clear();
                return true;
            }

            return false;
        }

        // 開始ボタン
        public static void RoundStart(string characterId = null)
        {
            // Switches the board into the active scene. It sets Round to 1, plays the sounds,
            // writes the chat log, stops the user's own moving piece and shows the tutorials. With
            // a starting character, that character's piece flashes and the window opens after 1000
            // ms; without one, it opens at once.
            var mainView = MainPage.GetMainViewControl();

            AIBackgroundWorker.StopDefault();

            // アクティブなシーンに復帰
            mainView.utilityButtonMenu.StartActiveScene();

            // ラウンドを開始状態に変更
            mainView.TacticsWindow.Round = 1;

            mainView.mapContainer1.BoardStateChange();

            // BGM再生
            UserDataManager.SoundManager.PlayBGM();

            if(string.IsNullOrEmpty(characterId))
            {
                // チャットログを出力
                mainView.ChatChildWindow.AddContent("", "アクティブシーンになりました。", Enums.SystemColors.System, null);
            }
            else
            {
                var character = ServiceDataManager.GetCharacter(characterId);
                // チャットログを出力
                mainView.ChatChildWindow.AddContent("", string.Format("{0}によってアクティブシーンになりました。",character.Name), Enums.SystemColors.System, null);
            }

            // 効果音再生
            UserDataManager.SoundManager.Play("/questnotesWebSite;component/Sound/critical.mp3", false, 500);

            // 自身のキャラクターのコマが表示されている場合は停止する。
            var boardObject = BoardUtility.GetUsingCharacterBoardObject();
            if (boardObject != null)
            {
                boardObject.Stop();
            }

            // このボードが開いている場合、ヒントを出す
            if (UserDataManager.UsingCharacter.Board.IsOpened)
            {
                TutorialUtility.ShowTutorial(TutorialType.OpenBoardActive.ToString());
            }

            // ここでアクションについて、のヒントを出す
            TutorialUtility.ShowTutorial(TutorialType.ActiveAction.ToString());

            // Resetting Step to null makes the first GoNextActionStep compute step 0.
            mainView.TacticsWindow.Step = null;

            if (!string.IsNullOrEmpty(characterId))
            {
                var characterBoardObject = UserDataManager.GetBoardObject(characterId);
                if (characterBoardObject != null)
                {
                    characterBoardObject.Flash(System.Windows.Media.Colors.White, false);
                    characterBoardObject.ShowIcon(new ServiceReference1.ActionData() { ActionType = questnotesWebSite.ServiceReference1.ActionType.Action, EffectableData = new CharacterSkill() { Skill = DefaultActionFactory.GetActionAction() } });
                }

                // 一定間隔ごとにウィンドウを表示する
                ShowTacticsWindowAsync(0, 1000);
            }
            else
            {
                // ラウンドを開始するキャラクターがいない場合
                ShowTacticsWindowAsync(0, 0);
            }
        }

        /// <summary>
        /// 一定期間隔ごとに開始のウィンドウを出現させる
        /// </summary>
        public async static void ShowTacticsWindowAsync(int round, int interval = 0)
        {

            await System.Threading.Tasks.TaskEx.WhenAll(ActionManager.BoardCharacterLoadTaskList);

            // 参加者未登録対策
            await System.Threading.Tasks.TaskEx.WhenAll(ResultUtility.ResultTaskSouceList.Select(p => p.Task));
            if (interval != 0)
            {
                await System.Threading.Tasks.Task.Factory.StartNew(() => System.Threading.Thread.Sleep(interval));
            }
            // The result sources are cleared only after they have all finished, so later waits
            // start from an empty list.
            ResultUtility.ResultTaskSouceList.Clear();

            var roundChangeEvent = questnotesWebSite.Utility.ActionUtility.GetRoundChangeEventInvoker();
            if (roundChangeEvent != null)
            {
                // 終了時に走る。
                if (await roundChangeEvent.LoadEvent(true) == true)
                {
                    if (UserDataManager.UsingCharacter.Board.Round != -1)
                    {
                        Action action = () =>
                        {
                            ActionUtility.ModeChange(round, true);
                        };

                        AsyncUtility.InvokeHandlingError(action);
                    }
                }
            }
            else
            {
                Action action = () =>
                {
                    ActionUtility.ModeChange(round, true);
                };

                AsyncUtility.InvokeHandlingError(action);
            }
        }

        /// <summary>
        /// True when no item still has a null ActionDatas; an empty ActionItemList is also
        /// complete. Example: three items, one of them null, gives false.
        /// </summary>
        private static bool CheckIsCompletedAction()
        {

            var count = ActionItemList.Where(p => p.ActionDatas == null).Count();
            if (count == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same rule for reactions: any null ReactionDatas keeps the reaction phase open.
        /// </summary>
        private static bool CheckIsCompletedReaction()
        {
            var list = ActionItemList;
            var count = list.Where(p => p.ReactionDatas == null).Count();
            if (count == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the items for the new round first, so the server is told only after local state
        /// is reset. The current Round is sent unchanged; this method does not increment it.
        /// </summary>
        private static void GoNextRound()
        {
            // ラウンド数が増えたので、キャラクター等を更新する
            InitializeItemList();

            if (UserDataManager.IsBoardEventNotifier)
            {
                var round = MainPage.GetMainViewControl().TacticsWindow.Round;

                // 次のラウンドに行くことを送信する
                AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.GoNextRoundAsync(UserDataManager.UserToken, null, round), false);
            }
        }

        /// <summary>
        /// Prepares action step `step`. It drops items of characters no longer listed, resets
        /// reactions (except on the first step after a restore) and reapplies conditions. It then
        /// takes each character's action at that index. Example: A has 3 actions and B has 1; step
        /// 1 yields only A's second action.
        /// </summary>
        private static void InitializeRoundStep(int step)
        {
            var actionDataStepList = new List<ActionData>();

            // Only player characters and AI characters are listed, so items of reaction-only NPCs
            // are also removed by the next call.
            List<string> characterIds = UserDataManager.GetBoardActiveCharacterList().Where(p => p.IsPlayerCharacter || !string.IsNullOrEmpty(p.CharacterBase.AI)).Select(p => p.Id).ToList();

            RemoveDeletedCharacterItemFromBeforeStep(characterIds);

            if (isFirstStepLoading)
            {
                isFirstStepLoading = false;
            }
            else
            {
                ClearReaction();
            }

            setConditionCharacterAction();

            foreach (var characterId in characterIds)
            {
                var actionData = GetTopAction(characterId, step);
                if (actionData != null)
                {
                    actionDataStepList.Add(actionData);
                }
            }

            // Clear and AddRange keep the same list instance, so existing references to
            // ActionDataStepList stay valid.
            ActionDataStepList.Clear();
            ActionDataStepList.AddRange(actionDataStepList);
        }

        private static void conditionCleanUp()
        {
            //　ラウンド開始の状態でコンディションの残っているターン数をチェック
            var characters = UserDataManager.GetBoardActiveCharacterList(true);
            foreach (var character in characters)
            {
                // Picks conditions with a round-based period whose Expiration is below the current
                // Round. Example: Expiration 2 at Round 3 is cleared, and Expiration 3 at Round 3
                // is kept. A null Expiration compares as false, so it is never picked.
                var conditionList = character.Condition.Where(p => p.Expiration < MainPage.GetMainViewControl().TacticsWindow.Round && p.Expiration != null && p.ConditionPeriod.Round != null).ToList();

                foreach (var condition in conditionList.ToList())
                {

                    runClearEffect(character.Id, condition);

                }
            }
        }

        /// <summary>
        /// Wraps one ClearCondition effect for the condition's type into an ActionData and builds
        /// its result. If a result exists, it shows the wait window, plays the result locally and
        /// broadcasts it.
        /// </summary>
        private static void runClearEffect(string characterId, Condition condition)
        {
            //条件設立　演出を流す
            var effectData = new EffectData()
            {
                ClientEffectType = Enums.ClientEffectType.ClearCondition,
                ActualType = EffectType.ClearCondition,
                Tag = condition.Type,
                TargetCharacterId = characterId,
                ValueInt = 1,
            };

            var list = new List<EffectData>();
            list.Add(effectData);
            var actionData = ActionUtility.CreateActionDataFromEffect(characterId, -1, -1, list);

            var result = actionData.CreateResultData();
            if (result != null)
            {
                MainPage.GetMainViewControl().TacticsWindow.WaitWindow.Visibility = Visibility.Visible;

                ResultUtility.StartShowResultAsync(result, false);

                AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.BroadcastEffectAsync(UserDataManager.UserToken, result, false), false);
            }
        }

        /// <summary>
        /// ラウンド変更時の効果を走らせる
        /// </summary>
        private static void runRoundEffect()
        {
            // Gathers round effects from conditions, passive skills and the eight equipment slots
            // into RoundEffect. It then resolves each gathered effect's chained effects against
            // its target and shows and broadcasts the result.
            var characters = UserDataManager.GetBoardActiveCharacterList(true);
            foreach (var character in characters)
            {

                foreach (var condition in character.Condition)
                {
                    AddRoundEffect(character.Id, condition.Clone().EffectList);
                }

                if (character.CharacterBase.CharacterSkill != null)
                {
                    foreach (var characterSkill in character.CharacterBase.CharacterSkill.Where(p => p.Skill.SkillTimingType == SkillTimingType.Passive))
                    {
                        AddRoundEffect(character.Id, characterSkill.Skill.Clone().EffectList, characterSkill.SupportEffects);
                    }
                }

                runEquipRoundEffect(character.Id, character.CharacterBase.EquipLeft);
                runEquipRoundEffect(character.Id, character.CharacterBase.EquipProtective);
                runEquipRoundEffect(character.Id, character.CharacterBase.EquipProtective2);
                runEquipRoundEffect(character.Id, character.CharacterBase.EquipProtective3);
                runEquipRoundEffect(character.Id, character.CharacterBase.EquipRight);
                runEquipRoundEffect(character.Id, character.CharacterBase.EquipSub);
                runEquipRoundEffect(character.Id, character.CharacterBase.EquipSub2);
                runEquipRoundEffect(character.Id, character.CharacterBase.EquipSub3);
            }

            foreach (var item in RoundEffect)
            {
                var actionData = ActionUtility.CreateActionDataFromEffect(item.TargetCharacterId, -1, -1, item.ChainedEffect);

                // SetTargetEach runs before CreateResultData, so the result is built with targets
                // already assigned.
                actionData.SetTargetEach();

                var result = actionData.CreateResultData();
                if (result != null)
                {
                    MainPage.GetMainViewControl().TacticsWindow.WaitWindow.Visibility = Visibility.Visible;
                    AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.BroadcastEffectAsync(UserDataManager.UserToken, result, false), false);
                    ResultUtility.StartShowResultAsync(result, false);
                }
            }
        }

        /// <summary>
        /// 装備品のRoundEffectを走らせる
        /// </summary>
        private static void runEquipRoundEffect(string characterId, string characterItemId)
        {
            // An empty or unknown slot, where GetCharacterItem returns null, adds nothing.
            var characterItem = ServiceDataManager.GetCharacterItem(characterItemId);
            if (characterItem != null)
            {
                AddRoundEffect(characterId, characterItem.Item.Clone().EffectListEquip, characterItem.SupportEffectsEquip);
            }
        }

        /// <summary>
        /// ラウンド変更時に走るエフェクトをリストに追加する。
        /// </summary>
        /// <param name="characterId"></param>
        /// <param name="effectData"></param>
        private static void AddRoundEffect(string characterId, IEnumerable<EffectData> effectData, IEnumerable<SupportEffect> supoprtEffects = null)
        {
            // Effects with ClientEffectType None are skipped. For a TriggerEffect, the trigger is
            // deserialized from Tag, and when it fires for this character, its ChainedEffect is
            // scanned recursively with the same support effects. A RoundEffect is stamped with the
            // character as target and queued. Other effect kinds are ignored.
            var chara = ServiceDataManager.GetCharacter(characterId);

            var list = effectData.Where(p => p.ClientEffectType != ClientEffectType.None).ToList();
            if (list.Count > 0)
            {
                foreach (var item in list)
                {
                    var effect = EffectUtility.GetEffect(item);
                    if (effect is TriggerEffect)
                    {
                        var trigger = QuestNotesCommon.Utility.SerializeUtility.Deserialize<Data.Trigger.TriggerBase>(item.Tag);
                        if (trigger.IsTriggered(chara, null))
                        {
                            AddRoundEffect(chara.Id, item.ChainedEffect, supoprtEffects);
                        }
                    }
                    else if (effect is questnotesWebSite.Effect.RoundEffect)
                    {
                        item.TargetCharacterId = characterId;
                        RoundEffect.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the character's action at index `step`. It returns null when the character has
        /// no item, when its actions are still null, or when step is at least Count. Example: Count
        /// 2 with step 2 gives null.
        /// </summary>
        public static ActionData GetTopAction(string characterId, int step)
        {
            var actionItem = ActionItemList.FirstOrDefault(p => p.CharacterId == characterId);
            if (actionItem != null && actionItem.ActionDatas != null)
            {
                if (actionItem.ActionDatas.Count > step)
                {
                    return actionItem.ActionDatas[step];
                }
            }

            return null;
        }

        /// <summary>
        /// 次のアクションのステップに進み、そのステップの行動へのリアクションを要求します。
        /// 行動が残っていない場合は次のラウンドに進みます。
        /// </summary>
        public static void GoNextActionStep()
        {
            var mainView = MainPage.GetMainViewControl();
            // A null Step starts at 0; otherwise this moves one step past the current one.
            int step = mainView.TacticsWindow.Step.HasValue ? mainView.TacticsWindow.Step.Value + 1 : 0;

            InitializeRoundStep(step);

            // If any character has an action at this index, the step is sent to the server with no
            // character id, unlike the single-player resend in AddActionItem. If none has one, the
            // round is over and GoNextRound runs.
            if (ActionDataStepList.Count > 0)
            {
                var actionDatas = ActionDataStepList.ToObservableCollection();
                AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.GoNextRoundStepAsync(UserDataManager.UserToken, actionDatas, step, null), false);
            }
            else
            {
                GoNextRound();
            }
        }

        /// <summary>
        /// ResultNotify advances Board.StepCount, which is used as an index into
        /// ActionDataStepList. On the notifier, each call resolves one action against its matching
        /// reactions and then calls itself for the next action. Example: with two actions,
        /// StepCount 0 and 1 resolve them, and StepCount 2 finds none, resets and starts the next
        /// step.
        /// </summary>
        public async static void GoResultStepAsync()
        {
            ActionData action = null;

            ActionManager.ResultNotify();

            // Board.StepCount was set by ResultNotify just above, so the comparison and the .Value
            // read have a value.
            if (ActionManager.ActionDataStepList.Count > UserDataManager.UsingCharacter.Board.StepCount)
            {
                action = ActionManager.ActionDataStepList[UserDataManager.UsingCharacter.Board.StepCount.Value];
            }

            MainPage.GetMainViewControl().TacticsWindow.Visibility = Visibility.Visible;

            if (UserDataManager.IsBoardEventNotifier)
            {
                if (action != null)
                {

                    // For each item, the first reaction whose ActionId equals this action's Id is
                    // collected. Every item's ReactionDatas must be non-null here, which holds
                    // after CheckIsCompletedReaction.
                    var result = action.RunAction(ActionItemList
                        .Where(p => p.ReactionDatas.Where(p2 => p2.ActionId == action.Id).FirstOrDefault() != null)
                        .Select(p => p.ReactionDatas.Where(p2 => p2.ActionId == action.Id).FirstOrDefault()).ToList());

                    if (result != null)
                    {
                        MainPage.GetMainViewControl().TacticsWindow.WaitWindow.Visibility = Visibility.Visible;
                        AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.BroadcastEffectAsync(UserDataManager.UserToken, result, true), true);
                        var showResultTask = await AsyncUtility.InvokeHandlingError(() => ResultUtility.StartShowResultAsync(result, true));
                        // The chain continues only when showing the result reports true and the
                        // window's Round is not 0. An action with no result skips straight to the
                        // next one.
                        if (showResultTask.Result)
                        {
                            if (MainPage.GetMainViewControl().TacticsWindow.Round != 0)
                            {
                                AsyncUtility.InvokeHandlingError(() => ActionManager.GoResultStepAsync());
                            }
                        }

                    }
                    else
                    {
                        AsyncUtility.InvokeHandlingError(() => ActionManager.GoResultStepAsync());
                    }
                }
                else
                {
                    // Once the step's actions are used up, StepCount is reset to null, so the next
                    // ResultNotify starts again at 0.
                    UserDataManager.UsingCharacter.Board.StepCount = null;
                    AsyncUtility.InvokeHandlingError(() => ActionManager.GoNextActionStep());
                }
            }

        }

        internal static ActionData GetActionData(string actionId)
        {

            // Scans every item's actions for the given Id and returns the first match or null.
            // Each ActionDatas reached before a match must be non-null.
            return ActionManager.ActionItemList
                .Where(p => p.ActionDatas.Where(p2 => p2.Id == actionId).FirstOrDefault() != null)
                .Select(p => p.ActionDatas.Where(p2 => p2.Id == actionId).FirstOrDefault()).FirstOrDefault();

        }

        #region アクション結果通知
        /// <summary>
        /// Advances Board.StepCount (null becomes 0, 0 becomes 1) and switches the window to Result
        /// mode. It also clears IsSetReaction on every active board character for the next step.
        /// </summary>
        public static void ResultNotify()
        {
            if (!UserDataManager.UsingCharacter.Board.StepCount.HasValue)
            {
                UserDataManager.UsingCharacter.Board.StepCount = 0;
            }
            else
            {
                UserDataManager.UsingCharacter.Board.StepCount = UserDataManager.UsingCharacter.Board.StepCount + 1;
            }

            MainPage.GetMainViewControl().TacticsWindow.Mode = TacticsWindowMode.Result;


           foreach (var character in UserDataManager.GetBoardActiveCharacterList())
            {
                character.IsSetReaction = false;
            }
        }
        #endregion

    }
}
