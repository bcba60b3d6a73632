/*
 * Defines chat script commands: an abstract base whose Invoke receives the text that follows the
 * command, a helper that splits that text on commas while keeping double-quoted pieces whole, and
 * two commands whose ToString returns the command word. /throw raises an exception every time it
 * is invoked. /notice wraps non-empty text in a Speak ChatMessage with Atmosphere broadcast and
 * sends it through UserDataManager's client.
 */
namespace questnotesWebSite.Data.ScriptCommand
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using questnotesWebSite.Command;
    using questnotesWebSite.Controls;
    using questnotesWebSite.Enums;
    using questnotesWebSite.ServiceReference1;

    /// <summary>
    /// スクリプトコマンド基底クラスです。
    /// </summary>
    public abstract class ScriptCommandBase : questnotesWebSite.Interface.IScriptCommand
    {
        /// <summary>
        /// 基底クラスのインスタンスを初期化する
        /// </summary>
        public ScriptCommandBase()
        {
        }

        /// <summary>
        /// 基底クラスのインスタンスを指定した値に基づいて初期化します。
        /// </summary>
        /// <param name="commandBase">コマンドベース。</param>
        public ScriptCommandBase(BaseCommand commandBase)
        {
        }

        /// <summary>
        /// 処理を行います。
        /// </summary>
        /// <param name="text">コマンドに続く文字列。</param>
        public abstract void Invoke(string text);

        /// <summary>
        /// 引数文字列を分割して配列にして返します。
        /// </summary>
        /// <param name="text">分析する文字列。</param>
        /// <returns>分析後の配列。</returns>
        protected IEnumerable<string> SplitArgumentText(string text)
        {
            // Every comma splits first, including commas inside quotes; the loop below rejoins the
            // quoted pieces. A null text throws here, and an empty text yields one empty item.
            string[] separateText = text.Split(new char[] { ',' });
            List<string> answer = new List<string>();
            // isQuot is true while between an opening piece and its closing piece; fixText holds
            // the pieces joined so far.
            bool isQuot = false;
            string fixText = string.Empty;
            foreach (string item in separateText)
            {
                if (isQuot)
                {
                    // Only a piece ending in a quote closes the group, so any middle pieces are
                    // appended until one does.
                    if (item.EndsWith("\""))
                    {
                        isQuot = false;
                        // For a,"b,c",d the pieces "b and c" join as "b,c" with quotes kept,
                        // giving a | "b,c" | d.
                        answer.Add(fixText + item);
                    }
                    else
                    {
                        // The comma removed by Split is put back after each middle piece.
                        fixText += item + ",";
                    }
                }
                else
                {
                    // A piece like "x" that opens and closes its own quote is added whole, and so
                    // is a lone quote character, since it both starts and ends with one.
                    if (item.StartsWith("\"") && !item.EndsWith("\""))
                    {
                        isQuot = true;
                        fixText = item + ",";
                    }
                    else
                    {
                        answer.Add(item);
                    }
                }
            }

            // If the text ends inside an open quote, the text gathered in fixText is not added.
            return answer;
        }
    }

    /// <summary>
    /// スクリプトコマンド：デバックテスト
    /// </summary>
    public class ThrowScriptCommand : ScriptCommandBase
    {
        /// <summary>
        /// 現在のオブジェクトを表す文字列を返します。
        /// </summary>
        /// <returns>現在のオブジェクトを表す文字列。</returns>
        public override string ToString()
        {
            return "/throw";
        }

        /// <summary>
        /// 処理を行います。
        /// </summary>
        /// <param name="text">コマンドに続く文字列。</param>
        public override void Invoke(string text)
        {
            // Raises an exception on every call, whatever the text.
            throw new Exception("Test Exception");
        }
    }

    /// <summary>
    /// スクリプトコマンド：全体発言
    /// </summary>
    public class NoticeScriptCommand : ScriptCommandBase, questnotesWebSite.Interface.IPublicChatScriptCommand
    {
        /// <summary>
        /// 現在のオブジェクトを表す文字列を返します。
        /// </summary>
        /// <returns>現在のオブジェクトを表す文字列。</returns>
        public override string ToString()
        {
            return "/notice";
        }

        /// <summary>
        /// 処理を行います。
        /// </summary>
        /// <param name="text">コマンドに続く文字列。</param>
        public override void Invoke(string text)
        {
            // Null or empty text sends nothing.
            if (string.IsNullOrEmpty(text) == false)
            {
                QuestNotesCommon.Message.ChatMessage message = new QuestNotesCommon.Message.ChatMessage();
                message.ChatMessageType = QuestNotesCommon.Message.ChatMessageType.Speak;
                message.BroadcastType = QuestNotesCommon.Message.BroadcastType.Atmosphere;
                message.Content = text;

                // canSaveMessage is passed as true for every notice sent.
                Manager.UserDataManager.QuestNotesClient.SendMessage(message, canSaveMessage: true);
            }
        }
    }
}
