/*
 * Converts objects to and from byte arrays through DataContractSerializer using the binary XML
 * encoding. The generic deserialize copies the bytes into a new stream, rewinds it and reads a T.
 * The Type-based overload finds that generic method by reflection and invokes it, so both read
 * paths share one implementation.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;

namespace Solrevex.Util
{
    public static class Serialize
    {
        public static byte[] serialize<T>(T obj)
        {
            byte[] buffer = new byte[0];
            DataContractSerializer bf = new DataContractSerializer(typeof(T));
            using (MemoryStream mem = new MemoryStream())
            {
                using (XmlDictionaryWriter writer = XmlDictionaryWriter.CreateBinaryWriter(mem))
                {
                    bf.WriteObject(writer, obj);
                    writer.Flush();
                }
                buffer = mem.ToArray();
            }
            return buffer;
        }
        public static T deserialize<T>(byte[] buffer)
        {
            T t = default(T);
            DataContractSerializer bf = new DataContractSerializer(typeof(T));
            using (MemoryStream mem = new MemoryStream())
            {
                mem.Write(buffer, 0, buffer.Length);
                // Writing the bytes left the position at the end, so without this rewind the
                // reader would start past all the data.
                mem.Seek(0, System.IO.SeekOrigin.Begin);
                using (XmlDictionaryReader reader = XmlDictionaryReader.CreateBinaryReader(mem, XmlDictionaryReaderQuotas.Max))
                {
                    object o = bf.ReadObject(reader);
                    t = (T)o;
                }
            }
            return t;
        }
        public static object deserialize(byte[] buffer, Type type)
        {
            object t = null;
            // Matching on a single byte[] parameter selects the generic overload rather than this
            // two-parameter one.
            System.Reflection.MethodInfo mi = typeof(Serialize).GetMethod("deserialize", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public, null, new Type[] { typeof(byte[]) }, null);
            System.Reflection.MethodInfo generic = mi.MakeGenericMethod(type);
            t = generic.Invoke(null, new object[] { buffer });
            return t;
        }
    }
}
