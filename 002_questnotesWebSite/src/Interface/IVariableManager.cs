using System.Collections.ObjectModel;

namespace questnotesWebSite.Interface
{
    /// <summary>
    /// 変数管理
    /// </summary>
    interface IVariableManager
    {
        /// <summary>
        /// 編集されているかの情報を更新します。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="isEdited">編集されているかどうか</param>
        void ChangeVariableEdited(string id, bool isEdited);

        /// <summary>
        /// 変数を削除します。
        /// </summary>
        /// <param name="id">ID</param>
        void DeleteVariable(string id);

        /// <summary>
        /// 変数コレクションを取得します。
        /// </summary>
        /// <param name="id">ID</param>
        ObservableCollection<string> GetVariableCollectionData(string id);

        /// <summary>
        /// 変数の値を取得します。
        /// </summary>
        /// <param name="id">ID</param>
        string GetVariableData(string id);

        /// <summary>
        /// 変数があるかを返します。
        /// </summary>
        /// <param name="id">ID</param>
        bool HasVariableData(string id);

        /// <summary>
        /// 変数を管理する対象の名前
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// 変数コレクションを設定します。
        /// </summary>
        /// <param name="id">ID</param>
        void SetVariableCollectionData(string id, ObservableCollection<string> newValue);

        /// <summary>
        /// 変数コレクションの値を設定します。
        /// </summary>
        /// <param name="id">ID</param>
        void SetVariableCollectionData(string id, int index, object newValue);

        /// <summary>
        /// 変数を設定します。
        /// </summary>
        /// <param name="id">ID</param>
        void SetVariableData(string id, object newValue, bool isStore = false);
    }
}
