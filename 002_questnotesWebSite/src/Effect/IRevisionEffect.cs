using System.Collections.Generic;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Data;

namespace questnotesWebSite.Effect
{
    /// <summary>
    /// 補正効果を表す時に使用するインターフェース。
    /// </summary>
    public interface IRevisionEffect
    {
        /// <summary>
        /// 補正を更新します。
        /// </summary>
        /// <param name="character">キャラクター</param>
        /// <param name="revisionData">補正データ</param>
        /// <param name="supportEffects">サポートエフェクト</param>
        void SetRevision(Character character, RevisionData revisionData, IEnumerable<SupportEffect> supportEffects);
    }
}
