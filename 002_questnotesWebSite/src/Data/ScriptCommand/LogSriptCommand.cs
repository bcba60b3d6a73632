/*
 * Script command whose text form is "/log"; Invoke reads the Blocks of the chat child window's
 * linkTextBox and casts each block to Paragraph.
 */
using System.Text;
using System.Windows.Documents;

namespace questnotesWebSite.Data.ScriptCommand
{
    /// <summary>
    /// ログコマンド処理
    /// </summary>
    public class LogSriptCommand: ScriptCommandBase
    {
        /// <summary>
        /// 文字表現の取得
        /// </summary>
        /// <returns>文字表現</returns>
        public override string ToString()
        {
            return "/log";
        }

        /// <summary>
        /// コマンドの起動
        /// </summary>
        /// <param name="text">起動テキスト</param>
        public override void Invoke(string text)
        {
            var collection = MainPage.GetMainViewControl().ChatChildWindow.linkTextBox.Blocks;
            StringBuilder str = new StringBuilder();
            foreach (var item in collection)
            {
                // A block that is not a Paragraph throws InvalidCastException here.
                Paragraph p = (Paragraph)item;
            }

        }
    }
}
