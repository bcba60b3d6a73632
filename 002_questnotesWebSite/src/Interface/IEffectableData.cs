using System.Collections.Generic;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Data;
using questnotesWebSite.Effect;

namespace questnotesWebSite.Interface
{
    /// <summary>
    /// 効果の実行に必要な値を渡すためのインターフェイス。
    /// </summary>
    public interface IEffectableData
    {
        /// <summary>
        /// 効果の一覧
        /// </summary>
        List<EffectData> EffectList { get; }

        /// <summary>
        /// サポート効果。
        /// </summary>
        List<SupportEffect> SupportEffects { get; set; }

        /// <summary>
        /// 効果テキストを取得します。
        /// </summary>
        string EffectText { get; }

        /// <summary>
        /// アクションの発生時間。
        /// </summary>
        int Speed { get; }

        /// <summary>
        /// 補正データ
        /// </summary>
        RevisionData RevisionData { get; set; }

        /// <summary>
        /// 補正を再計算します。
        /// </summary>
        /// <param name="owner">発動者</param>
        /// <param name="action">アクションデータ</param>
        void RefreshRevision(Character owner, ActionData action);
    }
}
