// Stand-in for the maker's BLSoft library, which no package registry serves: a dated log file
// beside the program (ErrorLog.log) and XML (de)serialization of the program's settings and feeds.
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace BLSoft
{
    public enum ErrorLogType { Error, Warning }

    public static class ErrorLog
    {
        public static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.log");
        static readonly object locker = new object();

        public static void Log(string message)
        {
            lock (locker)
            {
                File.AppendAllText(LogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
            }
        }

        public static void Log(string message, Exception ex)
        {
            Log(ErrorLogType.Error, message + ": " + ex);
        }

        public static void Log(ErrorLogType type, string message)
        {
            Log(type + ": " + message);
        }
    }

    public static class XmlHelper
    {
        public static void Serialize(object value, string file, bool indent)
        {
            using (var writer = System.Xml.XmlWriter.Create(file, new System.Xml.XmlWriterSettings { Indent = indent }))
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
            }
        }

        public static T Deserialize<T>(string file)
        {
            using (var stream = File.OpenRead(file))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        /// <summary>Returns null when the document's root is not a T.</summary>
        public static T DeserializeFromXDocument<T>(XDocument document) where T : class
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (var reader = document.CreateReader())
            {
                return serializer.CanDeserialize(reader) ? (T)serializer.Deserialize(reader) : null;
            }
        }
    }
}
