/*
 * Converts objects and lists to and from XML text with XmlSerializer, and converts strings to
 * UTF-8 bytes. Serialize and SerializeList write through a StringWriter, and Deserialize and
 * DeserializeList read back with an XmlReader over a StringReader. The list pair uses List<T> as
 * the root type on both sides, and both deserializers report every failure as null rather than
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace QuestNotesCommon.Utility
{
    /// <summary>
    /// XMLシリアライズのユーティリティクラス
    /// </summary>
    public static class SerializeUtility
    {
        /// <summary>
        /// Encodes with a default UTF8Encoding, whose GetBytes returns only the encoded characters
        /// with no byte order mark; a null string throws ArgumentNullException.
        /// </summary>
        public static byte[] StringToUTF8ByteArray(string pXmlString)
        {
            var encoding = new System.Text.UTF8Encoding();
            return encoding.GetBytes(pXmlString);
        }

        /// <summary>
        /// 文字列に変換
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="targetObject"></param>
        /// <returns></returns>
        public static string Serialize<T>(T targetObject)
        {
            var sw = new StringWriter();
            var serializer = new XmlSerializer(typeof(T));
            serializer.Serialize(sw, targetObject);
            var ret = sw.ToString();
            sw.Dispose();
            return ret;
        }

        /// <summary>
        /// 文字列からオブジェクトに変換
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="elem"></param>
        /// <returns></returns>
        public static T Deserialize<T>(string elem) where T : class
        {
            // Null or empty input returns null without parsing. Any failure during deserialization
            // is swallowed and also returns null, so callers can't tell bad XML from missing
            // input.
            try
            {
                if (!string.IsNullOrEmpty(elem))
                {
                    var sr = new StringReader(elem);
                    var serializer = new XmlSerializer(typeof(T));
                    return (T)serializer.Deserialize(XmlReader.Create(sr));
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

 

        /// <summary>
        /// リストを文字列に変換
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        public static string SerializeList<T>(IEnumerable<T> enumerable)
        {
            var writer = new StringWriter();
            var serializer = new XmlSerializer(typeof(List<T>));
            // Copies the sequence into a List<T> to match the serializer's root type; a null
            // enumerable throws from the List constructor.
            serializer.Serialize(writer, new List<T>(enumerable));
            var result = writer.ToString();
            writer.Dispose();
            return result;
        }
        /// <summary>
        /// 文字列をリストに変換
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="elem"></param>
        /// <returns></returns>
        public static List<T> DeserializeList<T>(string elem)
        {
            try
            {
                // Only null is screened here. An empty string reaches the parser, fails, and comes
                // back as null through the catch.
                if (elem != null)
                {
                    var reader = new StringReader(elem.ToString());
                    var serializer = new XmlSerializer(typeof(List<T>));
                    return (List<T>)serializer.Deserialize(XmlReader.Create(reader));
                }
                else
                    return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
