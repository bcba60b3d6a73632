/*
 * Hosts a type selector and an editor for a target used by images, actors and messages. On load, a
 * preset Target locks the selector to that single entry. Otherwise the selector lists the target
 * kinds allowed for TimingType, which defaults to All and must be set before loading to take
 * effect. GetTarget has the current editor content reflect and commit its fields, then returns its
 * Target.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using questnotesWebSite.Controls.Target;
using questnotesWebSite.Data.Target;
using questnotesWebSite.Enums;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls
{
    /// <summary>
    /// 画像、アクター、メッセージに対するターゲットを設定する
    /// </summary>
    public partial class TargetManagerControl : UserControl
    {
        /// <summary>
        /// 使用されているタイミング
        /// </summary>
        public EditableTimingType TimingType { get; set; }

        public TargetManagerControl()
        {
            InitializeComponent();
            TimingType = EditableTimingType.All;

            Loaded += TargetManagerControl_Loaded;
        }

        /// <summary>
        /// ターゲットの種類
        /// </summary>

        void TargetManagerControl_Loaded(object sender, RoutedEventArgs e)
        {
            // A Target assigned before loading means an existing target is being edited.
            if (Target != null)
            {
                var list = new List<TargetBase>();
                list.Add(Target);
                editManagerControl1.comboBoxType.ItemsSource = list;
                editManagerControl1.comboBoxType.SelectedIndex = 0;
                // Disabled so the kind of an existing target cannot be switched.
                editManagerControl1.comboBoxType.IsEnabled = false;
            }
            else
            {
                editManagerControl1.comboBoxType.ItemsSource = EditableUtility.GetTargetList(TimingType);
                // Selects the first kind allowed for the current timing.
                editManagerControl1.comboBoxType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// ターゲット設定コントロール
        /// </summary>
        public TargetControlBase TargetControl
        {
            get
            {
                // Null when the editor content is not a TargetControlBase; GetTarget relies on it
                // being non-null.
                return editManagerControl1.ContentControl as TargetControlBase;
            }
        }

        public TargetBase GetTarget()
        {
            // DataReflect runs before Commit, and Target is read only after both.
            TargetControl.DataReflect();
            TargetControl.Commit();
            return TargetControl.Target;
        }

        public TargetBase Target { get; set; }
    }
}
