/*
 * Gives client code a typed way to query a remote data service and to hold the records it returns.
 * The QuestNotesEntities context creates one query per entity set on first read, then hands back
 * that same query object each later time; nothing goes over the wire until a query is executed.
 * Each entity class wraps its fields in properties whose setters run in a fixed order: a Changing
 * hook gets the incoming value, the field is assigned, a Changed hook runs, and then
 * PropertyChanged fires. The two collection properties skip both hooks and only raise the event.
 */
namespace questnotesWebSite.ServiceReference3 {
    
    /// <summary>
    /// The data service's container: one query per entity set.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    public partial class QuestNotesEntities : global::System.Data.Services.Client.DataServiceContext {
        
        /// <summary>
        /// serviceRoot is passed straight to the base DataServiceContext. Every entity set name
        /// used by the query properties below is resolved against this root, so the URI must point
        /// at the service itself and not at one of its sets. The constructor does not check it; a
        /// wrong root shows up only when a query runs.
        /// </summary>
        public QuestNotesEntities(global::System.Uri serviceRoot) : 
                base(serviceRoot) {
            // The hook runs last, after the base constructor has stored the service root. An
            // implementation can therefore configure a fully built context. If no other partial
            // declaration gives this method a body, the call has no effect.
            this.OnContextCreated();
        }
        
        /// <summary>
        /// This is a declaration only. A body may be added in another part of the class to set
        /// context options at creation time. Partial void methods cannot return values, so the hook
        /// can only change state.
        /// </summary>
        partial void OnContextCreated();
        
        /// <summary>
        /// Returns a query over the Scenario entity set. Reading the property does not contact the
        /// service; the query runs only when it is enumerated or executed. Composing LINQ operators
        /// on the result builds a new query and leaves this cached one unchanged.
        /// </summary>
        public global::System.Data.Services.Client.DataServiceQuery<Scenario> Scenario {
            get {
                // Creation happens on the first read only. Every later read returns the same
                // instance, so code that compares query objects by reference sees one object per
                // context.
                if ((this._Scenario == null)) {
                    // The string is the entity set name that the request path is built from. It
                    // has to match the set exposed by the service exactly. A mismatch is not
                    // caught here and fails only when the query runs.
                    this._Scenario = base.CreateQuery<Scenario>("Scenario");
                }
                // The cached query is returned without being copied, so every caller shares the
                // same object.
                return this._Scenario;
            }
        }
        
        /// <summary>
        /// This stays null until the Scenario getter first runs. The getter is the only place that
        /// assigns it.
        /// </summary>
        private global::System.Data.Services.Client.DataServiceQuery<Scenario> _Scenario;
        
        /// <summary>
        /// This query follows the same lazy pattern as Scenario, but over the Review set. A Review
        /// can also be reached through a Scenario's Review collection once that collection has been
        /// filled.
        /// </summary>
        public global::System.Data.Services.Client.DataServiceQuery<Review> Review {
            get {
                if ((this._Review == null)) {
                    // "Review" must match the service's entity set name. A typo here compiles,
                    // because it is only a string, and fails at request time.
                    this._Review = base.CreateQuery<Review>("Review");
                }
                return this._Review;
            }
        }
        
        /// <summary>
        /// This stays null until Review is first read, and is then reused for the life of the
        /// context.
        /// </summary>
        private global::System.Data.Services.Client.DataServiceQuery<Review> _Review;
        
        /// <summary>
        /// This query is over the Skill set. Its element type is the Skill class in this namespace,
        /// which is a different type from any Skill class in another namespace.
        /// </summary>
        public global::System.Data.Services.Client.DataServiceQuery<Skill> Skill {
            get {
                if ((this._Skill == null)) {
                    // Created once, on first read. Later reads return this instance.
                    this._Skill = base.CreateQuery<Skill>("Skill");
                }
                return this._Skill;
            }
        }
        
        /// <summary>
        /// This backing field is null until the Skill getter first runs.
        /// </summary>
        private global::System.Data.Services.Client.DataServiceQuery<Skill> _Skill;
        
        /// <summary>
        /// This query is over the ItemSeries set and follows the same create-on-first-read pattern
        /// as the other four query properties.
        /// </summary>
        public global::System.Data.Services.Client.DataServiceQuery<ItemSeries> ItemSeries {
            get {
                if ((this._ItemSeries == null)) {
                    // The set name matches the class name here, as it does for the other four
                    // queries.
                    this._ItemSeries = base.CreateQuery<ItemSeries>("ItemSeries");
                }
                return this._ItemSeries;
            }
        }
        
        /// <summary>
        /// This is only set from the ItemSeries getter.
        /// </summary>
        private global::System.Data.Services.Client.DataServiceQuery<ItemSeries> _ItemSeries;
        
        /// <summary>
        /// This query is over the CharacterBase set. The CharacterSkill records attached to a
        /// character are carried in its CharacterSkill collection, not through a query property on
        /// this context.
        /// </summary>
        public global::System.Data.Services.Client.DataServiceQuery<CharacterBase> CharacterBase {
            get {
                if ((this._CharacterBase == null)) {
                    // Created on the first read. After that the getter is a plain field read.
                    this._CharacterBase = base.CreateQuery<CharacterBase>("CharacterBase");
                }
                return this._CharacterBase;
            }
        }
        
        /// <summary>
        /// This backing field is null until CharacterBase is first read.
        /// </summary>
        private global::System.Data.Services.Client.DataServiceQuery<CharacterBase> _CharacterBase;
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [global::System.Data.Services.Common.EntitySetAttribute("Scenario")]
    [global::System.Data.Services.Common.DataServiceKeyAttribute("Id")]
    public partial class Scenario : global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds another scenario's identifier as plain text. Nothing in this class checks that it
        /// refers to an existing Scenario.
        /// </summary>
        public string BaseScenarioId {
            get {
                return this._BaseScenarioId;
            }
            set {
                // The Changing hook sees the incoming value while the field still holds the old
                // one. That makes it the only point where both values can be compared.
                this.OnBaseScenarioIdChanging(value);
                // The assignment is unconditional. Setting the same value again still runs both
                // hooks and raises PropertyChanged.
                this._BaseScenarioId = value;
                this.OnBaseScenarioIdChanged();
                // The event is raised last, so listeners that read the property in their handler
                // get the new value.
                this.OnPropertyChanged("BaseScenarioId");
            }
        }
        
        /// <summary>
        /// Null until assigned, both for a new object and for one whose service data lacks the
        /// field.
        /// </summary>
        private string _BaseScenarioId;
        
        /// <summary>
        /// This receives the value about to be stored. Because the method returns void, it cannot
        /// veto or replace the value; it can only observe it or throw.
        /// </summary>
        partial void OnBaseScenarioIdChanging(string value);
        
