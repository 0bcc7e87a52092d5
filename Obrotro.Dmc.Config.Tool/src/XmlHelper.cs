using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="XmlHelper" /> that reads and writes data-contract XML files
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// The GetDataFromXml reads an object from an XML file
        /// </summary>
        /// <typeparam name="T">The data-contract type of the file</typeparam>
        /// <param name="path">The <see cref="string"/> file path</param>
        /// <returns>The object the file holds</returns>
        public static T GetDataFromXml<T> (string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }

        /// <summary>
        /// The WriteToXmlFile writes an object to an XML file
        /// </summary>
        /// <typeparam name="T">The data-contract type of the file</typeparam>
        /// <param name="data">The object to write</param>
        /// <param name="path">The <see cref="string"/> file path</param>
        public static void WriteToXmlFile<T> (T data, string path)
        {
            using (var writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
            {
                new DataContractSerializer(typeof(T)).WriteObject(writer, data);
            }
        }
    }
}
