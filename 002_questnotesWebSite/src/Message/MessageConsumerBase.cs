/*
 * Defines the base types for message consumers. An untyped base requires Invoke and SetData. The
 * generic subclass keeps the received data as a typed Message for Invoke to use.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon.Message;
using QuestNotesCommon.Interface;

namespace questnotesWebSite.Message
{
    public abstract class MessageConsumerBase : IConsumer
    {
        //継承したメソッド-----------------------------------------------------

        public abstract void Invoke();

        public abstract void SetData(Object data);
    }

    /// <summary>
    /// T is limited to MessageBase, and subclasses read the received data through Message.
    /// </summary>
    public abstract class MessageConsumerBase<T> : MessageConsumerBase where T : MessageBase
    {
        //プロパティ----------------------------------------------------------

        public T Message { get; set; }

        public override void SetData(Object data)
        {
            // The "as" cast leaves Message null when data is null or is not a T, and no exception
            // is raised.
            this.Message = data as T;
        }

    }
}