        /// <summary>
        /// Takes no argument. An implementation reads the new value back through the property.
        /// </summary>
        partial void OnBaseScenarioIdChanged();
        
        /// <summary>
        /// Free text with no length or format limit applied here.
        /// </summary>
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.OnDescriptionChanging(value);
                this._Description = value;
                this.OnDescriptionChanged();
                this.OnPropertyChanged("Description");
            }
        }
        
        private string _Description;
        
        partial void OnDescriptionChanging(string value);
        
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// Id is the key named by the DataServiceKey attribute on this class. The client uses it to
        /// tell entities apart and to build each entity's address, so two Scenario objects with
        /// equal Id are treated as the same record.
        /// </summary>
        public string Id {
            get {
                return this._Id;
            }
            set {
                // Like every scalar setter here, the key setter runs the full hook sequence.
                // Changing Id does not by itself tell the context anything beyond what it
                // observes.
                this.OnIdChanging(value);
                this._Id = value;
                this.OnIdChanged();
                this.OnPropertyChanged("Id");
            }
        }
        
        private string _Id;
        
        partial void OnIdChanging(string value);
        
        partial void OnIdChanged();
        
        /// <summary>
        /// Stores an image reference as plain text. No URI parsing or validation happens in this
        /// setter.
        /// </summary>
        public string Image {
            get {
                return this._Image;
            }
            set {
                this.OnImageChanging(value);
                this._Image = value;
                this.OnImageChanged();
                this.OnPropertyChanged("Image");
            }
        }
        
        private string _Image;
        
        partial void OnImageChanging(string value);
        
        partial void OnImageChanged();
        
        /// <summary>
        /// A bool field defaults to false, so a new Scenario starts unreleased until this is set.
        /// </summary>
        public bool IsReleased {
            get {
                return this._IsReleased;
            }
            set {
                this.OnIsReleasedChanging(value);
                this._IsReleased = value;
                this.OnIsReleasedChanged();
                this.OnPropertyChanged("IsReleased");
            }
        }
        
        private bool _IsReleased;
        
        partial void OnIsReleasedChanging(bool value);
        
        partial void OnIsReleasedChanged();
        
        /// <summary>
        /// Nullable DateTime, so null stands for "no value". Null passes through both hooks and
        /// raises PropertyChanged like any other value.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> LastUpdate {
            get {
                return this._LastUpdate;
            }
            set {
                this.OnLastUpdateChanging(value);
                // Stores the value as given. No time zone conversion is applied here.
                this._LastUpdate = value;
                this.OnLastUpdateChanged();
                this.OnPropertyChanged("LastUpdate");
            }
        }
        
        private global::System.Nullable<global::System.DateTime> _LastUpdate;
        
        partial void OnLastUpdateChanging(global::System.Nullable<global::System.DateTime> value);
        
        partial void OnLastUpdateChanged();
        
        /// <summary>
        /// Another text identifier, stored without any lookup or check.
        /// </summary>
        public string MasterId {
            get {
                return this._MasterId;
            }
            set {
                this.OnMasterIdChanging(value);
                this._MasterId = value;
                this.OnMasterIdChanged();
                this.OnPropertyChanged("MasterId");
            }
        }
        
        private string _MasterId;
        
        partial void OnMasterIdChanging(string value);
        
        partial void OnMasterIdChanged();
        
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.OnNameChanging(value);
                this._Name = value;
                this.OnNameChanged();
                this.OnPropertyChanged("Name");
            }
        }
        
        private string _Name;
        
        partial void OnNameChanging(string value);
        
        partial void OnNameChanged();
        
        /// <summary>
        /// Defaults to false for a new object. This setter uses the same hook and event sequence as
        /// the other scalar setters.
        /// </summary>
        public bool NoReplay {
            get {
                return this._NoReplay;
            }
            set {
                this.OnNoReplayChanging(value);
                this._NoReplay = value;
                this.OnNoReplayChanged();
                this.OnPropertyChanged("NoReplay");
            }
        }
        
        private bool _NoReplay;
        
        partial void OnNoReplayChanging(bool value);
        
        partial void OnNoReplayChanged();
        
        /// <summary>
        /// Stored and announced exactly like the other strings. Nothing in this class transforms
        /// the value before it is kept or raised in PropertyChanged.
        /// </summary>
        public string Password {
            get {
                return this._Password;
            }
            set {
                this.OnPasswordChanging(value);
                this._Password = value;
                this.OnPasswordChanged();
                this.OnPropertyChanged("Password");
            }
        }
        
        private string _Password;
        
        partial void OnPasswordChanging(string value);
        
        partial void OnPasswordChanged();
        
        /// <summary>
        /// An int with no range check. Negative values are stored as given.
        /// </summary>
        public int PlayCount {
            get {
                return this._PlayCount;
            }
            set {
                this.OnPlayCountChanging(value);
                this._PlayCount = value;
                this.OnPlayCountChanged();
                this.OnPropertyChanged("PlayCount");
            }
        }
        
        private int _PlayCount;
        
        partial void OnPlayCountChanging(int value);
        
        partial void OnPlayCountChanged();
        
        /// <summary>
        /// RateCount and TotalRate are independent fields. This class derives no average from them,
        /// so any code that divides TotalRate by RateCount must handle a RateCount of 0.
        /// </summary>
        public int RateCount {
            get {
                return this._RateCount;
            }
            set {
                this.OnRateCountChanging(value);
                this._RateCount = value;
                this.OnRateCountChanged();
                this.OnPropertyChanged("RateCount");
            }
        }
        
        private int _RateCount;
        
        partial void OnRateCountChanging(int value);
        
        partial void OnRateCountChanged();
        
        /// <summary>
        /// Free text stored as given. Its format is not interpreted in this class.
        /// </summary>
        public string Requirement {
            get {
                return this._Requirement;
            }
            set {
                this.OnRequirementChanging(value);
                this._Requirement = value;
                this.OnRequirementChanged();
                this.OnPropertyChanged("Requirement");
            }
        }
        
        private string _Requirement;
        
        partial void OnRequirementChanging(string value);
        
        partial void OnRequirementChanged();
        
        public string Target {
            get {
                return this._Target;
            }
            set {
                this.OnTargetChanging(value);
                this._Target = value;
                this.OnTargetChanged();
                this.OnPropertyChanged("Target");
            }
        }
        
        private string _Target;
        
        partial void OnTargetChanging(string value);
        
        partial void OnTargetChanged();
        
        /// <summary>
        /// The setter does not update RateCount. A caller adding one rating has to set both fields
        /// itself.
        /// </summary>
        public int TotalRate {
            get {
                return this._TotalRate;
            }
            set {
                this.OnTotalRateChanging(value);
                this._TotalRate = value;
                this.OnTotalRateChanged();
                this.OnPropertyChanged("TotalRate");
            }
        }
        
        private int _TotalRate;
        
        partial void OnTotalRateChanging(int value);
        
        partial void OnTotalRateChanged();
        
        /// <summary>
        /// Stored as plain text. No Uri object is built or checked here.
        /// </summary>
        public string Url {
            get {
                return this._Url;
            }
            set {
                this.OnUrlChanging(value);
                this._Url = value;
                this.OnUrlChanged();
                this.OnPropertyChanged("Url");
            }
        }
        
        private string _Url;
        
        partial void OnUrlChanging(string value);
        
        partial void OnUrlChanged();
        
        /// <summary>
        /// The navigation collection for this scenario's Review entities. Unlike the scalar
        /// properties, its setter has no Changing or Changed hook and only raises PropertyChanged.
        /// </summary>
        public global::System.Collections.ObjectModel.Collection<Review> Review {
            get {
                return this._Review;
            }
            set {
                // Assigning null is allowed and replaces the empty collection created at
                // construction. Readers must then handle a null Review.
                this._Review = value;
                // Only replacing the whole collection raises this event. Adding items to a
                // Collection<T> raises no PropertyChanged here.
                this.OnPropertyChanged("Review");
            }
        }
        
        /// <summary>
        /// Field initialization gives every new Scenario an empty, non-null collection. Code may
        /// call Add on Review without first creating it.
        /// </summary>
        private global::System.Collections.ObjectModel.Collection<Review> _Review = new global::System.Collections.ObjectModel.Collection<Review>();
        
        /// <summary>
        /// With no subscribers this event field is null, which is why OnPropertyChanged checks it
        /// first.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual, so a derived class can add work to every change notification. All setters in
        /// this class route through here.
        /// </summary>
        protected virtual void OnPropertyChanged(string property) {
            // The null check keeps the raise from throwing when nobody is listening. With
            // listeners, the handler runs synchronously on the caller's thread.
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [global::System.Data.Services.Common.EntitySetAttribute("Review")]
    [global::System.Data.Services.Common.DataServiceKeyAttribute("Id")]
    public partial class Review : global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// A non-nullable DateTime. Until it is assigned, it holds DateTime.MinValue instead of an
        /// empty value.
        /// </summary>
        public global::System.DateTime Date {
            get {
                return this._Date;
            }
            set {
                this.OnDateChanging(value);
                this._Date = value;
                this.OnDateChanged();
                this.OnPropertyChanged("Date");
            }
        }
        
        private global::System.DateTime _Date;
        
        partial void OnDateChanging(global::System.DateTime value);
        
        partial void OnDateChanged();
        
        /// <summary>
        /// An int with default 0. The setter stores it without clamping.
        /// </summary>
        public int Good {
            get {
                return this._Good;
            }
            set {
                this.OnGoodChanging(value);
                this._Good = value;
                this.OnGoodChanged();
                this.OnPropertyChanged("Good");
            }
        }
        
        private int _Good;
        
        partial void OnGoodChanging(int value);
        
        partial void OnGoodChanged();
        
        /// <summary>
        /// The key named by the DataServiceKey attribute on Review, used to identify each Review
        /// record on the client.
        /// </summary>
        public string Id {
            get {
                return this._Id;
            }
            set {
                this.OnIdChanging(value);
                this._Id = value;
                this.OnIdChanged();
                this.OnPropertyChanged("Id");
            }
        }
        
        private string _Id;
        
        partial void OnIdChanging(string value);
        
        partial void OnIdChanged();
        
        /// <summary>
        /// A nullable string with no length limit applied here.
        /// </summary>
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.OnNameChanging(value);
                this._Name = value;
                this.OnNameChanged();
                this.OnPropertyChanged("Name");
            }
        }
        
        private string _Name;
        
        partial void OnNameChanging(string value);
        
        partial void OnNameChanged();
        
        /// <summary>
        /// Stored as given. No bounds are enforced, so any int range is accepted here.
        /// </summary>
        public int Rate {
            get {
                return this._Rate;
            }
            set {
                this.OnRateChanging(value);
                this._Rate = value;
                this.OnRateChanged();
                this.OnPropertyChanged("Rate");
            }
        }
        
        private int _Rate;
        
        partial void OnRateChanging(int value);
        
        partial void OnRateChanged();
        
        /// <summary>
        /// Body text stored without trimming or conversion.
        /// </summary>
        public string Text {
            get {
                return this._Text;
            }
            set {
                this.OnTextChanging(value);
                this._Text = value;
                this.OnTextChanged();
                this.OnPropertyChanged("Text");
            }
        }
        
        private string _Text;
        
        partial void OnTextChanging(string value);
        
        partial void OnTextChanged();
        
        /// <summary>
        /// Stored as given. Setting null still runs both hooks and raises PropertyChanged.
        /// </summary>
        public string Title {
            get {
                return this._Title;
            }
            set {
                this.OnTitleChanging(value);
                this._Title = value;
                this.OnTitleChanged();
                this.OnPropertyChanged("Title");
            }
        }
        
        private string _Title;
        
        partial void OnTitleChanging(string value);
        
        partial void OnTitleChanged();
        
        /// <summary>
        /// Each entity class declares its own event and raise method. Subscribing to one entity
        /// does not notify on changes to another.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Like the other raise methods, this one passes the property name as a literal string, so
        /// a renamed property needs its literal changed to match.
        /// </summary>
        protected virtual void OnPropertyChanged(string property) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [global::System.Data.Services.Common.EntitySetAttribute("Skill")]
    [global::System.Data.Services.Common.DataServiceKeyAttribute("Id")]
    public partial class Skill : global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// A plain int with default 0. This class applies no bonus or derived value to it.
        /// </summary>
        public int AP {
            get {
                return this._AP;
            }
            set {
                this.OnAPChanging(value);
                this._AP = value;
                this.OnAPChanged();
                this.OnPropertyChanged("AP");
            }
        }
        
        private int _AP;
        
        partial void OnAPChanging(int value);
        
        partial void OnAPChanged();
        
        public string Creator {
            get {
                return this._Creator;
            }
            set {
                this.OnCreatorChanging(value);
                this._Creator = value;
                this.OnCreatorChanged();
                this.OnPropertyChanged("Creator");
            }
        }
        
        private string _Creator;
        
        partial void OnCreatorChanging(string value);
        
        partial void OnCreatorChanged();
        
        /// <summary>
        /// Delay is stored as given, with no unit or range fixed by this code.
        /// </summary>
        public int Delay {
            get {
                return this._Delay;
            }
            set {
                this.OnDelayChanging(value);
                this._Delay = value;
                this.OnDelayChanged();
                this.OnPropertyChanged("Delay");
            }
        }
        
        private int _Delay;
        
        partial void OnDelayChanging(int value);
        
        partial void OnDelayChanged();
        
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.OnDescriptionChanging(value);
                this._Description = value;
                this.OnDescriptionChanged();
                this.OnPropertyChanged("Description");
            }
        }
        
        private string _Description;
        
        partial void OnDescriptionChanging(string value);
        
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// Effect is kept as a single raw string. This class never parses it into a list.
        /// </summary>
        public string Effect {
            get {
                return this._Effect;
            }
            set {
                this.OnEffectChanging(value);
                this._Effect = value;
                this.OnEffectChanged();
                this.OnPropertyChanged("Effect");
            }
        }
        
        private string _Effect;
        
        partial void OnEffectChanging(string value);
        
        partial void OnEffectChanged();
        
        /// <summary>
        /// EffectText is a separate field from Effect. Setting one does not update the other.
        /// </summary>
        public string EffectText {
            get {
                return this._EffectText;
            }
            set {
                this.OnEffectTextChanging(value);
                this._EffectText = value;
                this.OnEffectTextChanged();
                this.OnPropertyChanged("EffectText");
            }
        }
        
        private string _EffectText;
        
        partial void OnEffectTextChanging(string value);
        
        partial void OnEffectTextChanged();
        
        /// <summary>
        /// Hit and HitDice are independent ints. Neither setter touches the other field.
        /// </summary>
        public int Hit {
            get {
                return this._Hit;
            }
            set {
                this.OnHitChanging(value);
                this._Hit = value;
                this.OnHitChanged();
                this.OnPropertyChanged("Hit");
            }
        }
        
        private int _Hit;
        
        partial void OnHitChanging(int value);
        
        partial void OnHitChanged();
        
        public int HitDice {
            get {
                return this._HitDice;
            }
            set {
                this.OnHitDiceChanging(value);
                this._HitDice = value;
                this.OnHitDiceChanged();
                this.OnPropertyChanged("HitDice");
            }
        }
        
        private int _HitDice;
        
        partial void OnHitDiceChanging(int value);
        
        partial void OnHitDiceChanged();
        
        /// <summary>
        /// The key for Skill, as named by the DataServiceKey attribute.
        /// </summary>
        public string Id {
            get {
                return this._Id;
            }
            set {
                this.OnIdChanging(value);
                this._Id = value;
                this.OnIdChanged();
                this.OnPropertyChanged("Id");
            }
        }
        
        private string _Id;
        
        partial void OnIdChanging(string value);
        
        partial void OnIdChanged();
        
        public string Illustrator {
            get {
                return this._Illustrator;
            }
            set {
                this.OnIllustratorChanging(value);
                this._Illustrator = value;
                this.OnIllustratorChanged();
                this.OnPropertyChanged("Illustrator");
            }
        }
        
        private string _Illustrator;
        
        partial void OnIllustratorChanging(string value);
        
        partial void OnIllustratorChanged();
        
        public string Image {
            get {
                return this._Image;
            }
            set {
                this.OnImageChanging(value);
                this._Image = value;
                this.OnImageChanged();
                this.OnPropertyChanged("Image");
            }
        }
        
        private string _Image;
        
        partial void OnImageChanging(string value);
        
        partial void OnImageChanged();
        
        /// <summary>
        /// Raw text like Effect. Reading or writing it here runs no deserialization.
        /// </summary>
        public string Inherit {
            get {
                return this._Inherit;
            }
            set {
                this.OnInheritChanging(value);
                this._Inherit = value;
                this.OnInheritChanged();
                this.OnPropertyChanged("Inherit");
            }
        }
        
        private string _Inherit;
        
        partial void OnInheritChanging(string value);
        
        partial void OnInheritChanged();
        
        public bool IsEnableUserLevelup {
            get {
                return this._IsEnableUserLevelup;
            }
            set {
                this.OnIsEnableUserLevelupChanging(value);
                this._IsEnableUserLevelup = value;
                this.OnIsEnableUserLevelupChanged();
                this.OnPropertyChanged("IsEnableUserLevelup");
            }
        }
        
        private bool _IsEnableUserLevelup;
        
        partial void OnIsEnableUserLevelupChanging(bool value);
        
        partial void OnIsEnableUserLevelupChanged();
        
        /// <summary>
        /// A bool with default false. This class gives it no link to Range.
        /// </summary>
        public bool IsRangeFixed {
            get {
                return this._IsRangeFixed;
            }
            set {
                this.OnIsRangeFixedChanging(value);
                this._IsRangeFixed = value;
                this.OnIsRangeFixedChanged();
                this.OnPropertyChanged("IsRangeFixed");
            }
        }
        
        private bool _IsRangeFixed;
        
        partial void OnIsRangeFixedChanging(bool value);
        
        partial void OnIsRangeFixedChanged();
        
        public bool IsSharable {
            get {
                return this._IsSharable;
            }
            set {
                this.OnIsSharableChanging(value);
                this._IsSharable = value;
                this.OnIsSharableChanged();
                this.OnPropertyChanged("IsSharable");
            }
        }
        
        private bool _IsSharable;
        
        partial void OnIsSharableChanging(bool value);
        
        partial void OnIsSharableChanged();
        
        public bool IsSpell {
            get {
                return this._IsSpell;
            }
            set {
                this.OnIsSpellChanging(value);
                this._IsSpell = value;
                this.OnIsSpellChanged();
                this.OnPropertyChanged("IsSpell");
            }
        }
        
        private bool _IsSpell;
        
        partial void OnIsSpellChanging(bool value);
        
        partial void OnIsSpellChanged();
        
        /// <summary>
        /// No check ties MaxLevel to any level value held elsewhere. Values below 1 are stored
        /// unchanged.
        /// </summary>
        public int MaxLevel {
            get {
                return this._MaxLevel;
            }
            set {
                this.OnMaxLevelChanging(value);
                this._MaxLevel = value;
                this.OnMaxLevelChanged();
                this.OnPropertyChanged("MaxLevel");
            }
        }
        
        private int _MaxLevel;
        
        partial void OnMaxLevelChanging(int value);
        
        partial void OnMaxLevelChanged();
        
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.OnNameChanging(value);
                this._Name = value;
                this.OnNameChanged();
                this.OnPropertyChanged("Name");
            }
        }
        
        private string _Name;
        
        partial void OnNameChanging(string value);
        
        partial void OnNameChanged();
        
        /// <summary>
        /// Any int is accepted, including negatives. This class gives no value a special meaning.
        /// </summary>
        public int Range {
            get {
                return this._Range;
            }
            set {
                this.OnRangeChanging(value);
                this._Range = value;
                this.OnRangeChanged();
                this.OnPropertyChanged("Range");
            }
        }
        
        private int _Range;
        
        partial void OnRangeChanging(int value);
        
        partial void OnRangeChanged();
        
        /// <summary>
        /// Stored as plain text. This class does not split it or match it against anything.
        /// </summary>
        public string RequireClass {
            get {
                return this._RequireClass;
            }
            set {
                this.OnRequireClassChanging(value);
                this._RequireClass = value;
                this.OnRequireClassChanged();
                this.OnPropertyChanged("RequireClass");
            }
        }
        
        private string _RequireClass;
        
        partial void OnRequireClassChanging(string value);
        
        partial void OnRequireClassChanged();
        
        public int SP {
            get {
                return this._SP;
            }
            set {
                this.OnSPChanging(value);
                this._SP = value;
                this.OnSPChanged();
                this.OnPropertyChanged("SP");
            }
        }
        
        private int _SP;
        
        partial void OnSPChanging(int value);
        
        partial void OnSPChanged();
        
        public int Speed {
            get {
                return this._Speed;
            }
            set {
                this.OnSpeedChanging(value);
                this._Speed = value;
                this.OnSpeedChanged();
                this.OnPropertyChanged("Speed");
            }
        }
        
        private int _Speed;
        
        partial void OnSpeedChanging(int value);
        
        partial void OnSpeedChanged();
        
        public string ThumbnailUrl {
            get {
                return this._ThumbnailUrl;
            }
            set {
                this.OnThumbnailUrlChanging(value);
                this._ThumbnailUrl = value;
                this.OnThumbnailUrlChanged();
                this.OnPropertyChanged("ThumbnailUrl");
            }
        }
        
        private string _ThumbnailUrl;
        
        partial void OnThumbnailUrlChanging(string value);
        
        partial void OnThumbnailUrlChanged();
        
        /// <summary>
        /// An int with no enum attached in this class. Out-of-range numbers are stored unchanged.
        /// </summary>
        public int TimingType {
            get {
                return this._TimingType;
            }
            set {
                this.OnTimingTypeChanging(value);
                this._TimingType = value;
                this.OnTimingTypeChanged();
                this.OnPropertyChanged("TimingType");
            }
        }
        
        private int _TimingType;
        
        partial void OnTimingTypeChanging(int value);
        
        partial void OnTimingTypeChanged();
        
        /// <summary>
        /// Another unconstrained int. Its default for a new Skill is 0.
        /// </summary>
        public int Type {
            get {
                return this._Type;
            }
            set {
                this.OnTypeChanging(value);
                this._Type = value;
                this.OnTypeChanged();
                this.OnPropertyChanged("Type");
            }
        }
        
        private int _Type;
        
        partial void OnTypeChanging(int value);
        
        partial void OnTypeChanged();
        
        /// <summary>
        /// Wait and Delay are separate fields. The setters do not link them.
        /// </summary>
        public int Wait {
            get {
                return this._Wait;
            }
            set {
                this.OnWaitChanging(value);
                this._Wait = value;
                this.OnWaitChanged();
                this.OnPropertyChanged("Wait");
            }
        }
        
        private int _Wait;
        
        partial void OnWaitChanging(int value);
        
        partial void OnWaitChanged();
        
        public int Will {
            get {
                return this._Will;
            }
            set {
                this.OnWillChanging(value);
                this._Will = value;
                this.OnWillChanged();
                this.OnPropertyChanged("Will");
            }
        }
        
        private int _Will;
        
        partial void OnWillChanging(int value);
        
        partial void OnWillChanged();
        
        /// <summary>
        /// This event is raised from every Skill setter, after that setter's Changed hook.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Unlike the other raise methods, this one is reached only from scalar setters, because
        /// Skill has no collection property.
        /// </summary>
        protected virtual void OnPropertyChanged(string property) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [global::System.Data.Services.Common.EntitySetAttribute("ItemSeries")]
    [global::System.Data.Services.Common.DataServiceKeyAttribute("Id")]
    public partial class ItemSeries : global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Defaults to false, so a new ItemSeries is not marked as on shop until this is set.
        /// </summary>
        public bool CanOnShop {
            get {
                return this._CanOnShop;
            }
            set {
                this.OnCanOnShopChanging(value);
                this._CanOnShop = value;
                this.OnCanOnShopChanged();
                this.OnPropertyChanged("CanOnShop");
            }
        }
        
        private bool _CanOnShop;
        
        partial void OnCanOnShopChanging(bool value);
        
        partial void OnCanOnShopChanged();
        
        public string DescriptionHeader {
            get {
                return this._DescriptionHeader;
            }
            set {
                this.OnDescriptionHeaderChanging(value);
                this._DescriptionHeader = value;
                this.OnDescriptionHeaderChanged();
                this.OnPropertyChanged("DescriptionHeader");
            }
        }
        
        private string _DescriptionHeader;
        
        partial void OnDescriptionHeaderChanging(string value);
        
        partial void OnDescriptionHeaderChanged();
        
        /// <summary>
        /// Effect and EquipEffect are separate raw strings. Neither is parsed in this class.
        /// </summary>
        public string Effect {
            get {
                return this._Effect;
            }
            set {
                this.OnEffectChanging(value);
                this._Effect = value;
                this.OnEffectChanged();
                this.OnPropertyChanged("Effect");
            }
        }
        
        private string _Effect;
        
        partial void OnEffectChanging(string value);
        
        partial void OnEffectChanged();
        
        /// <summary>
        /// Stored as given. Setting it does not change Effect.
        /// </summary>
        public string EquipEffect {
            get {
                return this._EquipEffect;
            }
            set {
                this.OnEquipEffectChanging(value);
                this._EquipEffect = value;
                this.OnEquipEffectChanged();
                this.OnPropertyChanged("EquipEffect");
            }
        }
        
        private string _EquipEffect;
        
        partial void OnEquipEffectChanging(string value);
        
        partial void OnEquipEffectChanged();
        
        /// <summary>
        /// Header and DescriptionHeader are independent text fields.
        /// </summary>
        public string Header {
            get {
                return this._Header;
            }
            set {
                this.OnHeaderChanging(value);
                this._Header = value;
                this.OnHeaderChanged();
                this.OnPropertyChanged("Header");
            }
        }
        
        private string _Header;
        
        partial void OnHeaderChanging(string value);
        
        partial void OnHeaderChanged();
        
        /// <summary>
        /// The key for ItemSeries, as named by the DataServiceKey attribute on the class.
        /// </summary>
        public string Id {
            get {
                return this._Id;
            }
            set {
                this.OnIdChanging(value);
                this._Id = value;
                this.OnIdChanged();
                this.OnPropertyChanged("Id");
            }
        }
        
        private string _Id;
        
        partial void OnIdChanging(string value);
        
        partial void OnIdChanged();
        
        /// <summary>
        /// An int with no lower bound, so 0 or negative prices are stored unchanged.
        /// </summary>
        public int Price {
            get {
                return this._Price;
            }
            set {
                this.OnPriceChanging(value);
                this._Price = value;
                this.OnPriceChanged();
                this.OnPropertyChanged("Price");
            }
        }
        
        private int _Price;
        
        partial void OnPriceChanging(int value);
        
        partial void OnPriceChanged();
        
        /// <summary>
        /// Raised after each of this class's setters has run its Changed hook.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Each ItemSeries setter ends by calling this with its own property name.
        /// </summary>
        protected virtual void OnPropertyChanged(string property) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [global::System.Data.Services.Common.EntitySetAttribute("CharacterBase")]
    [global::System.Data.Services.Common.DataServiceKeyAttribute("Id")]
    public partial class CharacterBase : global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// AI, AIDefault and AIReaction are three independent strings. This class does not parse
        /// them or keep them in step.
        /// </summary>
        public string AI {
            get {
                return this._AI;
            }
            set {
                this.OnAIChanging(value);
                this._AI = value;
                this.OnAIChanged();
                this.OnPropertyChanged("AI");
            }
        }
        
        private string _AI;
        
        partial void OnAIChanging(string value);
        
        partial void OnAIChanged();
        
        public string AIDefault {
            get {
                return this._AIDefault;
            }
            set {
                this.OnAIDefaultChanging(value);
                this._AIDefault = value;
                this.OnAIDefaultChanged();
                this.OnPropertyChanged("AIDefault");
            }
        }
        
        private string _AIDefault;
        
        partial void OnAIDefaultChanging(string value);
        
        partial void OnAIDefaultChanged();
        
        public string AIReaction {
            get {
                return this._AIReaction;
            }
            set {
                this.OnAIReactionChanging(value);
                this._AIReaction = value;
                this.OnAIReactionChanged();
                this.OnPropertyChanged("AIReaction");
            }
        }
        
        private string _AIReaction;
        
        partial void OnAIReactionChanging(string value);
        
        partial void OnAIReactionChanged();
        
        /// <summary>
        /// An int with default 0. No range is enforced here.
        /// </summary>
        public int Age {
            get {
                return this._Age;
            }
            set {
                this.OnAgeChanging(value);
                this._Age = value;
                this.OnAgeChanged();
                this.OnPropertyChanged("Age");
            }
        }
        
        private int _Age;
        
        partial void OnAgeChanging(int value);
        
        partial void OnAgeChanged();
        
        /// <summary>
        /// The ability scores from Agility through Strength are separate ints. None is derived from
        /// another here.
        /// </summary>
        public int Agility {
            get {
                return this._Agility;
            }
            set {
                this.OnAgilityChanging(value);
                this._Agility = value;
                this.OnAgilityChanged();
                this.OnPropertyChanged("Agility");
            }
        }
        
        private int _Agility;
        
        partial void OnAgilityChanging(int value);
        
        partial void OnAgilityChanged();
        
        public string Attribute {
            get {
                return this._Attribute;
            }
            set {
                this.OnAttributeChanging(value);
                this._Attribute = value;
                this.OnAttributeChanged();
                this.OnPropertyChanged("Attribute");
            }
        }
        
        private string _Attribute;
        
        partial void OnAttributeChanging(string value);
        
        partial void OnAttributeChanged();
        
        /// <summary>
        /// Holds another character's identifier as text. Nothing here resolves it to a
        /// CharacterBase object.
        /// </summary>
        public string BossCharacterId {
            get {
                return this._BossCharacterId;
            }
            set {
                this.OnBossCharacterIdChanging(value);
                this._BossCharacterId = value;
                this.OnBossCharacterIdChanged();
                this.OnPropertyChanged("BossCharacterId");
            }
        }
        
        private string _BossCharacterId;
        
        partial void OnBossCharacterIdChanging(string value);
        
        partial void OnBossCharacterIdChanged();
        
        public int Constitution {
            get {
                return this._Constitution;
            }
            set {
                this.OnConstitutionChanging(value);
                this._Constitution = value;
                this.OnConstitutionChanged();
                this.OnPropertyChanged("Constitution");
            }
        }
        
        private int _Constitution;
        
        partial void OnConstitutionChanging(int value);
        
        partial void OnConstitutionChanged();
        
        public string Creator {
            get {
                return this._Creator;
            }
            set {
                this.OnCreatorChanging(value);
                this._Creator = value;
                this.OnCreatorChanged();
                this.OnPropertyChanged("Creator");
            }
        }
        
        private string _Creator;
        
        partial void OnCreatorChanging(string value);
        
        partial void OnCreatorChanged();
        
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.OnDescriptionChanging(value);
                this._Description = value;
                this.OnDescriptionChanged();
                this.OnPropertyChanged("Description");
            }
        }
        
        private string _Description;
        
        partial void OnDescriptionChanging(string value);
        
        partial void OnDescriptionChanged();
        
        public int Dexterity {
            get {
                return this._Dexterity;
            }
            set {
                this.OnDexterityChanging(value);
                this._Dexterity = value;
                this.OnDexterityChanged();
                this.OnPropertyChanged("Dexterity");
            }
        }
        
        private int _Dexterity;
        
        partial void OnDexterityChanging(int value);
        
        partial void OnDexterityChanged();
        
        /// <summary>
        /// Each equipment slot is a separate text field. Setting one slot leaves the others
        /// unchanged, and no item lookup happens here.
        /// </summary>
        public string EquipLeft {
            get {
                return this._EquipLeft;
            }
            set {
                this.OnEquipLeftChanging(value);
                this._EquipLeft = value;
                this.OnEquipLeftChanged();
                this.OnPropertyChanged("EquipLeft");
            }
        }
        
        private string _EquipLeft;
        
        partial void OnEquipLeftChanging(string value);
        
        partial void OnEquipLeftChanged();
        
        public string EquipProtective {
            get {
                return this._EquipProtective;
            }
            set {
                this.OnEquipProtectiveChanging(value);
                this._EquipProtective = value;
                this.OnEquipProtectiveChanged();
                this.OnPropertyChanged("EquipProtective");
            }
        }
        
        private string _EquipProtective;
        
        partial void OnEquipProtectiveChanging(string value);
        
        partial void OnEquipProtectiveChanged();
        
        /// <summary>
        /// The numbered slots are distinct properties, each with its own hooks and event name.
        /// </summary>
        public string EquipProtective2 {
            get {
                return this._EquipProtective2;
            }
            set {
                this.OnEquipProtective2Changing(value);
                this._EquipProtective2 = value;
                this.OnEquipProtective2Changed();
                this.OnPropertyChanged("EquipProtective2");
            }
        }
        
        private string _EquipProtective2;
        
        partial void OnEquipProtective2Changing(string value);
        
        partial void OnEquipProtective2Changed();
        
        public string EquipProtective3 {
            get {
                return this._EquipProtective3;
            }
            set {
                this.OnEquipProtective3Changing(value);
                this._EquipProtective3 = value;
                this.OnEquipProtective3Changed();
                this.OnPropertyChanged("EquipProtective3");
            }
        }
        
        private string _EquipProtective3;
        
        partial void OnEquipProtective3Changing(string value);
        
        partial void OnEquipProtective3Changed();
        
        public string EquipRight {
            get {
                return this._EquipRight;
            }
            set {
                this.OnEquipRightChanging(value);
                this._EquipRight = value;
                this.OnEquipRightChanged();
                this.OnPropertyChanged("EquipRight");
            }
        }
        
        private string _EquipRight;
        
        partial void OnEquipRightChanging(string value);
        
        partial void OnEquipRightChanged();
        
        public string EquipSub {
            get {
                return this._EquipSub;
            }
            set {
                this.OnEquipSubChanging(value);
                this._EquipSub = value;
                this.OnEquipSubChanged();
                this.OnPropertyChanged("EquipSub");
            }
        }
        
        private string _EquipSub;
        
        partial void OnEquipSubChanging(string value);
        
        partial void OnEquipSubChanged();
        
        /// <summary>
        /// Like the other Equip fields, stored as given with no check against the other slots.
        /// </summary>
        public string EquipSub2 {
            get {
                return this._EquipSub2;
            }
            set {
                this.OnEquipSub2Changing(value);
                this._EquipSub2 = value;
                this.OnEquipSub2Changed();
                this.OnPropertyChanged("EquipSub2");
            }
        }
        
        private string _EquipSub2;
        
        partial void OnEquipSub2Changing(string value);
        
        partial void OnEquipSub2Changed();
        
        public string EquipSub3 {
            get {
                return this._EquipSub3;
            }
            set {
                this.OnEquipSub3Changing(value);
                this._EquipSub3 = value;
                this.OnEquipSub3Changed();
                this.OnPropertyChanged("EquipSub3");
            }
        }
        
        private string _EquipSub3;
        
        partial void OnEquipSub3Changing(string value);
        
        partial void OnEquipSub3Changed();
        
        public string FaceImage {
            get {
                return this._FaceImage;
            }
            set {
                this.OnFaceImageChanging(value);
                this._FaceImage = value;
                this.OnFaceImageChanged();
                this.OnPropertyChanged("FaceImage");
            }
        }
        
        private string _FaceImage;
        
        partial void OnFaceImageChanging(string value);
        
        partial void OnFaceImageChanged();
        
        /// <summary>
        /// The key for CharacterBase, used by the client to identify the character record.
        /// </summary>
        public string Id {
            get {
                return this._Id;
            }
            set {
                this.OnIdChanging(value);
                this._Id = value;
                this.OnIdChanged();
                this.OnPropertyChanged("Id");
            }
        }
        
        private string _Id;
        
        partial void OnIdChanging(string value);
        
        partial void OnIdChanged();
        
        public string Illustrator {
            get {
                return this._Illustrator;
            }
            set {
                this.OnIllustratorChanging(value);
                this._Illustrator = value;
                this.OnIllustratorChanged();
                this.OnPropertyChanged("Illustrator");
            }
        }
        
        private string _Illustrator;
        
        partial void OnIllustratorChanging(string value);
        
        partial void OnIllustratorChanged();
        
        public string Image {
            get {
                return this._Image;
            }
            set {
                this.OnImageChanging(value);
                this._Image = value;
                this.OnImageChanged();
                this.OnPropertyChanged("Image");
            }
        }
        
        private string _Image;
        
        partial void OnImageChanging(string value);
        
        partial void OnImageChanged();
        
        public int Intelligence {
            get {
                return this._Intelligence;
            }
            set {
                this.OnIntelligenceChanging(value);
                this._Intelligence = value;
                this.OnIntelligenceChanged();
                this.OnPropertyChanged("Intelligence");
            }
        }
        
        private int _Intelligence;
        
        partial void OnIntelligenceChanging(int value);
        
        partial void OnIntelligenceChanged();
        
        /// <summary>
        /// Defaults to false for a new object. This setter runs the same hook and event sequence as
        /// the rest.
        /// </summary>
        public bool IsPlayerCharacter {
            get {
                return this._IsPlayerCharacter;
            }
            set {
                this.OnIsPlayerCharacterChanging(value);
                this._IsPlayerCharacter = value;
                this.OnIsPlayerCharacterChanged();
                this.OnPropertyChanged("IsPlayerCharacter");
            }
        }
        
        private bool _IsPlayerCharacter;
        
        partial void OnIsPlayerCharacterChanging(bool value);
        
        partial void OnIsPlayerCharacterChanged();
        
        public bool IsSharable {
            get {
                return this._IsSharable;
            }
            set {
                this.OnIsSharableChanging(value);
                this._IsSharable = value;
                this.OnIsSharableChanged();
                this.OnPropertyChanged("IsSharable");
            }
        }
        
        private bool _IsSharable;
        
        partial void OnIsSharableChanging(bool value);
        
        partial void OnIsSharableChanged();
        
        /// <summary>
        /// This Level belongs to the character and is separate from the Level on each
        /// CharacterSkill entry.
        /// </summary>
        public int Level {
            get {
                return this._Level;
            }
            set {
                this.OnLevelChanging(value);
                this._Level = value;
                this.OnLevelChanged();
                this.OnPropertyChanged("Level");
            }
        }
        
        private int _Level;
        
        partial void OnLevelChanging(int value);
        
        partial void OnLevelChanged();
        
        public string Message {
            get {
                return this._Message;
            }
            set {
                this.OnMessageChanging(value);
                this._Message = value;
                this.OnMessageChanged();
                this.OnPropertyChanged("Message");
            }
        }
        
        private string _Message;
        
        partial void OnMessageChanging(string value);
        
        partial void OnMessageChanged();
        
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.OnNameChanging(value);
                this._Name = value;
                this.OnNameChanged();
                this.OnPropertyChanged("Name");
            }
        }
        
        private string _Name;
        
        partial void OnNameChanging(string value);
        
        partial void OnNameChanged();
        
        /// <summary>
        /// A text reference like BossCharacterId. It is not resolved here.
        /// </summary>
        public string RareCharacterId {
            get {
                return this._RareCharacterId;
            }
            set {
                this.OnRareCharacterIdChanging(value);
                this._RareCharacterId = value;
                this.OnRareCharacterIdChanged();
                this.OnPropertyChanged("RareCharacterId");
            }
        }
        
        private string _RareCharacterId;
        
        partial void OnRareCharacterIdChanging(string value);
        
        partial void OnRareCharacterIdChanged();
        
        /// <summary>
        /// Raw text stored without interpretation.
        /// </summary>
        public string Revision {
            get {
                return this._Revision;
            }
            set {
                this.OnRevisionChanging(value);
                this._Revision = value;
                this.OnRevisionChanged();
                this.OnPropertyChanged("Revision");
            }
        }
        
        private string _Revision;
        
        partial void OnRevisionChanging(string value);
        
        partial void OnRevisionChanged();
        
        public string Room {
            get {
                return this._Room;
            }
            set {
                this.OnRoomChanging(value);
                this._Room = value;
                this.OnRoomChanged();
                this.OnPropertyChanged("Room");
            }
        }
        
        private string _Room;
        
        partial void OnRoomChanging(string value);
        
        partial void OnRoomChanged();
        
        public int Sense {
            get {
                return this._Sense;
            }
            set {
                this.OnSenseChanging(value);
                this._Sense = value;
                this.OnSenseChanged();
                this.OnPropertyChanged("Sense");
            }
        }
        
        private int _Sense;
        
        partial void OnSenseChanging(int value);
        
        partial void OnSenseChanged();
        
        /// <summary>
        /// Nullable bool, so the field has three states: true, false and null. Code reading it has
        /// to handle null separately.
        /// </summary>
        public global::System.Nullable<bool> Sex {
            get {
                return this._Sex;
            }
            set {
                this.OnSexChanging(value);
                this._Sex = value;
                this.OnSexChanged();
                this.OnPropertyChanged("Sex");
            }
        }
        
        private global::System.Nullable<bool> _Sex;
        
        partial void OnSexChanging(global::System.Nullable<bool> value);
        
        partial void OnSexChanged();
        
        /// <summary>
        /// An int with default 0. This class gives no value a special meaning.
        /// </summary>
        public int Side {
            get {
                return this._Side;
            }
            set {
                this.OnSideChanging(value);
                this._Side = value;
                this.OnSideChanged();
                this.OnPropertyChanged("Side");
            }
        }
        
        private int _Side;
        
        partial void OnSideChanging(int value);
        
        partial void OnSideChanged();
        
        public int Strength {
            get {
                return this._Strength;
            }
            set {
                this.OnStrengthChanging(value);
                this._Strength = value;
                this.OnStrengthChanged();
                this.OnPropertyChanged("Strength");
            }
        }
        
        private int _Strength;
        
        partial void OnStrengthChanging(int value);
        
        partial void OnStrengthChanged();
        
        public int Type {
            get {
                return this._Type;
            }
            set {
                this.OnTypeChanging(value);
                this._Type = value;
                this.OnTypeChanged();
                this.OnPropertyChanged("Type");
            }
        }
        
        private int _Type;
        
        partial void OnTypeChanging(int value);
        
        partial void OnTypeChanged();
        
        /// <summary>
        /// The CharacterSkill entries attached to this character. As with Scenario.Review, the
        /// setter skips the Changing and Changed hooks.
        /// </summary>
        public global::System.Collections.ObjectModel.Collection<CharacterSkill> CharacterSkill {
            get {
                return this._CharacterSkill;
            }
            set {
                // Assigning null replaces the empty collection. Later readers must then handle
                // null.
                this._CharacterSkill = value;
                this.OnPropertyChanged("CharacterSkill");
            }
        }
        
        /// <summary>
        /// Initialized empty, so a new CharacterBase can take Add calls straight away.
        /// </summary>
        private global::System.Collections.ObjectModel.Collection<CharacterSkill> _CharacterSkill = new global::System.Collections.ObjectModel.Collection<CharacterSkill>();
        
        /// <summary>
        /// This event is not raised when items are added to or removed from CharacterSkill, only
        /// when a property is assigned.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// CharacterBase routes every setter, including the collection setter, through this method.
        /// </summary>
        protected virtual void OnPropertyChanged(string property) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    [global::System.Data.Services.Common.EntitySetAttribute("CharacterSkill")]
    [global::System.Data.Services.Common.DataServiceKeyAttribute("Id")]
    public partial class CharacterSkill : global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// A raw string stored per CharacterSkill entry, separate from any Effect field on Skill.
        /// </summary>
        public string Effect {
            get {
                return this._Effect;
            }
            set {
                this.OnEffectChanging(value);
                this._Effect = value;
                this.OnEffectChanged();
                this.OnPropertyChanged("Effect");
            }
        }
        
        private string _Effect;
        
        partial void OnEffectChanging(string value);
        
        partial void OnEffectChanged();
        
        /// <summary>
        /// The key for CharacterSkill, as named by the DataServiceKey attribute on the class.
        /// </summary>
        public string Id {
            get {
                return this._Id;
            }
            set {
                this.OnIdChanging(value);
                this._Id = value;
                this.OnIdChanged();
                this.OnPropertyChanged("Id");
            }
        }
        
        private string _Id;
        
        partial void OnIdChanging(string value);
        
        partial void OnIdChanged();
        
        /// <summary>
        /// An int with no check against any MaxLevel value. This setter runs the usual hook
        /// sequence.
        /// </summary>
        public int Level {
            get {
                return this._Level;
            }
            set {
                this.OnLevelChanging(value);
                this._Level = value;
                this.OnLevelChanged();
                this.OnPropertyChanged("Level");
            }
        }
        
        private int _Level;
        
        partial void OnLevelChanging(int value);
        
        partial void OnLevelChanged();
        
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.OnNameChanging(value);
                this._Name = value;
                this.OnNameChanged();
                this.OnPropertyChanged("Name");
            }
        }
        
        private string _Name;
        
        partial void OnNameChanging(string value);
        
        partial void OnNameChanged();
        
        /// <summary>
        /// A single related Skill. Unlike the collection properties, this reference setter runs the
        /// Changing and Changed hooks as well as the event.
        /// </summary>
        public Skill Skill {
            get {
                return this._Skill;
            }
            set {
                // The hook receives the new Skill object, which may be null, before it replaces
                // the current one.
                this.OnSkillChanging(value);
                this._Skill = value;
                this.OnSkillChanged();
                this.OnPropertyChanged("Skill");
            }
        }
        
        /// <summary>
        /// Null for a new CharacterSkill until a Skill is assigned. Readers must check it before
        /// using it.
        /// </summary>
        private Skill _Skill;
        
        partial void OnSkillChanging(Skill value);
        
        partial void OnSkillChanged();
        
        /// <summary>
        /// Raised for each of this class's five properties, including the Skill reference.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual, so a derived class can intercept every CharacterSkill notification.
        /// </summary>
        protected virtual void OnPropertyChanged(string property) {
            // Guarded by the null check, so a CharacterSkill with no listeners never throws when a
            // property is set.
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
    }
}
