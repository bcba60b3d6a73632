/*
 * Each class below wraps an object array of values that arrived with an asynchronous completion
 * and exposes every slot as a named, typed read-only property. The constructor hands the error,
 * cancellation flag and user state to AsyncCompletedEventArgs and keeps the array. Every getter
 * first calls RaiseExceptionIfNecessary, then reads one fixed index and casts it. The position of
 * each value in the array is therefore the contract between whoever builds the array and the
 * handlers that read these properties. Reordering or inserting a slot in one place without the
 * other moves every later value to the wrong property.
 */
namespace questnotesWebSite.ServiceReference1 {
    
    
    /// <summary>
    /// Slot layout: 0 is the string characterId, 1 the CharacterItem collection, 2 the int money,
    /// so the array needs at least three elements.
    /// </summary>
    public class TradeOrderReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the same array instance the caller passed, not a copy, so later writes to that
        /// array by its creator show up through the getters.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Neither null nor length is checked here; a null or short array only fails later, when a
        /// getter indexes it.
        /// </summary>
        public TradeOrderReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string characterId {
            get {
                // If the base recorded an Error or Cancelled is true, this throws instead of
                // returning, so a handler never reads values from a failed or cancelled operation.
                this.RaiseExceptionIfNecessary();
                // Casting a null slot to string yields null rather than throwing; a slot holding
                // any other type throws InvalidCastException.
                return ((string)(this.results[0]));
            }
        }
        
