/*
 * Displays a named integer; both properties read and write the text of its two text blocks
 * directly, keeping no other state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls
{
    public partial class ExperienceResultControl : UserControl
    {
        public ExperienceResultControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 項目名
        /// </summary>
        public String Header
        {
            set { this.textBlockName.Text = value; }
            get { return this.textBlockName.Text; }
        }

        /// <summary>
        /// 数値
        /// </summary>
        public int Value
        {
            // Parses the displayed text, so reading throws when the block holds anything but an
            // integer, such as empty text.
            get { return int.Parse(this.textBlockValue.Text);}
            set { this.textBlockValue.Text = value.ToString(); }
        }
    }
}
