/*
 * Defines an event command that asks the server to change the items a character holds. Invoke runs
 * the base step, hands Run to the dispatcher helper and returns TaskSource.Task. Run first checks
 * eventInvoker.IsNeedNotify. When that holds, it expands special text in the character and item
 * IDs and has a worker send an ItemMessage carrying those IDs and Type through
 * UserDataManager.QuestNotesClient. The task is then completed with true in both cases.
 */
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using QuestNotesCommon.Message;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command {
	/// <summary>
    /// アイテム所持変更用のイベントコマンドです。
    /// </summary>
	[Header("アイテムの操作")]
	[Description("所持アイテムを変更します。")]
	[EditableControl(typeof(ItemCommandControl))]
	public class ItemCommand : BaseCommand {
		public override CommandInvokeType CommandInvokerType {
			get {
				return CommandInvokeType.OwnWithQuest;
			}
		}
		private bool _IsLocal;
		public bool IsLocal {
			get { return _IsLocal; }
			set { _IsLocal = value; }
		}

        private ItemMessageType _Type;
        [Header("タイプ")]
        [Description("アイテム操作の種類を選択します。。")]
        public ItemMessageType Type {
            get { return _Type; }
            set { _Type = value; }
        }

        private string _TargetCharacterId;
        /// <summary>
        /// アイテム所持を操作するキャラクターID
        /// </summary>
        [Header("キャラクターID")]
        [CommandControlMember(CommandControlMemberType.文字列)]
        [Description("所持アイテムを操作するキャラクターのIDを指定します。")]
        public string TargetCharacterId {
            get { return _TargetCharacterId; }
            set { _TargetCharacterId = value; }
        }

        private string _ItemId;
        /// <summary>
        /// 操作するアイテムID
        /// </summary>
        [Header("アイテム")]
        [CommandControlMember(CommandControlMemberType.文字列)]
        [Description("操作するアイテムを選択します。")]
        public string ItemId {
            get { return _ItemId; }
            set { _ItemId = value; }
        }

        public ItemCommand() {
            ItemId = "";
            Type = ItemMessageType.Get;
            TargetCharacterId = "";
			IsLocal = true;
        }

        public override System.Threading.Tasks.Task<bool> Invoke( EventInvoker eventInvoker ) {
            base.Invoke( eventInvoker );
			AsyncUtility.DispatcherBeginInvoke<EventInvoker>( Run, eventInvoker );
			return TaskSource.Task;
		}

		private void Run( EventInvoker eventInvoker ) {
			if ( eventInvoker.IsNeedNotify( this ) ) {
				// Both IDs are expanded here, before the worker delegate is created, so the
				// delegate captures the finished strings. Type, by contrast, is read from this
				// only when the delegate runs.
				string replacedTargetCharacterId = TextUtility.ReplaceAllSpecialText( this.TargetCharacterId, eventInvoker );
				string replacedItemId = TextUtility.ReplaceAllSpecialText( this.ItemId, eventInvoker );

				AsyncUtility.InvokeByWorker( delegate {
					QuestNotesCommon.Message.ItemMessage message = new QuestNotesCommon.Message.ItemMessage();
					message.ItemMessageType = this.Type;
					message.CharacterItemId = replacedItemId;
					message.TargetCharacterId = replacedTargetCharacterId;
					UserDataManager.QuestNotesClient.SendMessage( message, false );
				} );
			}

			// This is reached whether or not IsNeedNotify held, so a true result does not mean a
			// message was sent, and it says nothing about whether the send succeeded.
			TaskSource.TrySetResult( true );
		}

        /// <summary>
        /// Example: Name "X", ItemId "i1" and Type Get give "[X] アイテムID:i1 操作：Get", since the enum
        /// prints its member name.
        /// </summary>
        public override string ToString() {
            return string.Format("[{0}] アイテムID:{1} 操作：{2}", Name, ItemId, Type);
        }
	}
}
