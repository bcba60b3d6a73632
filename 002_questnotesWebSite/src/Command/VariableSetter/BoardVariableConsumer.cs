/*
 * Reads one property of the current board as text for a board-variable lookup, choosing the
 * property by the setter's Type. Active-character results are serialized id lists, optionally
 * filtered by side; the other types return board fields directly. GetValueAsync starts a task that
 * performs the same lookup.
 */
using System;
using System.Linq;


using QuestNotesCommon.Variable;

namespace questnotesWebSite.Command.VariableSetter
{
    [QuestNotesCommon.Attribute.ConsumerType(typeof(BoardVariableSetter))]
    public class BoardVariableConsumer : VariableConsumerBase<BoardVariableSetter>
    {
        public override string GetValue(questnotesWebSite.Data.EventInvoker eventInvoker)
        {
            // Special text in the setter's Value is replaced first; only the active-character case
            // uses the result.
            string replacedStr = Utility.TextUtility.ReplaceAllSpecialText(Variable.Value,eventInvoker, 0);

            if (Variable.Type == BoardVariableType.ActiveBoardCharacter)
            {
                // -1 or an empty value means every active character; otherwise a number selects
                // one side, so "2" keeps only characters whose Side is 2.
                if (replacedStr == "-1" || string.IsNullOrEmpty(replacedStr))
                {
                    return QuestNotesCommon.Utility.SerializeUtility.SerializeList(Manager.UserDataManager.GetBoardActiveCharacterList(false,false).Select(p => p.Id));
                }
                else
                {
                    int sideValue;
                    // A non-numeric value falls through to the final null.
                    if (int.TryParse(replacedStr, out sideValue))
                    {
                        return QuestNotesCommon.Utility.SerializeUtility.SerializeList(Manager.UserDataManager.GetBoardActiveCharacterList(false, false).Where(p => p.Side == sideValue).Select(p => p.Id));
                    }
                }
            }
            else if (Variable.Type == BoardVariableType.Background)
            {
                return Manager.UserDataManager.BoardData.Image;
            }
            else if (Variable.Type == BoardVariableType.Sound)
            {
                return Manager.UserDataManager.BoardData.Sound;
            }
            else if (Variable.Type == BoardVariableType.ActiveSound)
            {
                return Manager.UserDataManager.BoardData.ActiveSound;
            }
            else if (Variable.Type == BoardVariableType.Name)
            {
                return Manager.UserDataManager.BoardData.Name;
            }
            else if (Variable.Type == BoardVariableType.Id)
            {
                return Manager.UserDataManager.BoardData.Id;
            }
            else if (Variable.Type == BoardVariableType.SizeX)
            {
                return Manager.UserDataManager.BoardData.Size.X.ToString();
            }
            else if (Variable.Type == BoardVariableType.SizeY)
            {
                return Manager.UserDataManager.BoardData.Size.Y.ToString();
            }
            // Unmatched types also return null.
            return null;
        }



        public override System.Threading.Tasks.Task<string> GetValueAsync(questnotesWebSite.Data.EventInvoker eventInvoker)
        {
            // Starts a task that runs GetValue and returns its string.
            return System.Threading.Tasks.Task<string>.Factory.StartNew(() => GetValue(eventInvoker));
        }
    }
}
