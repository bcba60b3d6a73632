/*
 * Floating window that shows the details of any IDetailData, such as a skill, item or character:
 * ID, illustrator, name, type, content, right-hand text and an image. Data arrives either through
 * the constructor or through the SetServiceData callbacks, which store it and show the window via
 * WindowManager. Refresh fills the controls from Data. For a character whose cached copy is only a
 * summary, Refresh first requests the full status from the service and runs again when that answer
 * arrives.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Enums;
using questnotesWebSite.Controls;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite
{
    public partial class DetailChildWindow : FloatableWindowKeyboradControl, IServiceAsync<CharacterItem>, IServiceAsync<CharacterSkill>, IServiceAsync<Character>, IServiceAsync<Item>, IServiceAsync<Skill>
    {
        private IDetailData detailData;

        public static void Show(IDetailData data)
        {
            var win = new DetailChildWindow(data);
            WindowManager.ShowFloatableWindowForDetail(win);
        }


        public IDetailData Data
        {
            get { return detailData; }
            set { detailData = value; }
        }


        public DetailChildWindow(IDetailData data)
        {
            InitializeComponent();
            Data = data;
            Loaded += SkillDetailChildWindow_Loaded;
            textCopyControl1.TextBlock = textBlockID;
        }

        public DetailChildWindow()
        {
            InitializeComponent();
            Loaded += SkillDetailChildWindow_Loaded;
            textCopyControl1.TextBlock = textBlockID;
        }

        void SkillDetailChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        public override void Refresh()
        {
            // Nothing is shown while Data is null. For data that is not a character, the fields
            // are filled straight from Data.
            if (Data != null)
            {
                var characterData = Data as Character;
                if (characterData != null)
                {
                    var character = ServiceDataManager.GetCharacter(characterData.Id);
                    if (character != null)
                    {
                        // A mini character lacks full details, so the fields below are filled from
                        // the summary now and again after the asynchronous fetch calls
                        // Refresh(Character). Otherwise the cached character replaces Data before
                        // the fields are read.
                        if (character.IsMini)
                        {
                            loadingControl1.Start();
                            AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.GetCharacterWithFlagAsync(character.Id, GetCharacterDataFlag.Status, new Action<Character>(Refresh)), false);
                        }
                        else
                        {
                            Data = character;
                        }
                    }
                }
                textBlockID.Text = Data.Id;
                textBlockIllustrator.Text = Data.IllustratorName;
                textBlockName.Text = Data.Name;
                textBlockType.Text = Data.TypeText;
                scrollViewerContent.Content = Data.GetContent();
                textBlockTextRight.Text = Data.TextRight;

                // Images that IsolatedStorageUtility reports as local are read from a stream;
                // others load from a URI made by CreateOrDefault. With no ImageUrl, the previous
                // image stays in place.
                if (!string.IsNullOrEmpty(Data.ImageUrl))
                {
                    if (IsolatedStorageUtility.IsLocalResource(Data.ImageUrl))
                    {
                        var bitmapImage = new BitmapImage();
                        IsolatedStorageUtility.SetLocalStream(bitmapImage, Data.ImageUrl);
                        imageSkill.Source = bitmapImage;
                    }
                    else
                    {
                        var bitmapImage = new BitmapImage(UriExtend.CreateOrDefault(Data.ImageUrl));
                        imageSkill.Source = bitmapImage;
                    }
                }
            }
        }

        /// <summary>
        /// Callback for the full-character request: it hides the loading indicator, restores full
        /// opacity, stores the returned character and refills every field.
        /// </summary>
        public void Refresh(Character character)
        {
            loadingControl1.Stop();
            Opacity = 1;
            Data = character;
            Refresh();
        }

        /// <summary>
        /// IServiceAsync callback. Each of the five overloads does the same thing: it stores the
        /// data and shows this window.
        /// </summary>
        public void SetServiceData(Skill data)
        {
            Data = data;
            WindowManager.ShowFloatableWindowForDetail(this);
        }

        public void SetServiceData(CharacterItem data)
        {
            Data = data;
            WindowManager.ShowFloatableWindowForDetail(this);
        }

        public void SetServiceData(CharacterSkill data)
        {
            Data = data;
            WindowManager.ShowFloatableWindowForDetail(this);
        }

        public void SetServiceData(Character data)
        {
            Data = data;
            WindowManager.ShowFloatableWindowForDetail(this);
        }

        public void SetServiceData(Item data)
        {
            Data = data;
            WindowManager.ShowFloatableWindowForDetail(this);
        }
    }
}
