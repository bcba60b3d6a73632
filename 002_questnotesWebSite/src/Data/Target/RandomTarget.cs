/*
 * Reduces the target list to one character, chosen at random from the candidates left on entry. It
 * uses the shared Random from UserDataManager.
 */
using System;
using System.Linq;
using System.Windows;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;
using questnotesWebSite.Controls.Target;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using QuestNotesCommon;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Data.Target
{
    [HeaderAttribute("ランダム")]
    [DescriptionAttribute("ランダムなキャラクターを対象に絞ります。")]
    [EditableControl(typeof(NoArgumentTargetControl))]
    public class RandomTarget : TargetBase
    {
        public override void SetTargetCharacter(ITargetResult targetResult, Character actor, ActionData actionData = null)
        {
            Random rand = UserDataManager.Random;
            if (targetResult.TargetCharacters.Count > 0)
            {
                // Next(Count) gives a uniform index from 0 to Count-1, so with three candidates
                // each has a one-in-three chance. An empty list is left as it is, and TargetPoint
                // is never touched.
                int targetIndex = rand.Next(targetResult.TargetCharacters.Count);
                Character target = targetResult.TargetCharacters[targetIndex];

                targetResult.TargetCharacters.Clear();
                targetResult.TargetCharacters.Add(target);
            }
        }

        public override string ToString()
        {
            return string.Format("ランダム");
        }


    }
}
