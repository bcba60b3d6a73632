using System;
using questnotesWebSite.Effect;
using questnotesWebSite.ServiceReference1;
using System.Collections.Generic;
using System.Linq;
using QuestNotesCommon.Action;
using questnotesWebSite.Extend;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using System.Windows;
using questnotesWebSite.Utility;


namespace questnotesWebSite.ServiceReference1 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SupportActionData", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Data")]
    public partial class SupportActionData : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do  {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, combined, previous);
                }
                while ((object.ReferenceEquals(current, previous) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do  {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, combined, previous);
                }
                while ((object.ReferenceEquals(current, previous) != true));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler changedEvent = this.PropertyChangedEvent;
            if ((changedEvent != null)) {
                changedEvent(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReactionData", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Data")]
    public partial class ReactionData : questnotesWebSite.ServiceReference1.ActionDataBase {
        
        private string ActionIdField;
        
        private questnotesWebSite.ServiceReference1.ReactionType ReactionTypeField;
        

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionId {
            get {
                return this.ActionIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ActionIdField, value) != true)) {
                    this.ActionIdField = value;
                    this.RaisePropertyChanged("ActionId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public questnotesWebSite.ServiceReference1.ReactionType ReactionType {
            get {
                return this.ReactionTypeField;
            }
            set {
                if ((this.ReactionTypeField.Equals(value) != true)) {
                    this.ReactionTypeField = value;
                    this.RaisePropertyChanged("ReactionType");
                }
            }
        }


        public void RunReaction(ActionData actionData) {
            List<Character> boardEnableCharacterList = UserDataManager.GetBoardActiveCharacterList(true, true);
            Character actionCharacter = boardEnableCharacterList.Where(p => p.Id == actionData.CharacterId).FirstOrDefault();
            if (this.ReactionType != ServiceReference1.ReactionType.None) {

                this.SetTargetToEffect();

                EffectableData.SupportEffects = new List<SupportEffect>();
                
                foreach (var effect in this.EffectableData.EffectList) {
                    // 全部のエフェクトを実行して結果を作る
                    RunEffect(effect, actionData);
                }

                this.ResultEffects = IEnumerableExtend.ToObservableCollection(this.EffectableData.EffectList);

                ActionUtility.checkGetCondition(ResultEffects);

                ActionUtility.checkCaracterKnockout(ResultEffects);

                ActionUtility.checkCharacterDeath(ResultEffects);
            }
        }

        public void ActiveReaction(bool isTargetOwn) {
            if (isTargetOwn) {
                this.TargetCharacterId = this.CharacterId;
                MainPage.GetMainViewControl().TacticsWindow.SetReactionData(this);
            } else {
                ActionUtility.RequestTarget = new Action<String, System.Windows.Point>(SelectReactionTarget);
            }
        }

        public override string ThumbnailUri {
            get {
                if (this.ReactionType == ServiceReference1.ReactionType.Skill) {
                    CharacterSkill skill = EffectableData as CharacterSkill;
                    return skill.ThumbnailImageUri.ToString();
                } else if (this.ReactionType == ServiceReference1.ReactionType.Dodge) {
                    return "/questnotesWebSite;component/Image/Board/dodge.png";
                } else if (this.ReactionType == ServiceReference1.ReactionType.Block) {
                    return "/questnotesWebSite;component/Image/Board/block.png";
                } else if (this.ReactionType == ServiceReference1.ReactionType.Resist) {
                    return "/questnotesWebSite;component/Image/Board/resist.png";
                }

                return null;
            }
        }

        public void SelectReactionTarget(String targetId, System.Windows.Point point) {
            TargetCharacterId = targetId;
            LocationX = (int)point.X;
            LocationY = (int)point.Y;
            if (UserDataManager.Mode == ModeType.ActiveSelectTarget) {
                MainPage.GetMainViewControl().TacticsWindow.SetReactionData(this);
            }
        }




        public ReactionData() {
            this.LocationY = -1;
            this.LocationX = -1;
        }

        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public override int AP {
            get {
                if (this.ReactionType == ServiceReference1.ReactionType.None) {
                    return 0;
                } else if (this.ReactionType == ServiceReference1.ReactionType.Dodge) {
                    return 1;
                } else if (this.ReactionType == ServiceReference1.ReactionType.Resist) {
                    return 1;
                } else if (this.ReactionType == ServiceReference1.ReactionType.Block) {
                    return 2;
                } else if (this.ReactionType == ServiceReference1.ReactionType.Skill) {
                    CharacterSkill skill = EffectableData as CharacterSkill;
                    return skill.Skill.AP - skill.RevisionData.AP;
                }
                return 0;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class RegisterItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RegisterItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public questnotesWebSite.ServiceReference1.Item Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((questnotesWebSite.ServiceReference1.Item)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class RegisterItemSeriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RegisterItemSeriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public questnotesWebSite.ServiceReference1.ItemSeries Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((questnotesWebSite.ServiceReference1.ItemSeries)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class RegisterSkillCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RegisterSkillCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public questnotesWebSite.ServiceReference1.Skill Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((questnotesWebSite.ServiceReference1.Skill)(this.results[0]));
            }
        }
    }
}
