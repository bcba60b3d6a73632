/*
 * Replaces a target result with a point halfway between the acting character and the current
 * target, then drops all characters so only TargetPoint remains. The current target is the first
 * listed character if there is one, otherwise the existing TargetPoint. ByPath chooses between a
 * straight-line midpoint and a point taken from the shortest route that BoardUtility returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuestNotesCommon.Attribute;
using System.Windows;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using questnotesWebSite.Controls.Target;
using questnotesWebSite.Interface;
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Data.Target
{
    [HeaderAttribute("中間地点")]
    [DescriptionAttribute("自分と判定中の対象との中間地点を対象に指定します。")]
    [EditableControl(typeof(BetweenTargetControl))]
    public class BetweenTarget : TargetBase
    {
        private bool _ByPath;
        [HeaderAttribute("道のりによる指定")]
        [DescriptionAttribute("道のりによる指定をするかどうかを設定します。")]
        public bool ByPath
        {
            get { return _ByPath; }
            set { _ByPath = value; }
        }

        public override void SetTargetCharacter(ITargetResult targetResult, Character actor, ActionData actionData = null)
        {
            Character targetCharacter = targetResult.TargetCharacters.FirstOrDefault();
            Point? targetPoint = targetResult.TargetPoint;
            if (targetCharacter != null)
            {
                // A listed character takes priority over any TargetPoint already set. If neither
                // exists, TargetPoint stays null and only the character list is cleared.
                targetPoint = new Point(targetCharacter.LocationX, targetCharacter.LocationY);
            }
            if (targetPoint.HasValue)
            {
                if (ByPath == false)
                {
                    // Coordinates are averaged as doubles, so the result can be fractional: an
                    // actor at (2,3) and a target at (6,6) give (4, 4.5).
                    targetResult.TargetPoint = new Point((targetPoint.Value.X + actor.LocationX) / 2, (targetPoint.Value.Y + actor.LocationY) / 2);
                }
                else
                {
                    List<Point> route = BoardUtility.GetShortestPath(new Point(actor.LocationX, actor.LocationY), targetPoint.Value, false);
                    if (route.Count == 0)
                    {
                        targetResult.TargetPoint = null;
                    }
                    else
                    {
                        // Picks the element just before the middle of the route. A 5-point route
                        // gives index 5/2-1 = 1, and a 1-point route gives max(-1,0) = 0. An empty
                        // route sets TargetPoint to null instead.
                        targetResult.TargetPoint = route[Math.Max(route.Count / 2 - 1, 0)];
                    }
                }
            }
            targetResult.TargetCharacters.Clear();
        }

        public override string ToString()
        {
            return string.Format("中間地点（道のり：{0}）", ByPath);
        }


    }
}
