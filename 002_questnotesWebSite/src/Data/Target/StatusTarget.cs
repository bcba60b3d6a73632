/*
 * Keeps only the character at a given rank when the candidates are sorted by one status value,
 * such as the second-highest current SP. The defaults are descending order, rank 1 and
 * Statuses.CurrentSP, so an unedited instance picks the highest current SP. Each value comes from
 * the character's GetStatusValue.
 */
using System;
using System.Linq;
using System.Linq;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;
using QuestNotesCommon;
using questnotesWebSite.Utility;
using questnotesWebSite.Interface;
using questnotesWebSite.Controls.Target;
using questnotesWebSite.Data.Trigger;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Enums;
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Data.Target
{
    [HeaderAttribute("ステータス順位")]
    [DescriptionAttribute("特定のステータスのボード内順位で対象を絞ります。")]
    [EditableControl(typeof(StatusTargetControl))]
    public class StatusTarget : TargetBase
    {
        public StatusTarget()
        {
            IsDescend = true;
            Index = 1;
            Status = Statuses.CurrentSP;
        }

        private bool _IsDescend;
        [DescriptionAttribute("降順にするか昇順にするか設定します。")]
        [HeaderAttribute("降順")]
        public bool IsDescend
        {
            get { return _IsDescend; }
            set { _IsDescend = value; }
        }

        /// <summary>
        /// The rank is 1-based, so 1 is the top of the chosen order.
        /// </summary>
        private int _Index;
        [HeaderAttribute("順位")]
        [DescriptionAttribute("ステータスが何位のとき対象にするか設定します。")]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        private Statuses _Status;
        [DescriptionAttribute("どのステータスで判定するか選択します。")]
        [HeaderAttribute("ステータス")]
        public Statuses Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public override void SetTargetCharacter(ITargetResult targetResult, Character actor, ActionData actionData = null)
        {
            Character target = null;
            // A rank below 1 or beyond the candidate count empties the list. For example, SP
            // values 30, 50 and 10 sorted descending with Index 2 become 50, 30, 10, and the
            // character with 30 is kept; Index 4 keeps none. Equal values keep their input order,
            // because LINQ ordering is stable.
            if (Index > 0 && Index - 1 < targetResult.TargetCharacters.Count)
            {
                if (IsDescend == true)
                    target = targetResult.TargetCharacters.OrderByDescending(p => p.GetStatusValue(Status)).ToList()[Index - 1];
                else
                    target = targetResult.TargetCharacters.OrderBy(p => p.GetStatusValue(Status)).ToList()[Index - 1];
            }
            // The list is cleared only after the target has been picked, so the pick is made from
            // the full candidate list.
            targetResult.TargetCharacters.Clear();
            if (target != null)
            {
                targetResult.TargetCharacters.Add(target);
            }
        }

        public override string ToString()
        {
            if (IsDescend == true)
                return string.Format("{0}が{1}番目に高い", Status, Index);
            else
                return string.Format("{0}が{1}番目に低い", Status, Index);
        }


    }
}
