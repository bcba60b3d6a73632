/*
 * Picks a random board square as the target point and clears all target characters, so the result
 * is a point only. Squares are drawn uniformly within the board size held by UserDataManager. A
 * square is kept only if BoardUtility.CanMove returns a value for it.
 */
using System;
using System.Windows;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;
using questnotesWebSite.Controls.Target;
using questnotesWebSite.Interface;
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Data.Target
{
    [HeaderAttribute("ランダム地点")]
    [DescriptionAttribute("ランダムな地点を対象に絞ります。")]
    [EditableControl(typeof(NoArgumentTargetControl))]
    public class RandomPointTarget : TargetBase
    {

        public override void SetTargetCharacter(ITargetResult targetResult, Character actor, ActionData actionData = null)
        {
            Random rand = UserDataManager.Random;
            Point? to = null;
            // There are at most 500 draws. Next(n) returns 0 to n-1, so a board 10 wide yields X
            // from 0 to 9. If every draw fails, TargetPoint keeps its previous value, but the
            // characters are still cleared.
            for (int i = 0; !to.HasValue && i < 500; i++)
            {
                int pointX = rand.Next((int)UserDataManager.BoardData.Size.X);
                int pointY = rand.Next((int)UserDataManager.BoardData.Size.Y);
                Point point = new Point(pointX, pointY);
                if (BoardUtility.CanMove(point).HasValue)
                {
                    to = point;
                }
            }
            if (to.HasValue)
            {
                targetResult.TargetPoint = to.Value;
            }
            targetResult.TargetCharacters.Clear();
        }

        public override string ToString()
        {
            return string.Format("ランダム地点");
        }

    }
}
