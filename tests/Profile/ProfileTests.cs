/*
 * Drives the character window: raising base stats with character points, levelling classes up
 * through their level-up window, and updating the profile texts and images. Each change is checked
 * on both copies of the character. Using is the copy the client holds; Stored and StoredPlayer are
 * the server store's alice@0. A change appears on the two at different times, so the tests wait on
 * one copy before asserting both. Shown finds windows that are opened as children of the main
 * view's layout root rather than through the window helper.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using questnotesWebSite;
using questnotesWebSite.Controls;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Profile
{
    public class ProfileTests
    {
        /// <summary>Opens the character window with its shortcut (Alt+A).</summary>
        static CharacterChildWindow OpenCharacterWindow(MainViewControl view)
        {
            AppRunner.KeyDown((UIElement)view.FindName("LayoutRoot"), Key.A, ModifierKeys.Alt);
            // Polls until the character window is visible; no assertion is made here, and the
            // callers then read the window.
            AppRunner.RunUntil(() => view.CharacterWindow.Visibility == Visibility.Visible);
            return view.CharacterWindow;
        }

        /// <summary>The newest shown window of the type among the main view's windows.</summary>
        static T Shown<T>(MainViewControl view) where T : UIElement
        {
            T found = null;
            // Takes the last visible child of that type, so a window opened later is found before
            // an earlier one still shown.
            AppRunner.RunUntil(() => (found = ((Panel)view.FindName("LayoutRoot")).Children.OfType<T>().LastOrDefault(w => w.Visibility == Visibility.Visible)) != null);
            return found;
        }

        static Character Using => (Character)AppRunner.Get("UsingCharacter");
        static CharacterBase Stored => GameServer.Server.Store.FindCharacter("alice@0").CharacterBase;
        static PlayerCharacter StoredPlayer => GameServer.Server.Store.FindCharacter("alice@0").PlayerCharacter;

        [Fact]
        public void BaseStatsAreRaisedWithCharacterPointsUntilNoneAreLeft()
        {
            // Age and experience are set on the server before selection, so the window shows 17
            // and 30 as loaded.
            var window = OpenCharacterWindow(GameSession.EnterGame(beforeSelect: () => { Stored.Age = 17; GameServer.Server.Store.FindCharacter("alice@0").PlayerCharacter.Experience = 30; }));
            Assert.Equal(new[] { "Alice", "17", "1", "30" }, new[] { "Name", "Age", "Level", "EXP" }.Select(n => ((TextBlock)window.FindName("textBlock" + n)).Text));
            var controls = ((StackPanel)window.FindName("stackPanelStatus")).Children.Cast<CreatingStatusEditControl>().ToList();
            var cp = Using.PlayerCharacter.CP;
            AppRunner.Press(((CreatingStatusEditControl)window.FindName("creatingStatusEditControlStrength")).FindName("buttonUp"));
            AppRunner.Press(((CreatingStatusEditControl)window.FindName("creatingStatusEditControlAgility")).FindName("buttonUp"));
            // Waits for the second raise to reach the client before the totals of both copies are
            // compared.
            AppRunner.RunUntil(() => Using.CharacterBase.Agility == 11);
            Assert.Equal((11, 11, 10), (Stored.Strength, Stored.Agility, Stored.Sense));
            Assert.Equal((11, 11), (Using.CharacterBase.Strength, Using.CharacterBase.Agility));
            // Raising Strength and Agility by one each cost 4 CP together, on both copies.
            Assert.Equal((cp - 4, cp - 4), (Using.PlayerCharacter.CP, StoredPlayer.CP));

            // The rest of the points are spent; with fewer left than a raise costs, no stat offers a raise.
            CreatingStatusEditControl next;
            // Presses any raise that is still shown and enabled, until none is, which ends with
            // all CP spent.
            while ((next = controls.FirstOrDefault(c => c.VisibleUp == Visibility.Visible && c.IsEnabledUp)) != null)
                AppRunner.Press(next.FindName("buttonUp"));
            Assert.Equal(0, Using.PlayerCharacter.CP);
            Assert.True(AppRunner.RunUntil(() => StoredPlayer.CP == 0));
            // With no points left, every stat hides its raise button.
            Assert.All(controls, c => Assert.Equal(Visibility.Collapsed, c.VisibleUp));
        }

        [Fact]
        public void AClassLevelsUpLearningOneOfItsSkills()
        {
            var view = GameSession.EnterGame();
            var store = GameServer.Server.Store;
            // The classes and skills are put straight into the server store, and the classes are
            // given through the service with the signed-in user's token.
            store.Classes.Add(new Class { Id = "class:bard", Name = "Bard" });
            store.Classes.Add(new Class { Id = "class:knight", Name = "Knight" });
            store.Skills.Add(new Skill { Id = "skill:guard", Name = "Guard", RequireClass = "class:knight" });
            store.Skills.Add(new Skill { Id = "skill:charge", Name = "Charge", RequireClass = "class:knight" });
            var token = (IdentifyToken)AppRunner.Get("UserToken");
            GameServer.Server.Service.CharacterGetClass(token, "class:bard");
            GameServer.Server.Service.CharacterGetClass(token, "class:knight");
            var window = OpenCharacterWindow(view);
            var classes = ((StackPanel)window.FindName("stackPanelClass")).Children.Cast<ClassStatusControl>().ToList();
            Assert.Equal(new[] { "Bard", "Knight" }, classes.Select(c => c.CharacterClass.Class.Name));
            var cp = Using.PlayerCharacter.CP;

            // The bard has no skill to learn: the notice closes the level-up window.
            AppRunner.Press(classes[0].FindName("buttonLevelUp"));
            // The window found for the bard is pressed again below for the knight, so the test
            // expects the same window to be reopened.
            var levelUp = Shown<ClassLevelupWindow>(view);
            AppRunner.Press(Shown<NotifyChildWindow>(view).FindName("OKButton"));
            // Bard's class requires no skill, so its notice closes the level-up window.
            Assert.True(AppRunner.RunUntil(() => levelUp.Visibility == Visibility.Collapsed));

            AppRunner.Press(classes[1].FindName("buttonLevelUp"));
            var list = (ListBox)((SkillListBoxControl)Shown<ClassLevelupWindow>(view).FindName("listBoxSkill")).FindName("listBoxSkills");
            AppRunner.RunUntil(() => list.Items.Count == 2);
            Assert.Equal(new[] { "Guard", "Charge" }, list.Items.Cast<SkillViewItem>().Select(i => i.SkillViewControl.Skill.Name));
            // Index 1 is Charge, in the order the list shows.
            list.SelectedIndex = 1;
            AppRunner.Press(levelUp.FindName("OKButton"));
            var knight = Stored.CharacterClass.Single(c => c.Class.Id == "class:knight");
            Assert.True(AppRunner.RunUntil(() => knight.Level == 2));
            Assert.Contains(Stored.CharacterSkill, s => s.Skill.Id == "skill:charge");
            // One class level-up costs 2 CP on both copies.
            Assert.Equal((cp - 2, cp - 2), (Using.PlayerCharacter.CP, StoredPlayer.CP));

            // The player is told of the learned skill: the next level-up offers only the other one.
            Assert.True(AppRunner.RunUntil(() => Using.CharacterBase.CharacterSkill.Any(s => s.Skill.Id == "skill:charge")));
            AppRunner.Press(classes[1].FindName("buttonLevelUp"));
            Assert.True(AppRunner.RunUntil(() => list.Items.Count == 1));
            Assert.Equal("Guard", ((SkillViewItem)list.Items[0]).SkillViewControl.Skill.Name);
            list.SelectedIndex = 0;
            AppRunner.Press(levelUp.FindName("OKButton"));
            // Level 3 teaches Guard, the one skill left.
            Assert.True(AppRunner.RunUntil(() => knight.Level == 3 && Using.CharacterBase.CharacterSkill.Any(s => s.Skill.Id == "skill:guard")));
        }

        [Fact]
        public void TheProfileTextsAndImagesAreUpdated()
        {
            var window = OpenCharacterWindow(GameSession.EnterGame());
            ((TextBox)window.FindName("textboxMessage")).Text = "Hello";
            ((TextBox)window.FindName("textboxDescription")).Text = "A traveller.";
            AppRunner.Press(window.FindName("buttonUpdate"));
            AppRunner.RunUntil(() => Stored.Message == "Hello");
            // One button press saves both texts to the stored character.
            Assert.Equal(("A traveller.", "Hello"), (Stored.Description, Stored.Message));

            // The face image is given by its URL; the full image's file dialog is cancelled, so it stays as it was.
            AppRunner.Press(window.FindName("buttonUpload"));
            var upload = AppRunner.Window<UploadImageChildWindow>();
            var thumb = (UploadControl)upload.FindName("uploadControlThumb");
            AppRunner.Click((UIElement)thumb.FindName("radioButtonWeb"));
            ((TextBox)thumb.FindName("textBoxWeb")).Text = "http://images.example/alice.png";
            // This file dialog is cancelled, so Image stays null.
            AppRunner.Press(((UploadControl)upload.FindName("uploadControlImage")).FindName("buttonRefer"));
            ((TextBox)upload.FindName("textBoxName")).Text = "Bob";
            AppRunner.Press(upload.FindName("OKButton"));
            AppRunner.RunUntil(() => Stored.Illustrator == "Bob");
            // The face image takes the typed URL and the illustrator takes the typed name, while
            // the full image is left unset.
            Assert.Equal(("http://images.example/alice.png", null, "Bob"), (Stored.FaceImage, Stored.Image, Stored.Illustrator));
            // The window's character image is loaded from the same URL as the face image.
            Assert.Equal("http://images.example/alice.png", ((System.Windows.Media.Imaging.BitmapImage)((Image)window.FindName("imageCharacter")).Source).UriSource.ToString());
        }
    }
}
