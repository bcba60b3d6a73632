using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace MyControls.Controls
{
    /// <summary>
    /// A combobox that allows a user to optionally display a drop-down button
    /// to funciton as a mode-switcher for the inner AutoCompleteBox.
    ///     In "Autocomplete Mode" the drop-down button is hidden and no items are listed in the
    ///     dropdown unless filter text is enetered into the textbox.
    ///     In "Combobox Mode" the drop-down button is visible and the drop-down list is populated
    ///     with all items.
    ///     
    ///     The combobox mode is useful to deal with AutoCompleteBox idiosyncracies in handling
    ///     null filter results. A loading indicator typically pops up when the user is searching,
    ///     but when you return no results then loading indicator gets stuck in the on state.
    /// </summary>
    public class MyRealComboBox : AutoCompleteBox
    {
        #region Fields

        /// <summary>
        /// the original text filter for the feature that uses the
        /// combobox as an autocompletebox
        /// </summary>
        private AutoCompleteFilterPredicate<string> _OriginalTextFilter;
        /// <summary>
        /// a pretend dropdown button to be itegrated into the control to be an alternate way
        /// for the user to display hte drop-down items.
        /// </summary>
        private Button _DropDownButton = null;


        #endregion Fields

        #region Methods

        #endregion Methods

        #region Properties

        private Button DropDownButton
        {
            get { return _DropDownButton; }
            set { _DropDownButton = value; }
        }

        #region IsTextBoxReadOnly - readonly DependencyProperty
        public bool IsTextBoxReadOnly
        {
            get { return (bool)GetValue(IsTextBoxReadOnlyProperty); }
            private set { SetValue(IsTextBoxReadOnlyProperty, value); }
        }

        /// <summary>
        /// Read-only from outside: it is set only through RefreshIsTextBoxReadOnly, from the
        /// IsReadOnly and IsEditable callbacks.
        /// </summary>
        public static readonly DependencyProperty IsTextBoxReadOnlyProperty = DependencyProperty.Register("IsTextBoxReadOnly", typeof(bool), typeof(MyRealComboBox), new PropertyMetadata(false, (s, a) =>
        {
        }));
        #endregion

        #region IsReadOnly - public DependencyProperty
        /// <summary>
        /// If you plan to have it ReadOnly, it's generally better to MAKE it read-only
        /// inside the MyTextBox
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// whe implemented the term "IsReadOnly" to actually mean "make the text box read-only
        /// while allowing the drop-down to function. We chose to do it this way because we didn't want
        /// the drop-down to be actually visibly read-only, we wanted to show it was enabled but that the text
        /// was read only since we still wanted to allow the user to search using the autocomplete version.
        /// </summary>
        private void RefreshIsTextBoxReadOnly()
        {
            // Combobox mode always forces the text box read-only, whatever IsReadOnly says; only
            // in editable mode does IsReadOnly decide.
            if (this.IsEditable == false)
            {
                this.IsTextBoxReadOnly = true;
            }
            else
            {
                this.IsTextBoxReadOnly = this.IsReadOnly;
            }
        }

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(MyRealComboBox), new PropertyMetadata(false, (s, a) =>
        {
            MyRealComboBox box = s as MyRealComboBox;
            // The cast assumes the property is only ever set on a MyRealComboBox; on any other
            // owner box is null and this line throws.
            box.RefreshIsTextBoxReadOnly();
        }));
        #endregion

        #region IsEditable - public DependencyProperty
        /// <summary>
        /// determines whether the combobox allows editting (autocompletemode)
        /// or is just a combobox (combobox mode)
        /// </summary>
        public bool IsEditable
        {
            get { return (bool)GetValue(IsEditableProperty); }
            set { SetValue(IsEditableProperty, value); }
        }

        public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register("IsEditable", typeof(bool), typeof(MyRealComboBox), new PropertyMetadata(true, (s, a) =>
        {
            MyRealComboBox box = s as MyRealComboBox;
            // Read-only state is recomputed before the text is checked, so the box is already in
            // its new mode when any text is blanked.
            box.RefreshIsTextBoxReadOnly();
            if (box.IsEditable)
            {
                box.GotoAutoCompleteBoxMode();
            }
            else
            {
                box.GotoComboBoxMode();
            }
            box.CheckAndResetText();
        }));

        /// <summary>
        /// some of our options require that we actually set the text property.
        /// while this usually isn't a bad thing, for this handler we added a test to make sure
        /// that it should in fact reset if the new value is false for sure, but if we're in 
        /// "text only" mode and we're still not actually selecting a value, it sets it back to blank.
        /// This allows the user to actually delete the text.
        /// </summary>
        private void CheckAndResetText()
        {
            if (this.IsEditable)
            {

            }
            else
            {
                // Outside editable mode, text that names no selected item is cleared, so typed
                // text never survives without a selection. Because this also runs on every
                // TextChanged, blanking the text raises TextChanged once more, but the second pass
                // finds the text already empty and stops there.
                if (this.SelectedItem == null)
                {
                    // Setting Text here raises TextChanged again, which calls back into this
                    // method; the loop ends because the text is already empty on the second pass.
                    this.Text = "";
                }
            }
        }
        #endregion

        #region MyTextBox - public DependencyProperty
        /// <summary>
        /// a calculated reference to the current MyTextBox inside our template.
        /// </summary>
        public MyTextBox MyTextBox
        {
            get { return (MyTextBox)GetValue(MyTextBoxProperty); }
            set { SetValue(MyTextBoxProperty, value); }
        }

        public static readonly DependencyProperty MyTextBoxProperty = DependencyProperty.Register("MyTextBox", typeof(MyTextBox), typeof(MyRealComboBox), new PropertyMetadata(null, (s, a) =>
        {
        }));

        #endregion

        #region MaxLength - public DependencyProperty
        /// <summary>
        /// use this method to get the maxlength instead of the text box
        /// </summary>
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(MyRealComboBox), new PropertyMetadata(0, (s, a) =>
        {
        }));
        #endregion

        #region TextAlignment - public DependencyProperty

        /// <summary>
        /// use this method to get the textalignment instead of the text box
        /// </summary>
        public TextAlignment TextAlignment
        {
            get { return (TextAlignment)GetValue(TextAlignmentProperty); }
            set { SetValue(TextAlignmentProperty, value); }
        }

        public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(MyRealComboBox), new PropertyMetadata(TextAlignment.Left, (s, a) =>
        {
        }));
        #endregion

        #region TextWrapping - public DependencyProperty
        /// <summary>
        /// use this method to get the textwrapping instead of the text box
        /// </summary>
        public TextWrapping TextWrapping
        {
            get { return (TextWrapping)GetValue(TextWrappingProperty); }
            set { SetValue(TextWrappingProperty, value); }
        }

        public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(MyRealComboBox), new PropertyMetadata(TextWrapping.NoWrap, (s, a) =>
        {
        }));
        #endregion

        #region Watermark - public DependencyProperty
        /// <summary>
        /// text to show in watermark
        /// </summary>
        public object Watermark
        {
            get { return GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(object), typeof(MyRealComboBox), new PropertyMetadata(null, (s, a) =>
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

        public static readonly DependencyProperty WatermarkBrushProperty = DependencyProperty.Register("WatermarkBrush", typeof(Brush), typeof(MyRealComboBox), new PropertyMetadata(new SolidColorBrush(Colors.Cyan), (s, a) =>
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

        public static readonly DependencyProperty ValidCharsProperty = DependencyProperty.Register("ValidChars", typeof(string), typeof(MyRealComboBox), new PropertyMetadata("", (s, a) =>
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

        public static readonly DependencyProperty InvalidCharsProperty = DependencyProperty.Register("InvalidChars", typeof(string), typeof(MyRealComboBox), null);
        #endregion

        #region SelectedText - public DependencyProperty
        /// <summary>
        /// get a selected string portion of the TextBox
        /// </summary>
        public string SelectedText
        {
            get { return (string)GetValue(SelectedTextProperty); }
            set { SetValue(SelectedTextProperty, value); }
        }

        public static readonly DependencyProperty SelectedTextProperty = DependencyProperty.Register("SelectedText", typeof(string), typeof(MyRealComboBox), new PropertyMetadata(null, (s, a) =>
        {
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

        public static readonly DependencyProperty SelectionLengthProperty = DependencyProperty.Register("SelectionLength", typeof(int), typeof(MyRealComboBox), new PropertyMetadata(0, (s, a) =>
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

        public static readonly DependencyProperty SelectionStartProperty = DependencyProperty.Register("SelectionStart", typeof(int), typeof(MyRealComboBox), new PropertyMetadata(0, (s, a) =>
        {
        }));
        #endregion

        #region DropDownButtonVisibility - public DependencyProperty
        /// <summary>
        /// a faux drop down button, because it's not really a dropdown button so much
        /// as a mode switcher, allows the control to switch between autocomplete mode and combobox mode.
        /// hides the drop down button so that we can default to autocomplete.
        /// </summary>
        public Visibility DropDownButtonVisibility
        {
            get { return (Visibility)GetValue(DropDownButtonVisibilityProperty); }
            set { SetValue(DropDownButtonVisibilityProperty, value); }
        }

        public static readonly DependencyProperty DropDownButtonVisibilityProperty = DependencyProperty.Register("DropDownButtonVisibility", typeof(Visibility), typeof(MyRealComboBox), new PropertyMetadata(Visibility.Visible, (s, a) =>
        {
        }));
        #endregion

        #endregion Properties

        /// <summary>
        /// controls mappings of AutoCompleteBox dependency properties to MyTextBox children within it.
        /// </summary>
        Dictionary<string, DependencyProperty> bindingMappings = new Dictionary<string, DependencyProperty>();

        /// <summary>
        /// Order matters: the mappings must exist before OnApplyTemplate binds them, and the
        /// original TextFilter must be captured before GotoComboBoxMode replaces it.
        /// </summary>
        public MyRealComboBox()
        {
            this.DefaultStyleKey = typeof(MyRealComboBox);
            SetupBindingMappings();
            // In the designer no events are hooked and the mode is left at the template defaults.
            if (System.ComponentModel.DesignerProperties.IsInDesignTool)
            {
                return;
            }
            this.TextChanged += MyRealComboBox_TextChanged;
            // Saved so GotoAutoCompleteBoxMode can restore the library's own filter after combobox
            // mode has overwritten it.
            this._OriginalTextFilter = this.TextFilter;
            this.GotoComboBoxMode();
        }

        void MyRealComboBox_TextChanged(object sender, RoutedEventArgs e)
        {
            CheckAndResetText();
        }

        protected void GotoComboBoxMode()
        {
            //these settings make the control behave like a combobox, all items appear on the
            //first click
            if (MCombobox_FilterPredicate == null)
                MCombobox_FilterPredicate = (prefix, item) => true;
            this.TextFilter = MCombobox_FilterPredicate;
            // A prefix length of zero lets the drop-down list every item with no text typed.
            this.MinimumPrefixLength = 0;
            this.DropDownButtonVisibility = Visibility.Visible;

        }
        private static AutoCompleteFilterPredicate<string> MCombobox_FilterPredicate;

        protected void GotoAutoCompleteBoxMode()
        {
            this.TextFilter = this._OriginalTextFilter;
            // One typed character is needed before any suggestions appear.
            this.MinimumPrefixLength = 1;
            this.DropDownButtonVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// does what it says
        /// </summary>
        void SetupBindingMappings()
        {
            // Each key must be the exact name of a property on this control, since it is used as
            // the binding path with this control as Source.
            bindingMappings["MaxLength"] = MyTextBox.MaxLengthProperty;
            bindingMappings["TextAlignment"] = MyTextBox.TextAlignmentProperty;
            bindingMappings["TextWrapping"] = MyTextBox.TextWrappingProperty;
            bindingMappings["SelectedText"] = MyControls.Controls.MyTextBox.SelectedTextProperty;
            bindingMappings["SelectionLength"] = MyControls.Controls.MyTextBox.SelectionLengthProperty;
            bindingMappings["SelectionStart"] = MyControls.Controls.MyTextBox.SelectionStartProperty;
            bindingMappings["ValidChars"] = MyControls.Controls.MyTextBox.ValidCharsProperty;
            bindingMappings["InvalidChars"] = MyControls.Controls.MyTextBox.InvalidCharsProperty;
            bindingMappings["Watermark"] = MyControls.Controls.MyTextBox.WatermarkProperty;
            bindingMappings["WatermarkBrush"] = MyControls.Controls.MyTextBox.WatermarkBrushProperty;
        }


        /// <summary>
        /// as it sounbds, setup bindings for the text box
        /// </summary>
        void SetMyTextBoxBindings()
        {
            string propertyName;
            DependencyProperty dp;
            foreach (var thing in bindingMappings)
            {
                propertyName = thing.Key;
                dp = thing.Value;
                // Bindings are TwoWay by default, so edits inside MyTextBox, such as selection
                // changes, flow back to this control's properties.
                SetBinding(dp, propertyName);
            }
        }

        void ClearMyTextBoxBindings()
        {
            foreach (var thing in bindingMappings)
            {
                // Only the mapped properties are cleared; anything else set on the old text box
                // stays as it is.
                this.MyTextBox.ClearValue(thing.Value);
            }
        }


        /// <summary>
        /// Handles setting the binding for text box
        /// </summary>
        /// <param name="targetDependencyProperty">the dependency property to work with by the MyTextBox</param>
        /// <param name="propertyName">The dependency property's name</param>
        /// <param name="mode">the binding mode, TwoWay by default</param>
        void SetBinding(DependencyProperty targetDependencyProperty, string propertyName, BindingMode mode = BindingMode.TwoWay)
        {
            Binding b = new Binding(propertyName)
            {
                Source = this,
                Mode = mode
            };
            this.MyTextBox.SetBinding(targetDependencyProperty, b);

        }

        void ClearBinding(DependencyProperty targetDependencyProperty)
        {
            this.MyTextBox.ClearValue(targetDependencyProperty);
        }


        /// <summary>
        /// A template can be applied more than once; the old text box is unbound and the old button
        /// unhooked before the new parts are looked up.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //it should have fired before we even got here, but we can just make sure
            if (MyTextBox != null)
            {
                ClearMyTextBoxBindings();
            }
            // The template part must be named "Text" and be a MyTextBox; otherwise MyTextBox
            // becomes null and no settings are passed through.
            MyTextBox = this.GetTemplateChild("Text") as MyTextBox;
            if (MyTextBox != null)
            {
                SetMyTextBoxBindings();
            }


            //drop down button is a hybrid thing, for now we'll use the pretend drop-down button to set the comboboxstyle mode
            if (DropDownButton != null)
            {
                // Unhooking first keeps a repeated template application from adding a second Click
                // handler to the same button.
                DropDownButton.Click -= DropDownButton_Click;
            }
            // An optional template part; when it is missing, the list can still be opened by other
            // means.
            DropDownButton = this.GetTemplateChild("DropDownButton") as Button;
            //we'll hide this one in autocomplete mode and show it for combobox mode
            if (DropDownButton != null)
            {
                DropDownButton.Click += DropDownButton_Click;
            }


        }

        void DropDownButton_Click(object sender, RoutedEventArgs e)
        {
            // Only opens the list; it does not switch modes by itself.
            this.IsDropDownOpen = true;
        }


    }
}
