using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using System.ComponentModel;
using System.Windows.Data;

namespace MyControls.Controls
{
    public class MyTextBox : TextBox
    {
        #region dependency properties
        #region Watermark - public DependencyProperty
        /// <summary>
        /// text to show in watermark
        /// </summary>
        public object Watermark
        {
            get { return GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(object), typeof(MyTextBox), new PropertyMetadata(null, (s, a) =>
        {
        }));
        #endregion

        #region WatermarkOpacity - internal DependencyProperty
        /// <summary>
        /// used to show/hide the watermark, is a backup way for setting up watermark brush opacity
        /// since it must be set in the middle of an established brush
        /// </summary>
        internal double WatermarkOpacity
        {
            get { return (double)GetValue(WatermarkOpacityProperty); }
            set { SetValue(WatermarkOpacityProperty, value); }
        }

        public static readonly DependencyProperty WatermarkOpacityProperty = DependencyProperty.Register("WatermarkOpacity", typeof(double), typeof(MyTextBox), new PropertyMetadata(1d, (s, a) =>
        {
        }));
        #endregion

        #region WatermarkBrush - public DependencyProperty
        /// <summary>
        /// the color for the watermark text
        /// </summary>
        public Brush WatermarkBrush
        {
            get { return (Brush)GetValue(WatermarkBrushProperty); }
            set { SetValue(WatermarkBrushProperty, value); }
        }

        public static readonly DependencyProperty WatermarkBrushProperty = DependencyProperty.Register("WatermarkBrush", typeof(Brush), typeof(MyTextBox), new PropertyMetadata(new SolidColorBrush(Colors.Cyan), (s, a) =>
        {
        }));
        #endregion

        #region ValidChars - public DependencyProperty
        /// <summary>
        /// the only characters to allow
        /// Example: ValidChars="0123456789"
        /// if nothing is in ValidChars, then all characters are inherently valid
        /// </summary>
        public string ValidChars
        {
            get { return (string)GetValue(ValidCharsProperty); }
            set { SetValue(ValidCharsProperty, value); }
        }

        /// <summary>
        /// Default is null, while the combobox's ValidChars defaults to "". Both count as empty, so
        /// both allow every character.
        /// </summary>
        public static readonly DependencyProperty ValidCharsProperty = DependencyProperty.Register("ValidChars", typeof(string), typeof(MyTextBox), new PropertyMetadata(null, (s, a) =>
        {
        }));
        #endregion

        #region InvalidChars - public DependencyProperty
        /// <summary>
        /// if ValidChars is blank, then this is added to all characters
        /// if ValidChars and InvalidChars are blank, then ALL chars are valid
        /// if ValidChars and InvalidChars are filled, Invalid chars are instantly invalid
        ///    other chars that are part of the chars are globally valid
        ///    other chars that aren't are invalid
        /// Example: InvalidChars = "!@#$%^&*()_-+="
        ///     this should make an invalid-character-bearing alphanumeric entry fields
        /// </summary>
        public string InvalidChars
        {
            get { return (string)GetValue(InvalidCharsProperty); }
            set { SetValue(InvalidCharsProperty, value); }
        }

        public static readonly DependencyProperty InvalidCharsProperty = DependencyProperty.Register("InvalidChars", typeof(string), typeof(MyTextBox), null);
        #endregion

        #region IsAutoSelectAllEnabled - public DependencyProperty
        /// <summary>
        /// The purpose of this is to enable and disable autoselecting the text within
        /// the textbox when the textbox gets focus.
        /// </summary>
        public bool IsAutoSelectAllEnabled
        {
            get { return (bool)GetValue(IsAutoSelectAllEnabledProperty); }
            set { SetValue(IsAutoSelectAllEnabledProperty, value); }
        }



        public static readonly DependencyProperty IsAutoSelectAllEnabledProperty = DependencyProperty.Register("IsAutoSelectAllEnabled", typeof(bool), typeof(MyTextBox), new PropertyMetadata(true, (s, a) =>
        {
        }));

