/*
 * Extends the service's ActionData with client-side game logic: a display name, AP cost and
 * thumbnail for each action type, target selection, and local resolution of an action. Target
 * selection hands the action to the tactics window, runs it locally, or sends it to the service
 * through CharacterActionAsync. Local resolution runs in a fixed order. RunAction validates the
 * action and each reaction, then rolls their hits. CreateResultData then applies effects and
 * reactions and checks conditions, knockouts and deaths. The finished ResultData is shown and
 * broadcast through the service client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using questnotesWebSite.Effect;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using QuestNotesCommon.Action;
using questnotesWebSite.Utility;

namespace questnotesWebSite.ServiceReference1 {
    public partial class ActionData : ActionDataBase {
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public String Name {
            // Item and Skill actions take their name from the underlying item or skill through
            // IDetailData. The other listed types return fixed Japanese labels, and any other type
            // returns null.
            get {
                if (this.ActionType == ServiceReference1.ActionType.Attack) {
                    return "攻撃";
                } else if (this.ActionType == ServiceReference1.ActionType.Action) {
                    return "アクション";
                } else if (this.ActionType == ServiceReference1.ActionType.Move) {
                    return "移動";
                } else if (this.ActionType == ServiceReference1.ActionType.Wait) {
                    return "待機";
                } else if (this.ActionType == ServiceReference1.ActionType.Item) {
                    return (EffectableData as IDetailData).Name;
                } else if (this.ActionType == ServiceReference1.ActionType.Skill) {
                    return (EffectableData as IDetailData).Name;
                }
                return null;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        public override int AP {
            // Fixed AP costs per type: Attack 4, Action 6, Move 3, Item 4 and Wait 1. A Skill
            // costs its base AP minus its revision, for example 5 − 2 = 3, and any other type
            // costs 0.
            get {
                if (this.ActionType == ServiceReference1.ActionType.Attack) {
                    return 4;
                } else if (this.ActionType == ServiceReference1.ActionType.Action) {
                    return 6;
                } else if (this.ActionType == ServiceReference1.ActionType.Move) {
                    return 3;
                } else if (this.ActionType == ServiceReference1.ActionType.Item) {
                    return 4;
                } else if (this.ActionType == ServiceReference1.ActionType.Wait) {
                    return 1;
                } else if (this.ActionType == ServiceReference1.ActionType.Skill) {
                    CharacterSkill skill = EffectableData as CharacterSkill;
                    return skill.Skill.AP - skill.RevisionData.AP;
                }
                return 0;
            }
        }

        /// <summary>
        /// Sums the number of Speed entries in Wills with the revision speed and the base speed of
        /// the effectable. For example, two Speed wills, a revision of 1 and a base of 3 give 6.
        /// </summary>
        public double GetSpeedValue() {
            return this.Wills.Where(p2 => p2 == WillType.Speed).Count() + EffectableData.RevisionData.Speed + EffectableData.Speed;
        }

        /// <summary>
        /// Builds the result after the hit rolls in RunAction. The action's own effects run only
        /// when its HitResult counts as a hit. Each reaction then runs against this action.
        /// ResultEffects is taken from the effect list only after both passes, so it holds whatever
        /// the action and the reactions did to those effects.
        /// </summary>
        public ResultData CreateResultData(List<ReactionData> reactionDatas = null) {

            // ActionID + Effectによる結果のObservableCollection<Result>リストを作成する

            List<Character> boardEnableCharacterList = UserDataManager.GetBoardActiveCharacterList(true, true);
            Character actionCharacter = boardEnableCharacterList.Where(p => p.Id == this.CharacterId).FirstOrDefault();
            if (actionCharacter == null) {
                actionCharacter = new Character();
            }

            // Targets are attached to the effects before any effect runs.
            this.SetTargetToEffect();

            if (QuestNotesCommon.Utility.ActionUtility.IsHit(this.HitResult)) {
                foreach (var effect in this.EffectableData.EffectList) {
                    // 全部のエフェクトを実行して結果を作る
                    RunEffect(effect, null);
                }
            }
            if (reactionDatas != null) {
                foreach (ReactionData reaction in reactionDatas) {
                    // RunReaction receives this action and does nothing for reactions whose type
                    // was reset to None in RunAction.
                    reaction.RunReaction(this);
                }
            }

            this.ResultEffects = ResultEffects = IEnumerableExtend.ToObservableCollection(this.EffectableData.EffectList);

            // Checks run in a fixed order: conditions gained, then knockouts, then deaths.
            ActionUtility.checkGetCondition(ResultEffects);
            
            ActionUtility.checkCaracterKnockout(ResultEffects);

            ActionUtility.checkCharacterDeath(ResultEffects);

            ResultData resultData = new ResultData {
                ActionData = this
            };
            if (reactionDatas != null) {
                resultData.ReactionDatas = IEnumerableExtend.ToObservableCollection(reactionDatas);
            }

            return resultData;
        }


        /// <summary>
        /// reactions must be non-null because the hit branch enumerates it; callers pass an empty
        /// list when there are none. Support effects are cleared first, so each run starts without
        /// leftovers from an earlier run.
        /// </summary>
        public ResultData RunAction(List<ReactionData> reactions) {
            this.EffectableData.SupportEffects = new List<SupportEffect>();
            

            if (Wills == null) {
                Wills = new System.Collections.ObjectModel.ObservableCollection<ServiceReference1.WillType>();
            }
            
            var boardEnableCharacterList = UserDataManager.GetBoardActiveCharacterList(true, true);

            SetTargetEach();

            // The first argument is true for skills, and the validity check is made against action
            // conditions. A result other than Hit ends the run with a ResultData that carries only
            // this action and no effects.
            HitResult hitResult = IsValid(ActionType == ServiceReference1.ActionType.Skill, ConditionType.Action);
            HitResult = hitResult;
            if (hitResult != HitResult.Hit) {
                return new ResultData() {
                    ActionData = this
                };
            } else {
                Character actionResultCharacter = boardEnableCharacterList.Where(p=>p.Id == this.CharacterId).FirstOrDefault();

                // Every reaction is resolved before this action's own hit roll.
                foreach (var reaction in reactions) {

                    reaction.SetTargetEach();

                    HitResult reactionRequestResult = reaction.IsValid(reaction.ReactionType == ServiceReference1.ReactionType.Skill, ConditionType.Reaction);
                    // A reaction that fails its own validity check becomes None but still gets a
                    // hit roll. RunReaction later skips its effects.
                    if (reactionRequestResult != HitResult.Hit) {
                        reaction.ReactionType = ServiceReference1.ReactionType.None;
                    }

                    reaction.HitResult = reaction.IsHitActionForActionCharacter();
                    if (QuestNotesCommon.Utility.ActionUtility.IsHit(reaction.HitResult)) {
                        reaction.SetHitAction();
                    }
                }

                this.HitResult = this.IsHitActionForActionCharacter();
                if (QuestNotesCommon.Utility.ActionUtility.IsHit(this.HitResult)) {
                    SetHitAction();
                }


                // CreateResultData applies everything, and the result is then given service
                // notification data for this action and its reactions.
                ResultData resultData = this.CreateResultData(reactions);
                resultData.AddServiceNotifyResultData(this, reactions);
                return resultData;
            }
        }

        public override string ThumbnailUri {
            get {
                // Item and Skill use the thumbnail of the underlying item or skill. The other
                // types use pack URIs to images in this assembly, and unmatched types return null.
                if (this.ActionType == ServiceReference1.ActionType.Item) {
                    CharacterItem item = EffectableData as CharacterItem;
                    return item.ThumbnailImageUri.ToString();
                } else if (this.ActionType == ServiceReference1.ActionType.Skill) {
                    CharacterSkill skill = EffectableData as CharacterSkill;
                    return skill.ThumbnailImageUri.ToString();
                } else if (this.ActionType == ServiceReference1.ActionType.Attack) {
                    return "/questnotesWebSite;component/Image/Board/battack.png";
                } else if (this.ActionType == ServiceReference1.ActionType.Action) {
                    return "/questnotesWebSite;component/Image/Board/action.png";
                } else if (this.ActionType == ServiceReference1.ActionType.Item) {
                    return "/questnotesWebSite;component/Image/Board/item.png";
                } else if (this.ActionType == ServiceReference1.ActionType.Move) {
                    return "/questnotesWebSite;component/Image/Board/bmove.png";
                } else if (this.ActionType == ServiceReference1.ActionType.Wait) {
                    return "/questnotesWebSite;component/Image/Board/timeg.png";
                } else if (this.ActionType == ServiceReference1.ActionType.FirstAid) {
                    return "/questnotesWebSite;component/Image/Board/firstaid.png";
                }
                return null;
            }
        }

        /// <summary>
        /// Targeting oneself sends the action straight to the tactics window. Otherwise
        /// SelectTargetAction is registered as the callback that is later given the picked target
        /// id and point.
        /// </summary>
        public void ActiveAction(bool isTargetOwn) {
            if (isTargetOwn) {
                this.TargetCharacterId = this.CharacterId;
                MainPage.GetMainViewControl().TacticsWindow.SetActionData(this);
            } else {
                ActionUtility.RequestTarget = new Action<String, System.Windows.Point>(SelectTargetAction);


            }
        }

        /// <summary>
        /// Targeting oneself resolves the action at once with no reactions, shows the wait window,
        /// starts the result display and broadcasts with the flag set to true on a worker.
        /// Otherwise the same target callback as in ActiveAction is registered.
        /// </summary>
        public void NormalAction(bool isTargetOwn) {
            if (isTargetOwn) {
                this.TargetCharacterId = this.CharacterId;
                ResultData result = RunAction(new List<ReactionData>() { });

                if (result != null) {
                    MainPage.GetMainViewControl().TacticsWindow.WaitWindow.Visibility = System.Windows.Visibility.Visible;
                    ResultUtility.StartShowResultAsync(result);
                    AsyncUtility.InvokeByWorker(() => {
                        UserDataManager.QuestNotesClient.BroadcastEffectAsync(UserDataManager.UserToken, result, true);
                    });
                }

            } else {
                ActionUtility.RequestTarget = new Action<String, System.Windows.Point>(SelectTargetAction);

            }
        }


        /// <summary>
        /// Point coordinates are truncated to int. In ActiveSelectTarget mode the action only goes
        /// to the tactics window.
        /// </summary>
        public void SelectTargetAction(String targetId, System.Windows.Point point) {
            TargetCharacterId = targetId;
            LocationX = (int)point.X;
            LocationY = (int)point.Y;
            if (UserDataManager.Mode == ModeType.ActiveSelectTarget) {
                MainPage.GetMainViewControl().TacticsWindow.SetActionData(this);
            } else {
                Character targetCharacter = null;
                // A non-empty target that is a party member, or a known character who is knocked
                // out, is resolved locally and broadcast with the flag set to false.
                if (!String.IsNullOrEmpty(targetId)
                    && (UserDataManager.UsingCharacter.IsPartyCharacter(targetId)
                    || (ServiceDataManager.GetCharacter(targetId) != null && ServiceDataManager.GetCharacter(targetId).IsKnockedOut()))
                    ) {

                    ResultData result = RunAction(new List<ReactionData>() { });

                    if (result != null) {
                        MainPage.GetMainViewControl().TacticsWindow.WaitWindow.Visibility = System.Windows.Visibility.Visible;
                        ResultUtility.StartShowResultAsync(result);
                        AsyncUtility.InvokeByWorker(() => {
                            UserDataManager.QuestNotesClient.BroadcastEffectAsync(UserDataManager.UserToken, result, false);
                        });
                    }
                } else {
                    // Other targets go to the service. When the acting character is the user's
                    // own, the board must allow activation and be visible first.
                    if (this.CharacterId == UserDataManager.UsingCharacter.Id) {
                        // When BoardData is null the check short-circuits, so IsVisibleBoard is
                        // never read.
                        if ((UserDataManager.BoardData == null || !UserDataManager.BoardData.IsAllowActivate) || !UserDataManager.BoardData.IsVisibleBoard) {
                            NotifyChildWindow window = new NotifyChildWindow() {
                                ButtonType = NotifyChildWindowButton.OK,
                                NotifyType = NotifyChildWindowType.Caution,
                                MessageContent = "現在のボードでは、アクティブシーンにするようなアクションができません。。"
                            };
                            WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center);

                            // Returns without sending anything.
                            return;


                        } else {
                            NotifyChildWindow notifyWindow = new NotifyChildWindow();
                            notifyWindow.ButtonType = NotifyChildWindowButton.OKCancel;
                            notifyWindow.NotifyType = NotifyChildWindowType.Info;
                            notifyWindow.MessageContent = "パーティー以外にアクションを行うには、アクティブシーンにする必要があります。";
                            notifyWindow.Tag = this;
                            notifyWindow.Closed += new EventHandler((Object s, EventArgs e) => {
                                // The action is sent only when the dialog closes with a true
                                // result; Cancel or a null result sends nothing.
                                if (notifyWindow.DialogResult ?? false) {

                                    AsyncUtility.InvokeByWorker(() => {
                                        UserDataManager.QuestNotesClient.CharacterActionAsync(
                                            UserDataManager.UserToken,
                                            UserDataManager.UsingCharacter.Id,
                                            this);
                                    });
                                }
                            });
                            WindowManager.ShowFloatbleWindow(notifyWindow, WindowPositionHorizontal.Center, WindowPositionVertical.Center);
                        }
                    } else {
                        // For a character other than the user's own, the action is sent with no
                        // confirmation.
                        AsyncUtility.InvokeByWorker(() => {
                            UserDataManager.QuestNotesClient.CharacterActionAsync(
                                UserDataManager.UserToken,
                                UserDataManager.UsingCharacter.Id,
                                this);
                        });

                    }
                }
            }
        }


        /// <summary>
        /// Locations stay −1 until a selection callback stores a picked point.
        /// </summary>
        public ActionData() {
            this.LocationY = -1;
            this.LocationX = -1;

        }
    }
}
