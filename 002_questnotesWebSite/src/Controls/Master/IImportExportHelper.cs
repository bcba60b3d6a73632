namespace questnotesWebSite.Controls.Master
{
    /// <summary>
    /// 入出力に使用するヘルパー
    /// </summary>
    public interface IImportExportHelper
    {
        /// <summary>
        /// 文字列をあらぬ型に復元します。
        /// </summary>
        /// <param name="data">現在の型のデータ</param>
        /// <returns>変換した型のデータ</returns>
        object Deserialize(string data);

        /// <summary>
        /// 変数の値を現在の値でシリアライズし返します。
        /// </summary>
        /// <param name="data">現在の値</param>
        /// <returns>シリアライズした値</returns>
        string Serialize(object data);
    }
}
