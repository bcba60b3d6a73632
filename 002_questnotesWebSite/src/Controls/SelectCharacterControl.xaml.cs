/*
 * Pairs a character with a control that displays it. SelectCharacterItem stores a Character and
 * builds a SelectCharacterControl filled with it, and the control shows the name, or a placeholder
 * when given null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls {
    /// <summary>
    /// 操作するキャラクターを選択するためのアイテム
    /// </summary>
    public class SelectCharacterItem {
        #region ■プロパティ

        /// <summary>
        /// キャラクターデータ
        /// </summary>
        public Character Character { get; set; }

        /// <summary>
        /// キャラクターコントローラー
        /// </summary>
        public SelectCharacterControl CharacterControl { get; set; }

        #endregion

        public SelectCharacterItem( Character characterData ) {
            // キャラクターデータ
            this.Character = characterData;

            // Each item gets its own control, filled once here. Assigning Character later does not
            // call SetData again.
            this.CharacterControl = new SelectCharacterControl();
            this.CharacterControl.SetData( this.Character );
        }
    }
    /// <summary>
    /// 操作するキャラクターを表示するコントロール
    /// </summary>
    public partial class SelectCharacterControl : UserControl {
        public SelectCharacterControl() {
            InitializeComponent();
        }

        /// <summary>
        /// キャラクターを表示します。null は空きスロットです。
        /// </summary>
        public void SetData( Character character ) {
            // DataContext receives the same Character, including null for an empty slot, so XAML
            // bindings match the displayed name.
            this.DataContext = character;
            this.textBlockName.Text = character == null ? "（空き）" : character.Name;
        }
    }
}
