/*
 * Holds process-wide candidate lists for the command auto-complete boxes. These are
 * reference-counted ID items per member type, a fixed list of "@" arguments, and variable-getter
 * names mapped to their argument names. The scenario, board and event loaders walk commands,
 * including child events recursively. For each property whose member type is Local, BoardElement
 * or LeftBoardElement, and whose value is non-empty and not special text, they add or remove a
 * count of the matching AutoCompleteType on the item with that value. Items whose counts are empty
 * are dropped. The static constructor fills the fixed lists and creates empty dictionaries, so
 * every member can be used before any load.
 */
using System;
using System.Reflection;
using QuestNotesCommon;
using questnotesWebSite.Command;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using QuestNotesCommon.Attribute;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using QuestNotesCommon.Variable;
using System.Linq;

namespace questnotesWebSite.Controls.CommandControl
{
    /// <summary>
    /// オートコンプリート用のマネージャーです。
    /// </summary>
    public static class AutoCompleteManager
    {
        #region クラス変数・静的プロパティ

        /// <summary>
        /// IDの候補のコレクション
        /// </summary>
        public static Dictionary<CommandControlMemberType, ObservableCollection<AutoCompleteItem>> IdCollections { get; private set; }

        /// <summary>
        /// This caches the member type per property, so the attribute lookup runs once per
        /// PropertyInfo. It is reset together with IdCollections.
        /// </summary>
        static Dictionary<PropertyInfo, CommandControlMemberType> memberTypes;

        /// <summary>
        /// AutoCompleteBox offers these entries when the text starts with "@" on a command.
        /// </summary>
        public static ObservableCollection<string> ArgumentCollection { get; set; }

        /// <summary>
        /// Each setter maps to its argument names, or to null when it takes no argument.
        /// </summary>
        public static Dictionary<VariableSetterBase, IEnumerable<string>> VariableCollection { get; set; }

        #endregion

        #region 静的コンストラクタ

        /// <summary>
        /// <see cref="AutoCompleteManager"/>クラスを初期化します。
        /// </summary>
        static AutoCompleteManager()
        {
            ArgumentCollection = new ObservableCollection<string>();
            // The list starts with two fixed entries: "@argument" and the return name from
            // VariableUtility.
            ArgumentCollection.Add("@argument");
            ArgumentCollection.Add(questnotesWebSite.Utility.VariableUtility.Return);

            VariableCollection = new Dictionary<VariableSetterBase, IEnumerable<string>>();
            // A placeholder setter named "variable" with no arguments is registered first, so
            // "\variable" is always among the getter candidates.
            VariableCollection.Add(new VariableSetterMock(), null);
            foreach (VariableSetterBase setter in questnotesWebSite.Utility.EditableUtility.GetVariableList())
            {
                Type argumentType;
                // 引数が存在していた場合それを登録
                argumentType = questnotesWebSite.Utility.EditableUtility.GetSetterArgumentType(setter.GetType());
                if (argumentType != null)
                {
                    // ToList stores the names once instead of re-reading them on each enumeration.
                    VariableCollection.Add(setter, questnotesWebSite.Utility.EnumUtility.GetNames(argumentType).ToList());
                }
                else
                {
                    VariableCollection.Add(setter, null);
                }
            }

            // This creates the empty ID collections and the type cache that the loaders rely on.
            InitializeDictionaries();
        }



        #endregion

        #region その他のメソッド

        /// <summary>
        /// シナリオから全てのイベントを取得します。
        /// </summary>
        public static void LoadSourceScenario()
        {
            // A scenario load starts from new dictionaries. A box that still holds an old
            // collection instance keeps showing it until its ItemsSource is assigned again.
            InitializeDictionaries();

            // Every event is counted at the Scenario level first, and then each board in turn.
            foreach (EventData eventData in UserDataManager.ScenarioData.EventList)
            {
                LoadProperties(eventData, Operations.Add, AutoCompleteType.Scenario);
            }
            foreach (var board in UserDataManager.ScenarioData.BoardDataList)
            {
                // Each board call first runs RefreshDictionaries(true) before adding that board's
                // IDs.
                LoadSourcesBoard(board, AutoCompleteType.Scenario);
            }

        }

        /// <summary>
        /// イベントからコマンドを取得します。
        /// </summary>
        /// <param name="eventData">Event data.</param>
        /// <param name="type">Type.</param>
        public static void LoadSourceEvent(EventData eventData, AutoCompleteType type = AutoCompleteType.Event)
        {
            // Commands and child events are added with the given type, which is Event unless the
            // caller passes another.
            LoadProperties(eventData, Operations.Add, type);
        }

