/*
 * Implements the /dice chat command. It rolls dice from the text after the command and sends the
 * text and rolled values to the server, or posts a format error to the chat window when the roll
 * yields no results.
 */
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
namespace questnotesWebSite.Data.ScriptCommand
{
    public class DiceScriptCommand : ScriptCommandBase, IPublicChatScriptCommand, IChatScriptCommand
    {
        public override string ToString()
        {
            return "/dice";
        }

        /// <summary>
        /// コマンドの実行処理
        /// </summary>
        /// <param name="text"></param>
        public override void Invoke(string text)
        {
            // Null or empty text does nothing and shows no error.
            if (!string.IsNullOrEmpty(text))
            {
                // たとえ数字だけの入力でも、ダイス文字列構文に当てはめられるように、dを追加する
                int i = 0;
                // Example: "3" becomes "3d"; "2d6" fails integer parsing and is passed on
                // unchanged.
                if (int.TryParse(text, out i))
                {
                    text += "d";
                }

                var result = DiceUtility.RollByText(text);
                // An empty result list is treated as a parse failure.
                if (result.Count != 0)
                {
                    // 制限レベルになくても送信されるように、ワーカースレッドから呼び出す
                    AsyncUtility.InvokeByWorker(()=> {
                        // The text sent includes any "d" appended above, along with the rolled
                        // values as an observable collection.
                        UserDataManager.QuestNotesClient.SayDiceAsync(
                            UserDataManager.UserToken,
                            text,
                            result.ToObservableCollection(),
                            true);
                            });
                    return;
                }
                else
                {
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "入力形式が正しくありません。\"ダイス数\"または、\"ダイス数dダイスタイプ\"と入力してください。", SystemColors.System);
                    return;
                }
            }
        }
    }
}
