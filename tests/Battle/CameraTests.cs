/*
 * Checks the board view's camera by feeding it mouse input directly. Raise calls UIElement's
 * non-public RaiseX methods by reflection on the layout root, and the test reads back the map
 * grid's Canvas.Left/Top and the container's ScaleTransform. The steps depend on each other in
 * order: a right-drag pans and switches following off, the focus button restores following, the
 * wheel zooms within its bounds, and a walk shows that the camera moves only while following.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using questnotesWebSite.Controls;
using QuestNotes.Tests.Account;
using static QuestNotes.Tests.Start.AppRunner;
using static QuestNotes.Tests.BoardPlay.BoardPlaySession;
using Xunit;

namespace QuestNotes.Tests.Battle
{
    public class CameraTests
    {
        /// <summary>
        /// Looks the method up by name on UIElement; a name that does not exist yields null, and
        /// Invoke then throws.
        /// </summary>
        static void Raise(UIElement element, string name, object args)
        {
            typeof(UIElement).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(element, new[] { args });
        }

        [Fact]
        public void TheCameraFollowsTheCharacterPansWithARightDragAndZoomsWithTheWheelWithinItsBounds()
        {
            var view = Enter(Scenario("home", Board("board:1", "Home")));
            var mapContainer = (UserControl)view.FindName("mapContainer1");
            var map = (Grid)mapContainer.FindName("baseGrid");
            var scale = (ScaleTransform)mapContainer.FindName("scaleTransform");
            var focus = (IconButtonControl)((UserControl)view.FindName("utilityButtonMenu")).FindName("buttonFocus");
            var root = (UIElement)view.FindName("LayoutRoot");
            Assert.True(focus.IsChecked);
            // Canvas.GetLeft returns NaN while no position has been set, so this check proves that
            // the camera has placed the map.
            var focused = new Point(Canvas.GetLeft(map), Canvas.GetTop(map));
            Assert.False(double.IsNaN(focused.X));

            Raise(root, "RaiseMouseRightButtonDown", new MouseButtonEventArgs(new Point(100, 100)));
            Raise(root, "RaiseMouseMove", new MouseEventArgs(new Point(130, 110)));
            Raise(root, "RaiseMouseRightButtonUp", new MouseButtonEventArgs(new Point(130, 110)));
            // The drag from (100,100) to (130,110) moves the map by the pointer's delta, 30 right
            // and 10 down.
            Assert.Equal(new Point(focused.X + 30, focused.Y + 10), new Point(Canvas.GetLeft(map), Canvas.GetTop(map)));
            Assert.False(focus.IsChecked);

            BattleTests.ClickUtility(view, "buttonFocus");
            Assert.True(focus.IsChecked);
            // Returning to the followed position may take several dispatcher turns, so the
            // position is polled rather than read once.
            Assert.True(RunUntil(() => new Point(Canvas.GetLeft(map), Canvas.GetTop(map)) == focused));

            var start = scale.ScaleX;
            Raise(root, "RaiseMouseWheel", new MouseWheelEventArgs { Delta = 120 });
            // One notch of 120 adds 0.1. Twenty more notches are clamped at 2; twenty notches down
            // from 2 would reach 0 without a clamp but stop at 1.
            Assert.Equal(start + 0.1, scale.ScaleX, 6);
            for (int i = 0; i < 20; i++) Raise(root, "RaiseMouseWheel", new MouseWheelEventArgs { Delta = 120 });
            Assert.Equal(2, scale.ScaleX, 6);
            for (int i = 0; i < 20; i++) Raise(root, "RaiseMouseWheel", new MouseWheelEventArgs { Delta = -120 });
            Assert.Equal(1, scale.ScaleX, 6);
            Assert.Equal(scale.ScaleX, scale.ScaleY, 6);

            // While following, the camera goes with the character as it walks; panned away, it stays.
            ClickTile(view, 2, 1);
            // With ScaleX back at 1, the expected Left is (1 - 1.3) * -20 * 1 - 100 = -94.
            Assert.True(RunUntil(() => Canvas.GetLeft(map) == ((2 - 1) - 1.3) * -20 * scale.ScaleX - 100));
            Raise(root, "RaiseMouseRightButtonDown", new MouseButtonEventArgs(new Point(100, 100)));
            Raise(root, "RaiseMouseMove", new MouseEventArgs(new Point(130, 110)));
            Raise(root, "RaiseMouseRightButtonUp", new MouseButtonEventArgs(new Point(130, 110)));
            var panned = Canvas.GetLeft(map);
            ClickTile(view, 0, 1);
            Assert.True(RunUntil(() => Piece("alice@0").Location == new Point(0, 1)));
            // The drag turned following off, so the walk to (0,1) leaves the map where the pan put
            // it.
            Assert.Equal(panned, Canvas.GetLeft(map));
        }
    }
}
