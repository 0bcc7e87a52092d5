using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// Reads and writes data contracts as XML files, and resolves the program's relative file paths.
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// Resolves a path relative to the folder that holds the program's assemblies (the site's
        /// bin folder), so "..\Config\x.xml" names a file in the site's Config folder. An absolute
        /// path is returned as it is.
        /// </summary>
        /// <param name="path">The relative or absolute path.</param>
        /// <returns>The full path.</returns>
        public static string GetXmlFilePath(string path)
        {
            AppDomain domain = AppDomain.CurrentDomain;
            string assemblyFolder = string.IsNullOrEmpty(domain.RelativeSearchPath)
                ? domain.BaseDirectory
                : Path.Combine(domain.BaseDirectory, domain.RelativeSearchPath);
            return Path.GetFullPath(Path.Combine(assemblyFolder, path));
        }

        /// <summary>
        /// Writes data to an XML file with the data contract serializer, replacing the file.
        /// </summary>
        /// <typeparam name="T">The data type.</typeparam>
        /// <param name="data">The data.</param>
        /// <param name="path">The file path.</param>
        public static void WriteToXmlFile<T>(T data, string path)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                serializer.WriteObject(writer, data);
            }
        }

        /// <summary>
        /// Reads data written by <see cref="WriteToXmlFile{T}"/> back from an XML file.
        /// </summary>
        /// <typeparam name="T">The data type.</typeparam>
        /// <param name="path">The file path.</param>
        /// <returns>The data.</returns>
        /// <exception cref="FileNotFoundException">The file does not exist.</exception>
        /// <exception cref="InvalidDataException">The file does not hold data of type T.</exception>
        public static T GetDataFromXml<T>(string path)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            using (FileStream stream = File.OpenRead(path))
            {
                try
                {
                    return (T)serializer.ReadObject(stream);
                }
                catch (SerializationException ex)
                {
                    throw new InvalidDataException(ex.Message, ex);
                }
                catch (XmlException ex)
                {
                    throw new InvalidDataException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Reads a sorted list from an XML file.
        /// </summary>
        /// <typeparam name="TKey">The key type.</typeparam>
        /// <typeparam name="TValue">The value type.</typeparam>
        /// <param name="path">The file path.</param>
        /// <returns>The sorted list.</returns>
        public static SortedList<TKey, TValue> GetSortedListFromXml<TKey, TValue>(string path)
        {
            return GetDataFromXml<SortedList<TKey, TValue>>(path);
        }
    }
}
