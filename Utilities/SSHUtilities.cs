using System;
using System.IO;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// XML files of objects, plain or encrypted with EncDec. The type to read is the argument's
    /// static type, so a null reference of that type may be passed.
    /// </summary>
    public static class SSHUtilities
    {
        private const string fileKey = "SSHUtilities file key";

        public static void Save<T>(T obj, string path)
        {
            File.WriteAllText(path, ToXml(obj));
        }

        public static T Load<T>(T obj, string path)
        {
            return FromXml<T>(File.ReadAllText(path));
        }

        public static void EncryptedSave<T>(T obj, string path)
        {
            File.WriteAllText(path, EncDec.Encrypt(ToXml(obj), true, fileKey));
        }

        /// <summary>
        /// Returns null (the type's default) when the file is absent.
        /// </summary>
        public static T DecryptedLoad<T>(T obj, string path)
        {
            if (!File.Exists(path))
                return default(T);
            return FromXml<T>(EncDec.Decrypt(File.ReadAllText(path), true, fileKey));
        }

        public static DateTime GetDate()
        {
            return DateTime.Now;
        }

        private static string ToXml<T>(T obj)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, obj);
                return writer.ToString();
            }
        }

        private static T FromXml<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
