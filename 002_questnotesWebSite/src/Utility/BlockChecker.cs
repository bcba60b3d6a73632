/*
 * Applies the current user's block list to incoming chat. Word entries hide message text and
 * character entries reject senders.
 */
using System.Linq;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// ブロックチェッカー
    /// </summary>
    public static class BlockChecker
    {
        /// <summary>
        /// 発言内容チェック
        /// </summary>
        /// <param name="text">発言内容</param>
        /// <returns>確認済み発言内容</returns>
        public static string CheckTextContent(string text)
        {
            // A word block matches when its Target is a substring of the text (ordinal,
            // case-sensitive). The first match replaces the whole message with a notice, e.g.
            // Target "abc" catches "xabcx". No match returns the text unchanged.
            foreach (var block in UserDataManager.User.Block.Where(p => !p.IsCharacter && text.Contains(p.Target)))
            {
                return "[ブロックしているワードを含んでいます。]";
            }
            return text;
        }

        /// <summary>
        /// ブロック判定
        /// </summary>
        /// <param name="characterId">対象者キャラクターID</param>
        /// <returns><c>true</c>処理してよい/<c>false</c>ブロック</returns>
        public static bool CheckFrom(string characterId)
        {
            // Only character-type entries with an exactly equal Target block a sender.
            var block = UserDataManager.User.Block.Where(p => p.IsCharacter && p.Target == characterId).FirstOrDefault();
            if (block != null)
            {
                return false;
            }
            else
                return true;
        }
    }
}
