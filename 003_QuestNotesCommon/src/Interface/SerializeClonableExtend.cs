/*
 * Copies any class marked ISerializedCloneable by a round trip through SerializeUtility: the
 * source is written to a string and read back as a new T, so the copy holds only what that
 * serializer writes.
 */
using QuestNotesCommon.Utility;

namespace QuestNotesCommon.Interface
{
    /// <summary>
    /// ISerializedCloneableに関する拡張DLLクラス
    /// </summary>
    public static class SerializeClonableExtend
    {
        /// <summary>
        /// 自身をクローン化する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static T Clone<T>( this T source ) where T : class, ISerializedCloneable
        {
            string tagetStr = SerializeUtility.Serialize( source );
            
            return SerializeUtility.Deserialize<T>( tagetStr );
        }
    }
}
