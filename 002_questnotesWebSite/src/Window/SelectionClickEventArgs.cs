using System;

namespace questnotesWebSite.Window
{
    /// <summary>
    /// 選択ボタンがクリックされたときのイベントデータです。
    /// </summary>
    public class SelectionClickEventArgs : EventArgs
    {
    }
}
