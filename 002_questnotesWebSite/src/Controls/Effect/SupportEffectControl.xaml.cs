/*
 * Code-behind for the support effect editor; the constructor only loads its XAML layout into this
 * EffectControlBase-derived control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using QuestNotesCommon.Variable;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Controls.Effect
{
    /// <summary>
    /// 支援効果編集コントロール
    /// </summary>
    public partial class SupportEffectControl : EffectControlBase
    {
        /// <summary>コンストラクタ</summary>
        public SupportEffectControl()
        {
            InitializeComponent();
        }

    }

}
