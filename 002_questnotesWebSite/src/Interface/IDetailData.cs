using System;
using QuestNotesCommon.Interface;
using System.Windows;

namespace questnotesWebSite.Interface
{
    /// <summary>
    /// 詳細ウィンドウにコンテンツを表示させるのに必要なデータを渡すためのインターフェイス。
    /// </summary>
    public interface IDetailData : ISerializedCloneable
    {
        /// <summary>
        /// 名前を取得します。
        /// </summary>
        string Name { get; }

        /// <summary>
        /// コンテンツを取得します。
        /// </summary>
        FrameworkElement GetContent();

        /// <summary>
        /// 表示すべきテキストを取得します。
        /// </summary>
        string TypeText { get; }

        /// <summary>
        /// サムネイル画像のパスを取得します。
        /// </summary>
        string ImageUrl { get; }

        /// <summary>
        /// IDを取得します。
        /// </summary>
        string Id { get; }

        /// <summary>
        /// イラストレーターの名前を取得します。
        /// </summary>
        string IllustratorName { get; }

        /// <summary>
        /// Text shown on the right side of the detail view.
        /// </summary>
        string TextRight { get; }

        /// <summary>
        /// サムネイル画像のURLを返します。
        /// </summary>
        Uri ThumbnailImageUri { get; }

        /// <summary>
        /// ヘルプ用に表示したいテキストを取得します。
        /// </summary>
        string GetHelpText();
    }
}
