/*
 * Starts another event from inside a running one. Invoke queues Run on the dispatcher and hands
 * back the TaskSource task, which Run or LoadEventAsync later completes. Run builds a child
 * EventInvoker and takes its type and background flag either from the caller or from this command.
 * It expands special text in the target, argument and return ids, then takes one of four paths:
 * send a party or board notice through the service, load the event locally from the top of the
 * tree, send a personal call for another character, or run the event locally. ToString finds the
 * event's display name in the scenario or board event list.
 */
using System;                                              
using questnotesWebSite.Attribute;                         
using questnotesWebSite.Data;                              
using questnotesWebSite.ServiceReference1;                 
using System.Windows;                                      
using System.Windows.Media.Animation;                      
using System.Windows.Controls;                             
using System.Windows.Controls.Primitives;                 
using System.Windows.Documents;                            
using System.Windows.Markup;                               
using questnotesWebSite.Controls;                          
using questnotesWebSite.Enums;                             
using questnotesWebSite.Manager;                           
using questnotesWebSite.Utility;                           
using System.Linq;                                         
using QuestNotesCommon.Attribute;           
using questnotesWebSite.Controls.CommandControl;
using System.Windows.Browser;
using System.Threading.Tasks;

namespace questnotesWebSite.Command
{
	[Header( "イベントの呼び出し" )]
	[Description( "イベントを呼び出します。" )]
	[EditableControl( typeof( EventIvokeCommandControl ) )]
	public class EventIvokeCommand : BaseCommand
	{
		/// <summary>
		/// Holds the invoker that ran this command, so LoadEventAsync can cancel it when the child
		/// event's load reports it did not complete.
		/// </summary>
		EventInvoker invoker;

		/// <summary>
		/// An EventId that starts with "http" reports None; any other id reports Own.
		/// </summary>
		public override CommandInvokeType CommandInvokerType
		{
			get
			{
				if( this.EventId.StartsWith( "http" ) )
				{
					return CommandInvokeType.None;
				}
				else
				{
					return CommandInvokeType.Own;
				}
			}
		}

		[Header("タイプ")]
		[Description("実行するイベントの種類を設定します。")]
		public EventInvokerType InvokerType { get; set; }


		[Header("イベントID")]
		[Description( "呼び出すイベントのIDを指定します。" )]
		[CommandControlMember(CommandControlMemberType.None)]
		public string EventId { get; set; }

		[Header("引数")]
		[Description( "呼び出すイベントに与える引数を設定します。" )]
		[CommandControlMember( CommandControlMemberType.None )]
		public string ArgumentVariableId { get; set; }

		[Header("戻り値")]
		[Description( "戻り値を設定します。" )]
		[CommandControlMember( CommandControlMemberType.None )]
		public string ReturnValueVariableId { get; set; }

		[Header("キャラクターID")]
		[Description( "イベントが実行されるキャラクターのIDを指定します。" )]
		[CommandControlMember( CommandControlMemberType.None )]
		public string TargetCharacterId { get; set; }


		[Header( "バックグラウンド" )]
		[Description( "バックグランドイベントかを指定します。" )]
		[CommandControlMember(CommandControlMemberType.None)]
		public bool IsBackground { get; set; }

		/// <summary>
		/// Every string starts out empty rather than null, because EventId.StartsWith in
		/// CommandInvokerType and ToString would throw on null.
		/// </summary>
		public EventIvokeCommand()
		{
			this.TargetCharacterId = "";
			this.ArgumentVariableId = "";
			this.ReturnValueVariableId = "";
			this.EventId = "";
			this.InvokerType = EventInvokerType.Inherit;
		}

		/// <summary>
		/// The returned task is not done when this method returns; it completes only when Run or
		/// LoadEventAsync calls TrySetResult on TaskSource.
		/// </summary>
		public override Task<Boolean> Invoke( Data.EventInvoker eventInvoker )
		{
			base.Invoke( eventInvoker );

			AsyncUtility.DispatcherBeginInvoke<EventInvoker>( this.Run, eventInvoker );

			return this.TaskSource.Task;
		}

