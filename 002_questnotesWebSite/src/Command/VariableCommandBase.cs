/*
 * Carries out one variable operation for an event command and decides when the command's task
 * completes. InvokeSingleVarialbe parses the operand and passes string or arithmetic results to
 * the abstract SetValue. It writes or deletes character variables both locally and on the server.
 * For board and global variables it sends a lock-aware request whose lock string comes back
 * through GoNextOrSetTask. GoNextOrSetTask either asks the server to advance the event or calls
 * CallNext, which runs the callback stored by the last shared-variable operation, records the lock
 * outcome in ResponseId and completes TaskSource.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Animation;


using QuestNotesCommon;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Utility;
using QuestNotesCommon.Variable;

using questnotesWebSite.Command;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference1;



namespace questnotesWebSite.Command
{
    /// <summary>
    /// Derived commands decide where a computed value is written (SetValue) and what text is stored
    /// (GetSavingValue); this base holds the operation settings and the server round trip.
    /// </summary>
    public abstract class VariableCommandBase : BaseCommand
    {
        /// <summary>
        /// 変数操作の種類
        /// </summary>
        public enum VariableOperationType
        {
            /// <summary>
            /// 配列変数に「値」の数値を持つインデックスを追加します。
            /// </summary>
            [LabeledEnum("追加"), Description("配列変数に「値」の数値を持つインデックスを追加します。")]
            Add,

            /// <summary>
            /// 配列変数に「値」の数値を持つインデックスを挿入します。
            /// </summary>
            [LabeledEnum("挿入"), Description("配列変数に「値」の数値を持つインデックスを挿入します。")]
            Insert,

            /// <summary>
            /// 配列変数のインデックスから数値を取得し、他の変数に代入します。
            /// </summary>
            [LabeledEnum("取得"), Description("配列変数のインデックスから数値を取得し、他の変数に代入します。")]
            Get,

            /// <summary>
            /// 配列変数のインデックスを消去します。
            /// </summary>
            [LabeledEnum("消去"), Description("配列変数のインデックスを消去します。")]
            RemoveAt,

            /// <summary>
            /// 配列変数に「値」の数値が含まれているか（true）、いないか（fales）の状態を変数に代入します。
            /// </summary>
            [LabeledEnum("含んでいるか"), Description("配列変数に「値」の数値が含まれているか（true）、いないか（fales）の状態を変数に代入します。")]
            Contains,

            /// <summary>
            /// 「値」の数値を持つインデックスの番号を変数に代入します
            /// </summary>
            [LabeledEnum("インデックス"), Description("「値」の数値を持つインデックスの番号を変数に代入します")]
            IndexOf,

            /// <summary>
            /// 配列変数のインデックスをシャッフルします。
            /// </summary>
            [LabeledEnum("シャッフル"), Description("配列変数のインデックスをシャッフルします。")]
            Shuffle,

            /// <summary>
            /// 配列変数の内容を初期化します。
            /// </summary>
            [LabeledEnum("クリア"), Description("配列変数の内容を初期化します。")]
            Clear,

            /// <summary>
            /// 配列変数の要素数の合計を、任意の変数に代入します。
            /// </summary>
            [LabeledEnum("個数"), Description("配列変数の要素数の合計を、任意の変数に代入します。")]
            Count,

            /// <summary>
            /// 配列変数の全ての値を参照し、その中の最大値を任意の変数に代入します。
            /// </summary>
            [LabeledEnum("最大値"), Description("配列変数の全ての値を参照し、その中の最大値を任意の変数に代入します。")]
            Max,

            /// <summary>
            /// 配列変数の全ての値を参照し、それらの平均値を任意の変数に代入します。
            /// </summary>
            [LabeledEnum("平均値"), Description("配列変数の全ての値を参照し、それらの平均値を任意の変数に代入します。")]
            Average,

            /// <summary>
            /// 配列変数の全ての値を参照し、その中の最小値を任意の変数に代入します。。
            /// </summary>
            [LabeledEnum("最小値"), Description("配列変数の全ての値を参照し、その中の最小値を任意の変数に代入します。。")]
            Min,


            /// <summary>
            /// 変数の値を「値」の数値に変更します。
            /// </summary>
            [LabeledEnum("代入"), Description("変数の値を「値」の数値に変更します。")]
            Substitute,

            /// <summary>
            /// 配列の値を「値」の数値分だけ加算します。文字列の場合は連結します。
            /// </summary>
            [LabeledEnum("+"), Description("配列の値を「値」の数値分だけ加算します。文字列の場合は連結します。")]
            Plus,

            /// <summary>
            /// 配列の値を「値」の数値分だけ減算します。
            /// </summary>
            [LabeledEnum("-"), Description("配列の値を「値」の数値分だけ減算します。")]
            Subtract,

            /// <summary>
            /// 配列の値を「値」の数値分だけ乗算します。。
            /// </summary>
            [LabeledEnum("*"), Description("配列の値を「値」の数値分だけ乗算します。。")]
            Multiple,

            /// <summary>
            /// 配列の値を「値」の数値分だけ除算します。
            /// </summary>
            [LabeledEnum("/"), Description("配列の値を「値」の数値分だけ除算します。")]
            Divide,

            /// <summary>
            /// 配列の値を「値」の数値で除算した際の余りの値に変更します。
            /// </summary>
            [LabeledEnum("%"), Description("配列の値を「値」の数値で除算した際の余りの値に変更します。")]
            Surplus,

            /// <summary>
            /// 配列から、入力した「値」の数以降の文字列を削除します。
            /// </summary>
            [LabeledEnum("除去"), Description("配列から、入力した「値」の数以降の文字列を削除します。")]
            Remove,

            /// <summary>
            /// 配列から、入力した「値」の数までの文字列を削除します。
            /// </summary>
            [LabeledEnum("先頭から除去"), Description("配列から、入力した「値」の数までの文字列を削除します。")]
            RemoveFromtTop,

            /// <summary>
            /// 保存されているボード変数を読み込みます。
            /// </summary>
            [LabeledEnum("ボード変数の読み込み"), Description("保存されているボード変数を読み込みます。")]
            LoadBoard,

            /// <summary>
            /// 保存されているグローバル変数を読み込みます。
            /// </summary>
            [LabeledEnum("グローバル変数の読み込み"), Description("保存されているグローバル変数を読み込みます。")]
            LoadGlobal,

            /// <summary>
            /// 指定された変数IDのキャラクター変数を保存します。
            /// </summary>
            [LabeledEnum("キャラクター変数の保存"), Description("指定された変数IDのキャラクター変数を保存します。")]
            Save,


            /// <summary>
            /// 指定された変数IDのボード変数を保存します。
            /// </summary>
            [LabeledEnum("ボード変数の保存"), Description("指定された変数IDのボード変数を保存します。")]
            SaveBoard,

            /// <summary>
            /// 指定された変数IDのグローバル変数を保存します。
            /// </summary>
            [LabeledEnum("グローバル変数の保存"), Description("指定された変数IDのグローバル変数を保存します。")]
            SaveGlobal,

            /// <summary>
            /// 指定された変数IDのキャラクター変数を削除します。
            /// </summary>
            [LabeledEnum("キャラクター変数の削除"), Description("指定された変数IDのキャラクター変数を削除します。")]
            Delete,


            /// <summary>
            /// 指定された変数IDのボード変数を削除します。
            /// </summary>
            [LabeledEnum("ボード変数の削除"), Description("指定された変数IDのボード変数を削除します。")]
            DeleteBoard,

            /// <summary>
            /// 指定された変数IDのグローバル変数を削除します。
            /// </summary>
            [LabeledEnum("グローバル変数の削除"), Description("指定された変数IDのグローバル変数を削除します。")]
            DeleteGlobal,
        }

        #region メンバ変数

        /// <summary>
        /// 起動元のイベントインボーカー
        /// </summary>
        protected EventInvoker invoker;

        /// <summary>
        /// サーバから渡されたロック文字列等を受け取るコールバック
        /// </summary>
        private Action<string> callbackAction;

        #endregion

        #region プロパティ
        /// <summary>
        /// Selects which branches of InvokeSingleVarialbe act; operations with no branch there,
        /// such as Add or Count, make that method only complete the task.
        /// </summary>
        [QuestNotesCommon.Attribute.Header("タイプ"), QuestNotesCommon.Attribute.Description("操作方法を選択します。")]
        public VariableOperationType OperationType { get; set; }

        [QuestNotesCommon.Attribute.CommandControlMember(QuestNotesCommon.Attribute.CommandControlMemberType.ID), QuestNotesCommon.Attribute.Header("変数ID"), QuestNotesCommon.Attribute.Description("操作する変数のIDを指定します。")]
        public string VariableId { get; set; }

        /// <summary>
        /// Used as raw text when Plus falls back to concatenation; the numeric branches use the
        /// replaceValue argument instead.
        /// </summary>
        [QuestNotesCommon.Attribute.CommandControlMember(QuestNotesCommon.Attribute.CommandControlMemberType.None), QuestNotesCommon.Attribute.Header("値"), QuestNotesCommon.Attribute.Description("操作に必要な値を設定します。")]
        public string Value { get; set; }

        /// <summary>
        /// When false, server requests carry VariableUtility.NoLocker; when true, they carry the
        /// lock string held for the variable, looked up in the scenario first and then on the
        /// board.
        /// </summary>
        [QuestNotesCommon.Attribute.Header("ロック"), QuestNotesCommon.Attribute.Description("変数の同時書き込みを禁止します。")]
        public bool IsLocked { get; set; }

        /// <summary>
        /// If set, CallNext writes "True" into the variable named here when the server returned a
        /// non-empty lock string, and "False" otherwise, after special-text replacement.
        /// </summary>
        [QuestNotesCommon.Attribute.CommandControlMember(QuestNotesCommon.Attribute.CommandControlMemberType.ID), QuestNotesCommon.Attribute.Header("レスポンス"), QuestNotesCommon.Attribute.Description("変数の同時書き込み結果を保存する変数IDを指定します。")]
        public string ResponseId { get; set; }

        #endregion

        /// <summary>
        /// Applies OperationType to one variable: variable is its current text and replaceValue the
        /// operand text. String and arithmetic results only go to SetValue, Save and Delete act on
        /// character variables, and the board and global branches leave both the local change and
        /// task completion to GoNextOrSetTask and CallNext.
        /// </summary>
        protected void InvokeSingleVarialbe(string replacedVariableId, string variable, string replaceValue,CharacterScenario scenarioData)
        {
            // When replaceValue is null, the flag stays false and operand stays 0, so every
            // numeric branch is skipped.
            bool isReplaceValueNumeric = false;
            double operand = 0;
            if (replaceValue != null)
            {
                if (double.TryParse(replaceValue.ToString(), out operand))
                {
                    isReplaceValueNumeric = true;
                }
                else
                {
                    isReplaceValueNumeric = false;
                }
            }

            if (isReplaceValueNumeric)
            {

                // Remove keeps the first operand characters, so "abcdef" with 3 gives "abc"; a
                // string no longer than operand is left as is.
                if (this.OperationType == VariableOperationType.Remove)
                {
                    if (variable.Length > operand)
                    {
                        this.SetValue(variable.Remove((int)(operand)));
                    }
                }

                else if (this.OperationType == VariableOperationType.RemoveFromtTop)
                {
                    // RemoveFromtTop drops the first operand characters, so "abcdef" with 2 gives
                    // "cdef"; operand at or past the length gives "".
                    if (variable.Length > operand)
                    {
                        this.SetValue(variable.Remove(0, (int)(operand)));
                    }
                    else
                    {
                        this.SetValue("");
                    }
                }
            }

            // From here on the flag means both sides are numbers: a non-numeric variable clears
            // it, while a null or empty variable counts as 0. For example, "" plus "3" gives 3,
            // and "5" minus "3" gives 2.
            double currentNumber = 0;
            if (!string.IsNullOrEmpty(variable))
            {
                if (!double.TryParse(variable.ToString(), out currentNumber))
                {
                    isReplaceValueNumeric = false;
                }
            }



            // Substitute passes the operand text through unparsed, so non-numeric and null values
            // are assigned as they are.
            if (this.OperationType == VariableOperationType.Substitute)
            {
                this.SetValue(replaceValue);

            }

            // Plus is the only arithmetic case with a fallback: "5" and "3" give 8, but "ab" with
            // Value "3" gives "ab3".
            if (this.OperationType == VariableOperationType.Plus)
            {
                if (isReplaceValueNumeric)
                {
                    SetValue(operand + currentNumber);
                }
                else
                {
                    // The fallback appends the command's Value property text, not the replaceValue
                    // argument.
                    SetValue(variable.ToString() + Value.ToString());
                }
            }

            // Multiple, Divide, Subtract and Surplus set nothing unless both sides parsed as
            // numbers.
            if (this.OperationType == VariableOperationType.Multiple)
            {
                if (isReplaceValueNumeric)
                {
                    this.SetValue(operand * currentNumber);

                }
            }

            if (this.OperationType == VariableOperationType.Divide)
            {
                if (isReplaceValueNumeric)
                {
                    // Division is on doubles, so 7 / 2 gives 3.5, and an operand of 0 yields
                    // infinity or NaN rather than an exception.
                    this.SetValue(currentNumber / operand);

                }
            }

            if (this.OperationType == VariableOperationType.Subtract)
            {
                if (isReplaceValueNumeric)
                {
                    this.SetValue(currentNumber - operand);

                }
            }

            if (this.OperationType == VariableOperationType.Surplus)
            {
                if (isReplaceValueNumeric)
                {
                    // The remainder on doubles keeps the dividend's sign: -7 % 3 gives -1, and 7.5
                    // % 2 gives 1.5.
                    this.SetValue(currentNumber % operand);

                }
            }


            // Save writes the character variable locally first, then sends it on a worker without
            // waiting for a reply and regardless of IsNeedNotify; the task is completed by the
            // final else.
            if (this.OperationType == VariableOperationType.Save)
            {
                var data = GetSavingValue();

                scenarioData.VariableManager.SetVariableData(replacedVariableId, data, false);
                AsyncUtility.InvokeByWorker(() =>
                    {
                        UserDataManager.QuestNotesClient.SetCharacterVariableAsync(UserDataManager.UserToken, replacedVariableId, data);
                    });
            }

            // Delete always removes the local copy, but tells the server, by saving a null value,
            // only when the invoker says this command needs notifying.
            if (this.OperationType == VariableOperationType.Delete)
            {
                scenarioData.VariableManager.DeleteVariable(replacedVariableId);

                if (this.invoker.IsNeedNotify(this))
                {
                    AsyncUtility.InvokeByWorker(
                    delegate
                    {
                        UserDataManager.QuestNotesClient.SetCharacterVariableAsync(UserDataManager.UserToken, replacedVariableId, null);
                    });
                }
            }

            // The locker is computed for every operation, but only the board and global saves and
            // deletes send it.
            string locker = VariableUtility.NoLocker;
            if (this.IsLocked)
            {
                locker = scenarioData.Scenario.VariableManager.GetLocker(replacedVariableId);

                if (string.IsNullOrEmpty(locker))
                {
                    locker = UserDataManager.UsingCharacter.Board.VariableManager.GetLocker(replacedVariableId);
                }
            }

            // Board and global saves and deletes change no local state here: the stored
            // callbackAction applies the change only when the lock string passed to it is
            // non-empty, and CallNext is what runs it.
            if (this.OperationType == VariableOperationType.SaveGlobal)
            {
                var data = GetSavingValue();
                // data is captured now, so the value stored locally on success is exactly the one
                // sent to the server.
                callbackAction = p =>
                {
                    if (!string.IsNullOrEmpty(p))
                    {
                        scenarioData.Scenario.VariableManager.SetVariableData(replacedVariableId, data, false);
                        // The returned lock string is kept on the same manager that GetLocker
                        // reads when IsLocked is set.
                        scenarioData.Scenario.VariableManager.SetLocker(replacedVariableId, p);
                    }
                };

                // Without notification no request is sent, so neither the callback nor
                // GoNextOrSetTask runs from this call.
                if (this.invoker.IsNeedNotify(this))
                {
                    AsyncUtility.InvokeByWorker(() =>
                       {
                           // GoNextOrSetTask is passed as the callback that receives the lock
                           // string.
                           UserDataManager.QuestNotesClient.SetGlobalVariableAsync(UserDataManager.UserToken, replacedVariableId, data, locker, new Action<string>(GoNextOrSetTask));
                       });
                }
            }

            else if (this.OperationType == VariableOperationType.SaveBoard)
            {
                var data =  GetSavingValue();

                callbackAction = p =>
                {
                    if (!string.IsNullOrEmpty(p))
                    {
                        UserDataManager.UsingCharacter.Board.VariableManager.SetVariableData(replacedVariableId, data, false);
                        UserDataManager.UsingCharacter.Board.VariableManager.SetLocker(replacedVariableId, p);
                    }
                };

                if (this.invoker.IsNeedNotify(this))
                {
                    AsyncUtility.InvokeByWorker(() =>
                    {
                        UserDataManager.QuestNotesClient.SetBoardVariableAsync(UserDataManager.UserToken, replacedVariableId, data, locker, new Action<string>(GoNextOrSetTask));
                    });
                }
            }
            else if (this.OperationType == VariableOperationType.DeleteBoard)
            {
                this.callbackAction = (p) => {
                    if (!string.IsNullOrEmpty(p))
                    {
                        UserDataManager.UsingCharacter.Board.VariableManager.DeleteVariable(replacedVariableId);

                    }
                };

                if (this.invoker.IsNeedNotify(this))
                {
                    AsyncUtility.InvokeByWorker(() =>
                       {
                           // Deleting a board variable is sent as a save with a null value, under
                           // the same locker.
                           UserDataManager.QuestNotesClient.SetBoardVariableAsync(UserDataManager.UserToken, replacedVariableId, null, locker, new Action<string>(GoNextOrSetTask));
                       });
                }
            }

            else if (this.OperationType == VariableOperationType.DeleteGlobal)
            {
                this.callbackAction = (p) =>
                {
                    if (!string.IsNullOrEmpty(p))
                    {
                        scenarioData.Scenario.VariableManager.DeleteVariable(replacedVariableId);

                    }
                };

                if (this.invoker.IsNeedNotify(this))
                {
                    AsyncUtility.InvokeByWorker(() =>
                       {
                           UserDataManager.QuestNotesClient.SetGlobalVariableAsync(UserDataManager.UserToken, replacedVariableId, null, locker, new Action<string>(GoNextOrSetTask));
                       });
                }
            }

            else if (this.OperationType == VariableOperationType.LoadGlobal)
            {
                // Loads only start the request; the user state carries the invoker and the
                // resolved id, and the task is not completed here.
                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.GetGlobalVariableAsync(UserDataManager.UserToken, replacedVariableId,
                    new VariableCommandUserState() { Invoker = this.invoker, VariableId = replacedVariableId });
                });

            }

            else if (this.OperationType == VariableOperationType.LoadBoard)
            {
                AsyncUtility.InvokeByWorker(() =>
                  {
                      UserDataManager.QuestNotesClient.GetBoardVariableAsync(UserDataManager.UserToken, replacedVariableId,
                      new VariableCommandUserState() { Invoker = this.invoker, VariableId = replacedVariableId });
                  });
            }
            else
            {
                // Reached by every operation other than the shared-variable saves, deletes and
                // loads, including Save, Delete, Substitute and the arithmetic ones, so those
                // commands complete immediately.
                this.TaskSource.TrySetResult(true);
            }
        }

        /// <summary>
        /// Receives either the operand text as a string or a double result; derived commands decide
        /// where it is written.
        /// </summary>
        protected abstract void SetValue(object value);
        /// <summary>
        /// Supplies the text stored by Save, SaveBoard and SaveGlobal.
        /// </summary>
        protected abstract string GetSavingValue();

        /// <summary>
        /// Board events, and party events while the character has a party, are advanced by asking
        /// the server with this command's Id and the lock result; every other invoker goes straight
        /// to CallNext.
        /// </summary>
        protected void GoNextOrSetTask(string lockResult)
        {
            if (this.invoker.InvokerType == EventInvokerType.Board
                ||
                (this.invoker.InvokerType == EventInvokerType.Party&& Manager.UserDataManager.UsingCharacter.Party != null))
            {
                AsyncUtility.InvokeByWorker(() =>
                {
                    Manager.UserDataManager.QuestNotesClient.CharacterInvokeEventGoNextAsync(
                                        Manager.UserDataManager.UserToken, this.invoker.InvokerType, this.Id, lockResult);

                });
            }
            else
            {
                this.CallNext(lockResult);
            }
        }

        /// <summary>
        /// Precondition: a board or global save or delete on this instance must already have set
        /// callbackAction, because it is called directly; only the most recent operation's action
        /// is held.
        /// </summary>
        public override void CallNext(string value)
        {
            callbackAction(value);

            if (!string.IsNullOrEmpty(ResponseId))
            {
                var responseId = Utility.TextUtility.ReplaceAllSpecialText(this.ResponseId, this.invoker, 0);
                // A null or empty lock string counts as failure and gives "False"; any returned
                // lock gives "True".
                var responseStr = (!string.IsNullOrEmpty(value)).ToString();
                VariableUtility.SetVariableData(responseId, responseStr, this.invoker);
            }

            // TrySetResult does not throw if the task has already completed.
            this.TaskSource.TrySetResult(true);
        }
    }
}
