/*
 * Shows one editor at a time for the entity selected in comboBoxType, placed in
 * stackPanelEditControls. When the selection changes, the current editor's edits are committed
 * with EndEdit. The panel is then refilled with the EditableControlBase that
 * ConsumerUtility.GetConsumer returns for the entity, or, if there is none, with a control built
 * by EditableControlAttribute.GetControl. Header is mirrored into editorStackPanel.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Attribute;
using System.Linq;

namespace questnotesWebSite.Controls
{
    public partial class EditorManagerControl : UserControl
    {
        private string header = "";
        public string Header
        {
            get
            {
                return header;
            }
            set
            {
                header = value;
                // The setter forwards the value so the header shown by editorStackPanel follows
                // this property.
                editorStackPanel.Header = value;
            }
        }

        public EditorManagerControl()
        {
            // 既定の初期化
            InitializeComponent();

            Loaded +=new RoutedEventHandler(EditManagerControl_Loaded);
        }

        void EditManagerControl_Loaded(object sender, RoutedEventArgs e)
        {

            // FirstOrDefault leaves SelectedItem null when the combo box has no items.
            comboBoxType.SelectedItem = comboBoxType.Items.FirstOrDefault();
        }

        public UIElement ContentControl
        {
            // Returns the editor currently shown, or null when the panel is empty.
            get { return stackPanelEditControls.Children.FirstOrDefault(); }
        }

        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Commits the outgoing editor first, because Children.Clear below removes it and any
            // uncommitted edits would be lost.
            EndEdit();


            if (comboBoxType.SelectedItem != null)
            {
                var type = comboBoxType.SelectedItem.GetType();
                //モデルに対応するEditableControlBaseを取得してみる
                var editConstrol = QuestNotesCommon.Utility.ConsumerUtility.GetConsumer<EditableControlBase, QuestNotesCommon.Interface.IEntity>(comboBoxType.SelectedItem as QuestNotesCommon.Interface.IEntity);

                if (editConstrol != null)
                {

                    stackPanelEditControls.Children.Clear();
                    stackPanelEditControls.Children.Add(editConstrol);
                }
                else
                {
                    // 属性でｺﾝﾄﾛｰﾙを作成
                    var control = questnotesWebSite.Attribute.EditableControlAttribute.GetControl(comboBoxType.SelectedItem);
                    stackPanelEditControls.Children.Clear();
                    stackPanelEditControls.Children.Add(control);
                }

            }

        }

        /// <summary>
        /// Does nothing when the panel is empty or its first child is not an EditableControlBase.
        /// </summary>
        public void EndEdit()
        {

            //編集コントロールがあったら確定処理を行う
            var editControlObject = stackPanelEditControls.Children.FirstOrDefault() as EditableControlBase;
            if (editControlObject != null)
            {
                editControlObject.EndEdit();
            }


        }
    }
}
