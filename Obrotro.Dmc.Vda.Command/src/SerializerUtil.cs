/*
 * Converts data contract objects to and from XML bytes with DataContractSerializer, so payloads
 * and replies can travel as raw byte arrays; bytes from SerializePayload<T> are read back by
 * DeserializePayload<T> with the same T.
 */
namespace Obrotro.Dmc.Vda.Command
{
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Collections.Generic;

    public sealed class SerializerUtil
    {
        private SerializerUtil()
        {
        }

        public static byte[] SerializePayload<T>(T payload)
        {
            using (var ms = new MemoryStream())
            {
                using (var stream = new MemoryStream())
                {
                    DataContractSerializer serializerMetadata = new DataContractSerializer(typeof(T));

                    serializerMetadata.WriteObject(stream, payload);
                    byte[] bytearray = new byte[stream.Length];
                    // GetBuffer returns the whole internal buffer, which can be longer than the
                    // written data, so only Length bytes are copied.
                    Array.Copy(stream.GetBuffer(), bytearray, bytearray.Length);
                    return bytearray;
                }
            }
        }

        public static T DeserializePayload<T>(byte[] commandResponse)
        {
            using (var ms = new MemoryStream())
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.Write(commandResponse, 0, commandResponse.Length);
                    // Rewinds to the start, since ReadObject reads from the current position,
                    // which is at the end after Write.
                    stream.Position = 0;

                    var knownTypes = new List<Type> { typeof(string[]) };

                    DataContractSerializer ser = new DataContractSerializer(typeof(T), knownTypes);
                    return (T)ser.ReadObject(stream);
                }
            }
        }
    }
}
