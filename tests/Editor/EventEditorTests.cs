using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using questnotesWebSite.Command;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Manager;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    public class EventEditorTests
    {
        /// <summary>The editor windows read the main view; a stand-alone start builds one.</summary>
        static void StartEditor() => AppRunner.Start(("independent", "editor-test"));

        static void Press(object button) =>
            ((IInvokeProvider)new ButtonAutomationPeer((Button)button).GetPattern(PatternInterface.Invoke)).Invoke();

        [Fact]
        public void CommandWindowEditsTheCommandThroughItsEditor()
        {
            StartEditor();
            var command = new WaitCommand { Interval = "1000" };
            var window = new CommandChildWindow { CommandData = command };
            WindowManager.ShowStaticWindow(window);
            Assert.True(AppRunner.RunUntil(() => window.CommandControl != null));

            var box = (AutoCompleteBox)window.CommandControl.FindName("textBoxInterval");
            box.Text = "250";
            Press(window.FindName("OKButton"));

            Assert.True(window.DialogResult);
            Assert.Equal("250", Assert.IsType<WaitCommand>(window.CommandData).Interval);
            Assert.Equal("1000", command.Interval);
        }
    }
}
