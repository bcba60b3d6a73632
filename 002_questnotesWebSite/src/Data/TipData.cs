using System;
using System.Windows;
using questnotesWebSite.Enums;

namespace questnotesWebSite.Data
{
    /// <summary>
    /// 盤面のチップのデータを格納するクラスです。
    /// </summary>
    public class TipData
    {
        /// <summary>
        /// チップの座標を取得または設定します。
        /// </summary>
        public Point Location { get; set; }

        /// <summary>
        /// チップの種類を取得または設定します。
        /// </summary>
        public BoardTipType Type { get; set; }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public TipData()
        {
            // A new chip starts at (0,0) with the Normal type.
            this.Location = new Point();
            this.Type = BoardTipType.Normal;
        }
    }
}
