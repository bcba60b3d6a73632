/*
 * Cancels movement of the character currently in use by calling Stop on its board object; the
 * command has no arguments to edit.
 */
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Controls;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Command
{
    [Header("移動のキャンセル")]
    [Description("移動をキャンセルします。")]
    [EditableControl(typeof(NoArgumentCommandControl))]
    public class StopCommand : BaseCommand
    {
        public override string ToString()
        {
            return string.Format("[{0}]　", Name);
        }

        public StopCommand()
        {
            
        }

        public override System.Threading.Tasks.Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);

            // Acts on UserDataManager.UsingCharacter, not on a chosen ID. Nothing here catches an
            // exception from the lookup or from Stop, so one would leave Invoke before the result
            // is set.
            BoardObjectControl obj = UserDataManager.GetBoardObject(UserDataManager.UsingCharacter.Id);
            obj.Stop();

            // Completed synchronously, so the returned task is already finished.
            this.TaskSource.TrySetResult(true);

            return this.TaskSource.Task;
        }
    }
}
