/*
 * Resolves a character item variable to a string. The configured item id first has its special
 * text replaced using the event invoker, then the item is fetched through ServiceDataManager, and
 * one field chosen by the variable's Type is returned. GetValue blocks on the fetch while
 * GetValueAsync awaits it. Both return null when no item comes back, and both use GetItemValue to
 * pick the field.
 */
using System;
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Variable;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Interface;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command.VariableSetter {
    [ConsumerType(typeof(CharacterItemVariableSetter))]
    public class CharacterItemVariableConsumer : VariableConsumerBase<CharacterItemVariableSetter> {
        //変数の値を取得する。複数ある場合は１つを返す
        public override string GetValue(EventInvoker eventInvoker) {
            var tmpCharacterItemId = TextUtility.ReplaceAllSpecialText(
                this.Variable.CharacterItemId
                , eventInvoker);

            var task = ServiceDataManager.GetCharacterItemTask(tmpCharacterItemId);
            // Blocks the calling thread until the fetch finishes; if the task faults, Wait throws
            // an AggregateException here.
            task.Wait();

            var item = task.Result;
            if (item != null) {
                return this.GetItemValue(item);
            }

            return null;
        }

        public override async Task<string> GetValueAsync(EventInvoker eventInvoker) {
            var tmpCharacterItemId = TextUtility.ReplaceAllSpecialText(
                this.Variable.CharacterItemId
                , eventInvoker);

            // Same lookup as GetValue, but awaited instead of blocked on.
            CharacterItem item = await ServiceDataManager.GetCharacterItemTask(tmpCharacterItemId);

            if (item != null) {
                return this.GetItemValue(item);
            }

            return null;
        }

        private string GetItemValue(CharacterItem item) {
            if (item != null) {
                if (this.Variable.Type == CharacterItemVariableType.Id) {
                    return item.Id;
                } else {
                    if (Variable.Type == CharacterItemVariableType.Level) {
                        return item.Level.ToString();
                    } else if (Variable.Type == CharacterItemVariableType.Name) {
                        return ((IDetailData)item).Name;
                    } else if (Variable.Type == CharacterItemVariableType.BaseId) {
                        // BaseId is read from the underlying item, not from the character item's
                        // own Id.
                        return item.Item.Id;
                    } else {
                        //RedistCategoryテーブルのプロパティに存在する場合
                        var tmpVal = ReflectionUtility.GetPropertyValue(item.Item, Variable.Type.ToString());
                        return tmpVal.ToString();
                    }
                }
            }

            return null;
        }
    }
}