        /// <summary>
        /// ボードから全てのイベントを取得します。
        /// </summary>
        /// <param name="board">Board.</param>
        /// <param name="type">Type.</param>
        public static void LoadSourcesBoard(BoardData board, AutoCompleteType type = AutoCompleteType.Board)
        {
            // Event and board counts are cleared, and items left empty are removed, before this
            // board's IDs are counted again.
            RefreshDictionaries(true);
            foreach (EventData eventData in board.EventList)
            {
                LoadSourceEvent(eventData, type);
            }
            // Board object commands are counted only for a direct board load. When boards are
            // loaded as part of a scenario, they are skipped.
            if (type == AutoCompleteType.Board)
            {
                foreach (var command in board.ObjectList)
                {
                    LoadProperties(command, Operations.Add, type);
                }
            }
        }

        /// <summary>
        /// 操作できるIdの辞書を初期化します。
        /// </summary>
        private static void InitializeDictionaries()
        {
            // New instances are created instead of clearing the old ones, so references held
            // elsewhere still point to the previous collections.
            IdCollections = new Dictionary<CommandControlMemberType, ObservableCollection<AutoCompleteItem>>();
            IdCollections[CommandControlMemberType.BoardElement] = new ObservableCollection<AutoCompleteItem>();
            IdCollections[CommandControlMemberType.LeftBoardElement] = new ObservableCollection<AutoCompleteItem>();
            IdCollections[CommandControlMemberType.Local] = new ObservableCollection<AutoCompleteItem>();

            memberTypes = new Dictionary<PropertyInfo, CommandControlMemberType>();
        }

