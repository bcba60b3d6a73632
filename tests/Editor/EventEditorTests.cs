/*
 * Tests the command window on its own, after a stand-alone start, by setting its CommandData and
 * showing it. The first test edits fields through the shown editor and checks that Cancel keeps
 * the original command, while OK returns a changed copy. The second test walks every command type
 * listed through XmlInclude on BaseCommand that carries an EditableControlAttribute. For each one
 * it checks that the window shows an editor for that type, gathering any failures and unhandled
 * exceptions into one assertion.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Attribute;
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
        static void StartEditor() => AppRunner.Start(("independent", "http://localhost:1/editor-test.qns"));


        /// <summary>
        /// Showing the window builds the editor for its current command, so the box has to be
        /// looked up again after each show.
        /// </summary>
        static AutoCompleteBox ShowIntervalBox(CommandChildWindow window)
        {
            WindowManager.ShowStaticWindow(window);
            return (AutoCompleteBox)window.CommandControl.FindName("textBoxInterval");
        }

        [Fact]
        public void CommandWindowEditsTheCommandThroughItsEditor()
        {
            StartEditor();
            var command = new WaitCommand { Interval = "1000" };
            var window = new CommandChildWindow { CommandData = command };

            ShowIntervalBox(window).Text = "250";
            AppRunner.Press(window.FindName("CancelButton"));
            Assert.False(window.DialogResult);
            // After Cancel the window still holds the same object, and its interval stays "1000".
            Assert.Same(command, window.CommandData);
            Assert.Equal("1000", command.Interval);

            var box = ShowIntervalBox(window);
            Assert.Equal("1000", box.Text);
            box.Text = "250";
            AppRunner.Press(window.FindName("OKButton"));
            Assert.True(window.DialogResult);
            Assert.Equal("250", Assert.IsType<WaitCommand>(window.CommandData).Interval);
            // OK leaves the original command at "1000", so the edited "250" lives in a separate
            // command object.
            Assert.Equal("1000", command.Interval);

            window.CommandData = new EventSyncCommand();
            WindowManager.ShowStaticWindow(window);
            ((AutoCompleteBox)window.CommandControl.FindName("textBoxId")).Text = "gathered";
            AppRunner.Press(window.FindName("OKButton"));
            Assert.Equal("gathered", Assert.IsType<EventSyncCommand>(window.CommandData).SyncId);

            window.CommandData = new ImageControlCommand();
            WindowManager.ShowStaticWindow(window);
            ((AutoCompleteBox)window.CommandControl.FindName("textBoxWidth")).Text = "120";
            ((AutoCompleteBox)window.CommandControl.FindName("textBoxHeight")).Text = "80";
            ((ComboBox)window.CommandControl.FindName("comboBoxType")).SelectedItem = ControlCommandBase.ControlCommandType.Hide;
            AppRunner.Press(window.FindName("OKButton"));
            var image = Assert.IsType<ImageControlCommand>(window.CommandData);
            Assert.Equal(("120", "80", ControlCommandBase.ControlCommandType.Hide), (image.Width, image.Height, image.Type));
        }

        [Fact]
        public void EveryCommandThatNamesAnEditorOpensItInTheCommandWindow()
        {
            StartEditor();
            var window = new CommandChildWindow();
            var failures = new List<string>();
            string current = null;
            // Exceptions raised on the dispatcher do not reach the try below, so they are
            // collected with the name of the type being shown.
            EventHandler<ApplicationUnhandledExceptionEventArgs> unhandled = (s, e) => failures.Add(current + ": " + e.ExceptionObject);
            Application.Current.UnhandledException += unhandled;
            foreach (XmlIncludeAttribute include in typeof(BaseCommand).GetCustomAttributes(typeof(XmlIncludeAttribute), false))
            {
                var editor = include.Type.GetCustomAttributes(typeof(EditableControlAttribute), false).Length != 0;
                // Types without an editor attribute, and abstract ones that cannot be created, are
                // skipped.
                if (!editor || include.Type.IsAbstract) continue;
                try
                {
                    current = include.Type.Name;
                    window.CommandData = (BaseCommand)Activator.CreateInstance(include.Type);
                    WindowManager.ShowStaticWindow(window);
                    // Lets the editor finish loading before its preview type is compared.
                    PluginHost.RunUntilIdle();
                    // The editor's preview must have exactly the command's type; a null editor
                    // fails this check too.
                    if (window.CommandControl?.EditableDataPreview?.GetType() != include.Type) failures.Add(include.Type.Name + ": no editor");
                }
                catch (Exception e) { failures.Add(include.Type.Name + ": " + e); }
            }
            // The handler is removed before asserting, so later tests do not add to this list.
            Application.Current.UnhandledException -= unhandled;
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }
    }
}
