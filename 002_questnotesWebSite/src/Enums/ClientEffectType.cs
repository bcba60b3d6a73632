using System;

namespace questnotesWebSite.Enums
{
    /// <summary>
    /// 効果種別。
    /// </summary>
    /// <remarks>通信不可能なものはクライアントの時だけ有効になります</remarks>
    public enum ClientEffectType
    {
        /// <summary>
        /// なし
        /// </summary>
        None,

        /// <summary>
        /// ダメージ
        /// </summary>
        Damage,

        /// <summary>
        /// SPダメージ
        /// </summary>
        DamageSP,

        /// <summary>
        /// APダメージ
        /// </summary>
        DamageAP,

        /// <summary>
        /// Willダメージ
        /// </summary>
        DamageWill,

        /// <summary>
        /// 回復
        /// </summary>
        Recover,

        /// <summary>
        /// AP回復
        /// </summary>
        RecoverAP,

        /// <summary>
        /// SP回復
        /// </summary>
        RecoverSP,

        /// <summary>
        /// Will回復
        /// </summary>
        RecoverWill,

        /// <summary>
        /// 状態異常付与
        /// </summary>
        GetCondition,

        /// <summary>
        /// 状態異常解除
        /// </summary>
        ClearCondition,

        /// <summary>
        /// 移動
        /// </summary>
        Move,

        /// <summary>
        /// ノックバック
        /// </summary>
        Knockback,

        /// <summary>
        /// ヒッチ
        /// </summary>
        Hitch,

        /// <summary>
        /// ドロップ
        /// </summary>
        GetDrop,

        /// <summary>
        /// 回避
        /// </summary>
        Dodge,

        /// <summary>
        /// ダメージ軽減
        /// </summary>
        ReduceDamage,

        /// <summary>
        /// 反射
        /// </summary>
        Reflect,

        /// <summary>
        /// 入れ替え
        /// </summary>
        Replace,

        /// <summary>
        /// イベント
        /// </summary>
        Event,

        /// <summary>
        /// レジスト
        /// </summary>
        Resist,

        /// <summary>
        /// チェック
        /// </summary>
        Check,

        /// <summary>
        /// トリガー
        /// </summary>
        Trigger,

        /// <summary>
        /// ラウンド
        /// </summary>
        Round,

        /// <summary>
        /// 能力値
        /// </summary>
        Status,

        /// <summary>
        /// 状態異常
        /// </summary>
        StatusCondition,

        /// <summary>
        /// 対象
        /// </summary>
        Target,

        /// <summary>
        /// アクション
        /// </summary>
        Action,

        /// <summary>
        /// サポート
        /// </summary>
        Support,

        /// <summary>
        /// 割り込み
        /// </summary>
        Interrupt,

        /// <summary>
        /// 状態異常による能力値の変化
        /// </summary>
        StatusChangeType
    }
}
