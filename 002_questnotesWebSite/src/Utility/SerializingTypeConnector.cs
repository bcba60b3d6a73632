/*
 * Converts an object to another type by serializing it with SerializeUtility and deserializing the
 * text as TResult. The two types therefore only need compatible serialized forms.
 */
using System.Xml.Serialization;

namespace questnotesWebSite.Utility {
    public static class SerializingTypeConnector {
        /// <summary>
        /// 違うタイプへコンバートする
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static TResult Convert<TSource, TResult>( this TSource source ) where TResult : class {
            string serializedString = QuestNotesCommon.Utility.SerializeUtility.Serialize( source );

            // Nothing is caught here, so a failure during deserialization reaches the caller.
            return QuestNotesCommon.Utility.SerializeUtility.Deserialize<TResult>( serializedString );
        }
    }
}