        /// <summary>
        /// カウントをリセットし、不要になった候補を削除します。
        /// </summary>
        public static void RefreshDictionaries(bool isBoard)
        {
            // A copy of each collection is iterated, because removing items from the
            // ObservableCollection while enumerating it would throw.
            foreach (var pair in IdCollections)
            {
                foreach (var item in pair.Value.ToList())
                {
                    // Count is always reset, and BoardCount only for board refreshes. An item
                    // stays only while IsEmptyCount reports that some other count remains.
                    item.Count = 0;
                    if (isBoard)
                    {
                        item.BoardCount = 0;
                    }
                    if (item.IsEmptyCount())
                    {
                        pair.Value.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// 指定したコマンドに定義されたIDを取得し、
        /// オートコンプリートに反映します。
        /// </summary>
        /// <param name="command">Command.</param>
        /// <param name="operation">Operation.</param>
        /// <param name="completeType">Complete type.</param>
        private static void LoadProperties(BaseCommand command, Operations operation, AutoCompleteType completeType)
        {
            // Every public property of the command's runtime type is inspected.
            foreach (PropertyInfo info in command.GetType().GetProperties())
            {
                CommandControlMemberType type;
                // Cached types avoid repeating the attribute lookup for commands of the same type.
                if (memberTypes.ContainsKey(info))
                {
                    type = memberTypes[info];
                }
                else
                {
                    type = CommandControlMemberAttribute.GetType(command, info.Name);
                    memberTypes[info] = type;
                }

                // A per-property copy of the type is made so that a variable command's scope can
                // override it without changing completeType.
                var argumentCompletType = completeType;

                // プロパティから値を読み込む
                var value = info.GetValue(command, null);
                // Null values, empty strings and special text never become candidates.
                if (value != null && value.ToString() != string.Empty && !questnotesWebSite.Utility.TextUtility.IsSpecialText(value.ToString()))
                {
                    if (type == CommandControlMemberType.Local)
                    {
                        VariableCommandBase variable = command as VariableCommandBase;
                        if (variable != null)
                        {
                            // A Local ID on a variable command is counted by the command's own
                            // scope. The Save, SaveGlobal, Delete, DeleteGlobal and LoadGlobal
                            // operations count as Scenario, the board operations count as Board,
                            // and any other operation counts as Event. A Local ID on any other
                            // command keeps the caller's type.
                            if (variable.OperationType == VariableCommandBase.VariableOperationType.Save ||
                                variable.OperationType == VariableCommandBase.VariableOperationType.SaveGlobal ||
                                variable.OperationType == VariableCommandBase.VariableOperationType.Delete ||
                                variable.OperationType == VariableCommandBase.VariableOperationType.DeleteGlobal ||
                                variable.OperationType == VariableCommandBase.VariableOperationType.LoadGlobal)
                            {
                                argumentCompletType = AutoCompleteType.Scenario;
                            }
                            else if (variable.OperationType == VariableCommandBase.VariableOperationType.SaveBoard ||
                                     variable.OperationType == VariableCommandBase.VariableOperationType.DeleteBoard ||
                                     variable.OperationType == VariableCommandBase.VariableOperationType.LoadBoard)
                            {
                                argumentCompletType = AutoCompleteType.Board;
                            }
                            else
                            {
                                argumentCompletType = AutoCompleteType.Event;
                            }
                        }
                    }
                    else if (type == CommandControlMemberType.BoardElement ||
                             type == CommandControlMemberType.LeftBoardElement)
                    {
                        // 親がボードなら
                        if (completeType == AutoCompleteType.Event)
                        {
                            completeType = AutoCompleteType.Board;
                        }
                    }
                    else
                    {
                        // Properties of any other member type add nothing.
                        continue;
                    }
                    var collection = IdCollections[type];
                    // Items are matched by exact string value. Because Add only creates an item
                    // when none matches, each value appears at most once per collection.
                    var containsItem = collection.Where(p => p.Value == value.ToString()).FirstOrDefault();
                    switch (operation)
                    {
                        case Operations.Add:
                            if (containsItem != null)
                            {
                                // Adding an ID that already exists only raises that item's count
                                // for the type.
                                containsItem.AddCount(argumentCompletType);
                            }
                            else
                            {
                                var addItem = new AutoCompleteItem();
                                addItem.Value = value.ToString();
                                addItem.AddCount(argumentCompletType);
                                collection.Add(addItem);
                            }
                            break;
                        case Operations.Delete:
                            // 存在していたら減らし、カウントが0ならべつにとっているリストからも削除する
                            if (containsItem != null)
                            {
                                // Deleting an ID that was never loaded does nothing. Otherwise its
                                // count for the type drops, and the item is removed once all its
                                // counts are empty.
                                containsItem.RemoveCount(argumentCompletType);
                                if (containsItem.IsEmptyCount())
                                {
                                    collection.Remove(containsItem);
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// イベントからコマンドを取得します。
        /// </summary>
        /// <param name="eventData">Event data.</param>
        /// <param name="operation">Operation.</param>
        /// <param name="completeType">Complete type.</param>
        private static void LoadProperties(EventData eventData, Operations operation, AutoCompleteType completeType)
        {
            // The event's own commands are processed first, then each child event recursively, all
            // with the same operation and type.
            foreach (var command in eventData.CommandList)
            {
                LoadProperties(command, operation, completeType);
            }
            foreach (var childEvent in eventData.ChildEvent)
            {
                LoadProperties(childEvent, operation, completeType);
            }
        }

        /// <summary>
        /// 特定のイベントが削除されたら呼び出されます。
        /// </summary>
        /// <param name="eventData">Event data.</param>
        /// <param name="type">Type.</param>
        public static void Delete(EventData eventData, AutoCompleteType type)
        {
            // This undoes what Add counted for the same event and type.
            LoadProperties(eventData, Operations.Delete, type);
        }

        /// <summary>
        /// 特定のイベントが追加されたら呼び出されます。
        /// </summary>
        /// <param name="eventData">Event data.</param>
        /// <param name="type">Type.</param>
        public static void Add(EventData eventData, AutoCompleteType type)
        {
            LoadProperties(eventData, Operations.Add, type);
        }

        /// <summary>
        /// The old command's IDs are removed before the new command's are added, so an unchanged ID
        /// ends with the same count. For example, changing a Local value from "hp" to "mp" lowers
        /// "hp" and adds "mp". A null oldCommand is treated as a newly created command.
        /// </summary>
        public static void Update(BaseCommand oldCommand, BaseCommand newCommand, AutoCompleteType type)
        {
            if (oldCommand != null)
            {
                LoadProperties(oldCommand, Operations.Delete, type);
            }
            LoadProperties(newCommand, Operations.Add, type); 
        }

        public static void Delete(BaseCommand command, AutoCompleteType type)
        {
            // This removes the command's IDs under the given type, the counterpart of adding that
            // command.
            LoadProperties(command, Operations.Delete, type); 
        }

        #endregion

        #region 列挙型

        /// <summary>
        /// 操作のタイプを表します。
        /// </summary>
        enum Operations
        {
            /// <summary>
            /// 追加します。
            /// </summary>
            Add,
            /// <summary>
            /// 削除を行います。
            /// </summary>
            Delete
        }

        #endregion

        /// <summary>
        /// This setter only supplies the name "variable", for the fixed getter entry registered in
        /// the static constructor.
        /// </summary>
        class VariableSetterMock : VariableSetterBase
        {
            public override string VariableName { get { return "variable"; } }
        }
    }
}
