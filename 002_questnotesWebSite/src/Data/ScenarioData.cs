/*
 * Holds one scenario's content (skills, items, characters, boards, events, rewards and cast data)
 * along with its identity and status fields. It also offers board deletion with confirmation and
 * generation of new board ids. The constructor gives every collection an empty instance and sets
 * RewardMoney to 50, so a new scenario starts with no null lists. DeleteBoard removes from the
 * scenario held in UserDataManager.ScenarioData, not necessarily this instance, and refuses to
 * delete the board in UserDataManager.BoardData. IsLocal and BaseScenairoId carry XmlIgnore, so
 * XML serialization leaves them out.
 */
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

    public class ScenarioData : DependencyObject, ISerializedCloneable
    {
        private ObservableCollection<Skill> skills;
        private ObservableCollection<Item> items;
        private ObservableCollection<CharacterBase> characters;
        private ObservableCollection<BoardData> boardDataList;
        private ObservableCollection<EventData> eventList;
        private ObservableCollection<RewardData> rewardList;
        private int rewardMoney;
        private string id;
        private string entryBoardId;
        private bool isOpen;
        private string version;
        /// <summary>
        /// A plain List rather than an ObservableCollection, so changes to it raise no collection
        /// notifications.
        /// </summary>
        private List<CastData> castDataList;
        private bool isLocal;
        private string baseScenarioId;

        public ScenarioData()
        {
            this.CastDataList = new List<CastData>();
            this.EventList = new ObservableCollection<EventData>();
            this.BoardDataList = new ObservableCollection<BoardData>();
            this.Skills = new ObservableCollection<Skill>();
            this.Items = new ObservableCollection<Item>();
            this.Characters = new ObservableCollection<CharacterBase>();
            this.RewardList = new ObservableCollection<RewardData>();
            // Starting reward amount for a new scenario. Any value assigned later replaces it.
            this.RewardMoney = 50;
        }

        /// <summary>
        /// Asks for confirmation before removing. The removal happens later in the Closed handler,
        /// so this method returns before the board is gone.
        /// </summary>
        public void DeleteBoard(BoardData board)
        {
            NotifyChildWindow window;
            // Reference comparison with the board in UserDataManager.BoardData. That board is
            // never removed; an error dialog is shown instead.
            if (board != UserDataManager.BoardData)
            {
                window = new NotifyChildWindow();
                window.ButtonType = NotifyChildWindowButton.OKCancel;
                window.NotifyType = NotifyChildWindowType.Caution;
                // The handler captures both window and board, so the removal acts on the board
                // passed to this call.
                window.Closed += (s, e) =>
                {
                    bool? dialogResult = window.DialogResult;
                    // Removes only when DialogResult is true. False, or null when the dialog
                    // closes without a result, keeps the board.
                    if (dialogResult.GetValueOrDefault() && dialogResult.HasValue)
                    {
                        // Removes from the global scenario's list, not this.BoardDataList. If this
                        // instance is a different object, its own list is left untouched.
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

        /// <summary>
        /// Joins a prefix, the scenario Id and a new GUID with no separator between the Id and the
        /// GUID. For example, Id "s1" gives board:s1 followed by 36 GUID characters, and a null Id
        /// simply drops out.
        /// </summary>
        public string GetNewBoardId()
        {
            return ("board:" + this.Id + Guid.NewGuid().ToString());
        }

        public ObservableCollection<Skill> Skills
        {
            get
            {
                return this.skills;
            }
            set
            {
                this.skills = value;
            }
        }

        public ObservableCollection<Item> Items
        {
            get
            {
                return this.items;
            }
            set
            {
                this.items = value;
            }
        }

        public ObservableCollection<CharacterBase> Characters
        {
            get
            {
                return this.characters;
            }
            set
            {
                this.characters = value;
            }
        }

        public ObservableCollection<BoardData> BoardDataList
        {
            get
            {
                return this.boardDataList;
            }
            set
            {
                this.boardDataList = value;
            }
        }

        public ObservableCollection<EventData> EventList
        {
            get
            {
                return this.eventList;
            }
            set
            {
                this.eventList = value;
            }
        }

        public ObservableCollection<RewardData> RewardList
        {
            get
            {
                return this.rewardList;
            }
            set
            {
                this.rewardList = value;
            }
        }

        public int RewardMoney
        {
            get
            {
                return this.rewardMoney;
            }
            set
            {
                this.rewardMoney = value;
            }
        }

        public string Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string EntryBoardId
        {
            get
            {
                return this.entryBoardId;
            }
            set
            {
                this.entryBoardId = value;
            }
        }

        public bool IsOpen
        {
            get
            {
                return this.isOpen;
            }
            set
            {
                this.isOpen = value;
            }
        }

        public string Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        public List<CastData> CastDataList
        {
            get
            {
                return this.castDataList;
            }
            set
            {
                this.castDataList = value;
            }
        }

        /// <summary>
        /// Left out of XML output, so it has to be set again after deserialization.
        /// </summary>
        [XmlIgnore]
        public bool IsLocal
        {
            get
            {
                return this.isLocal;
            }
            set
            {
                this.isLocal = value;
            }
        }

        /// <summary>
        /// Also left out of XML output. The property and its field are separate, so code and
        /// bindings must use the property name exactly as written.
        /// </summary>
        [XmlIgnore]
        public string BaseScenairoId
        {
            get
            {
                return this.baseScenarioId;
            }
            set
            {
                this.baseScenarioId = value;
            }
        }
    }
}
