/*
 * Provides an auto-complete box that changes its candidate list and its allowed or forbidden
 * characters to fit both the text typed so far and the kind of property the box is bound to. On
 * Loaded, it reads its Text binding to learn the member type and whether the bound object is an
 * ICommandSupportObject. On GotFocus, it resets the shared AutoCompleteManager counts and reloads
 * the IDs of the event being edited. On each TextChanged, it chooses a source by the text's prefix
 * ("\" with or without a dot, "%", "@", or none). The referenceType field remembers the active
 * prefix mode, so staying in one mode does not rebuild the source.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Interactivity;
using System.Collections;
using System.Linq;
using QuestNotesCommon.Variable;
using System.Collections.Generic;
using questnotesWebSite.Interface;
using questnotesWebSite.Extend;
using questnotesWebSite.Controls.Master.Window;
using QuestNotesCommon.Attribute;
using System.Windows.Controls.Primitives;
using questnotesWebSite.Utility;
using QuestNotesCommon;

namespace questnotesWebSite.Controls.CommandControl
{
    /// <summary>
    /// コマンドコントロール用のオートコンプリートです。
    /// </summary>
    public class AutoCompleteBox : MyControls.Controls.MyAutoCompleteBox
    {
        /// <summary>
        /// オートコンプリートに表示する項目を表します。
        /// </summary>
        private CommandControlMemberType type;

        /// <summary>
        /// オートコンプリートで表示されている項目カテゴリを表します。
        /// </summary>
        ReferenceType referenceType = ReferenceType.None;

        /// <summary>
        ///　デフォルトの候補のデータソース
        /// </summary>
        public IEnumerable DefaultItemSource { get; set; }

        #region コンストラクタ

        /// <summary>
        /// オートコンプリート用コントロールの新しいインスタンスを初期化します。
        /// </summary>
        public AutoCompleteBox()
        {
            // Loaded sets the member type and IsCommand, which the other two handlers depend on.
            this.Loaded += new RoutedEventHandler(CommandControlAutoCompleteBox_Loaded);
            this.GotFocus += new RoutedEventHandler(AutoCompleteBox_GotFocus);
            this.TextChanged += new RoutedEventHandler(CommandControlAutoCompleteBox_TextChanged);
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// フォーカスが入ったときの処理を行います。
        /// </summary>
        private void AutoCompleteBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // The shared IDs are refreshed on every focus, so the candidates reflect the event
            // currently being edited.
            LoadEventLocalVariable();
        }

        /// <summary>
        /// テキストが変更された時の処理を行います。
        /// </summary>
        private void CommandControlAutoCompleteBox_TextChanged(object sender, RoutedEventArgs e)
        {
            // Any exception raised while the source is being switched is discarded, and the typed
            // text stays as it is.
            try
            {
                ChangeItemSource();
            }
            catch
            {
            }
        }

        #endregion

        #region 回りくどい処理

        /// <summary>
        /// データソースを変更します。
        /// </summary>
        private void ChangeItemSource()
        {
            // For Local members, empty text also forbids digits, so a name cannot begin with a
            // digit. Once the text starts with "\", the dot and square brackets are accepted so
            // that "\name." or "\name[" can be typed, while a further backslash is rejected.
            if (this.type == CommandControlMemberType.Local)
            {
                if (this.Text.StartsWith("\\"))
                {
                    this.InvalidChars = "+*/-^!()\"\\{}?$& ";
                }
                else if (!string.IsNullOrEmpty(this.Text))
                {
                    this.InvalidChars = "+*/-^!().\"[]{}?$& ";
                }
                else
                {
                    this.InvalidChars = "+*/-^!().\"[]{}?$& 1234567890";
                }
            }

            // 省略記法であることを表す \ が先頭にある時
            if (this.Text.StartsWith("\\"
                ) && this.Text.Contains("."))
            {
                // A backslash followed by a dot anywhere in the text (for example "\hp.") switches
                // to the argument candidates of that variable getter.
                SetVariableGetterArgument();
            }
            else if (this.Text.StartsWith("\\")
                && !this.Text.Contains("."))
            {
                // A backslash with no dot (for example "\h") lists the getter names.
                SetVariableGetter();
            }
            else if (this.Text.StartsWith("%"))
            {
                // A leading "%" lists the Local variable IDs.
                SetVariable();
            }
            else if (this.Text.StartsWith("@") && IsCommand)
            {
                // "@" is offered only when the bound object is a command. referenceType goes back
                // to None so that a later "%" or "\" rebuilds its own source.
                this.ItemFilter = null;
                referenceType = ReferenceType.None;
                ItemsSource = AutoCompleteManager.ArgumentCollection;
                if (type == CommandControlMemberType.StringOrOperation)
                {
                    // The ValidChars that limit StringOrOperation input to its numeric set are
                    // cleared, so argument names can be typed.
                    this.ValidChars = "";
                }
            }
            else
            {
                referenceType = ReferenceType.None;
                if (type == CommandControlMemberType.StringOrOperation)
                {
                    // Empty text admits the characters that can start a number, a "%" reference,
                    // or (for commands) an "@" argument. After the first character, only digits
                    // and the dot are listed. For example, "-" can begin "-1.5", but it cannot be
                    // typed after the "1".
                    if (string.IsNullOrEmpty(this.Text))
                    {
                        this.ValidChars = "0123456789-.%";
                        if (IsCommand)
                        {
                            this.ValidChars += "@";
                        }
                    }
                    else {
                        this.ValidChars = "0123456789.";
                    }
                
                }
                // ID members reuse the shared IdCollections list for their type. Other types
                // switch to DefaultItemSource when it is set, and otherwise keep their current
                // ItemsSource.
                switch (type)
                {
                    case CommandControlMemberType.LeftBoardElement:
                    case CommandControlMemberType.Local:
                    case CommandControlMemberType.BoardElement:
                        // イベントから取得したIDからフィルターで候補を優先的に出す
                        ItemsSource = AutoCompleteManager.IdCollections[type];
                        this.ItemFilter = new AutoCompleteFilterPredicate<object>(this.ItemFilterForItem);
                        break;
                    default:
                        if (DefaultItemSource != null)
                        {
                            ItemsSource = DefaultItemSource;
                        }
                        this.ItemFilter = null;
                        break;
                }
            }
        }

        /// <summary>
        /// 変数操作の為のデータソースに変更します。
        /// </summary>
        void SetVariable()
        {
            // ItemFilterForItem accepts only AutoCompleteItem objects. Keeping it while the
            // candidates are plain strings would hide every one of them.
            this.ItemFilter = null;
            // The source is rebuilt only when entering this mode, not on every keystroke inside
            // it.
            if (referenceType != ReferenceType.Variable)
            {
                // Each Local ID gets a "%" prefix; for example, "hp" becomes "%hp". Select is
                // deferred, so the collection's contents are read when the box enumerates it.
                ItemsSource = AutoCompleteManager.IdCollections[CommandControlMemberType.Local].Select(p => "%" + p);
                if (type == CommandControlMemberType.StringOrOperation)
                {
                    this.ValidChars = "";
                }
                referenceType = ReferenceType.Variable;
            }
        }

        /// <summary>
        /// 変数取得のみ行う為のデータソースに変更します。
        /// </summary>
        void SetVariableGetter()
        {
            this.ItemFilter = null;
            if (referenceType != ReferenceType.VariableGetter)
            {
                // Every registered getter name gets a backslash prefix. This includes "\variable"
                // from the placeholder setter the manager always registers.
                ItemsSource = AutoCompleteManager.VariableCollection.Select(p => p.Key).Select(p => "\\" + p.VariableName);
                if (type == CommandControlMemberType.StringOrOperation)
                {
                    this.ValidChars = "";
                }
                referenceType = ReferenceType.VariableGetter;
            }
        }

        /// <summary>
        /// 変数取得の引数を行う為のデータソースに変更します。
        /// </summary>
        void SetVariableGetterArgument()
        {
            this.ItemFilter = null;
            if (referenceType != ReferenceType.VariableGetterArgument)
            {
                var dictionary = AutoCompleteManager.VariableCollection;
                // The first setter is chosen whose name makes the text exactly "\name." or its
                // prefix "\name[". For example, with the text "\hp.", a setter named "hp" matches;
                // with "\hp.x", none does, and key is null.
                var key = dictionary.Where(p => this.Text == "\\" + p.Key.VariableName + "."
                    ||
                    this.Text.StartsWith("\\" + p.Key.VariableName + "[")
                    ).Select(p => p.Key).FirstOrDefault();
                // When no setter matches, or the matching setter has no argument list, ItemsSource
                // stays as it was. referenceType is still set, so no new lookup happens until the
                // text leaves this mode.
                if (key != null)
                {
                    if (AutoCompleteManager.VariableCollection[key] != null)
                    {
                        // The candidates are the text plus each argument name; for example, "\hp."
                        // + "Max" gives "\hp.Max". The lambda reads Text each time the sequence is
                        // enumerated, not when it is assigned.
                        ItemsSource = AutoCompleteManager.VariableCollection[key].Select(p => this.Text + p);
                        if (type == CommandControlMemberType.StringOrOperation)
                        {
                            this.ValidChars = "";
                        }
                    }
                }
                referenceType = ReferenceType.VariableGetterArgument;
            }
        }

        /// <summary>
        /// データのソース
        /// </summary>
        private enum ReferenceType
        {
            /// <summary>
            /// 指定なし
            /// </summary>
            None,
            /// <summary>
            /// 変数
            /// </summary>
            Variable,
            /// <summary>
            /// 変数取得
            /// </summary>
            VariableGetter,
            /// <summary>
            /// 変数取得の引数
            /// </summary>
            VariableGetterArgument
        }

        /// <summary>
        /// アイテムから絞り込みを行います。
        /// </summary>
        private bool ItemFilterForItem(string text, object item)
        {
            // Items that are not AutoCompleteItem objects are always rejected.
            AutoCompleteItem command = item as AutoCompleteItem;
            if (command != null)
            {
                // This is a case-sensitive prefix match on the stored value: typing "h" keeps "hp"
                // but drops "Hp".
                return command.Value.StartsWith(text);
            }
            return false;
        }


        /// <summary>
        /// イベントの変数を一時的に読み込みます。
        /// </summary>
        private void LoadEventLocalVariable()
        {
            // Event-level counts are zeroed, and items left with no count are removed. Reloading
            // the enclosing event then re-adds its IDs, while board-level counts are kept.
            AutoCompleteManager.RefreshDictionaries(false);

            // The event is found by walking up to the CommandChildWindow and its parent
            // EventEditChildWindow. Outside those windows, only the refresh above happens.
            var commandWindow = this.GetParentControl<CommandChildWindow>();
            if (commandWindow != null)
            {
                var eventEditWindow = commandWindow.ParentWindow as EventEditChildWindow;
                if (eventEditWindow != null)
                {
                    AutoCompleteManager.LoadSourceEvent(eventEditWindow.EventData);
                }
            }
        }

        #endregion

        /// <summary>
        /// This is true when the bound object is an ICommandSupportObject. It decides whether "@"
        /// arguments are offered.
        /// </summary>
        public bool IsCommand { get; set; }

        /// <summary>
        /// ロード時に実行されます。
        /// </summary>
        void CommandControlAutoCompleteBox_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a Text binding, type and IsCommand keep their defaults.
            BindingExpression be = this.GetBindingExpression(AutoCompleteBox.TextProperty);
            if (be != null)
            {
                object parent = be.DataItem;
                IsCommand = parent is ICommandSupportObject;
                string dataItemPath = be.ParentBinding.Path.Path;

                // The member type is looked up from the bound object and the binding's path. For
                // example, a box bound to TextControlCommand.Size finds the property carrying
                // CommandControlMemberAttribute with StringOrOperation.
                type = CommandControlMemberAttribute.GetType(parent, dataItemPath);
                if (type == CommandControlMemberType.StringOrOperation)
                {
                    // This is the same character set that ChangeItemSource uses for empty text, so
                    // the first-character rule applies before anything is typed.
                    this.ValidChars = "0123456789-.%";
                    if (IsCommand)
                    {
                        this.ValidChars += "@";
                    }
                }
                if (type == CommandControlMemberType.Local)
                {
                    this.InvalidChars = "+*/-^!().\"[]{}?$& ";
                }
            }
        }
    }
}
