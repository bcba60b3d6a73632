/*
 * Holds a static access-token object for a Twitter service reference and builds a one-line summary
 * of the current user's session for logging. The static constructor fills the token before first
 * access, and AccessToken lets it be replaced. GetUserInfoText gathers the logged-in character and
 * its current scenario, the board, the running event and command, browser details, the OS and the
 * out-of-browser flag. Anything unavailable is left as an empty string, and the values are
 * formatted with the MasterResource.UserInfo template.
 */
using System;
using System.Windows.Browser;
using questnotesWebSite.Manager;
using System.Security.Cryptography;
using System.Windows;
using questnotesWebSite.Controls;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// 送信ユーティリティ
    /// </summary>
    public static class LogClientUtility
    {
        private static TwitterServiceReference.AccessToken _accessToken;

        /// <summary>
        /// アクセストークン
        /// </summary>
        public static TwitterServiceReference.AccessToken AccessToken
        {
            get { return _accessToken; }
            set { _accessToken = value; }
        }

        static LogClientUtility()
        {
            AccessToken = new TwitterServiceReference.AccessToken();
            AccessToken.PIN = "YOUR_PIN";
            AccessToken.Token = "YOUR_ACCESS_TOKEN";
            AccessToken.TokenSecret = "YOUR_ACCESS_TOKEN_SECRET";
            AccessToken.UserID = 0;
        }

        /// <summary>
        /// ユーザ情報テキストの取得
        /// </summary>
        /// <returns></returns>
        public static  string GetUserInfoText()
        {
            // Each value stays empty when its source object is null, so the template always
            // receives all eight arguments.
            string loginCharacterId = "";
            string boardId = "";
            string scenarioId = "";
            string eventUrl = "";
            string commandId = "";
            string inputText = "";
            string os = Environment.OSVersion.ToString();
            // Any failure while reading browser information leaves inputText empty; the user agent
            // and browser name are joined with no separator.
            try
            {
                if (HtmlPage.BrowserInformation != null)
                {
                    inputText = HtmlPage.BrowserInformation.UserAgent + HtmlPage.BrowserInformation.Name;
                }
            }
            catch
            {
            }

            // Formatted into the text as True or False.
            bool isOob = Application.Current.IsRunningOutOfBrowser;
            if (UserDataManager.UsingCharacter != null)
            {
                loginCharacterId = UserDataManager.UsingCharacter.Id;
                // Assumes PlayerCharacter is set whenever UsingCharacter is.
                scenarioId = UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId;
            }
            if (UserDataManager.CurrentEventInvoker != null)
            {
                eventUrl = UserDataManager.CurrentEventInvoker.EventIdOrUrl;
                // The command ID is filled only while a command is current within the running
                // event.
                if (UserDataManager.CurrentEventInvoker.CurrentCommandData != null)
                {
                    commandId = UserDataManager.CurrentEventInvoker.CurrentCommandData.Id;
                }
            }
            if (UserDataManager.BoardData != null)
            {
                boardId = UserDataManager.BoardData.Id;
            }

            // Argument order fixes the indexes the template uses: 0 character, 1 scenario, 2
            // board, 3 event, 4 command, 5 browser text, 6 OS, 7 out-of-browser flag.
            string log = string.Format(MasterResource.UserInfo,
                                       loginCharacterId,
                                       scenarioId,
                                       boardId,
                                       eventUrl,
                                       commandId,
                                       inputText,
                                       os,
                                       isOob);
            return log;
        }
    }
}
