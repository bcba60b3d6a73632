using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.AI;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Data.AI;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Window;
using QuestNotes.Tests.Account;
using QuestNotes.Tests.Start;
using SilverlightContrib.Controls;
using Xunit;

namespace QuestNotes.Tests.AIRules
{
    public class AIRulesTests
    {
        /// <summary>In the open AI window: adds the trigger and the target first offered, chooses the action (or reaction) type and presses OK.</summary>
        static void Fill(object type)
        {
            // The newest open AIManagerChildWindow is taken, so Fill must follow whatever opened
            // it.
            var window = AppRunner.Window<AIManagerChildWindow>();
            var editor = (AIManagerControl)window.FindName("aIManagerControl1");
            AppRunner.Press(editor.FindName("buttonAddTrigger"));
            AppRunner.Press(editor.FindName("buttonAddTarget"));
            ((ComboBox)((AIActionControl)editor.FindName("aIActionControl1")).FindName("comboBoxActionType")).SelectedItem = type;
            AppRunner.Press(window.FindName("OKButton"));
            // Waiting for the window to leave OpenWindows lets the OK button's queued work finish
            // before the caller reads the list.
            AppRunner.RunUntil(() => !PluginHost.OpenWindows.Contains(window));
        }

        [Fact]
        public void OwnAIRulesAreEditedSavedAndExported()
        {
            // A reaction rule saved in an earlier session is shown in the tab and kept by the next Save.
            var view = GameSession.EnterGame(beforeSelect: () => Items.Gear.Stored().CharacterBase.AIReaction = QuestNotesCommon.Utility.SerializeUtility.SerializeList(new System.Collections.Generic.List<AIItem> { new AIItem { Reaction = new DefaultAIReaction { Type = ReactionType.Block } } }));
            // The main menu's first item opens the character window, found next as the newest
            // CharacterChildWindow.
            var menu = (CoolMenu)((MainMenuControl)((UtilityButtonControl)view.FindName("utilityButtonMenu")).FindName("mainMenuControl")).FindName("coolMenu");
            AppRunner.Click((CoolMenuItem)menu.Items[0]);
            var window = AppRunner.Window<CharacterChildWindow>();
            var ai = (CharacterAIItemControl)window.FindName("characterAIItemControl1");
            var actions = (AIItemManagerControl)ai.FindName("aIItemManagerControl1");
            var list = (ListBox)actions.FindName("listBoxAI");

            AppRunner.Press(actions.FindName("buttonCreateAI"));
            Fill(ActionType.Attack);
            AppRunner.Press(actions.FindName("buttonCreateAI"));
            Fill(ActionType.Move);
            // A double click edits the first rule in its place.
            Items.Gear.DoubleClick(list, list.Items[0]);
            Fill(ActionType.Wait);
            // The Block reaction stored before selection sits in the reaction tab, so this list
            // holds only the two actions.
            Assert.Equal(new[] { ActionType.Wait, ActionType.Move }, list.Items.Cast<AIItem>().Select(r => ((DefaultAIAction)r.Action).Type));
            // Deleting with no rule chosen deletes nothing.
            list.SelectedItem = null;
            AppRunner.Press(actions.FindName("buttonDeleteAI"));
            Assert.Equal(2, list.Items.Count);

            AppRunner.Press(ai.FindName("buttonSave"));
            // The reaction tab's rules are reactions, kept in .qnr files.
            var reactions = (AIItemManagerControl)ai.FindName("aIItemManagerControlReaction");
            AppRunner.Press(reactions.FindName("buttonCreateAI"));
            Fill(ReactionType.Dodge);
            AppRunner.Press(ai.FindName("buttonSaveReaction"));
            var stored = GameServer.Server.Store.FindCharacter("alice@0").CharacterBase;
            // Saving reaches the server asynchronously, so the store is polled until both the
            // action list and the new Dodge reaction have arrived.
            Assert.True(AppRunner.RunUntil(() => stored.AI != null && stored.AIReaction.Contains("Dodge")));
            var saved = GameServer.Server.Service.GetCharacter("alice@0").CharacterBase;
            // Each Fill adds one trigger. The first rule went through Fill twice (created, then
            // edited), giving 2, while the second got 1.
            Assert.Equal(new[] { 2, 1 }, saved.AIItems.Select(r => r.Triggers.Count));
            // Block, stored before the session, is kept, and Dodge follows it.
            Assert.Equal(new[] { ReactionType.Block, ReactionType.Dodge }, saved.AIItemsReaction.Select(r => ((DefaultAIReaction)r.Reaction).Type));

            // Export writes the list as it stands to the file the user picks; a cancelled import reads nothing.
            var export = (ImportExportControl)actions.FindName("importExportControl1");
            // A fresh name in the temp folder keeps runs apart, and the file is deleted once read.
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".qna");
            // The next save dialog returns this file as though the user had picked it.
            SaveFileDialog.NextChoice = new System.IO.FileInfo(file);
            AppRunner.Press(export.FindName("splitButtonExport"));
            var written = QuestNotesCommon.Utility.SerializeUtility.DeserializeList<AIItem>(System.IO.File.ReadAllText(file));
            System.IO.File.Delete(file);
            Assert.Equal(new[] { ActionType.Wait, ActionType.Move }, written.Select(r => ((DefaultAIAction)r.Action).Type));
            Assert.Equal("QNR files (*.qnr)|*.qnr", ((ImportExportControl)reactions.FindName("importExportControl1")).Filter);
            AppRunner.Press(export.FindName("splitButtonImport"));
            Assert.Equal(2, list.Items.Count);
        }
    }
}
