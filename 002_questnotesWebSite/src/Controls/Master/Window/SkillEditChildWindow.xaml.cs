/*
 * Shows skill editing in a single window that is created on the first Show and reused afterwards.
 * Each Show call sets the database flag and the skill on the embedded skill manager control,
 * stores the caller's closing callback in Tag, and opens the window through WindowManager. The
 * control's save button sets DialogResult to true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using QuestNotesCommon.Enums;
using questnotesWebSite.Manager;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;
using questnotesWebSite.Enums;
using QuestNotesCommon.Utility;

namespace questnotesWebSite.Controls.Master.Window
{
    /// <summary>
    /// スキル編集子ウィンドウ
    /// </summary>
    public partial class SkillEditChildWindow : FloatableWindow 
    {
        /// <summary>
        /// Created lazily by Show and kept for later calls, so only one skill editor window exists.
        /// </summary>
        static SkillEditChildWindow instance;
        /// <summary>
        /// インスタンス化
        /// </summary>
        public static void Show(Skill skill,bool isDatabase,Action<SkillEditChildWindow> closingAction = null)
        {
            if (instance == null)
            {
                instance = new SkillEditChildWindow();
                // Subscribed once, when the instance is created. Tag is read at closing time, so
                // the callback from the latest Show runs and earlier ones are replaced; a null
                // callback does nothing.
                instance.Closing += (s, e) =>
                {
                    var func = instance.Tag as Action<SkillEditChildWindow>;
                    if (func != null)
                    {
                        func(instance);
                    }
                };
            }
            instance.IsDatabaseData = isDatabase;
            instance.Tag = closingAction;
            instance.skillManagerControl1.EditableData = skill;
            WindowManager.ShowStaticWindow(instance);
        }

        public override void Refresh()
        {
            skillManagerControl1.Refresh();
        }
        /// <summary>
        /// Has no storage of its own and forwards to the embedded control.
        /// </summary>
        public bool IsDatabaseData
        {
            get
            {
                return skillManagerControl1.IsDatabaseData;
            }
            set
            {
                skillManagerControl1.IsDatabaseData = value;
            }
        }

        public SkillEditChildWindow()
        {
            InitializeComponent();
            skillManagerControl1.buttonSave.Click += buttonSave_Click;
            HasMinimazeButton = true;
        }

        void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            // Save on the embedded control is reported as a true dialog result.
            DialogResult = true;
        }
    }
}
