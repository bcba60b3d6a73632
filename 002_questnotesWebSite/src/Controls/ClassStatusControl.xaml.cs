/*
 * Shows one character class's name and level and opens the class level-up window from a button.
 * The texts are filled once, on Loaded, so CharacterClass must be assigned before the control
 * loads; if it is still null then, the texts are left unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;

namespace questnotesWebSite.Controls
{
    public partial class ClassStatusControl : UserControl
    {
        public event EventHandler Up;
        /// <summary>
        /// At level 5 or higher the getter reports Collapsed whatever the button's own state is.
        /// Below that, it reports the button's actual visibility.
        /// </summary>
        public Visibility VisiblityLevelUp
        {
            get 
            {
                if (CharacterClass.Level >= 5)
                {
                    return Visibility.Collapsed;
                }

                return this.buttonLevelUp.Visibility;
            }
            set
            {
                this.buttonLevelUp.Visibility = value;
            }
        }
        private CharacterClass _characterClass;
        public CharacterClass CharacterClass
        {
            get { return _characterClass; }
            set { _characterClass = value; }
        }
        

        public ClassStatusControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ClassStatusControl_Loaded);
        }

        private void ClassStatusControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (CharacterClass != null)
            {
                this.textBlockClassLevel.Text = CharacterClass.Level.ToString();
                this.textBlockClassName.Text = CharacterClass.Class.Name;
            }
        }

        private void buttonLevelUp_Click(object sender, RoutedEventArgs e)
        {
            // Passes the control's current class to the static window helper.
            ClassLevelupWindow.Show(CharacterClass);
        }
    }
}
