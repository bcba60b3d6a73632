/*
 * Filters the target list by side relative to the acting character, and defaults to enemies. Enemy
 * keeps characters whose Side differs from the actor's, and Party keeps those that share the
 * actor's Party Id. Any other SideType value keeps characters on the actor's own Side. Each result
 * replaces the list as a new list.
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
using questnotesWebSite.Attribute;

namespace questnotesWebSite.Data.Target
{
    [HeaderAttribute("サイド")]
    [DescriptionAttribute("敵、パーティー、味方のどのサイドかで対象を絞ります。")]
    [EditableControl(typeof(SideTargetControl))]
    public class SideTarget : TargetBase
    {
        public SideTarget()
        {
            Type = Data.Trigger.SideType.Enemy;
        }

        private SideType _Type;
        [DescriptionAttribute("どのサイドを対象に絞るか設定します。")]
        [HeaderAttribute("サイドタイプ")]
        public SideType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public override void SetTargetCharacter(ITargetResult targetResult, Character actor, ActionData actionData = null)
        {
            if (Type == SideType.Enemy)
            {
                // The actor shares its own Side, so this branch removes the actor if it is listed.
                targetResult.TargetCharacters = targetResult.TargetCharacters.Where(p => p.Side != actor.Side).ToList();
            }
            else if (Type == SideType.Party)
            {
                if (actor.Party != null)
                {
                    // Characters with no party are dropped. When the actor has no party, the actor
                    // alone becomes the target, even if it was not in the list.
                    targetResult.TargetCharacters = targetResult.TargetCharacters.Where(p => p.Party != null && actor.Party.Id == p.Party.Id).ToList();
                }
                else
                {
                    targetResult.TargetCharacters.Clear();
                    targetResult.TargetCharacters.Add(actor);
                }
            }
            else
            {
                targetResult.TargetCharacters = targetResult.TargetCharacters.Where(p => p.Side == actor.Side).ToList();
            }
        }

        public override string ToString()
        {
            // The label comes from the LabeledEnumAttribute text of Type, not from the enum name.
            return string.Format("{0}", LocalizableAttribute.GetText<LabeledEnumAttribute>(Type));
        }
    }
}
