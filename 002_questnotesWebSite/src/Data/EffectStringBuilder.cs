/*
 * Turns a sequence of effect data into one readable description for the effect editing screen.
 * GetEffectText converts each EffectData with EffectUtility.GetEffect and merges repeated status
 * effects into another effect on the same status. It collects support effects into a shared list
 * and appends the text of each remaining effect, followed by its chained effects through a
 * recursive call with isRoot false. The support list is passed down, so chained effects' ToString
 * calls see the supports gathered at the root. TimingType should be set before the call, because
 * it decides whether some statuses are hidden.
 */
using System.Collections.Generic;
using System.Linq;
using QuestNotesCommon.Enums;
using questnotesWebSite.Attribute;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Controls;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.Data;
using questnotesWebSite.Effect;
namespace questnotesWebSite.Data
{
    /// <summary>
    /// エフェクト編集画面のテキストを作るビルダー。
    /// </summary>
    public class EffectStringBuilder
    {
        /// <summary>
        /// スキルのタイミング。
        /// </summary>
        public SkillTimingType TimingType { get; set; }

        /// <summary>
        /// ステータステキストを表示する必要がない場合はfalseを表示します。
        /// </summary>
        private bool IsRequireShowText(Statuses status)
        {
            // Passive timing shows every status; for any other timing, the statuses listed below
            // return false and are hidden.
            if (TimingType != SkillTimingType.Passive)
            {
                switch (status)
                {
                    // 妨害不発生の場合は表示しない
                    case Statuses.HinderOccurNon:
                    case Statuses.DependencyActionSucceedValueHigh:
                    case Statuses.DependencyActionFailureValueLow:
                    case Statuses.EffectRangeObjectId:
                    case Statuses.TargetObjectId:
                    case Statuses.ItemSlotIndex:
                    case Statuses.EffectRangeShape:
                    case Statuses.EffectRangePlacedObject:
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// supportEffect is shared across the recursion, but only the root call (isRoot true) adds
        /// to it. Hiding statuses through IsRequireShowText also applies only at the root.
        /// </summary>
        public string GetEffectText(IEnumerable<EffectData> effectList, List<SupportEffect> supportEffect = null, bool isRoot = true)
        {
            if (supportEffect == null)
            {
                supportEffect = new List<SupportEffect>();
            }

            string result = "";
            // An empty sequence returns an empty string. Count() enumerates the input once, and
            // Select enumerates it again.
            if (effectList.Count() != 0)
            {
                var list = effectList.Select(p => EffectUtility.GetEffect(p)).ToList();
                // last is taken before any merging, and item != last tells ToString whether more
                // text follows. If the last element is a support effect or a hidden status, no
                // printed item matches last, so every printed item gets true.
                var last = list.LastOrDefault();

                // こちらは前から後ろへ順次追加されていく配列の反復なので、ToList()でフォーカスを外す
                foreach (var item in list.ToList())
                {
                    // ステータスの場合は、同じステータスの効果を探して結合する
                    if (item is StatusEffect)
                    {
                        // 同じステータスの中から、自分以外で最初の要素を取得
                        var statusEffect = (StatusEffect)item;
                        // Example: status effects A then B on the same status. When A is visited,
                        // old is B, A's value is added to B, and A is removed. When B is visited,
                        // no other match remains, so the combined total is printed at B's
                        // position.
                        var old = list.Where(p => (p is StatusEffect) && !(p == item)).Cast<StatusEffect>().Where(p => p.DependencyStatus == item.EffectData.DependencyStatus).FirstOrDefault();
                        if (old != null)
                        {
                            // 同じ種類のステータスが存在したら、値を足して表示させる
                            int diceTotal = supportEffect.Where(p => p.EffectData.Index == statusEffect.EffectData.Index).Sum(p => p.ValueDiceInt) + statusEffect.ValueDiceInt;
                            // Supports whose EffectData.Index equals this effect's Index also add
                            // their ValueInt and ValueDiceInt. For example, a value of 2 plus a
                            // support of 1, added to old's 3, leaves old at 6.
                            int valueTotal = supportEffect.Where(p => p.EffectData.Index == statusEffect.EffectData.Index).Sum(p => p.ValueInt) + statusEffect.ValueInt;
                            old.ValueInt += valueTotal;
                            old.ValueDiceInt += diceTotal;
                            // 編集中の効果はなくす
                            list.Remove(item);
                            // The removed effect skips the support and text handling below.
                            continue;
                        }

                        // Hidden statuses are skipped only at the root, so statuses inside chained
                        // effects always print.
                        if (isRoot && !this.IsRequireShowText(statusEffect.DependencyStatus))
                        {
                            continue;
                        }
                    }

                    // スキルならスキルを格納
                    if (item is SupportEffect)
                    {
                        // Support effects produce no text of their own. In chained calls they are
                        // neither stored nor printed.
                        if (isRoot)
                        {
                            supportEffect.Add((SupportEffect)item);
                        }
                    }

                    else
                    {
                        // ToString receives only the supports collected so far, so a support
                        // listed after this effect is not reflected in its text.
                        result += item.ToString(supportEffect, item != last);

                        // Chained effects follow their parent's text: first the connector from
                        // GetChainedText, then their own descriptions.
                        if (item.EffectData.ChainedEffect.Count != 0)
                        {
                            result += item.GetChainedText();
                            // Merging inside the recursive call happens only among the chained
                            // list's own effects.
                            result += this.GetEffectText(item.EffectData.ChainedEffect, supportEffect, false);
                        }
                    }
                }
            }

            return result;
        }
    }
}
