using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using Microsoft.Windows;

namespace questnotesWebSite.Controls.CommandControl
{
    /// <summary>
    /// コマンドコントロールを表す基底クラスです。
    /// </summary>
    public class CommandControlBase : EditableControlBase<BaseCommand>
    {
        /// <summary>
        /// CommandControlBaseに新しいインスタンスを初期化します。
        /// </summary>
        public CommandControlBase()
        {
        }
    }
}
