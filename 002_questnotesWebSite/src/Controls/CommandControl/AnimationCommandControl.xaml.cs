/*
 * Edits an animation command. The constructor fills three combo boxes with enum values, and event
 * handlers show or hide input panels as the user changes choices. On load, the command's To value
 * decides which radio button starts checked. Each radio handler clears the text box of the mode it
 * hides, so only one of To or By keeps an entry. Choosing an easing function type shows the mode
 * panel unless the type is None, and shows only the parameter panels that type uses.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using questnotesWebSite.Enums;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl {
    /// <summary>
    /// アニメーション制御コマンド編集用コントロール
    /// </summary>
    public partial class AnimationCommandControl : CommandControlBase {
        public AnimationCommandControl() {
            InitializeComponent();

            // The To/By choice is made on Loaded rather than in the constructor, and it reads the
            // command through EditableDataPreview.
            this.Loaded += new RoutedEventHandler( AnimationCommandControl_Loaded );

            this.comboBoxProperty.ItemsSource = EnumUtility.GetNamesAsEnum<ControlPropertyType>();
            ItemCollectionBinder.SetLabeledEenumConverteDataTemplate( comboBoxProperty );

            this.comboBoxEasingFunctionType.ItemsSource = EnumUtility.GetNamesAsEnum<AnimationCommand.EasingFunctionInfo.EasingFunctionTypes>();
            ItemCollectionBinder.SetLabeledEenumConverteDataTemplate( comboBoxEasingFunctionType );
            this.comboBoxEasingFunctionType.SelectionChanged += new SelectionChangedEventHandler( comboBoxEasingFunction_SelectionChanged );

            this.comboBoxEasingMode.ItemsSource = EnumUtility.GetNamesAsEnum<AnimationCommand.EasingFunctionInfo.EasingModeType>();
            ItemCollectionBinder.SetLabeledEenumConverteDataTemplate( comboBoxEasingMode );
        }

        void AnimationCommandControl_Loaded( object sender, RoutedEventArgs e ) {
            var target = ( this.EditableDataPreview as AnimationCommand );

            // If To is non-empty, To mode is checked; if To is null or empty, By mode is checked.
            // For example, To = "100" checks radioButtonTo.
            if( !string.IsNullOrEmpty( target.To ) ) {
                this.radioButtonTo.IsChecked = true;
            } else {
                this.radioButtonBy.IsChecked = true;
            }
        }

        void comboBoxEasingFunction_SelectionChanged( object sender, SelectionChangedEventArgs e ) {
            if( this.comboBoxEasingFunctionType.SelectedItem == null ) return;

            // The selected item's text is parsed back to the enum, ignoring case, so each item's
            // ToString must match an enum name.
            var type = (AnimationCommand.EasingFunctionInfo.EasingFunctionTypes)Enum.Parse( typeof( AnimationCommand.EasingFunctionInfo.EasingFunctionTypes ), this.comboBoxEasingFunctionType.SelectedItem.ToString(), true );

            if( type == AnimationCommand.EasingFunctionInfo.EasingFunctionTypes.None ) {
                this.stackPanelEasingMode.Visibility = Visibility.Collapsed;
            } else {
                this.stackPanelEasingMode.Visibility = Visibility.Visible;
            }

            // All four parameter panels are collapsed first. Switching from BounceEase to
            // PowerEase then leaves only Power visible, and types without a case below keep all
            // four hidden.
            this.stackPanelAmplitude.Visibility = Visibility.Collapsed;
            this.stackPanelBounces.Visibility = Visibility.Collapsed;
            this.stackPanelBounciness.Visibility = Visibility.Collapsed;
            this.stackPanelPower.Visibility = Visibility.Collapsed;

            switch( type ) {
                case AnimationCommand.EasingFunctionInfo.EasingFunctionTypes.BackEase:
                    this.stackPanelAmplitude.Visibility = Visibility.Visible;
                    break;

                case AnimationCommand.EasingFunctionInfo.EasingFunctionTypes.BounceEase:
                    this.stackPanelBounces.Visibility = Visibility.Visible;
                    this.stackPanelBounciness.Visibility = Visibility.Visible;
                    break;

                case AnimationCommand.EasingFunctionInfo.EasingFunctionTypes.PowerEase:
                    this.stackPanelPower.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void radioButtonTo_Checked( object sender, RoutedEventArgs e ) {
            this.stackPanelBy.Visibility = Visibility.Collapsed;
            this.stackPanelTo.Visibility = Visibility.Visible;

            // Clearing the hidden By box leaves only the To entry filled.
            this.textBoxBy.Text = "";
        }

        private void radioButtonBy_Checked( object sender, RoutedEventArgs e ) {
            this.stackPanelBy.Visibility = Visibility.Visible;
            this.stackPanelTo.Visibility = Visibility.Collapsed;

            // Clearing the hidden To box leaves only the By entry filled.
            this.textBoxTo.Text = "";
        }
    }
}
