namespace questnotesWebSite.Data
{
    using QuestNotesCommon.Interface;
    using QuestNotesCommon.Model;
    using questnotesWebSite;
    using questnotesWebSite.Enums;
    using questnotesWebSite.Extend;
    using questnotesWebSite.Manager;
    using questnotesWebSite.ServiceReference1;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Xml.Serialization;

    /// <summary>
    /// Scenario content: skills, items, characters, boards, events, rewards and casts. The
    /// constructor fills every list, so none of them start out null.
    /// </summary>
    public class ScenarioData : DependencyObject, ISerializedCloneable
    {
        private ObservableCollection<Skill> alw;
        private ObservableCollection<Item> alx;
        private ObservableCollection<CharacterBase> aly;
        private ObservableCollection<BoardData> alz;
        private ObservableCollection<EventData> ama;
        private ObservableCollection<RewardData> amb;
        private int amc;
        private string amd;
        private string ame;
        private bool amf;
        private string amg;
        private List<CastData> amh;
        private bool ami;
        private string amj;

        public ScenarioData()
        {
            this.CastDataList = new List<CastData>();
            this.EventList = new ObservableCollection<EventData>();
            this.BoardDataList = new ObservableCollection<BoardData>();
            this.Skills = new ObservableCollection<Skill>();
            this.Items = new ObservableCollection<Item>();
            this.Characters = new ObservableCollection<CharacterBase>();
            this.RewardList = new ObservableCollection<RewardData>();
            // The default reward money for a new scenario is 50.
            this.RewardMoney = 50;
        }

        /// <summary>
        /// The board the user is currently on cannot be deleted. Any other board is removed only
        /// after the user confirms with OK.
        /// </summary>
        public void DeleteBoard(BoardData board)
        {
            NotifyChildWindow window;
            if (board != UserDataManager.BoardData)
            {
                window = new NotifyChildWindow();
                window.ButtonType = NotifyChildWindowButton.OKCancel;
                window.NotifyType = NotifyChildWindowType.Caution;
                window.Closed += (s, e) =>
                {
                    bool? dialogResult = window.DialogResult;
                    if (dialogResult.GetValueOrDefault() && dialogResult.HasValue)
                    {
                        // This removes the board from the global scenario in UserDataManager, not
                        // from this instance.
                        UserDataManager.ScenarioData.BoardDataList.Remove(board);
                    }
                };
                window.MessageContent = "ボードを削除してしまってもよろしいですか？";
                window.ShowDialog();
            }
            else
            {
                NotifyChildWindow.ShowDialog("参加しているボードは削除することができません。", NotifyChildWindowButton.OK, NotifyChildWindowType.Error, null);
            }
        }

        public string GetNewBoardId()
        {
            // The ID is the "board:" prefix plus the scenario ID plus a new GUID, with no
            // separator between the ID and the GUID.
            return ("board:" + this.Id + Guid.NewGuid().ToString());
        }

        public ObservableCollection<Skill> Skills
        {
            get
            {
                return this.alw;
            }
            set
            {
                this.alw = value;
            }
        }

        public ObservableCollection<Item> Items
        {
            get
            {
                return this.alx;
            }
            set
            {
                this.alx = value;
            }
        }

        public ObservableCollection<CharacterBase> Characters
        {
            get
            {
                return this.aly;
            }
            set
            {
                this.aly = value;
            }
        }

        public ObservableCollection<BoardData> BoardDataList
        {
            get
            {
                return this.alz;
            }
            set
            {
                this.alz = value;
            }
        }

        public ObservableCollection<EventData> EventList
        {
            get
            {
                return this.ama;
            }
            set
            {
                this.ama = value;
            }
        }

        public ObservableCollection<RewardData> RewardList
        {
            get
            {
                return this.amb;
            }
            set
            {
                this.amb = value;
            }
        }

        public int RewardMoney
        {
            get
            {
                return this.amc;
            }
            set
            {
                this.amc = value;
            }
        }

        public string Id
        {
            get
            {
                return this.amd;
            }
            set
            {
                this.amd = value;
            }
        }

        public string EntryBoardId
        {
            get
            {
                return this.ame;
            }
            set
            {
                this.ame = value;
            }
        }

        public bool IsOpen
        {
            get
            {
                return this.amf;
            }
            set
            {
                this.amf = value;
            }
        }

        public string Version
        {
            get
            {
                return this.amg;
            }
            set
            {
                this.amg = value;
            }
        }

        public List<CastData> CastDataList
        {
            get
            {
                return this.amh;
            }
            set
            {
                this.amh = value;
            }
        }

        /// <summary>
        /// This flag and BaseScenairoId are kept out of XML serialization, so they are not saved
        /// with the scenario.
        /// </summary>
        [XmlIgnore]
        public bool IsLocal
        {
            get
            {
                return this.ami;
            }
            set
            {
                this.ami = value;
            }
        }

        [XmlIgnore]
        public string BaseScenairoId
        {
            get
            {
                return this.amj;
            }
            set
            {
                this.amj = value;
            }
        }
    }
}
