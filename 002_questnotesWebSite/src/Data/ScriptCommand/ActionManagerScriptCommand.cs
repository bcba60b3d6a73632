/*
 * Implements the "/actionmanager" chat command. It writes one system-colored line to the chat
 * window for each entry in the action manager's item list. Each line reports the entry's character
 * name, whether action and reaction data are set, and its initiative.
 */
using System;
using questnotesWebSite.Attribute;
using QuestNotesCommon.Attribute;
using System.Windows.Browser;
using System.Windows.Resources;
using questnotesWebSite.ServiceReference1;
using System.Windows;
using questnotesWebSite.Controls;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Controls.Effect;

namespace questnotesWebSite.Data.ScriptCommand
{
    public class ActionManagerScriptCommand : ScriptCommandBase
    {
        public override string ToString()
        {
            return "/actionmanager";
        }

        public override void Invoke(string text)
        {
            // A null list prints nothing, and so does an empty one.
            if (ActionManager.ActionItemList != null)
            {
                foreach (var item in ActionManager.ActionItemList)
                {
                    Character character = ServiceDataManager.GetCharacter(item.CharacterId);
                    // Action and Reaction print True or False according to whether each data
                    // collection is non-null, not according to its contents.
                    string message = string.Format("{0}:Action={1},Reaction={2},Initiative={3}", character.Name, item.ActionDatas != null, item.ReactionDatas != null, item.Initiative);
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, message, questnotesWebSite.Enums.SystemColors.System);
                }
            }
        }
    }
}