		private void Run( EventInvoker eventInvoker )
		{
			this.invoker = eventInvoker;

			// The child invoker is built from the event id and the calling invoker; the steps
			// below only adjust its fields.
			EventInvoker newInvoker = new EventInvoker( this.EventId, eventInvoker );
			// With Inherit the child copies the caller's type and background flag; any other
			// setting uses this command's InvokerType and IsBackground instead.
			if( this.InvokerType == EventInvokerType.Inherit )
			{
				newInvoker.InvokerType = eventInvoker.InvokerType;
				newInvoker.IsBackground = eventInvoker.IsBackground;
			}
			else
			{
				newInvoker.InvokerType = this.InvokerType;
				newInvoker.IsBackground = this.IsBackground;
			}

			//ターゲット名をチェック
			string replacedTarget = TextUtility.ReplaceAllSpecialText( this.TargetCharacterId, eventInvoker );

			//引数をチェック
			string replacedArgument = TextUtility.ReplaceAllSpecialText( this.ArgumentVariableId, eventInvoker );
			// Argument and return ids are expanded against the calling invoker, not the child, so
			// special text resolves in the caller's context.
			newInvoker.Argument = replacedArgument;

			//戻り値設定
			string replacedRetrun = TextUtility.ReplaceAllSpecialText( this.ReturnValueVariableId, eventInvoker );
			newInvoker.ReturnValueVariableId = replacedRetrun;

			// The actor is looked up once and used by both the party and the board branch; only
			// the party branch checks that its Party is not null.
			Character character = ServiceDataManager.GetCharacter( eventInvoker.ActorCharacterId );

			//パーティへイベント通知を送る
			if ( this.InvokerType == EventInvokerType.Party && character.Party != null )
			{
				// While the party has not yet invoked the event, this client only sends the call
				// to the service and does not run it. Once the call comes back as an invoked party
				// event, the else branch runs it locally.
				if( character.Party.IsInvokedEvent == false )
				{
					//全員にイベント呼び出し通知
					if( eventInvoker.IsNeedNotify( this ) )
					{
						// The service call runs on a worker, with the actor's id and no target
						// character.
						AsyncUtility.InvokeByWorker(
						() =>
						{
							UserDataManager.QuestNotesClient.CharacterInvokeEventAsync(
								UserDataManager.UserToken, eventInvoker.ActorCharacterId, EventInvokerType.Party, null, this.EventId, replacedArgument, replacedRetrun, this.IsBackground );
						} );
					}

					// Background calls finish this command at once; foreground calls do not finish
					// it in this branch.
					if( this.IsBackground )
					{
						this.TaskSource.TrySetResult( true );
					}
				}
				else
				{
					//パーティーインベントの場合、イベントツリーの頂点から実行
					newInvoker.InvokerType = newInvoker.ParentInvoker.InvokerType;

					// The load is started with the parent invoker's type, and its task is not
					// awaited here.
					newInvoker.LoadEvent( true );

					if( this.IsBackground )
					{
						this.TaskSource.TrySetResult( true );
					}
				}
			}
			else if( this.InvokerType == EventInvokerType.Board )
			{
				// Uses the same pattern as the party branch, keyed on the board's IsInvokedEvent
				// flag; the notice carries the child's CharacterIdInvoke.
				if ( character.Board.IsInvokedEvent == false )
				{
					//全員にイベント呼び出し通知
					if( eventInvoker.IsNeedNotify( this ) )
					{
						AsyncUtility.InvokeByWorker(
						() =>
						{
							UserDataManager.QuestNotesClient.CharacterInvokeEventAsync(
								UserDataManager.UserToken, newInvoker.CharacterIdInvoke, EventInvokerType.Board, null, this.EventId, replacedArgument, replacedRetrun, this.IsBackground);
						} );
					}

					if( this.IsBackground )
					{
						this.TaskSource.TrySetResult( true );
					}
				}
				else
				{
					//パーティーインベントの場合、イベントツリーの頂点から実行
					newInvoker.InvokerType = newInvoker.ParentInvoker.InvokerType;

					newInvoker.LoadEvent( true );

					if( this.IsBackground )
					{
						this.TaskSource.TrySetResult( true );
					}
				}
			}
			else if( !string.IsNullOrEmpty( replacedTarget ) && replacedTarget != UserDataManager.UsingCharacter.Id && !CharacterUtility.IsRequireProxy( replacedTarget ) )
			{
				// This path is taken when the expanded target is a non-empty id that is not the
				// current character and needs no proxy. For example, a target that expands to
				// another player's character id is sent to the service as a Personal call, while
				// an empty target falls through to local execution.
				AsyncUtility.InvokeByWorker(
				() =>
				{
					UserDataManager.QuestNotesClient.CharacterInvokeEventAsync(
						UserDataManager.UserToken, newInvoker.CharacterIdInvoke, EventInvokerType.Personal, replacedTarget, this.EventId, replacedArgument, replacedRetrun, this.IsBackground );
				} );

				if( this.IsBackground )
				{
					this.TaskSource.TrySetResult( true );
				}
			}
			else
			{
				//アクターキャラクターを指定したキャラクターに変更
				if( !string.IsNullOrEmpty( replacedTarget ) && replacedTarget != UserDataManager.UsingCharacter.Id )
				{
					// If the target differs from the current character here, it needs a proxy, so
					// the event runs locally with that character as the actor.
					newInvoker.ActorCharacterId = replacedTarget;
				}

				// A background event started from a foreground caller is cut off from its parent
				// and loaded without waiting, and this command completes at once.
				if( this.IsBackground && eventInvoker.IsBackground == false )
				{
					newInvoker.ParentInvoker = null;
					newInvoker.LoadEvent( true );

					this.TaskSource.TrySetResult( true );
				}
				else
				{
					this.LoadEventAsync( newInvoker );
				}
			}
		}

