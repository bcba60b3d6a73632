/*
 * Static helpers for game actions, sharing two pieces of state: the pending target-selection
 * callback and a rolling sound id. The GetLoadTask methods fill in the skill or item behind
 * action, reaction and result records from local caches, and return service tasks only for records
 * the caches could not fill, so callers can await them. RequestTarget and SelectedTarget switch
 * the UI and mode into target selection and back. ModeChange starts a round through
 * initializeRound. The check methods append knockout, death, injury and triggered-reaction effects
 * to effect lists and recurse into chained effects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Extend;
using questnotesWebSite.Effect;
using System.Collections.ObjectModel;

using QuestNotesCommon.Enums;
using QuestNotesCommon.Utility;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using questnotesWebSite.Controls;
using questnotesWebSite.Window;
using questnotesWebSite.Data;
using questnotesWebSite.Interface;
using QuestNotesCommon;
using QuestNotesCommon.Action;
using System.Windows.Controls;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// ゲームのアクションに関連するユーティリティメソッドを含みます。
    /// </summary>
    public static class ActionUtility
    {
        /// <summary>
        /// Counter behind GetSoundId. It starts at 500, so the first call returns 501; later calls
        /// cycle through 500 to 510.
        /// </summary>
        static int SoundMediaId = 500;

        /// <summary>
        /// Backing field for RequestTarget. Null means no target selection is pending.
        /// </summary>
        static Action<string, Point> requestTarget;

        /// <summary>
        /// 解決の必要なリアクションデータの解決を行います。
        /// </summary>
        public static List<System.Threading.Tasks.Task> GetLoadTaskReacctionData(IEnumerable<ReactionData> reactionDatas)
        {
            // Holds only the service calls for records that local caches could not fill; an empty
            // list means everything was filled synchronously.
            List<System.Threading.Tasks.Task> result = new List<System.Threading.Tasks.Task>();

            // A null sequence yields an empty task list.
            if (reactionDatas != null)
            {
                foreach (var reactionData in reactionDatas)
                {
                    if (reactionData.Wills == null)
                    {
                        //「板」からの呼出し、要求に対する抵抗を記録するためのリスト
                        reactionData.Wills = new System.Collections.ObjectModel.ObservableCollection<WillType>();
                    }

                    // Skill reactions pick their source by the acting character: player characters
                    // use their own CharacterSkill, others use the shared Skill data.
                    if (reactionData.ReactionType == ReactionType.Skill)
                    {
                        Character character = ServiceDataManager.GetCharacter(reactionData.CharacterId);

                        if (character.IsPlayerCharacter)
                        {
                            // SetServiceData is fed from the cache; if it leaves EffectableData
                            // null, the skill was not cached and a service call is queued with
                            // this reaction passed to it.
                            reactionData.SetServiceData(ServiceDataManager.GetCharacterSkill(reactionData.EffectableDataId));
                            if (reactionData.EffectableData == null)
                            {
                                result.Add(UserDataManager.QuestNotesClient.GetCharacterSkillTaskAsync(reactionData.EffectableDataId, reactionData));
                            }
                        }
                        else
                        {
                            Skill skill = ServiceDataManager.GetSkill(reactionData.EffectableDataId);
                            if (skill == null)
                            {
                                result.Add(UserDataManager.QuestNotesClient.GetSkillTaskAsync(reactionData.EffectableDataId, reactionData));
                            }
                            else
                            {
                                // The bare Skill is wrapped in a new CharacterSkill, so non-player
                                // reactions carry the same shape as player ones.
                                reactionData.SetServiceData(new CharacterSkill() { Skill = skill});
                            }
                        }
                    }
                    else
                    {
                        // Non-skill reactions get a built-in default skill assigned directly, so
                        // they never queue a task.
                        reactionData.EffectableData = new CharacterSkill() { Skill = DefaultActionFactory.GetDetaulReaction(reactionData.ReactionType) };
                    }
                }
            }

            // Callers are expected to wait on these tasks before using EffectableData on the
            // records that were not filled.
            return result;
        }

        /// <summary>
        /// 解決の必要なリザルトデータの解決を行います。
        /// </summary>
        public static List<System.Threading.Tasks.Task> GetLoadTaskResultData(IEnumerable<ResultData> resultDatas)
        {
            List<System.Threading.Tasks.Task> result = new List<System.Threading.Tasks.Task>();

            // The action of every result is resolved first, then each result's reaction list. A
            // null reaction list is skipped by GetLoadTaskReacctionData's own null check.
            result.AddRange(GetLoadTaskActionData(resultDatas.Select(p => p.ActionData)));

            foreach (var reactionDatas in resultDatas.Select(p => p.ReactionDatas))
            {
                result.AddRange(GetLoadTaskReacctionData(reactionDatas));
            }

            return result;
        }

        /// <summary>
        /// 解決の必要なアクションデータの解決を行います。
        /// </summary>
        public static List<System.Threading.Tasks.Task> GetLoadTaskActionData(IEnumerable<ActionData> actionDatas)
        {
            // Mirrors GetLoadTaskReacctionData, with an extra branch for item actions.
            List<System.Threading.Tasks.Task> result = new List<System.Threading.Tasks.Task>();

            if (actionDatas != null)
            {
                foreach (ActionData actionData in actionDatas)
                {
                    if (actionData.Wills == null)
                    {
                        //「板」からの呼出し、要求に対する抵抗を記録するためのリスト
                        actionData.Wills = new System.Collections.ObjectModel.ObservableCollection<WillType>();
                    }

                    // Same player/non-player split as for reactions. The character is looked up
                    // only to choose which cache to consult.
                    if (actionData.ActionType == ActionType.Skill)
                    {
                        Character character = ServiceDataManager.GetCharacter(actionData.CharacterId);

                        if (character.IsPlayerCharacter)
                        {
                            actionData.SetServiceData(ServiceDataManager.GetCharacterSkill(actionData.EffectableDataId));
                            if (actionData.EffectableData == null)
                            {
                                result.Add(UserDataManager.QuestNotesClient.GetCharacterSkillTaskAsync(actionData.EffectableDataId, actionData));
                            }
                        }
                        else
                        {
                            Skill skill = ServiceDataManager.GetSkill(actionData.EffectableDataId);
                            if (skill == null)
                            {
                                result.Add(UserDataManager.QuestNotesClient.GetSkillTaskAsync(actionData.EffectableDataId, actionData));
                            }
                            else
                            {
                                actionData.SetServiceData(new CharacterSkill() { Skill = skill });
                            }
                        }
                    }
                    else if (actionData.ActionType == ActionType.Item)
                    {
                        // Item actions use the character-item cache whether or not the actor is a
                        // player. A cache miss queues a service call for that item.
                        actionData.SetServiceData(ServiceDataManager.GetCharacterItem(actionData.EffectableDataId));
                        if (actionData.EffectableData == null)
                        {
                            result.Add(UserDataManager.QuestNotesClient.GetCharacterItemTaskAsync(actionData.EffectableDataId, actionData));
                        }
                    }
                    else
                    {
                        // Any other action type gets a default skill for that type, so no task is
                        // needed.
                        actionData.EffectableData = new CharacterSkill() { Skill = DefaultActionFactory.GetDefaultAction(actionData.ActionType) };
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 要求を行います。
        /// </summary>
        public static Action<string, Point> RequestTarget
        {
            get { return requestTarget; }
            // Setting a callback starts target selection, and setting null ends it. Both
            // directions also adjust windows, the system message and the mode.
            set
            {
                requestTarget = value;
                if (value != null)
                {
                    // Windows are hidden so the board and characters can be clicked. RestoreWindow
                    // in the null branch brings them back.
                    WindowManager.HideAllWindow(null);

                    //「ボードかキャラクターをクリックして、対象を選択してください。」
                    var closedAction = new Action(delegate { RequestTarget = null; });
                    TutorialUtility.ShowTutorial("ActiveTargetSelect");
                    // closedAction clears RequestTarget, so closing this message cancels the
                    // selection through the null branch below.
                    MainPage.GetMainViewControl().SystemMessageControl.ShowMessage("ボードかキャラクターをクリックして、対象を選択してください。", 0, closedAction);

                    // Only Normal and Active have select-target variants. In any other mode the
                    // callback is stored, but the mode is left as it is.
                    if (UserDataManager.Mode == ModeType.Normal)
                    {
                        UserDataManager.Mode = ModeType.NormalSelectTarget;
                    }
                    else if(UserDataManager.Mode == ModeType.Active)
                    {
                        UserDataManager.Mode = ModeType.ActiveSelectTarget;
                    }
                }
                else
                {
                    // Ending selection restores windows, refreshes the map's mode display and
                    // closes the prompt, then maps the select-target mode back to its base mode.
                    WindowManager.RestoreWindow(null);
                    MainPage.GetMainViewControl().mapContainer1.map1.RefreshMode();
                    MainPage.GetMainViewControl().SystemMessageControl.CloseMessage();

                    if (UserDataManager.Mode == ModeType.NormalSelectTarget)
                    {
                        UserDataManager.Mode = ModeType.Normal;
                    }
                    else if (UserDataManager.Mode == ModeType.ActiveSelectTarget)
                    {
                        UserDataManager.Mode = ModeType.Active;
                    }
                }

            }
        }

        /// <summary>
        /// 対象が選択された際の処理を行います。
        /// </summary>
        public static void SelectedTarget(string targetId, Point point)
        {
            // Does nothing unless a selection is pending. The callback runs while the mode is
            // still the select-target mode, and is then cleared, which resets the UI through the
            // setter.
            if (RequestTarget != null)
            {
                RequestTarget(targetId, point);
                RequestTarget = null;
            }
        }

        /// <summary>
        /// ラウンド終了時のイベント取得を返します。
        /// </summary>
        public static EventInvoker GetRoundChangeEventInvoker()
        {
            // The query is deferred and is only evaluated inside the loop, and only when no sync
            // event is awaited.
            var objectList = UserDataManager.ObjectDataControlList.Where(p => !string.IsNullOrEmpty(p.ObjectData.RoundEventId));
            EventInvoker result = null;

            //検出中のイベントが無い場合のみ
            if (!UserDataManager.IsWaitingSyncEvent)
            {
                // Each new invoker takes the previous one as its ParentInvoker. For objects A, B
                // and C the result is C's invoker, whose parent is B's, whose parent is A's. The
                // result is null when no object has a round event.
                foreach (var control in objectList)
                {
                    result = new EventInvoker(control.ObjectData.RoundEventId) { Argument = control.ObjectData.Id, ParentInvoker = result };
                }
            }

            return result;
        }

        /// <summary>
        /// アクティブモードに移行します。
        /// </summary>
        public static void ModeChange(int round, bool isRequireAISend)
        {
            // The mode is set to Active before the tactics window and the round are initialized.
            UserDataManager.Mode = ModeType.Active;

            MainViewControl mainViewControl = MainPage.GetMainViewControl();

            mainViewControl.TacticsWindow.Mode = TacticsWindowMode.Action;

            var scenario = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
            // Users other than the scenario's master lose the activate button.
            if (scenario.Scenario.MasterId != UserDataManager.UserId)
            {
                mainViewControl.utilityButtonMenu.buttonActivate.IsEnabled = false;
            }

            initializeRound(round);

            // NPC actions are sent only when the caller asks for them, at least one player is
            // still alive and the tactics window is not in surprise state.
            if (isRequireAISend)
            {
                if (IsAlivePlayer() && !MainPage.GetMainViewControl().TacticsWindow.IsSurprise)
                {
                    AIBackgroundWorker.SendNPCAction();
                }
            }
        }

        static void initializeRound(int round)
        {
            // Clears the previous round's tactics entries before the round header is written to
            // chat.
            MainPage.GetMainViewControl().TacticsWindow.Clear();

            // The round number is zero-based, so round 0 is announced as "Round 1".
            MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, string.Format(@"Round {0}", round + 1), questnotesWebSite.Enums.SystemColors.System);

            // A knocked-out or invisible character gets no tactics window and no message. The item
            // list is still initialized below.
            if (UserDataManager.UsingCharacter.IsKnockedOut() == false)
            {
                if (UserDataManager.UsingCharacter.IsVisible)
                {
                    // 「行動できません」
                    if (UserDataManager.UsingCharacter.HasCondition(ConditionType.Action) == true)
                    {
                        // The Action condition blocks acting. Only a notice is posted, and no
                        // tactics window is shown.
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent(string.Empty, "行動できません。", questnotesWebSite.Enums.SystemColors.System);

                        var actives = UserDataManager.GetBoardActiveCharacterList(false, false);
                       
                        // The wait window appears only when more than one logged-in player
                        // character is active on the board.
                        if (actives.Where(p => p.IsPlayerCharacter && p.IsLogin).Count() > 1)
                        {
                            MainPage.GetMainViewControl().TacticsWindow.WaitWindow.Visibility = Visibility.Visible;
                        }
                    }
                    //キャラクターが生存している場合は戦術選定画面を表示する
                    else
                    {
                        var mainViewControl = MainPage.GetMainViewControl();
                        // A character able to act gets the tactics window on the right, and its
                        // timer is started through StartTimerIfPublic.
                        WindowManager.ShowStaticWindow(mainViewControl.TacticsWindow, WindowPositionHorizontal.Right, WindowPositionVertical.Center);

                        mainViewControl.TacticsWindow.StartTimerIfPublic();
                    }
                }
            }

            // Runs in every case, including knocked-out or invisible characters.
            ActionManager.InitializeItemList();
        }

        /// <summary>
        /// プレイヤーキャラクターが生存しているか判定します。
        /// </summary>
        public static bool IsAlivePlayer()
        {
            // Only board objects whose detail data is a Character are considered.
            var characters = UserDataManager.ObjectDataControlList
                .Where(p => p.ObjectData.DetailData is Character)
                .Select(p => p.ObjectData.DetailData as Character);
            // A character counts as a player if logged in or a party member, and as alive if not
            // knocked out. One match is enough to return true.
            var player = characters.Where(p => (p.IsLogin || p.IsPartyMember) && p.IsKnockedOut() == false).FirstOrDefault();

            if (player != null)
            {
                return true;
            }

            return false; 
        }

        /// <summary>
        /// ゲームオーバーかを判定します。
        /// </summary>
        public static bool IsGameOver()
        {
            // With a party, every member is fetched from ServiceDataManager by id and checked.
            // Without one, only the using character is checked.
            if (UserDataManager.UsingCharacter.Party != null)
            {
                var characterIDs = UserDataManager.UsingCharacter.Party.Character.Select(p => p.Id);
                var characters = new List<Character>();
                foreach (var characterId in characterIDs)
                {
                        characters.Add(ServiceDataManager.GetCharacter(characterId));
                }

                // The game is over if no member is still standing.
                int aliveCount = characters.Where(p => p.IsKnockedOut() == false).Count();
                if (aliveCount == 0)
                {
                    return true;
                }

                // The game is also over if any single member has no will left, or has taken at
                // least twice its HP in damage. For example, HP 30 with DamageHP 60 ends the game.
                var knockoutCharacter = characters.Where(p => p.CurrentWill <= 0 || p.DamageHP >= p.RevisionData.HP * 2).FirstOrDefault();
                if (knockoutCharacter != null)
                {
                    return true;
                }
            }
            else
            {
                // A character without a party loses on knockout or when CurrentWill drops to zero
                // or below.
                if (UserDataManager.UsingCharacter.IsKnockedOut())
                {
                    return true;
                }
                else if(UserDataManager.UsingCharacter.CurrentWill <= 0)
                {
                    return true;
                }
            }

            return false;
        }


        public static int GetSoundId()
        {
            // Increment, then wrap. From 510 the counter goes to 511, is reset and returns 500, so
            // each call yields a value from 500 to 510.
            SoundMediaId++;
            if (SoundMediaId > 510)
            {
                SoundMediaId = 500;
            }

            return SoundMediaId;
        }

        /// <summary>
        /// 効果データから行動を作成します。
        /// </summary>
        public static ActionData CreateActionDataFromEffect(string targetCharacterId, int locationX, int locationY, IEnumerable<EffectData> effects)
        {
            // Builds a synthetic board action that is always a hit, carries the given effects both
            // as result effects and as the effect list of a new skill, and is attributed to
            // "@board". The effects sequence is enumerated twice, so it must be re-enumerable.
            var result = new ActionData();

            result.HitResult = QuestNotesCommon.Action.HitResult.Hit;
            result.TargetCharacterId = targetCharacterId;
            result.LocationX = locationX;
            result.LocationY = locationY;
            result.CharacterId = "@board";
            result.ActionType = ActionType.None;
            result.Wills = new ObservableCollection<WillType>();
            result.ResultEffects = new ObservableCollection<EffectData>(effects);
            result.EffectableData = new CharacterSkill()
            {
                Skill = new Skill()
                {
                    EffectList = effects.ToList()
                }
            };
   
            return result;
        }

        public static QuestNotesCommon.Enums.Statuses GetOppositeStatus(QuestNotesCommon.Enums.Statuses status)
        {
            // Swaps each Up/Down pair for attack, defense, physical and spirit damage reduction,
            // resist and move. Any other status returns None.
            if (status == Statuses.AttackUp)
            {
                return Statuses.AttackDown;
            }
            else if (status == Statuses.AttackDown)
            {
                return Statuses.AttackUp;
            }
            else if (status == Statuses.DefenseUp)
            {
                return Statuses.DefenseDown;
            }
            else if (status == Statuses.DefenseDown)
            {
                return Statuses.DefenseUp;
            }
            else if (status == Statuses.DamageReductionPhysicalUp)
            {
                return Statuses.DamageReductionPhysicalDown;
            }
            else if (status == Statuses.DamageReductionPhysicalDown)
            {
                return Statuses.DamageReductionPhysicalUp;
            }
            else if (status == Statuses.DamageReductionSpiritUp)
            {
                return Statuses.DamageReductionSpiritDown;
            }
            else if (status == Statuses.DamageReductionSpiritDown)
            {
                return Statuses.DamageReductionSpiritUp;
            }
            else if (status == Statuses.ResistUp)
            {
                return Statuses.ResistDown;
            }
            else if (status == Statuses.ResistDown)
            {
                return Statuses.ResistUp;
            }
            else if (status == Statuses.MoveUp)
            {
                return Statuses.MoveDown;
            }
            else if (status == Statuses.MoveDown)
            {
                return Statuses.MoveUp;
            }

            return Statuses.None;
        }

        public static void checkCaracterKnockout(IList<EffectData> effects)
        {
            // Operator precedence picks hit Damage effects plus every DamageSP effect, whatever
            // its hit result. The effects are grouped by target so totals are summed per
            // character.
            var groups = effects.Where(p => (QuestNotesCommon.Utility.ActionUtility.IsHit(p.HitResult) && p.ActualType == EffectType.Damage) || p.ActualType == EffectType.DamageSP).GroupBy(p => p.TargetCharacterId);

            foreach (var group in groups)
            {
                var character = ServiceDataManager.GetCharacter(group.Key);

                int damage = group.Where(p => p.ActualType == EffectType.Damage).Select(p => p.ActualValue).Sum();
                int spDamage = group.Where(p => p.ActualType == EffectType.DamageSP).Select(p => p.ActualValue).Sum();

                // HP knockout happens when nonzero damage brings DamageHP to at least max HP. For
                // example, HP 20, DamageHP 15 and damage 5 gives 20, which is at least 20. SP
                // knockout also requires the character to have no board object or to be a Player
                // or NonPlayer object.
                if ((damage != 0 && character.DamageHP + damage >= character.RevisionData.HP)
                    || (spDamage != 0 && character.DamageSP + spDamage >= character.RevisionData.SP && (character.BoardObject == null ||
                 character.BoardObject.ObjectType == ObjectType.Player || character.BoardObject.ObjectType == ObjectType.NonPlayer )))
                {
                    // A character already knocked out gets nothing. Otherwise a will-damage effect
                    // and a knockout effect are appended to the list being checked.
                    if (character.IsKnockedOut() == false)
                    {
                        effects.Add(DefaultEffectFactory.CreateDamageWillEffect(character.Id));
                        effects.Add(DefaultEffectFactory.CreateKnockoutEffect(character.Id));
                    }
                }
            }

            // Each chained list is checked on its own, including the chains of newly appended
            // effects. Damage in a chained list is not summed with its parent list.
            foreach (var effect in effects)
            {
                checkCaracterKnockout(effect.ChainedEffect);
            }
        }
        
        public static void checkCharacterDeath(IList<EffectData> effects)
        {
            // Only hit DamageWill effects count, summed per target character.
            var groups = effects.Where(p => QuestNotesCommon.Utility.ActionUtility.IsHit(p.HitResult) && p.ActualType == EffectType.DamageWill ).GroupBy(p => p.TargetCharacterId);

            foreach (var group in groups)
            {
                var character = ServiceDataManager.GetCharacter(group.Key);

                int damage = group.Where(p => p.ActualType == EffectType.DamageWill).Select(p => p.ActualValue).Sum();

                // A death effect is added once the total reaches max Will. For example, Will 3,
                // DamageWill 2 and damage 1 gives 3, which is at least 3. There is no check for an
                // existing death here.
                if (damage != 0 && character.DamageWill + damage >= character.RevisionData.Will)
                {
                    effects.Add(DefaultEffectFactory.CreateDeathEffect(character.Id));
                }
            }

            foreach (var effect in effects)
            {
                checkCharacterDeath(effect.ChainedEffect);
            }
        }

        public static void checkGetCondition(IList<EffectData> effects)
        {
            // Only hit Damage effects count, summed per target character.
            var groups = effects.Where(p => QuestNotesCommon.Utility.ActionUtility.IsHit(p.HitResult) && p.ActualType == EffectType.Damage).GroupBy(p => p.TargetCharacterId);

            foreach (var group in groups)
            {
                var character = ServiceDataManager.GetCharacter(group.Key);

                int damage = group.Where(p => p.ActualType == EffectType.Damage).Select(p => p.ActualValue).Sum();
                // Fraction of max HP left after this damage. For example, max HP 40, CurrentHP 15
                // and damage 4 gives 11/40 = 0.275, which is below 0.3, so an injury effect is
                // added.
                double hp = (double)(character.CurrentHP - damage) / character.RevisionData.HP;

                if (hp < 0.3)
                { 
                    effects.Add( DefaultEffectFactory.CreateInjureEffect(character.Id));
                }
            }

            foreach (var effect in effects)
            {
                checkGetCondition(effect.ChainedEffect);
            }
        }

        /// <summary>
        /// リアクショントリガーを実行します。
        /// </summary>
        public static void runReactionTrigger(Character character, IActionData action)
        {
            // Triggers are checked in the order passive skills, then conditions, then equipment,
            // so any results they produce start in that order.
            runReactionTriggerPassiveSkill(character, action);
            runReactionTriggerCondition(character, action);
            runReactionTriggerEquip(character, action);
        }

        private static void runReactionTriggerEquip(Character character, IActionData action)
        {
            // All eight equipment slots are gathered. Empty or null slots are skipped below.
            var equipIDs = new List<string>();
            equipIDs.Add(character.CharacterBase.EquipLeft);
            equipIDs.Add(character.CharacterBase.EquipProtective);
            equipIDs.Add(character.CharacterBase.EquipProtective2);
            equipIDs.Add(character.CharacterBase.EquipProtective3);
            equipIDs.Add(character.CharacterBase.EquipRight);
            equipIDs.Add(character.CharacterBase.EquipSub);
            equipIDs.Add(character.CharacterBase.EquipSub2);
            equipIDs.Add(character.CharacterBase.EquipSub3);

            foreach (var id in equipIDs)
            {
                if (!string.IsNullOrEmpty(id))
                {
                    // Equipment triggers use the item's equip-time effect list together with its
                    // equip support effects.
                    var item = ServiceDataManager.GetCharacterItem(id);

                    runReactionTriggerEffect(
                        character,
                        item.Item.EffectListEquip, 
                        action, 
                        item.SupportEffectsEquip);
                }
            }
        }

        private static void runReactionTriggerCondition(Character character, IActionData action)
        {
            // Conditions have no support effects, so the default null is passed.
            foreach (var condition in character.Condition)
            {
                runReactionTriggerEffect(character, condition.EffectList, action);
            }
        }

        private static void runReactionTriggerPassiveSkill(Character character, IActionData action)
        {
            // Only skills with Passive timing can react. Active skills are ignored here.
            var skills = character.CharacterBase.CharacterSkill.Where(p => p.Skill.SkillTimingType == SkillTimingType.Passive).ToList();
            foreach (var skill in skills)
            {
                runReactionTriggerEffect(
                    character,
                    skill.Skill.EffectList, 
                    action,
                    skill.SupportEffects
                    );
            }
        }

        internal static void runReactionTriggerEffect(
            Character character,
            IEnumerable<EffectData> effects, 
            IActionData actionData,
            IEnumerable<questnotesWebSite.Effect.SupportEffect> supportEffect = null)
        {
            // Only effects that resolve to a TriggerEffect are examined. Their trigger definition
            // is deserialized from the effect's Tag.
            foreach (var effect in effects)
            {
                var effectBase = EffectUtility.GetEffect(effect);

                if (effectBase is TriggerEffect)
                {
                    var trigger = SerializeUtility.Deserialize<questnotesWebSite.Data.Trigger.TriggerBase>(effect.Tag);

                    // Reaction triggers test the incoming action. When one fires, its chained
                    // effects become a board action aimed at the acting character at the action's
                    // location.
                    if (trigger is questnotesWebSite.Data.Trigger.ReactionTriggerBase)
                    {
                        if (trigger.IsTriggered(character, actionData))
                        {
                            //アクションを作成
                            var action = CreateActionDataFromEffect(
                                actionData.CharacterId,
                                actionData.LocationX,
                                actionData.LocationY,
                                effectBase.EffectData.ChainedEffect
                                );

                            //リザルトデータを作成
                            var result = action.CreateResultData();
                            // A null result means nothing is shown or sent. Otherwise the result
                            // is shown locally, and StartShowResultAsync is not awaited.
                            if (result != null)
                            {
                                //ユーザ情報を更新して、結果を表示する
                                ResultUtility.StartShowResultAsync(result);
                               
                                //リザルトデータを送信
                                Action sendEffect = () => UserDataManager.QuestNotesClient.BroadcastEffectAsync(UserDataManager.UserToken, result, false);

                                // The broadcast is wrapped in a delegate and run by a worker, so
                                // the caller does not wait for the service call.
                                AsyncUtility.InvokeByWorker(sendEffect);
                            }
                        }
                    }
                    else
                    {
                        // Other triggers are tested without an action. When one fires, its chained
                        // effects are scanned recursively, so nested triggers can fire in turn.
                        if(trigger.IsTriggered(character, null))
                        {
                            runReactionTriggerEffect(character, effect.ChainedEffect, actionData, supportEffect);
                        }
                    }
                }
            }
        }
    }
}
