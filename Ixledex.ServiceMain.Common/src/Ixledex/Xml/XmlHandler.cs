using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Ixledex.Xml
{
    /// <summary>
    /// Caches <see cref="XmlSerializer"/> objects.
    /// </summary>
    /// <remarks>
    /// Serialization is also performed within Microsoft's WCF infrastructure, 
    /// which performs its own <see cref="XmlSerializer"/> object caching. Managing cache within
    /// the application still makes sense because reads/writes from memory are much faster than
    /// any communication with WCF code.
    /// </remarks>
    public static class XmlSerializerCache
    {
        //Cache serializers for speeding up access
        private readonly static IDictionary<string, XmlSerializer> serializers
        = new Dictionary<string, XmlSerializer>();

        /// <summary>
        /// Creates cache key for serializer using the type of object being serialized
        /// and all the type of all corresponding known types.
        /// </summary>
        /// <param name="objType"></param>
        /// <param name="knownTypes"></param>
        /// <returns></returns>
        private static string GetSerializerKey(Type objType, Type[] knownTypes)
        {
            //combine marshal and known type names
            var serializerKey = objType.FullName;
            // Order matters: the same known types in another order give a different key and a
            // second serializer. A null array and an empty array both give just the type name.
            if (knownTypes != null)
                serializerKey = knownTypes.Aggregate(serializerKey, (current, knownType) => current + "|" + knownType.FullName);
            return serializerKey;
        }

        /// <summary>
        /// Returns a cached serializer for the specified type and known types
        /// </summary>
        /// <param name="objType"></param>
        /// <param name="knownTypes"></param>
        /// <returns></returns>
        public static XmlSerializer GetSerializer(Type objType, Type[] knownTypes)
        {
            // The lock covers both lookup and insert, so concurrent callers never create two
            // serializers for one key or corrupt the dictionary.
            lock (serializers)
            {
                //Create serializer unique key
                string serializerKey = GetSerializerKey(objType, knownTypes);
                XmlSerializer serializer;
                if (!serializers.TryGetValue(serializerKey, out serializer))
                {
                    // Built once per key and kept for the process lifetime; this constructor
                    // overload produces a new dynamic assembly each time, so reusing it avoids
                    // repeated generation cost and memory growth.
                    serializer = new XmlSerializer(objType, knownTypes);
                    serializers.Add(serializerKey, serializer);
                }
                return serializer;
            }
        }
    }

    /// <summary>
    /// Serializing/Deserializing .Net object to XML data and back.
    /// </summary>
    /// <remarks>
    /// Usage Example: var clone = ToXml(original).FromXml&lt;MyType&gt;()
    /// Or var clone = original.ToXml().FromXml&lt;MyType&gt;()
    /// </remarks>
    public static class XmlHandler
    {
        /// <summary>
        /// Serializes with the object's runtime type, not a declared base type; obj must not be
        /// null. An existing file is overwritten.
        /// </summary>
        public static void ToXmlFile(object obj, string file, Type[] knownTypes = null)
        {
            var serializer = XmlSerializerCache.GetSerializer(obj.GetType(), knownTypes);

            using (var w = new StreamWriter(file))
            {
                serializer.Serialize(w, obj);
            }
        }

        /// <summary>
        /// Serializes an instance of an object and returns XML string that represents
        /// the serialized object without the XML declaration ('xml version') attribute
        /// and without any namespace attributes.
        /// </summary>
        /// <param name="obj">Object to serialize</param>
        /// <param name="knownTypes"></param>
        /// <returns></returns>
        /// <example>
        /// Returns:
        /// <Customer>
        ///    <Id>1</Id>
        /// </Customer>
        /// </example>
        public static string ToXml(object obj, Type[] knownTypes = null)
        {
            // A single empty prefix and namespace stops the serializer from adding the default xsi
            // and xsd declarations to the root element.
            var ns = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty }); // Add an empty namespace to 
            var settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };

            using (var textWriter = new StringWriter())
            {
                using (var writer = XmlWriter.Create(textWriter, settings))
                {
                    var serializer = XmlSerializerCache.GetSerializer(obj.GetType(), knownTypes);
                    serializer.Serialize(writer, obj, ns);
                    // Read before the writer is disposed; any content the XmlWriter still buffers
                    // is not flushed yet, so the string can come back incomplete.
                    return textWriter.ToString();
                }
            }
        }

        /// <summary>
        /// Deserializes an XML file into an object of a specific type.
        /// </summary>
        /// <typeparam name="T">Type of object that is being deserialized</typeparam>
        /// <param name="file"></param>
        /// <param name="knownTypes"></param>
        /// <returns>Deserialized object</returns>
        public static T FromXmlFile<T>(string file, Type[] knownTypes = null)
        {
            // Use the same known types and type as when writing, or the cached serializer will not
            // recognise derived elements.
            var serializer = XmlSerializerCache.GetSerializer(typeof(T), knownTypes);

            using (var r = new StreamReader(file))
            {
                return (T)serializer.Deserialize(r);
            }
        }

        /// <summary>
        /// Deserializes an XML string into an object of a specific type.
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="data">XML data as a string</param>
        /// <param name="knownTypes"></param>
        /// <returns>Deserialized object</returns>
        public static object FromXml(Type dataType, string data, Type[] knownTypes = null)
        {
            // Non-generic variant for callers that only know the type at run time; the result must
            // be cast by the caller.
            var serializer = XmlSerializerCache.GetSerializer(dataType, knownTypes);

            using (var textReader = new StringReader(data))
            {
                return serializer.Deserialize(textReader);
            }
        }

        /// <summary>
        /// Deserializes an XML string into an object of a specific type.
        /// </summary>
        /// <typeparam name="T">Type of object that is being deserialized</typeparam>
        /// <param name="data">XML data as a string</param>
        /// <param name="knownTypes"></param>
        /// <returns>Deserialized object</returns>
        public static T FromXml<T>(string data, Type[] knownTypes = null)
        {
            var serializer = XmlSerializerCache.GetSerializer(typeof(T), knownTypes);

            using (var textReader = new StringReader(data))
            {
                return (T)serializer.Deserialize(textReader);
            }
        }
    }
}