        #region SelectedText - public DependencyProperty
        /// <summary>
        /// get a selected string portion of the TextBox
        /// </summary>
        public string SelectedText
        {
            get { return (string)GetValue(SelectedTextProperty); }
            set { SetValue(SelectedTextProperty, value); }
        }

        public static readonly DependencyProperty SelectedTextProperty = DependencyProperty.Register("SelectedText", typeof(string), typeof(MyTextBox), new PropertyMetadata(null, (s, a) =>
        {
            TextBox box = (TextBox)s;
            string value = (string)a.NewValue;
            if (value != null && box.SelectedText != value)
            {
                box.SelectedText = value;
            }
        }));
        #endregion

        #region SelectionLength - public DependencyProperty
        /// <summary>
        /// get the current selection length
        /// </summary>
        public int SelectionLength
        {
            get { return (int)GetValue(SelectionLengthProperty); }
            set { SetValue(SelectionLengthProperty, value); }
        }

        public static readonly DependencyProperty SelectionLengthProperty = DependencyProperty.Register("SelectionLength", typeof(int), typeof(MyTextBox), new PropertyMetadata(0, (s, a) =>
        {
        }));
        #endregion

        #region SelectionStart - public DependencyProperty
        /// <summary>
        /// get the current selection start
        /// </summary>
        public int SelectionStart
        {
            get { return (int)GetValue(SelectionStartProperty); }
            set { SetValue(SelectionStartProperty, value); }
        }

        public static readonly DependencyProperty SelectionStartProperty = DependencyProperty.Register("SelectionStart", typeof(int), typeof(MyTextBox), new PropertyMetadata(0, (s, a) =>
        {
            TextBox box = (TextBox)s;
            int value = (int)a.NewValue;
            if (box.SelectionStart != value)
            {
                box.SelectionStart = value;
            }
        }));
        #endregion

        #region MaxLengthMirror - private DependencyProperty
        /// <summary>
        /// a maxlength mirror that wraps inside MyTextBox
        /// </summary>
        public int MaxLengthMirror
        {
            get { return (int)GetValue(MaxLengthMirrorProperty); }
            set { SetValue(MaxLengthMirrorProperty, value); }
        }

        /// <summary>
        /// Kept in sync with the built-in MaxLength through the OneWay binding made in the
        /// constructor, so that a lowered limit trims text that is already present.
        /// </summary>
        public static readonly DependencyProperty MaxLengthMirrorProperty = DependencyProperty.Register("MaxLengthMirror", typeof(int), typeof(MyTextBox), new PropertyMetadata(0, (s, a) =>
        {
            MyTextBox box = s as MyTextBox;
            // Assumes the property is only set on a MyTextBox; the cast yields null otherwise.
            box.TrimText();
        }));
        #endregion
        #endregion

        #endregion

        public MyTextBox()
        {
            this.DefaultStyleKey = typeof(MyTextBox);
            if (System.ComponentModel.DesignerProperties.IsInDesignTool)
            {
                return;
            }
            this.GotFocus += MyTextBox_GotFocus;
            this.TextChanged += MyTextBox_TextChanged;
            this.SelectionChanged += MyTextBox_SelectionChanged;
            // MaxLength has no public change callback, so this binding feeds it into a property
            // that does have one.
            Binding b = new Binding("MaxLength")
            {
                Source = this,
                Mode = BindingMode.OneWay
            };
            this.SetBinding(MyTextBox.MaxLengthMirrorProperty, b);

        }

        void MyTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            Debug.WriteLine("IsAutoSelectAllEnabled=" + this.IsAutoSelectAllEnabled);
            if (this.IsAutoSelectAllEnabled)
            {
                this.SelectAll();
                Debug.WriteLine("SelectAll");
            }
        }

