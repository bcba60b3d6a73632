/*
 * An event definition made of an Id and a Name, shown as "Id:Name", a list of commands and nested
 * child events. The Id and Name setters raise change notifications for themselves and for Header,
 * since Header is computed from both. CloneExtend makes a copy through serialization, then gives
 * every command in the copy, including those in nested child events, a new GUID id. CheckData is a
 * separate holder that pairs a value with a HitResult.
 */
using questnotesWebSite.Command;
using questnotesWebSite.ServiceReference1;
using QuestNotesCommon.Action;
using QuestNotesCommon.Interface;
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace questnotesWebSite.Data
{
    public class EventData : StructuralObject, ISerializedCloneable
    {
        private string id;
        private string name;


        private ObservableCollection<BaseCommand> commandList;
       
        private ObservableCollection<EventData> childEvents;

        

        public string Header
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Returns Id as a number, or 0 when it does not parse: "12" gives 12, "abc" gives 0.
        /// </summary>
        public int IdInt
        {
            get
            {
                int id = 0;
                int.TryParse(Id, out id);
                return id;
            }
        }


        public string Id
        {
            get { return id; }
            set
            {
                // This compares references, not string contents, so assigning an equal string held
                // in another instance still raises both notifications.
                if (!object.ReferenceEquals(Id, value))
                {
                    id = value;
                    RaisePropertyChanged("Id");
                    RaisePropertyChanged("Header");
                }

            }
        }

        public string Name
        {
            get { return name; }
            set
            {
                if (!object.ReferenceEquals(Name, value))
                {

                    name = value;

                    RaisePropertyChanged("Name");
                    RaisePropertyChanged("Header");
                }
            }
        }

        public ObservableCollection<BaseCommand> CommandList
        {
            get { return this.commandList; }
            set { this.commandList = value; }
        }

        public ObservableCollection<EventData> ChildEvent
        {
            get { return this.childEvents; }
            set { this.childEvents = value; }
        }

        public EventData()
        {
            this.Id = "0";
            this.Name = "";
            this.CommandList = new ObservableCollection<BaseCommand>();
            this.ChildEvent = new ObservableCollection<EventData>();
        }

        public override string ToString()
        {
            return Id + ":" + Name;
        }


        public EventData CloneExtend()
        {
            var cloneEvent = SerializeClonableExtend.Clone(this);

            recurrenceCloneChild(cloneEvent);



            return cloneEvent;
        }

        /// <summary>
        /// Only command Ids are replaced, so the copy's commands no longer share ids with the
        /// source; event Ids stay as copied. The recursion goes as deep as the child events are
        /// nested.
        /// </summary>
        private void recurrenceCloneChild(EventData eventData)
        {
            foreach (var item in eventData.CommandList)
            {
                item.Id = Guid.NewGuid().ToString();
            }
            
            foreach (var item in eventData.ChildEvent)
            {
                recurrenceCloneChild(item);
            }
        }
    }

    public class CheckData
    {
        private int value;
        private HitResult hitResult;

        public int Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public HitResult HitResult
        {
            get { return this.hitResult; }
            set { this.hitResult = value; }
        }

        public CheckData()
        {
        }
    }
}
