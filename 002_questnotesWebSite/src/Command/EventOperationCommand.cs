/*
 * Lets an event break or continue its invoker. Invoke queues Run on the dispatcher. Run calls
 * Break or Continue on the given invoker, based on Type, which defaults to Break.
 * CommandInvokerType always reports None for this command.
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
using QuestNotesCommon.Attribute;      
using questnotesWebSite.Controls.CommandControl;
using System.Threading.Tasks;

namespace questnotesWebSite.Command
{
	[Header( "イベントの操作" )]
	[Description( "イベントの継続や中断を行います。" )]
	[EditableControl( typeof( EventOperationCommandControl ) )]
	public class EventOperationCommand : BaseCommand
	{
		public override CommandInvokeType CommandInvokerType
		{
			get{return CommandInvokeType.None;}
		}

		[Header("タイプ")]
		[Description( "イベント操作のタイプを選択します。" )]
		public EventOperationType Type { get; set; }

		public EventOperationCommand()
		{
			this.Type = EventOperationType.Break;
		}


		public override Task<Boolean> Invoke( Data.EventInvoker eventInvoker )
		{
			base.Invoke( eventInvoker );

			AsyncUtility.DispatcherBeginInvoke<EventInvoker>( this.Run, eventInvoker );

			return null;
		}

		/// <summary>
		/// Runs on the dispatcher. Any Type other than Break or Continue leaves the invoker
		/// untouched.
		/// </summary>
		private void Run(EventInvoker eventInvoker)
		{
			if( this.Type == EventOperationType.Break )
			{
				eventInvoker.Break();
			}
			else if( this.Type == EventOperationType.Continue )
			{
				eventInvoker.Continue();
			}
		}

		/// <summary>
		/// The text shows the command name and the operation type.
		/// </summary>
		public override string ToString()
		{
			return string.Format( "[{0}] {1} ", this.Name, this.Type );
		}
	}
}
