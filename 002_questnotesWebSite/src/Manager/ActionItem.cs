/*
 * A plain data holder for one character's entry in an action sequence. It stores the character id,
 * the chosen actions and reactions, initiative, and delay and wait counters.
 */
using System.Collections.Generic;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Manager
{
    public class ActionItem
    {
        private bool _isInvoluntary;
        private string _characterId;
        /// <summary>
        /// Neither list is created by the constructor, so both stay null until a caller assigns
        /// them.
        /// </summary>
        private List<ActionData> _actionDatas;
        private List<ReactionData> _reactionDatas;
        private int _initiative;
        private int _delayCount;
        private int _waitCount;

        public bool IsInvoluntary
        {
            get { return _isInvoluntary; }
            set { _isInvoluntary = value; }
        }

        public string CharacterId
        {
            get { return _characterId; }
            set { _characterId = value; }
        }

        public List<ActionData> ActionDatas
        {
            get { return _actionDatas; }
            set { _actionDatas = value; }
        }

        public List<ReactionData> ReactionDatas
        {
            get { return _reactionDatas; }
            set { _reactionDatas = value; }
        }

        public int Initiative
        {
            get { return _initiative; }
            set { _initiative = value; }
        }

        /// <summary>
        /// The constructor sets nothing, so the numeric fields start at 0 and IsInvoluntary starts
        /// false.
        /// </summary>
        public ActionItem()
        {
        }

        public int DelayCount
        {
            get { return _delayCount; }
            set { _delayCount = value; }
        }

        public int WaitCount
        {
            get { return _waitCount; }
            set { _waitCount = value; }
        }
    }
}
