/*
 * Defines an event command that moves the map view onto a character chosen by ID. Invoke runs the
 * base step, hands Run to AsyncUtility.DispatcherBeginInvoke and returns TaskSource.Task. Run
 * expands special text in the ID, fetches the character from ServiceDataManager, focuses the map
 * container on it and completes the task with true. InvokeAsBackground returns null instead of a
 * task.
 */
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command {
	/// <summary>
	/// オブジェクトをフォーカスさせるためのコマンドです。
	/// </summary>
	[Header("オブジェクトのフォーカス")]
	[Description("オブジェクトをフォーカスさせます。")]
	[EditableControl( typeof( SingleArgumentCommandControl ) )]
	public class FocusCommand : BaseCommand, Interface.ICommandRequireOperation {
		public override CommandInvokeType CommandInvokerType {
			get {
				return CommandInvokeType.None;
			}
		}

		private string _TargetCharacterId;
		/// <summary>
		/// フォーカスするオブジェクトのID
		/// </summary>
		[Header("対象ID")]
		[Description("フォーカスするオブジェクトのIDを指定します。")]
		[CommandControlMember(CommandControlMemberType.キャラクター )]
		public string TargetCharacterId {
			get { return _TargetCharacterId; }
			set { _TargetCharacterId = value; }
		}

		public FocusCommand() {
			TargetCharacterId = "";
		}

        public override string ToString() {
			return string.Format("[{0}] キャラクター：{1}", Name, TargetCharacterId);
        }

        /// <summary>
        /// The returned task finishes only when Run reaches TrySetResult, so an exception before
        /// that line leaves it incomplete.
        /// </summary>
        public override System.Threading.Tasks.Task<bool> Invoke( EventInvoker eventInvoker ) {
            base.Invoke( eventInvoker );
			AsyncUtility.DispatcherBeginInvoke( Run, eventInvoker );
            return TaskSource.Task;
        }

		public override System.Threading.Tasks.Task<bool> InvokeAsBackground( EventInvoker eventInvoker ) {
			return null;
		}

		private void Run( EventInvoker eventInvoker ) {
			// Special text is expanded on every run into a local copy, so the stored
			// TargetCharacterId keeps its placeholders for the next invocation.
			string replacedTargetCharacterId = TextUtility.ReplaceAllSpecialText( this.TargetCharacterId, eventInvoker );
			ServiceReference1.Character character = ServiceDataManager.GetCharacter( replacedTargetCharacterId );

            MainPage.GetMainViewControl().mapContainer1.FocusCharacter( character );
            TaskSource.TrySetResult( true );
		}
	}
}