        /// <summary>
        /// The text before a paste key; a paste does not pass OnTextInput, so TextChanged filters it.
        /// </summary>
        string textBeforePaste;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if ((e.Key == Key.V && (Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Apple)) != 0)
                || (e.Key == Key.Insert && (Keyboard.Modifiers & ModifierKeys.Shift) != 0))
            {
                textBeforePaste = this.Text;
            }
            base.OnKeyDown(e);
        }

        void MyTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            string before = textBeforePaste;
            textBeforePaste = null;
            if (before != null)
            {
                // Only the pasted part is checked: the rules may change with the text, and the
                // rest passed OnTextInput under the rules of its time.
                string text = this.Text;
                int head = 0, tail = 0;
                while (head < Math.Min(text.Length, before.Length) && text[head] == before[head]) head++;
                while (tail < Math.Min(text.Length, before.Length) - head && text[text.Length - 1 - tail] == before[before.Length - 1 - tail]) tail++;
                string pasted = text.Substring(head, text.Length - head - tail);
                if (!IsTextValid(pasted))
                {
                    string kept = new string(pasted.Where(c => IsTextValid(c.ToString())).ToArray());
                    this.Text = text.Substring(0, head) + kept + text.Substring(text.Length - tail);
                    base.SelectionStart = head + kept.Length;
                    return;
                }
            }
            this.RefreshWatermark();
            TrimText();
        }

        private void TrimText()
        {
            // A MaxLength of zero means no limit, so the text is left alone. Empty text has
            // nothing to trim.
            if (MaxLength == 0 || string.IsNullOrEmpty(Text))
                return;
            if (Text.Length > MaxLength)
            {
                // Example: with MaxLength 5, "abcdefg" becomes "abcde". The assignment raises
                // TextChanged again, which ends because the length is now within the limit.
                this.Text = this.Text.Substring(0, MaxLength);
            }
        }

        void MyTextBox_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Copies the built-in selection values into the dependency properties so that they can
            // be bound, including through the combobox mappings.
            this.SelectedText = base.SelectedText;
            this.SelectionLength = base.SelectionLength;
            this.SelectionStart = base.SelectionStart;
        }

        /// <summary>
        /// checks to see if the watermark is active or not
        /// </summary>
        internal void RefreshWatermark()
        {
            // The watermark shows only while the text is null or empty.
            if (string.IsNullOrEmpty(this.Text))
            {
                this.WatermarkOpacity = 1;
            }
            else
            {
                this.WatermarkOpacity = 0;
            }
        }

        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            /// for the test save diff here we found that it was already properly checking the charcter for validity at the textabox level,
            /// however improperly identified cut and paste as valid, so we'll add the check and 
            /// possibly a parser here
            if ( !(string.IsNullOrEmpty(this.ValidChars) && string.IsNullOrEmpty(this.InvalidChars)) )
            {
                if (!IsTextValid(e.Text))
                {

                    // Marking the event handled rejects the whole composition when any one
                    // character fails; base.OnTextInput still runs afterwards.
                    e.Handled = true;
                }
            }
            base.OnTextInput(e);
            // logic
            // ValidChars is first defense
            // but if it is blank ALL chars are valid within this filter, 
            // but IF InvalidChars is NOT blank, those are invalid (and hence so is whole string
            // if all valid check passes, then you have to make sure we're not an invaliid char


        }

        private bool IsTextValid(string text)
        {
            // Empty input is always accepted.
            if ((string.IsNullOrEmpty(this.ValidChars) && string.IsNullOrEmpty(this.InvalidChars))
                || (string.IsNullOrEmpty(text)) )
            {
                return true;
            }
            foreach (char character in text)
            {
                // A non-empty ValidChars acts as a whitelist, and InvalidChars is then applied on
                // top of it. Example: ValidChars "0123456789" with InvalidChars "0" accepts "12"
                // but rejects "10".
                if (!(string.IsNullOrEmpty(this.ValidChars)))
                {
                    if (!this.ValidChars.Contains(character))
                    {
                        return false;
                    }
                }
                if (!(string.IsNullOrEmpty(this.InvalidChars)))
                {
                    if (this.InvalidChars.Contains(character))
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The watermark is set right away, so an empty box shows it before any TextChanged has
            // fired.
            RefreshWatermark();
        }
    }
}
