/*
 * Classifies HitResult outcomes. IsFailed returns true for the FailedBy values and Interrupt, and
 * IsHit builds on it, so every failed result is also not a hit.
 */
using QuestNotesCommon.Action;

namespace QuestNotesCommon.Utility
{
    /// <summary>
    /// 行動用のユーティリティメソッド
    /// </summary>
    public static class ActionUtility
    {

        /// <summary>
        /// 失敗しているかを取得する。
        /// </summary>
        /// <param name="hitType"></param>
        /// <returns></returns>
        public static bool IsFailed(HitResult hitType)
        {
            // Resist, Miss and the Critical and Fumble results are not failures here; for example,
            // IsFailed(Miss) is false.
            if(hitType == HitResult.FailedByRange
                || hitType == HitResult.FailedByObject
                || hitType == HitResult.FailedBySP
                || hitType == HitResult.FailedByAP
                || hitType == HitResult.FailedByWill
                || hitType == HitResult.FailedByCondition
                || hitType == HitResult.Interrupt)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 成功しているかを取得する。
        /// </summary>
        /// <param name="hitType"></param>
        /// <returns></returns>
        public static bool IsHit(HitResult hitType)
        {
            // Anything not listed counts as a hit, None and Resist included. CriticalHit,
            // FumbleBlock and ProxyCritical return true, while FumbleHit returns false.
            if (hitType == HitResult.Miss
                || hitType == HitResult.CriticalBlock
                || hitType == HitResult.FumbleHit
                || IsFailed(hitType))
            {
                return false;
            }
            return true;
        }
    }
}
