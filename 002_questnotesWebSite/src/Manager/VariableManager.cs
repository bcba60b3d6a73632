/*
 * Keeps variables of type T in VariableSource, where each stored Id is this manager's Id, "@" and
 * the caller's id, so each method rebuilds that key and uses the first match. List variables are
 * stored as serialized text in Value and also cached per caller id as an
 * ObservableCollection<string>; SetVariableCollectionData updates cache and Value together.
 * SetVariableData sends any value that deserializes as a list through that path, otherwise stores
 * its text. Every write marks the variable IsTemp true. VariableSource must be set before any
 * lookup.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using questnotesWebSite.Extend;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;
using QuestNotesCommon.Utility;

namespace questnotesWebSite.Manager
{
    /// <summary>
    /// 変数マネージャー
    /// </summary>
    public class VariableManager<T> : IVariableManager
        where T: IVariable, new()
    {
        /// <summary>
        /// Prefix for stored ids: Id "room" with id "hp" gives the key "room@hp".
        /// </summary>
        private string _id;
        /// <summary>
        /// 変数マネージャーのID(プレフィックス)
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private ObservableCollection<T> _variableSource;
        /// <summary>
        /// 変数のソース
        /// </summary>
        public ObservableCollection<T> VariableSource
        {
            get { return _variableSource; }
            set { _variableSource = value; }
        }
        /// <summary>
        /// 変数が一時保存かどうかを変更する
        /// </summary>
        /// <param name="id">変数ID</param>
        /// <param name="isEdited">一時保存かどうか</param>
        public void ChangeVariableEdited(string id, bool isEdited)
        {
            // An unknown id leaves everything unchanged.
            var temp = VariableSource.Where(p => p.Id == Id + "@" + id).FirstOrDefault();
            if (temp != null)
            {
                temp.IsTemp = isEdited;
            }
        }
        /// <summary>
        /// 変数データを取得する
        /// </summary>
        /// <param name="id">変数ID</param>
        /// <returns>変数データ</returns>
        public string GetVariableData(string id)
        {
            // Returns null only when the variable is absent; a stored null value reads back as "".
            var temp = VariableSource.Where(p => p.Id == Id + "@" + id).FirstOrDefault();
            if (temp != null)
            {
                return temp.Value;
            }

            return null;
        }
        /// <summary>
        /// ロッカー情報を取得する
        /// </summary>
        /// <param name="id">変数ID</param>
        /// <returns>ロッカー情報</returns>
        public string GetLocker(string id)
        {
            var temp = VariableSource.Where(p => p.Id == Id + "@" + id).FirstOrDefault();
            if (temp != null)
            {
                return temp.Locker;
            }
            return null;
        }
        /// <summary>
        /// ロッカー情報を設定する
        /// </summary>
        /// <param name="id">変数ID</param>
        /// <param name="locker">ロッカー情報</param>
        public void SetLocker(string id,string locker)
        {
            var temp = VariableSource.Where(p => p.Id == Id + "@" + id).FirstOrDefault();
            if (temp != null)
            {
                temp.Locker = locker;
            }

        }
        /// <summary>
        /// 変数コレクションデータを取得する
        /// </summary>
        /// <param name="id">変数ID</param>
        /// <returns>変数コレクションデータ</returns>
        public ObservableCollection<string> GetVariableCollectionData(string id)
        {
            if (CollectionVariableCacheDictionary == null)
            {
                CollectionVariableCacheDictionary = new Dictionary<string, ObservableCollection<string>>();
            }
            // A cache hit returns the same instance as before, so edits to it reach Value only
            // once it is passed to SetVariableCollectionData.
            if (CollectionVariableCacheDictionary.ContainsKey(id))
            {
                return CollectionVariableCacheDictionary[id];
            }

            var temp = VariableSource.Where(p => p.Id == Id + "@" + id).FirstOrDefault();
            if (temp != null)
            {

                List<string> data = SerializeUtility.DeserializeList<string>(temp.Value);
                // When Value does not deserialize as a list, the empty collection returned is
                // neither cached nor stored, so changes to it are lost.
                if (data != null)
                {
                    var collection = data.ToObservableCollection();
                    CollectionVariableCacheDictionary.Add(id, collection);
                    return collection;
                }
                else
                {
                    return new ObservableCollection<string>();
                }
            }
            else
            {
                // An absent variable is created with an empty serialized list;
                // SetVariableCollectionData then caches the collection and rewrites Value, which
                // also marks it temporary.
                var x = new T()
                {
                    Id = Id + "@" + id,
                };
                var data = new ObservableCollection<string>();
                x.Value = SerializeUtility.SerializeList(data);
                VariableSource.Add(x);
                SetVariableCollectionData(id, data);
                return data;
            }
        }
        /// <summary>
        /// 変数にデータを設定する
        /// 配列から取得して配列に反映させると規定値設定状態でない限りは一時データとなる
        /// </summary>
        /// <param name="id">変数ID</param>
        /// <param name="newValue">変数の値</param>
        /// <param name="isStore">データがそのまま代入されるかどうか</param>
        public void SetVariableData(string id, object newValue, bool isStore = false)
        {
            if (!isStore)
            {
                if (newValue != null)
                {
                    // Any value whose text deserializes as a list is treated as a collection;
                    // SetVariableCollectionData calls back with isStore true, so the recursion
                    // stops after one step.
                    List<string> p = SerializeUtility.DeserializeList<string>(newValue.ToString());
                    if (p != null)
                    {
                        this.SetVariableCollectionData(id, p.ToObservableCollection());
                        return;
                    }
                }
            }
            var x = VariableSource.Where(p => p.Id == Id + "@" + id).FirstOrDefault();
            if (x != null)
            {
                if (newValue == null)
                {
                    // A null value is stored as an empty string.
                    x.Value = "";
                }
                else
                {
                    x.Value = newValue.ToString();
                }
                // Every direct write marks the variable temporary.
                x.IsTemp = true;
            }
            else
            {
                var data = new T();
                data.Id = Id + "@" + id;
                data.IsTemp = true;
                if (newValue == null)
                {
                    data.Value = "";
                }
                else
                {
                    data.Value = newValue.ToString();
                }
                VariableSource.Add(data);
            }
        }
        /// <summary>
        /// 変数コレクションにデータを設定する
        /// 配列から取得して配列に反映させると規定値設定状態でない限りは一時データとなる
        /// </summary>
        /// <param name="id">変数ID</param>
        /// <param name="newValue">変数の値</param>
        public void SetVariableCollectionData(string id, ObservableCollection<string> newValue)
        {
            if (CollectionVariableCacheDictionary == null)
            {
                CollectionVariableCacheDictionary = new Dictionary<string, ObservableCollection<string>>();
            }
            // Replaces any earlier cache entry so later reads return newValue itself.
            if (CollectionVariableCacheDictionary.ContainsKey(id))
            {
                CollectionVariableCacheDictionary.Remove(id);
            }
            CollectionVariableCacheDictionary.Add(id, newValue);
            // isStore true makes SetVariableData store the serialized text as is instead of
            // parsing it again.
            this.SetVariableData(id, SerializeUtility.SerializeList(newValue),true);
        }

        /// <summary>
        /// 変数コレクションに指定インデックスでデータを設定する
        /// 配列から取得して配列に反映させると規定値設定状態でない限りは一時データとなる
        /// </summary>
        /// <param name="id">変数ID</param>
        /// <param name="index">インデックス</param>
        /// <param name="newValue">変数の値</param>
        public void SetVariableCollectionData(string id, int index, object newValue)
        {
            // Creates the variable with an empty list if it does not exist yet.
            var col = this.GetVariableCollectionData(id);
            int count = col.Count;
            // Pads with empty strings up to index, e.g. count 2 and index 4 adds 3 items, giving
            // 5, so index 4 exists. The updated collection is then serialized back into
            // Value.
            for (int i = 0; i <= index - count; i++)
            {
                col.Add("");
            }
            // A negative index skips the loop and throws ArgumentOutOfRangeException; a null
            // newValue throws NullReferenceException.
            col[index] = newValue.ToString();
            // The same instance is cached again and serialized back into Value.
            this.SetVariableCollectionData(id, col);
        }
        /// <summary>
        /// 変数を削除する
        /// </summary>
        /// <param name="id">変数ID</param>
        public void DeleteVariable(string id)
        {
            // The cache entry is removed only when a stored variable was found.
            var data = VariableSource.Where(p => p.Id == Id + "@" + id).FirstOrDefault();
            if (data != null)
            {
                VariableSource.Remove(data);
                if (CollectionVariableCacheDictionary.ContainsKey(id))
                {
                    CollectionVariableCacheDictionary.Remove(id);
                }
            }
        }
        /// <summary>
        /// 変数にデータが含まれているかどうか
        /// </summary>
        /// <param name="id">変数ID</param>
        /// <returns>含まれているかどうか</returns>
        public bool HasVariableData(string id)
        {
            // True for any stored variable, including one whose Value is "".
            var temp = VariableSource.Where(p => p.Id == Id + "@" + id).FirstOrDefault();
            if (temp != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Keyed by the caller's id without the manager prefix.
        /// </summary>
        private Dictionary<string,ObservableCollection<string>> CollectionVariableCacheDictionary = new Dictionary<string,ObservableCollection<string>>();
    }

}
