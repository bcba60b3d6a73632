using System;
using System.Collections.Generic;
using questnotesWebSite.Command;

namespace questnotesWebSite.Interface
{
    /// <summary>
    /// メッセージビューワー用のインターフェイス。
    /// </summary>
    public interface IMessageViewer : IViewer
    {
        /// <summary>
        /// メッセージのコマンドを返します。
        /// </summary>
        MessageCommand MessageCommand { get; set; }

        /// <summary>
        /// OKが押された時に呼ばれます。
        /// </summary>
        event EventHandler ClickOK;

        /// <summary>
        /// 選択ボタンを押した時に呼ばれます。
        /// </summary>
        event EventHandler<Window.SelectionClickEventArgs> ClickSelection;

        /// <summary>
        /// インプット値を返します。
        /// </summary>
        string GetInputValue();

        /// <summary>
        /// 次のチャンクアイテムを返します。
        /// </summary>
        string GetNextChunk();

        /// <summary>
        /// 表示モードを切り替えたときに呼ばれます。
        /// </summary>
        void OnChangedProcessMode(string textAmount);

        /// <summary>
        /// 現在のテキストを返します。
        /// </summary>
        string GetCurrentText();

        /// <summary>
        /// 再表示させます。
        /// </summary>
        void Refresh();

        /// <summary>
        /// 分割するコンテンツ
        /// </summary>
        List<string> SplitedContent { get; set; }
    }
}
