/*
 * Base for editing controls that work on a copy. Assigning EditableData keeps the object,
 * deep-clones it into EditableDataPreview and makes that clone the DataContext, so bindings and
 * DataReflect change only the preview. Commit clones the preview back through EditableData, whose
 * setter clones once more, so the committed object and the new preview are always separate
 * instances. Commit does not call DataReflect, so callers that need control values included must
 * call DataReflect first.
 */
using System.Windows;
using System.Windows.Controls;
using QuestNotesCommon.Interface;

namespace questnotesWebSite.Controls
{
    /// <summary>
    /// EditableControlBaseクラスです。
    /// </summary>
    public abstract class EditableControlBase : UserControl, IConsumer
    {
        /// <summary>
        /// EditableControlBaseに新しいインスタンスを初期化します。
        /// <para>直接継承するのは非推奨です。EditableControlBase&lt;T&gt;を使ってください。</para>
        /// </summary>
        protected EditableControlBase()
        {
        }

        /// <summary>
        /// オブジェクトを設定します。
        /// </summary>
        /// <param name="data">オブジェクト</param>
        public abstract void SetData(object data);

        /// <summary>
        /// 編集を終了します。単独で編集される場合、それ以降は使わないでください。
        /// </summary>
        public virtual void EndEdit()
        {
        }
    }

    /// <summary>
    /// 編集機能を持つコントロールの基底を表すクラスです。
    /// <para>提供機能は読み取り専用な編集対象EditableData、および読み書き可能なコントロール内編集用インスタンスEditableDataPreviewを持ちます。</para>
    /// <para>すべてのイベントハンドラはEditableDataを直接書き換えることを禁止しています。</para>
    /// <para>EditableDataPreviewを書き換え、Commit()でEditableDataを書き換えコミットする形をとってください。DataReflect()がインターフェース上の変更をEditableDataPreviewに反映する役割を持つのでそれをオーバーライドしてください。</para>
    /// <para>EditableDataPreviewは初期化時およびCommit()後、EditableDataの新しいディープコピーを保持します。初期化後はDataContextにEditableDataPreviewがバインドされます。</para>
    /// </summary>
    /// <typeparam name="T">編集対象オブジェクトの型</typeparam>
    public abstract class EditableControlBase<T> : EditableControlBase
        where T : class, ISerializedCloneable
    {
        private T editableData;
        /// <summary>
        /// 編集対象オブジェクトを取得または設定します。
        /// </summary>
        public T EditableData
        {
            get { return this.editableData; }
            set
            {
                // Stored first because the clone below is taken from the property, which reads
                // this field.
                this.editableData = value;

                // ディープコピーを作成して新しいインスタンスをこのコントロールに持たせる
                this.EditableDataPreview = this.EditableData.Clone<T>();
                
                // データコンテキストに新しいオブジェクトを挿す（ダーティレイヤーで編集する）
                this.DataContext = this.EditableDataPreview;
            }
        }

        private T editObjectPreview;
        /// <summary>
        /// コントロール内部データまたは編集中オブジェクトを取得します。
        /// </summary>
        public T EditableDataPreview 
        {
            get { return this.editObjectPreview; }
            // Private setter: the preview is replaced only by the EditableData setter.
            private set { this.editObjectPreview = value; }
        }

        /// <summary>
        /// View上の変更をEditableDataPreviewに反映します。非推奨:SetDataByXAML()
        /// </summary>
        public virtual void DataReflect()
        {
        }

        /// <summary>
        /// 変更内容を編集対象に書き戻します。
        /// </summary>
        public virtual void Commit()
        {
            // ディープコピーを作成して食わせる（ダーティレイヤーのオブジェクトと切り離して処理を継続する）
            this.EditableData = this.EditableDataPreview.Clone<T>();
        }

        /// <summary>
        /// オブジェクトを設定します。
        /// </summary>
        /// <param name="data">オブジェクト</param>
        public override void SetData(object data)
        {
            // The caller's object is cloned before it is stored, and the setter clones again, so
            // neither EditableData nor the preview is the instance passed in.
            this.EditableData = (data as T).Clone<T>();
        }
    }
}
