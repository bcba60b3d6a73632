// Part of the game server's stand-in: copies what crosses the "wire" as the data contract
// serializer would, so that client and store never share an object.
using System;
using System.IO;
using System.Runtime.Serialization;

namespace GameServer
{
    static class Wire
    {
        public static object Copy(object value)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum) return value;
            try
            {
                var serializer = new DataContractSerializer(value.GetType());
                using (var stream = new MemoryStream())
                {
                    serializer.WriteObject(stream, value);
                    stream.Position = 0;
                    return serializer.ReadObject(stream);
                }
            }
            catch (Exception e) when (e is InvalidDataContractException || e is SerializationException)
            {
                return value; // a type the serializer cannot take crosses as it is
            }
        }

        public static T Copy<T>(T value) { return (T)Copy((object)value); }
    }
}
