/*
 * Shows the detailed description of one character. The constructor builds the XAML content and
 * then stores the given Character as the DataContext, which child elements inherit for their
 * bindings. The Character property has no field of its own: it reads DataContext back with an
 * as-cast and returns null for anything else.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls
{
    /// <summary>
    /// キャラクターの詳細な説明
    /// </summary>
    public partial class CharacterDescriptionControl : UserControl
    {
        /// <summary>
        /// ステータス一覧
        /// </summary>
        public Character Character { get { return this.DataContext as Character; } set { this.DataContext = value; } }
        /// <summary>
        /// 新規作成
        /// </summary>
        /// <param name="character">対象キャラ</param>
        public CharacterDescriptionControl(Character character)
        {
            InitializeComponent();
            Character = character;
            this.Loaded += new RoutedEventHandler(CharacterDescriptionControl_Loaded);
        }

        void CharacterDescriptionControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (Character != null)
            {

            }
        }
    }
}
