/*
 * Builds a fresh list of chat script commands on every call. Party, notice and dice commands are
 * added for everyone, and clear-background, action-manager and throw commands are appended only
 * when the current user has the Administrator type.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Data;
using questnotesWebSite.Data.ScriptCommand;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// チャットコマンドに関するユーティリティクラスです。
    /// </summary>
    public static class ChatCommandUtility
    {
        public static List<IScriptCommand> GetChatCommandList()
        {
            var commandList = new List<IScriptCommand>();
            commandList.Add(new PartyScriptCommand());
            commandList.Add(new NoticeScriptCommand());
            commandList.Add(new DiceScriptCommand());

            // A null User gets only the three general commands, and the null check runs first so
            // UserType is never read on null.
            if (UserDataManager.User != null && UserDataManager.User.UserType == UserType.Administrator)
            {
                commandList.Add(new ClearBackgroundScriptCommand());
                commandList.Add(new ActionManagerScriptCommand());
                commandList.Add(new ThrowScriptCommand());
            }
            return commandList;
        }
    }
}