        public System.Collections.ObjectModel.ObservableCollection<CharacterItem> characterItems {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the very collection stored in the slot, so a handler that adds or
                // removes items changes what every other reader of this object sees.
                return ((System.Collections.ObjectModel.ObservableCollection<CharacterItem>)(this.results[1]));
            }
        }
        
        public int money {
            get {
                this.RaiseExceptionIfNecessary();
                // This is an unboxing: a null slot throws NullReferenceException, and a boxed long
                // such as 5L throws InvalidCastException even though the value would fit in an
                // int.
                return ((int)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Slot layout: 0 is the ActionData collection, 1 the int step, 2 the bool isSurprise.
    /// </summary>
    public class DemandReactionReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DemandReactionReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<ActionData> actionDatas {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<ActionData>)(this.results[0]));
            }
        }
        
        public int step {
            get {
                this.RaiseExceptionIfNecessary();
                // Needs a boxed int exactly; a boxed short or long in this slot fails the
                // unboxing.
                return ((int)(this.results[1]));
            }
        }
        
        public bool isSurprise {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing to bool: a null slot throws NullReferenceException rather than reading
                // as false.
                return ((bool)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Slot layout: 0 is the ResultData object, 1 the string userId, 2 the bool isActionEffect.
    /// </summary>
    public class ResultNotifyReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ResultNotifyReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ResultData resultData {
            get {
                this.RaiseExceptionIfNecessary();
                // A reference cast, so a null slot comes back as null and a handler must check for
                // it itself.
                return ((ResultData)(this.results[0]));
            }
        }
        
        public string userId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public bool isActionEffect {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Five slots: 0 characterId, 1 type, 2 value, 3 x, 4 y. With an array of length 4, x still
    /// works but y throws IndexOutOfRangeException, so the failure shows up only on the last getter
    /// read.
    /// </summary>
    public class NotifyCharacterActionReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public NotifyCharacterActionReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string characterId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public BoardActionType type {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing to an enum accepts a boxed BoardActionType or a boxed value of its
                // underlying integral type; any other boxed type throws InvalidCastException.
                return ((BoardActionType)(this.results[1]));
            }
        }
        
        public string value {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        public int x {
            get {
                this.RaiseExceptionIfNecessary();
                // x and y sit at 3 and 4 here, after the string value; in
                // DropItemReceivedEventArgs and BoardOjbectMoveReceivedEventArgs they start at 2.
                return ((int)(this.results[3]));
            }
        }
        
        public int y {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[4]));
            }
        }
    }
    
    /// <summary>
    /// Five slots: 0 eventData, 1 characterIdInvoke, 2 argument, 3 returnValue, 4 isBackground.
    /// </summary>
    public class InvokeEventDataReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public InvokeEventDataReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string eventData {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string characterIdInvoke {
            get {
                this.RaiseExceptionIfNecessary();
                // characterIdInvoke is slot 1 here but slot 3 in InvokeEventReceivedEventArgs,
                // because that class puts type, eventId and targetCharacterId first.
                return ((string)(this.results[1]));
            }
        }
        
        public string argument {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        public string returnValue {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public bool isBackground {
            get {
                this.RaiseExceptionIfNecessary();
                // The bool sits at the last index, 4; an array built with only the four strings
                // makes only this getter throw.
                return ((bool)(this.results[4]));
            }
        }
    }
    
    /// <summary>
    /// Seven slots: 0 type, 1 eventId, 2 targetCharacterId, 3 characterIdInvoke, 4 argument, 5
    /// returnValue, 6 isBackground. The last four names match InvokeEventDataReceivedEventArgs, but
    /// their indexes are two higher, so the two layouts must not be mixed.
    /// </summary>
    public class InvokeEventReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public InvokeEventReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public EventInvokerType type {
            get {
                this.RaiseExceptionIfNecessary();
                // Same unboxing rule as other enum slots: the boxed value must be an
                // EventInvokerType or its underlying integral type.
                return ((EventInvokerType)(this.results[0]));
            }
        }
        
        public string eventId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public string targetCharacterId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        public string characterIdInvoke {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public string argument {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        public string returnValue {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        
        public bool isBackground {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[6]));
            }
        }
    }
    
    /// <summary>
    /// Four slots: 0 type, 1 characterIdInvoke, 2 commandId, 3 value, with characterIdInvoke one
    /// place earlier than in InvokeEventReceivedEventArgs.
    /// </summary>
    public class InvokeEventGoNextReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public InvokeEventGoNextReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public EventInvokerType type {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EventInvokerType)(this.results[0]));
            }
        }
        
        public string characterIdInvoke {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public string commandId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        public string value {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
    }
    
    /// <summary>
    /// Four slots: 0 characterId, 1 skillId, 2 the CharacterSkill object, 3 the int level.
    /// </summary>
    public class CharacterSkillChangeReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CharacterSkillChangeReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string characterId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string skillId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public CharacterSkill skill {
            get {
                this.RaiseExceptionIfNecessary();
                // The skill object and skillId come from separate slots; nothing here checks that
                // they refer to the same skill.
                return ((CharacterSkill)(this.results[2]));
            }
        }
        
        public int level {
            get {
                this.RaiseExceptionIfNecessary();
                // Index 3 must hold a boxed int, and a null there throws instead of giving level
                // zero.
                return ((int)(this.results[3]));
            }
        }
    }
    
    /// <summary>
    /// Five slots: 0 commandId, 1 characterId, 2 hitResult, 3 value, 4 valueTarget.
    /// </summary>
    public class CharacterCheckedReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CharacterCheckedReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string commandId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string characterId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public QuestNotesCommon.Action.HitResult hitResult {
            get {
                this.RaiseExceptionIfNecessary();
                // Casts to the HitResult type from the QuestNotesCommon.Action namespace rather
                // than a type of this namespace, so the slot must hold an instance of that exact
                // type.
                return ((QuestNotesCommon.Action.HitResult)(this.results[2]));
            }
        }
        
        public int value {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[3]));
            }
        }
        
        public int valueTarget {
            get {
                this.RaiseExceptionIfNecessary();
                // value and valueTarget are separate int slots, 3 and 4; swapping them in the
                // array would go unnoticed because both cast the same way.
                return ((int)(this.results[4]));
            }
        }
    }
    
    /// <summary>
    /// Four slots: 0 the CharacterItem, 1 characterId, 2 x, 3 y.
    /// </summary>
    public class DropItemReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DropItemReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CharacterItem item {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CharacterItem)(this.results[0]));
            }
        }
        
        public string characterId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public int x {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        
        public int y {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[3]));
            }
        }
    }
    
    /// <summary>
    /// Five slots: 0 objectId, 1 nofityierId, 2 x, 3 y, 4 isJump.
    /// </summary>
    public class BoardOjbectMoveReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public BoardOjbectMoveReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string objectId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string nofityierId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public int x {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
        
        public int y {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[3]));
            }
        }
        
        public bool isJump {
            get {
                this.RaiseExceptionIfNecessary();
                // A bool unboxing at the last index; both a short array and a null slot make it
                // throw.
                return ((bool)(this.results[4]));
            }
        }
    }
    
    /// <summary>
    /// Three slots: 0 the url string, 1 locationX, 2 locationY.
    /// </summary>
    public class NavigateReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public NavigateReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string url {
            get {
                this.RaiseExceptionIfNecessary();
                // Returned as stored, with no parsing or format check; a null slot yields null.
                return ((string)(this.results[0]));
            }
        }
        
        public int locationX {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        public int locationY {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Three slots: 0 characterId, 1 notifierId, 2 isLeaving.
    /// </summary>
    public class LogoutCharacterReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LogoutCharacterReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string characterId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string notifierId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public bool isLeaving {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Three slots: 0 characterId, 1 message, 2 the collection of ints.
    /// </summary>
    public class ReceiveMessageDiceReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ReceiveMessageDiceReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string characterId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string message {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public System.Collections.ObjectModel.ObservableCollection<int> value {
            get {
                this.RaiseExceptionIfNecessary();
                // The slot must hold an ObservableCollection of int itself; an int array or a List
                // of int there throws InvalidCastException.
                return ((System.Collections.ObjectModel.ObservableCollection<int>)(this.results[2]));
            }
        }
    }
    
    /// <summary>
    /// Three slots: 0 characterId, 1 the ProfileType, 2 the collection of strings.
    /// </summary>
    public class CharacterChangedProfileReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CharacterChangedProfileReceivedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string characterId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public ProfileType type {
            get {
                this.RaiseExceptionIfNecessary();
                // The boxed value must be a ProfileType or its underlying integral type, or the
                // unboxing throws InvalidCastException.
                return ((ProfileType)(this.results[1]));
            }
        }
        
        public System.Collections.ObjectModel.ObservableCollection<string> datas {
            get {
                this.RaiseExceptionIfNecessary();
                // Hands back the stored collection instance itself, so edits made by one handler
                // are visible to later readers of the same event.
                return ((System.Collections.ObjectModel.ObservableCollection<string>)(this.results[2]));
            }
        }
    }
}
