/*
 * Two variable consumers that work out a variable's text value at run time. Each first expands
 * special text in its configured URL or character id against the current event invoker. The web
 * consumer downloads the string at that URL. The character consumer loads the character from the
 * service data manager and picks a value according to the variable's Type. GetValue blocks on the
 * task with Wait, while GetValueAsync returns or awaits the task instead.
 */
using System;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Variable;
using questnotesWebSite.ServiceReference1;
using System.Net;
using questnotesWebSite.Utility;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Command.VariableSetter
{
    /// <summary>
    /// Pairs this consumer with WebVariableSetter; through the generic base, Variable is typed as
    /// that setter.
    /// </summary>
    [ConsumerTypeAttribute(typeof(WebVariableSetter))]
    public class WebVariableConsumer : VariableConsumerBase<WebVariableSetter>
    {
        public override string GetValue(Data.EventInvoker eventInvoker)
        {
            // The URL is expanded against the event invoker before downloading, so the address can
            // depend on the running event.
            var url = TextUtility.ReplaceAllSpecialText(this.Variable.Url, eventInvoker);

            WebClient webClient = new WebClient();
            var task = webClient.DonwloadStringNoCasheTaskAsync(url);
            // Blocks the calling thread until the download ends; Result then holds the downloaded
            // text.
            task.Wait();
            return task.Result;
        }

        public override System.Threading.Tasks.Task<string> GetValueAsync(Data.EventInvoker eventInvoker)
        {
            var url = TextUtility.ReplaceAllSpecialText(this.Variable.Url, eventInvoker);

            WebClient webClient = new WebClient();
            // Returns the download task without waiting on it, so the caller awaits the text.
            return webClient.DonwloadStringNoCasheTaskAsync(url);
        }
    }


    [ConsumerTypeAttribute(typeof(CharacterVariableSetter))]
    public class CharacterVariableConsumer : VariableConsumerBase<CharacterVariableSetter>
    {
        public override string GetValue(Data.EventInvoker eventInvoker)
        {
            var characterId = TextUtility.ReplaceAllSpecialText(this.Variable.CharacterId, eventInvoker);

            // This is the same lookup as GetValueAsync, but the task is waited on synchronously.
            var task = Manager.ServiceDataManager.GetCharacterTask(characterId);
            task.Wait();
            var character = task.Result;
            if (character != null)
            {
                return GetCharacterValue(character);
            }
            // An id with no matching character gives null, not an empty string.
            return null;
        }
        public override async Task<string> GetValueAsync(Data.EventInvoker eventInvoker)
        {
            var characterId = TextUtility.ReplaceAllSpecialText(this.Variable.CharacterId, eventInvoker);
            var character = await Manager.ServiceDataManager.GetCharacterTask(characterId);
            if (character != null)
            {
                return GetCharacterValue(character);
            }
            return null;
        }

        /// <summary>
        /// キャラクターから値を取得する
        /// </summary>
        /// <param name="character"></param>
        /// <returns></returns>
        private string GetCharacterValue(Character character)
        {
            // Type chooses what to read. Class, item and skill return their member ids serialized
            // as a list. When that collection is null, they fall through to the null at the end of
            // the method.
            if (this.Variable.Type == CharacterVariableType.CharacterClass)
            {
                if (character.CharacterBase.CharacterClass != null)
                {
                    return QuestNotesCommon.Utility.SerializeUtility.SerializeList(character.CharacterBase.CharacterClass.Select(p => p.Id).ToObservableCollection());
                }
            }
            else if (this.Variable.Type == CharacterVariableType.Id)
            {
                return character.CharacterBase.Id;
            }
            else if (this.Variable.Type == CharacterVariableType.CharacterItem)
            {
                if (character.CharacterBase.CharacterItem != null)
                {
                    return QuestNotesCommon.Utility.SerializeUtility.SerializeList(character.CharacterBase.CharacterItem.Select(p => p.Id).ToObservableCollection());
                }
            }
            else if (this.Variable.Type == CharacterVariableType.CharacterSkill)
            {
                if (character.CharacterBase.CharacterSkill != null)
                {
                    return QuestNotesCommon.Utility.SerializeUtility.SerializeList(character.CharacterBase.CharacterSkill.Select(p => p.Id).ToObservableCollection());
                }
            }
            else if (this.Variable.Type == CharacterVariableType.Party)
            {
                if (character.Party != null)
                {
                    // The result is the ids of the characters in character.Party.Character,
                    // serialized as a list.
                    return QuestNotesCommon.Utility.SerializeUtility.SerializeList(character.Party.Character.Select(p => p.Id).ToObservableCollection());
                }
                else
                {
                    // Unlike the null collections above, a character with no party gets a
                    // serialized empty list rather than null.
                    return QuestNotesCommon.Utility.SerializeUtility.SerializeList(new System.Collections.ObjectModel.ObservableCollection<string>());
                }
            }
            else
            {
                // Any other type is tried as a status first. GetStatusValue returns null for types
                // that are not statuses, so those fall through to reflection.
                var value = GetStatusValue(character, Variable.Type);
                if (!string.IsNullOrEmpty(value)) return value;
                //リフレクションで取得する。
                var propertyValue = Utility.ReflectionUtility.GetPropertyValue(character, Variable.Type.ToString());

                // The enum member name is used as a property name. It is looked up in order on the
                // character, RevisionData, CharacterBase and PlayerCharacter, and the first
                // non-null value wins. For example, a name found only on CharacterBase misses the
                // first two lookups and returns that property's ToString().
                if (propertyValue != null) return propertyValue.ToString();

                propertyValue = Utility.ReflectionUtility.GetPropertyValue(character.RevisionData, Variable.Type.ToString());

                if (propertyValue != null) return propertyValue.ToString();

                propertyValue = Utility.ReflectionUtility.GetPropertyValue(character.CharacterBase, Variable.Type.ToString());

                if (propertyValue != null) return propertyValue.ToString();

                propertyValue = Utility.ReflectionUtility.GetPropertyValue(character.PlayerCharacter, Variable.Type.ToString());

                if (propertyValue != null) return propertyValue.ToString();

            }


            // Reached when a collection is null or when no lookup found a non-null value.
            return null;
        }
        /// <summary>
        /// Maps six CharacterVariableType members to the Statuses member of the same name and
        /// returns the character's value for it as text.
        /// </summary>
        private string GetStatusValue(Character character, CharacterVariableType type)
        {
            // The status types handled here are CurrentHP, CurrentSP, CurrentAP, Agility, Hit and
            // Luk.
            if (type == CharacterVariableType.CurrentHP)
            {
                // Other types return null.
                return character.GetStatusValue(QuestNotesCommon.Enums.Statuses.CurrentHP).ToString();
            }
            else if (type == CharacterVariableType.CurrentSP)
            {
                return character.GetStatusValue(QuestNotesCommon.Enums.Statuses.CurrentSP).ToString();
            }
            else if (type == CharacterVariableType.CurrentAP)
            {
                return character.GetStatusValue(QuestNotesCommon.Enums.Statuses.CurrentAP).ToString();
            }
            else if (type == CharacterVariableType.Agility)
            {
                return character.GetStatusValue(QuestNotesCommon.Enums.Statuses.Agility).ToString();
            }
            else if (type == CharacterVariableType.Hit)
            {
                return character.GetStatusValue(QuestNotesCommon.Enums.Statuses.Hit).ToString();
            }
            else if (type == CharacterVariableType.Luk)
            {
                return character.GetStatusValue(QuestNotesCommon.Enums.Statuses.Luk).ToString();
            }
            return null;
        }
    }
}
