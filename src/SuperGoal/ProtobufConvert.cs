using System;
using System.IO;
using System.IO.Compression;

namespace SuperGoal
{
    /// <summary>
    /// Turns protocol messages into protobuf bytes and back. A reply that is not a message of the
    /// asked type gives null, which the callers check.
    /// </summary>
    public static class ProtobufConvert
    {
        public static byte[] SerializeObjectByte(object obj)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                ProtoBuf.Serializer.NonGeneric.Serialize(stream, obj);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The version requests go out gzip-compressed.
        /// </summary>
        public static byte[] SerializeObjectByteCompression<T>(T obj)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
                {
                    ProtoBuf.Serializer.Serialize(zip, obj);
                }
                return output.ToArray();
            }
        }

        public static T DeserializeObjectByte<T>(this byte[] data)
        {
            return data == null ? default(T) : DeserializeObjectByte<T>(data, 0, data.Length);
        }

        public static T DeserializeObjectByte<T>(byte[] data, int offset, int length)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream(data, offset, length))
                {
                    return ProtoBuf.Serializer.Deserialize<T>(stream);
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// compressed tells whether the bytes are gzip-compressed.
        /// </summary>
        public static T DeserializeObjectByte<T>(byte[] data, bool compressed)
        {
            if (!compressed || data == null)
            {
                return DeserializeObjectByte<T>(data);
            }
            try
            {
                using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                {
                    return ProtoBuf.Serializer.Deserialize<T>(zip);
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
