/*
 * Methods that browser script can call once this object is registered with the page. One loads an
 * event by id; the other sets a variable in the current scenario's character data.
 */
using System.Windows.Browser;
using questnotesWebSite.Enums;

namespace questnotesWebSite.Utility
{
    public class ScriptableObject
    {
        [ScriptableMember]
        public void InvokeEvent(string id)
        {
            questnotesWebSite.Data.EventInvoker invoker = new  questnotesWebSite.Data.EventInvoker(id);
            invoker.LoadEvent(true);
        }


        [ScriptableMember]
        public void SetVariable(string id, string value)
        {
            // Finds the character scenario whose Id matches the scenario that is currently loaded.
            questnotesWebSite.ServiceReference1.CharacterScenario scenario = questnotesWebSite.Manager.UserDataManager.GetCharacterScenario(questnotesWebSite.Manager.UserDataManager.ScenarioData.Id);
            scenario.VariableManager.SetVariableData(id, value, false);
        }
    }
}
