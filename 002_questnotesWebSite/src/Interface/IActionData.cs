using System;
using questnotesWebSite.ServiceReference1;
using System.Collections.ObjectModel;

namespace questnotesWebSite.Interface
{
    /// <summary>
    /// アクションに描画するのに必要な値を渡すためのインターフェイス。
    /// </summary>
    public interface IActionData
    {
        /// <summary>
        /// サムネイル画像のパスを取得します。
        /// </summary>
        string ThumbnailUri { get; }

        /// <summary>
        /// アクションを発動させる人のID。
        /// </summary>
        string CharacterId { get; set; }

        /// <summary>
        /// 対象者
        /// </summary>
        string TargetCharacterId { get; set; }

        /// <summary>
        /// 視線の幅。
        /// </summary>
        int LocationX { get; set; }

        /// <summary>
        /// 視線の高さ。
        /// </summary>
        int LocationY { get; set; }

        /// <summary>
        /// アクションの効果として使用されるデータ。
        /// </summary>
        IEffectableData EffectableData { get; set; }

        /// <summary>
        /// アクションの結果。
        /// </summary>
        /// <remarks>
        /// 割を込んだ場合、使用するプロパティ。
        /// </remarks>
        QuestNotesCommon.Action.HitResult HitResult { get; set; }

        /// <summary>
        /// 命中値結果。
        /// </summary>
        int ActualHitValue { get; set; }

        /// <summary>
        /// Apを取得します。
        /// </summary>
        int AP { get; }

        /// <summary>
        /// 発動で使用されるWillコレクション
        /// </summary>
        ObservableCollection<WillType> Wills { get; set; }
    }
}