		/// <summary>
		/// Awaits the child's load and then completes TaskSource. A false result cancels the
		/// calling invoker stored in the field.
		/// </summary>
		private async void LoadEventAsync( EventInvoker invoker )
		{
			try
			{
				Boolean isComplete = await invoker.LoadEvent( true );

				//イベントの非同期実行開始後に
				this.TaskSource.TrySetResult( true );

				//イベントを中断
				if( isComplete == false )
				{
					this.invoker.Cancel();
				}
			}
			catch( Exception e )
			{

			}
		}

		/// <summary>
		/// A "common:" prefix is removed up to the first colon and the id is looked up in the
		/// scenario events; otherwise the board events are searched, if a board is loaded. For
		/// example, "common:E01" is looked up as "E01", but the text still shows "common:E01:"
		/// followed by the event's name.
		/// </summary>
		public override string ToString()
		{
			//　common:　で始まった場合
			bool isCommonEvent = false;
			string eventId = this.EventId;

			if( eventId.StartsWith( "common:" ) )
			{
				isCommonEvent = true;

				eventId = eventId.Substring( eventId.IndexOf( ":" ) + 1 );
			}

			EventData eventData = null;

			if( isCommonEvent )
			{
				eventData = UserDataManager.ScenarioData.EventList.Where( p => p.Id == eventId ).FirstOrDefault();
			}
			else
			{
				if( UserDataManager.BoardData != null )
				{
					eventData = UserDataManager.BoardData.EventList.Where( p => p.Id == eventId ).FirstOrDefault();
				}
			}

			if( eventData != null )
			{
				return string.Format( "[{0}] イベントID：{1} タイプ：{2} ", this.Name, this.EventId + ":" + eventData.Name, this.InvokerType );
			}
			else
			{
				return string.Format( "[{0}] イベントID：{1} タイプ：{2} ", this.Name, this.EventId, this.InvokerType );
			}
		}

	}
}
