/*
 * Editor panels for several kinds of command. Each is a partial class deriving from
 * CommandControlBase that reads the command under edit from EditableDataPreview into its widgets,
 * and its DataReflect override writes the widget values back. The loop editor only switches which
 * input panels are visible for the chosen loop kind. The variable editor hands work to a nested
 * setter editor. The control-command editor can also run a cloned preview of the command on the
 * main view, where the user drags or resizes the created control; RemoveBehavior ends that mode
 * and EndEdit calls it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.Windows.Browser;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Windows.Interactivity;
using QuestNotesCommon.Variable;
using questnotesWebSite.Manager;
using QuestNotesCommon.Message;
using questnotesWebSite.Controls.Master;
using MyControls.Controls;
using questnotesWebSite.Controls.CommandControl.VariableSetter;
using questnotesWebSite.Command;
using questnotesWebSite.Utility;
using questnotesWebSite.Behavior;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class LoopCommandControl : CommandControlBase
    {
        public LoopCommandControl()
        {
            // Both combo boxes are filled in the constructor, so their items already exist when
            // the Loaded handler is attached.
            InitializeComponent();
            setType();
            setBaseType();
            this.Loaded += new RoutedEventHandler(WhileCommandControl_Loaded);
        }
        void WhileCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        private void setBaseType()
        {
            // The items are the LoopType values, shown through a labeled-enum converter; picking
            // one raises comboBoxBasesType_SelectionChanged, which decides the visible panels.
            ItemCollectionBinder.BindWithLabeledEenumConverter<LoopType>(comboBoxBasesType);
                
        }
        private void setType()
        {
            ItemCollectionBinder.BindThreshold(comboBoxType);
        }

        private void changeVisible()
        {
            // Hiding all three panels first lets the selection handler show only what the new loop
            // kind needs; without it, panels shown for an earlier choice would stay visible.
            stackPanelIf.Visibility = Visibility.Collapsed;
            stackPanelVariable.Visibility = Visibility.Collapsed;
            stackPanelValue.Visibility = Visibility.Collapsed;
        }

        private void comboBoxBasesType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The mapping is: For shows the value panel, Foreach shows the variable panel, and
            // While shows all three. Any other LoopType leaves all three hidden. A null selection
            // skips the block, so the panels keep their current state.
            var ov = comboBoxBasesType.SelectedItem;
            if (ov != null)
            {
                changeVisible();

                if ((LoopType)ov == LoopType.For)
                {
                    stackPanelValue.Visibility = Visibility.Visible;
                }
                else if ((LoopType)ov == LoopType.Foreach)
                {
                    stackPanelVariable.Visibility = Visibility.Visible;
                }
                else if ((LoopType)ov == LoopType.While)
                {
                    stackPanelIf.Visibility = Visibility.Visible;
                    stackPanelValue.Visibility = Visibility.Visible;
                    stackPanelVariable.Visibility = Visibility.Visible;
                }
            }
        }

        
    }










    /// <summary>
    /// 変数をXXする
    /// </summary>
    public partial class VariableSpecialCommandControl : CommandControlBase
    {
        /// <summary>
        /// Returns the control hosted by editManagerControl1, or null through the as-cast when that
        /// content is not a VariableSetterControlBase.
        /// </summary>
        public VariableSetterControlBase VariableSetterControlBase { get { return editManagerControl1.ContentControl as VariableSetterControlBase; } }
        public VariableSpecialCommandControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(VariableInfoSetCommandControl_Loaded);
        }

        private void VariableInfoSetCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            // If the command already has a Setter, the type combo offers just that one setter,
            // selects it and is disabled, so its kind cannot change. Otherwise it lists
            // EditableUtility.GetVariableList() and selects the first entry.
            var v = EditableDataPreview as VariableSpecialCommand;
            if (v.Setter != null)
            {
               
                this.editManagerControl1.comboBoxType.ItemsSource= new List<VariableSetterBase>() { v.Setter };
                this.editManagerControl1.comboBoxType.SelectedIndex = 0;
                this.editManagerControl1.comboBoxType.IsEnabled = false;
                
            }
            else
            {
                this.editManagerControl1.comboBoxType.ItemsSource = EditableUtility.GetVariableList();
                this.editManagerControl1.comboBoxType.SelectedIndex = 0;

            }
        }


        public override void DataReflect()
        {
            // Order matters: the nested editor reflects its widgets and commits before its
            // EditableData is read, so Setter receives the data as it stands after both steps.
            var cc = EditableDataPreview as VariableSpecialCommand;
            VariableSetterControlBase.DataReflect();
            VariableSetterControlBase.Commit();

            cc.Setter = (VariableSetterControlBase).EditableData;
        }
        
    }






    public partial class ShowTipObjectCommandControl : CommandControlBase
    {
        public ShowTipObjectCommandControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ShowInvisibleObjectCommandControl_Loaded);
            
            // The location picker is handed the two coordinate text boxes it works with before the
            // control is loaded.
            locationPickerControl1.LocationXControl = textBoxLocationX;
            locationPickerControl1.LocationYControl = textBoxLocationY;
        }

        void ShowInvisibleObjectCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        public void Refresh()
        {
            // Copies the three event ids from the command's BoardObject into the selectors and
            // calls Refresh on each after setting its Text. When the preview is not a
            // CreateTipObjectCommand, nothing is changed.
            var cc = EditableDataPreview as CreateTipObjectCommand;
            if (cc != null)
            {
                this.eventSelectorControlEnterEventId.Text = cc.BoardObject.EnterEventId;
                this.eventSelectorControlEnterEventId.Refresh();
                this.eventSelectorControlRoundEventId.Text = cc.BoardObject.RoundEventId;
                this.eventSelectorControlRoundEventId.Refresh();
                this.eventSelectorControlEventId.Text = cc.BoardObject.EventId;
                this.eventSelectorControlEventId.Refresh();
            }
        }
        public override void DataReflect()
        {
            // The reverse of Refresh: only the three event ids are written back to the BoardObject
            // here.
            var cc = EditableDataPreview as CreateTipObjectCommand;

            cc.BoardObject.EnterEventId = this.eventSelectorControlEnterEventId.Text;
            cc.BoardObject.RoundEventId = this.eventSelectorControlRoundEventId.Text;
            cc.BoardObject.EventId = this.eventSelectorControlEventId.Text;

        }

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            // Clearing sets a transparent brush rather than leaving the picker with no colour.
            colorPickerControl1.SelectedColor = new SolidColorBrush(Colors.Transparent);
        }

    }


    /// <summary>
    /// コントロールコマンド
    /// </summary>
    public partial class ControlCommandControl : CommandControlBase
    {
        public ControlCommandControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(CreateVisibleObjectCommandControl_Loaded);

            // The combo holds the ControlCommandType values; Loaded later selects the stored type
            // from these items.
            ItemCollectionBinder.BindWithLabeledEenumConverter<questnotesWebSite.Command.ControlCommandBase.ControlCommandType>(this.comboBoxType);
        }

        void CreateVisibleObjectCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loading fills the shared fields first: the type, enter event and click event. It
            // then branches on the concrete command type. Image and XAML commands fill the
            // resource selector from their URL, and XAML also switches it to ResourceType.Other.
            // Button commands show the text panel, hide the size panel, and fill the URL, text and
            // help. Text commands show the text editor bound to the command and hide the URL
            // panel.
            this.resourceSelectorControl1.commandControlAutoCompleteBox.IsCommand=true;
            var cc = EditableDataPreview as ControlCommandBase;

            // Setting SelectedItem can raise comboBoxType_SelectionChanged, which makes the Show
            // panel match the stored type.
            this.comboBoxType.SelectedItem = cc.Type;

            eventSelectorControlEnterEvent.Text = cc.EnterEventId;
            eventSelectorControlEvent.Text=cc.ClickEventId;
           
           
            if(EditableDataPreview is ImageControlCommand)
            {
                var imageCommand = EditableDataPreview as ImageControlCommand;
                resourceSelectorControl1.Text = imageCommand.ImageUrl;
       
            }
            else if (EditableDataPreview is ButtonControlCommand)
            {
                stackPanelText.Visibility = Visibility.Visible;
                stackPanelSize.Visibility = Visibility.Collapsed;
                var buttonCommand = EditableDataPreview as ButtonControlCommand;
                resourceSelectorControl1.Text = buttonCommand.ImageUrl;
                this.textBoxText.Text = buttonCommand.Text;
                this.textBoxHelp.Text = buttonCommand.HelpText;
            }
            else if (EditableDataPreview is XAMLControlCommand)
            {
                var xamlCommand = EditableDataPreview as XAMLControlCommand;
                resourceSelectorControl1.Text = xamlCommand.XamlUrl;
                this.resourceSelectorControl1.Mode = ResourceType.Other;
        
            }
            else if (EditableDataPreview is TextControlCommand)
            {
                textControlCommandControl.Visibility = Visibility.Visible;
                textControlCommandControl.DataContext = cc;
                stackPanelUrl.Visibility = Visibility.Collapsed;
        
            }
        }
        public override void DataReflect()
        {
            // The event ids are written for every command type, and the URLs come from
            // GetActualText. TextControlCommand has no branch here; its editor received the
            // command as DataContext in the Loaded handler.
            var cc = EditableDataPreview as ControlCommandBase;
            cc.EnterEventId = this.eventSelectorControlEnterEvent.Text;
            cc.ClickEventId = this.eventSelectorControlEvent.Text;
            if (EditableDataPreview is ImageControlCommand)
            {
                var imageCommand = EditableDataPreview as ImageControlCommand;
                imageCommand.ImageUrl = resourceSelectorControl1.GetActualText();
     
            }
            else if (EditableDataPreview is ButtonControlCommand)
            {
                var buttonCommand = EditableDataPreview as ButtonControlCommand;
                buttonCommand.ImageUrl = resourceSelectorControl1.GetActualText();
                buttonCommand.HelpText = this.textBoxHelp.Text;
                buttonCommand.Text = this.textBoxText.Text;
                
            }
            else if (EditableDataPreview is XAMLControlCommand)
            {
                var xamlCommand = EditableDataPreview as XAMLControlCommand;
                xamlCommand.XamlUrl = resourceSelectorControl1.GetActualText();

            }
        }

        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Show makes stackPanelShow visible and Hide collapses it; other types leave its
            // visibility unchanged.
            if (this.comboBoxType.SelectedItem != null)
                if ((questnotesWebSite.Command.ControlCommandBase.ControlCommandType)this.comboBoxType.SelectedItem == ControlCommandBase.ControlCommandType.Show)
                {
                    stackPanelShow.Visibility = System.Windows.Visibility.Visible;

                }
                else if ((questnotesWebSite.Command.ControlCommandBase.ControlCommandType)this.comboBoxType.SelectedItem == ControlCommandBase.ControlCommandType.Hide)
                {
                    stackPanelShow.Visibility = System.Windows.Visibility.Collapsed;
                }
        }

        // ドラッグ
        private async void imagePicker_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            // The preview runs a clone built after DataReflect, so it uses the current widget
            // values. The created control is then found in ControlDictionary by the clone's
            // TargetId.
            var cc = CreatePreviewCommand();
            await EventUtility.InvokeSelf(cc, false);
            var oControl = UserDataManager.ControlDictionary[cc.TargetId];
            // Acts as a toggle. If the main view's movable behavior does not target this control
            // yet, drag mode starts: a message whose callback is RemoveBehavior, a locked id box,
            // the control as target, and a Moving subscription. Otherwise drag mode is ended.
            if (MainPage.GetMainViewControl().movableCanvasBehavior.TargetElement != oControl)
            {
                MainPage.GetMainViewControl().SystemMessageControl.ShowMessage("画面を右クリックしながらドラッグしてコントロールの位置を変更できます。", 0, new Action(RemoveBehavior));
                this.textBoxId.IsReadOnly = true;
                MainPage.GetMainViewControl().movableCanvasBehavior.TargetElement = oControl;
                MainPage.GetMainViewControl().movableCanvasBehavior.Moving += new EventHandler(movableCanvasBehavior_Moving);
            }
            else
            {
                RemoveBehavior();
            }
        }

        
        /// <summary>
        /// ロケーションが変更されたときに実行する
        /// </summary>
        void movableCanvasBehavior_Moving(object sender, EventArgs e)
        {
            // Acts only while the behavior still targets this command's control. The location is
            // written rounded to one decimal, so X = 12.34 becomes "12.3". If a ResizeBehavior is
            // attached to the element, SetRectangle is called so its frame follows the move.
            var vi = EditableDataPreview as ControlCommandBase;
            var oControl = UserDataManager.ControlDictionary[vi.TargetId];
            if(oControl==MainPage.GetMainViewControl().movableCanvasBehavior.TargetElement)
            {
               var p= MainPage.GetMainViewControl().movableCanvasBehavior.ElementLocation;
                this.textBoxLocationX.Text =Math.Round( p.X,1).ToString();
               this.textBoxLocationY.Text = Math.Round(p.Y,1).ToString();

               var bs = Interaction.GetBehaviors(MainPage.GetMainViewControl().movableCanvasBehavior.TargetElement);
               var ck = bs.Where(b => b is ResizeBehavior).FirstOrDefault() as ResizeBehavior;
               if (ck != null)
               {
                   ck.SetRectangle();
               }
                
            }
        }

        // リサイズ
        private async void imageResize_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A ResizeBehavior with a SizeChanged handler is built on every click, but it is
            // attached only when the control has none yet. If one is already present, the click
            // ends resize mode through RemoveBehavior, which makes this a toggle.
            var cc = CreatePreviewCommand();
            await EventUtility.InvokeSelf(cc, false);
            var oControl = UserDataManager.ControlDictionary[cc.TargetId];
            var resizeBehavior = new ResizeBehavior();
            resizeBehavior.SizeChanged += new EventHandler<questnotesWebSite.Extend.EventArgs<Size>>(resizeBehavior_SizeChanged);
            var bs = Interaction.GetBehaviors(oControl);
            var ck = bs.Where(p => p is ResizeBehavior).FirstOrDefault();
            if (ck != null)
            {
                RemoveBehavior();
            }
            else
            {
                MainPage.GetMainViewControl().SystemMessageControl.ShowMessage("コントロールの縁をドラッグしてサイズを変更できます。", 0, new Action(RemoveBehavior));
                this.textBoxId.IsReadOnly = true;
                bs.Add(resizeBehavior);
            }
        }

        private ControlCommandBase CreatePreviewCommand()
        { 
            // DataReflect writes the widgets into EditableDataPreview before cloning, so the
            // preview command carries the unsaved edits.
            DataReflect();
            return EditableDataPreview.CloneExtend(true) as ControlCommandBase;
        }

        void resizeBehavior_SizeChanged(object sender, questnotesWebSite.Extend.EventArgs<Size> e)
        {
            // Sizes are rounded to one decimal before display, so a width of 100.26 is shown as
            // 100.3.
            textBoxWidth.Text = Math.Round(e.Value.Width,1).ToString();
            textBoxHeight.Text =  Math.Round(e.Value.Height,1).ToString();
        }

        private void RemoveBehavior()
        {

            // The id box is unlocked in every case. The steps below run only while the command's
            // TargetId is present in ControlDictionary.
            this.textBoxId.IsReadOnly = false;

            var cc = EditableDataPreview as ControlCommandBase;
            if (UserDataManager.ControlDictionary.ContainsKey(cc.TargetId))
            {
                var oControl = UserDataManager.ControlDictionary[cc.TargetId];
                var bs = Interaction.GetBehaviors(oControl);
                // Clears every behavior on the control, not only the ResizeBehavior added here.
                bs.Clear();
                if (MainPage.GetMainViewControl().movableCanvasBehavior.TargetElement == oControl)
                {
                    // Only when this control is the drag target does the target go back to the
                    // map's base grid; a target belonging to another control is left alone.
                    MainPage.GetMainViewControl().movableCanvasBehavior.TargetElement = MainPage.GetMainViewControl().mapContainer1.baseGrid;
                }
                // Removing with a new delegate works because delegates for the same instance and
                // method compare equal.
                MainPage.GetMainViewControl().movableCanvasBehavior.Moving -= new EventHandler(movableCanvasBehavior_Moving);
                MainPage.GetMainViewControl().SystemMessageControl.CloseMessage();
            }
        }

        public override void EndEdit()
        {
            // Drag and resize modes are ended before the base EndEdit runs, so no behavior or
            // Moving subscription stays on the preview control once editing finishes.
            RemoveBehavior();
            base.EndEdit();
        }
    }
}
