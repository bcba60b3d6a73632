/*
 * Defines the abstract base for event commands, which are stored as XML and run by an
 * EventInvoker. Each instance gets a new GUID as its Id. Invoke creates a fresh
 * TaskCompletionSource and resolves the notifier character id, then returns the task that a
 * derived command completes. Break completes that task with false. CloneExtend deep-copies a
 * command by a serialization round trip and, by default, gives the copy a new Id.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Serialization;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Interface;
using questnotesWebSite.Data;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command
{
    // XmlSerializer can only write or read a derived command held through a BaseCommand reference
    // if its type is listed here, so each new command class needs its own XmlInclude entry.
    [XmlInclude(typeof(CheckCommand))]
    [XmlInclude(typeof(IfCommand))]
    [XmlInclude(typeof(MessageCommand))]
    [XmlInclude(typeof(MoveCommand))]
    [XmlInclude(typeof(NavigateCommand))]
    [XmlInclude(typeof(VariableCommand))]
    [XmlInclude(typeof(TextControlCommand))]
    [XmlInclude(typeof(VariableSpecialCommand))]
    [XmlInclude(typeof(WaitCommand))]
    [XmlInclude(typeof(QuestStateCommand))]
    [XmlInclude(typeof(ImageControlCommand))]
    [XmlInclude(typeof(XAMLControlCommand))]
    [XmlInclude(typeof(ControlCommandBase))]
    [XmlInclude(typeof(WindowCommand))]
    [XmlInclude(typeof(EventSyncCommand))]
    [XmlInclude(typeof(SystemControlCommand))]
    [XmlInclude(typeof(ButtonControlCommand))]
    [XmlInclude(typeof(ChangeVisibilityCommand))]
    [XmlInclude(typeof(EventSenderCommand))]
    [XmlInclude(typeof(ShopCommand))]
    [XmlInclude(typeof(VariableCollectionCommand))]
    [XmlInclude(typeof(CharacterRefreshCommand))]
    [XmlInclude(typeof(ClassCommand))]
    [XmlInclude(typeof(SceneCommand))]
    [XmlInclude(typeof(LoopCommand))]
    [XmlInclude(typeof(FocusCommand))]
    [XmlInclude(typeof(StopCommand))]
    [XmlInclude(typeof(MoneyCommand))]
    [XmlInclude(typeof(EventOperationCommand))]
    [XmlInclude(typeof(ChangeObjectPropertyCommand))]
    [XmlInclude(typeof(PartyCommand))]
    [XmlInclude(typeof(CharacterAIChangeCommand))]
    [XmlInclude(typeof(DisableCommand))]
    [XmlInclude(typeof(AnimationCommand))]
    [XmlInclude(typeof(HomePointCommand))]
    [XmlInclude(typeof(ItemCommand))]
    [XmlInclude(typeof(BoardEffectCommand))]
    [XmlInclude(typeof(BackgroundCommand))]
    [XmlInclude(typeof(SoundCommand))]
    [XmlInclude(typeof(DeleteObjectCommand))]
    [XmlInclude(typeof(CreateTipObjectCommand))]
    [XmlInclude(typeof(CreateObjectCommand))]
    [XmlInclude(typeof(SkillCommand))]
    [XmlInclude(typeof(CharacterEquipCommand))]
    [XmlInclude(typeof(LoadDataCommand))]
    [XmlInclude(typeof(EventIvokeCommand))]
    [XmlInclude(typeof(DeleteTipObjectCommand))]
    public abstract class BaseCommand : questnotesWebSite.Interface.ICommandData, questnotesWebSite.Interface.ICommandSupportObject, ISerializedCloneable
    {
        //プロパティ----------------------------------------------------------

        public string Id { get; set; }

        // The text comes from the subclass's Header attribute through localization. It is computed
        // rather than stored, so it is excluded from XML.
        [XmlIgnore]
        public string Name
        {
            get
            {
                return LocalizableAttribute.GetText<HeaderAttribute>(this);
            }
        }

        // Returns the subclass's ToString override, so each command controls its own display line.
        [XmlIgnore]
        public string Header
        {
            get
            {
                return ToString();
            }
        }

        // Defaults to false, and subclasses that accept a character id override it.
        [XmlIgnore]
        public virtual bool HasCharacterIdOption
        {
            get
            {
                return false;
            }
        }

        // Defaults to Own for commands that do not override it.
        [XmlIgnore]
        public virtual CommandInvokeType CommandInvokerType
        {
            get
            {
                return CommandInvokeType.Own;
            }
        }

        // Serialized raw text that may hold special text. Invoke expands it into
        // ReplacedServiceNotifierCharacterId.
        public string ServiceNotifierCharacterId { get; set; }

        // A runtime-only result of expanding ServiceNotifierCharacterId, reset on every Invoke.
        [XmlIgnore]
        public string ReplacedServiceNotifierCharacterId { get; set; }

        // Stays null until the first Invoke, so Break and any derived completion need Invoke to
        // have run first.
        [XmlIgnore]
        public TaskCompletionSource<bool> TaskSource { get; set; }

        //継承したメソッド--------------------------------------------

        public virtual Task<bool> Invoke(EventInvoker eventInvoker)
        {
            // A new source on each call keeps a task from an earlier run from being reused.
            // Overrides call base.Invoke first and then complete this source.
            TaskSource = new TaskCompletionSource<bool>();
            ReplacedServiceNotifierCharacterId = TextUtility.ReplaceAllSpecialText(ServiceNotifierCharacterId, eventInvoker);
            return TaskSource.Task;
        }

        // By default a background run is the same as a normal Invoke.
        public virtual Task<bool> InvokeAsBackground(EventInvoker eventInvoker)
        {
            return Invoke(eventInvoker);
        }

        // An empty hook that subclasses may override to continue with a chosen value.
        public virtual void CallNext(string value)
        {
        }

        // TrySetResult does not throw if the task has already completed, so a late Break is
        // ignored.
        public virtual void Break()
        {
            TaskSource.TrySetResult(false);
        }

        //コンストラクタ------------------------------

        public BaseCommand()
        {
            // XmlSerializer runs this constructor before it reads the XML, so a deserialized Id
            // replaces this GUID.
            Id = Guid.NewGuid().ToString();
            // Starts as an empty string rather than null, so the serialized value is never null.
            ServiceNotifierCharacterId = "";
        }

        // Copies through serialization, so XmlIgnore members such as TaskSource are not carried
        // over. With isNewId false, the copy keeps the same Id as the source.
        public BaseCommand CloneExtend(bool isNewId = true)
        {
            BaseCommand command = SerializeClonableExtend.Clone<BaseCommand>(this);
            if (isNewId)
            {
                command.Id = Guid.NewGuid().ToString();
            }
            return command;
        }

        // An empty hook for subclasses to override.
        public virtual void OnChangedProcessMode()
        {
        }
    }
}
