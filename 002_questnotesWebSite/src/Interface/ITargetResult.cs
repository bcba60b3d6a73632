using System;
using System.Collections.Generic;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Interface
{
    /// <summary>
    /// ターゲットの結果を含むインターフェイス
    /// </summary>
    public interface ITargetResult
    {
        /// <summary>
        /// ターゲットのポイント
        /// </summary>
        System.Nullable<System.Windows.Point> TargetPoint { get; set; }

        /// <summary>
        /// ターゲットとなったキャラクター
        /// </summary>
        List<Character> TargetCharacters { get; set; }
    }
}
