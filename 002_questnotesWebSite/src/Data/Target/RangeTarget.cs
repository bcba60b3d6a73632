/*
 * Filters the target list by distance from the acting character. It either compares each distance
 * against a numeric range with an operator, or keeps only the nearest or the farthest candidates.
 * Distance is the shortest-path length when ByPath is set, and BoardUtility.GetDistance otherwise.
 * The kept candidates replace the list as a new list, and TargetPoint is not changed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using QuestNotesCommon;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using questnotesWebSite.Enums;
using questnotesWebSite.Controls.Target;
using questnotesWebSite.Interface;
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Data.Target
{
    [HeaderAttribute("レンジ")]
    [DescriptionAttribute("位置からの距離で対象を絞ります。")]
    [EditableControl(typeof(RangeTargetControl))]
    public class RangeTarget : TargetBase
    {
        /// <summary>
        /// Held as text, which passes through TextUtility.ReplaceAllSpecialText before it is parsed
        /// as a number.
        /// </summary>
        private string _Range;
        [HeaderAttribute("レンジ")]
        [DescriptionAttribute("判定する距離を設定します。")]
        [CommandControlMember(QuestNotesCommon.Attribute.CommandControlMemberType.Range)]
        public string Range
        {
            get { return _Range; }
            set { _Range = value; }
        }

        private ComparisonOperator _Type;
        [HeaderAttribute("判定方法")]
        [DescriptionAttribute("判定方法を選択します。")]
        public ComparisonOperator Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        private SpecialRangeType _SpecialRangeType;
        [HeaderAttribute("距離タイプ")]
        [DescriptionAttribute("距離の指定方法を設定します。")]
        public SpecialRangeType SpecialRangeType
        {
            get { return _SpecialRangeType; }
            set { _SpecialRangeType = value; }
        }

        private bool _ByPath;
        [HeaderAttribute("道のり")]
        [DescriptionAttribute("道のりによる判定方法を行うかどうか設定します。")]
        public bool ByPath
        {
            get { return _ByPath; }
            set { _ByPath = value; }
        }

        public override void SetTargetCharacter(ITargetResult targetResult, Character actor, ActionData actionData = null)
        {
            int range = 0;
            string rangeString = TextUtility.ReplaceAllSpecialText(Range);
            // A value that fails to parse leaves range at 0, because TryParse sets its out value
            // to 0 on failure.
            int.TryParse(rangeString, out range);

            List<Character> targetCandidates = new List<Character>();
            // This is the running best distance. Nearest starts at 100, so only distances up to
            // 100 can be kept. Farthest starts at 0, so any positive distance beats it.
            int initialValue = SpecialRangeType == SpecialRangeType.Nearest ? 100 : 0;//初期値
            foreach (Character character in targetResult.TargetCharacters)
            {
                int distance = ByPath ?
                    BoardUtility.GetShortestPath(actor.Location, character.Location, false).Count :
                    BoardUtility.GetDistance(actor, character);
                switch (SpecialRangeType)
                {
                    case SpecialRangeType.Farthest:
                    case SpecialRangeType.Nearest:
                        // A distance of 0 is never a candidate in any mode, so characters reported
                        // at distance 0 from the actor are always dropped.
                        if (distance != 0)
                        {
                            // Multiplying by -1 flips the comparison, so one test serves both
                            // modes. For Farthest, distances 3 then 5 give -5 < -3, so the
                            // character at 5 replaces the one at 3; a later character at 5 ties
                            // and is added.
                            int highestValue = SpecialRangeType == SpecialRangeType.Nearest ? 1 : -1;//もっとも高い値
                            if (distance * highestValue < initialValue * highestValue)//もっとも高い値を出した場合は候補を空にして新しく候補を登録する。
                            {
                                targetCandidates.Clear();
                                targetCandidates.Add(character);
                                initialValue = distance;
                            }
                            else if (distance == initialValue)//同値の場合は候補に入れます。
                            {
                                targetCandidates.Add(character);
                            }
                        }
                        break;
                    default:
                        // Range mode keeps each candidate whose distance satisfies the operator
                        // against the parsed range, as judged by MathUtility.IsSuitableComparison.
                        if (distance != 0 && MathUtility.IsSuitableComparison(distance, range, Type))
                        {
                            targetCandidates.Add(character);
                        }
                        break;
                }
            }
            targetResult.TargetCharacters = targetCandidates;
        }

        public override string ToString()
        {
            // The range and operator appear only for SpecialRangeType.None; the nearest and
            // farthest forms show just the ByPath flag.
            if (SpecialRangeType == SpecialRangeType.None)
                return string.Format("レンジ{0}{1}（道のり：{2}）", Type, Range, (ByPath));
            else if (SpecialRangeType == SpecialRangeType.Nearest)
                return string.Format("最も近いキャラクター（道のり：{0}）", ByPath);
            else
                return string.Format("最も遠いキャラクター（道のり：{0}）", ByPath);
        }


    }
}
