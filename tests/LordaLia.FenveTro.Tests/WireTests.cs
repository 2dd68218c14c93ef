/*
 * Checks that every serializable class in the assembly holding Helper writes to XML and reads back
 * stably. Reflection picks the exported concrete, non-generic classes. Those marked [XmlRoot] go
 * through XmlSerializer and those marked [DataContract] go through DataContractSerializer. Fill
 * builds a sample instance, and Value supplies distinct scalar values through a shared static
 * counter. AssertStable does a first round trip, writes again, and requires one more round trip to
 * give the same text.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Xunit;

namespace LordaLia.FenveTro.Tests
{
    public class WireTests
    {
        /// <summary>XmlSerializer can't be built for these (a nullable member marked [XmlAttribute]).</summary>
        static readonly string[] NotXmlSerializable = { "IdName" };

        /// <summary>
        /// Members that only write to XML (or only to the data contract) are lost on the first read;
        /// from then on every read and write must give the same text.
        /// </summary>
        [Fact]
        public void EveryContractType_WritesAndReadsBack()
        {
            var types = typeof(Helper).Assembly.GetExportedTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters).ToList();
            foreach (var type in types.Where(t => t.IsDefined(typeof(XmlRootAttribute), false) && !NotXmlSerializable.Contains(t.Name)))
            {
                var serializer = new XmlSerializer(type);
                AssertStable(type, o => { var w = new StringWriter(); serializer.Serialize(w, o); return w.ToString(); },
                    text => serializer.Deserialize(new StringReader(text)));
            }
            foreach (var type in types.Where(t => t.IsDefined(typeof(DataContractAttribute), false)))
            {
                var serializer = new DataContractSerializer(type);
                AssertStable(type, o => { var w = new StringWriter(); using (var x = XmlWriter.Create(w)) serializer.WriteObject(x, o); return w.ToString(); },
                    text => serializer.ReadObject(XmlReader.Create(new StringReader(text))));
            }
        }

        [Fact]
        public void EoApproval_KeepsThePreviousDecisionInXml()
        {
            // The previous approval is a nested object, and its reason must survive an XML round
            // trip unchanged.
            var serializer = new XmlSerializer(typeof(EO_LoadApproveInfo));
            var w = new StringWriter();
            serializer.Serialize(w, new EO_LoadApproveInfo { reason = "now", previous = new EO_LoadPreviousApproveInfo { reason = "before" } });
            Assert.Equal("before", ((EO_LoadApproveInfo)serializer.Deserialize(new StringReader(w.ToString()))).previous.reason);
        }

        static void AssertStable(Type type, Func<object, string> write, Func<string, object> read)
        {
            string once;
            try
            {
                // The first read may drop members that only write, so the text to compare is taken
                // after one full round trip. Failures are rethrown with the type name so the
                // failing class shows.
                once = write(read(write(Fill(type, 0))));
            }
            catch (Exception e)
            {
                throw new Exception(type.Name + " does not write and read back", e);
            }
            // From here on, writing and reading must reproduce the text exactly.
            Assert.Equal(once, write(read(once)));
        }

        /// <summary>
        /// An instance with every settable member given a value; nested objects to a small depth,
        /// lists below it empty.
        /// </summary>
        static object Fill(Type type, int depth)
        {
            var value = Value(type);
            // Scalars come straight from Value. Arrays other than byte[] and types without a
            // parameterless constructor get null instead of an instance.
            if (value != null || type.IsArray || type.GetConstructor(Type.EmptyTypes) == null)
                return value;
            var instance = Activator.CreateInstance(type);
            if (instance is IList list)
            {
                // A list gets one filled element only while depth is below 3, so a list at depth 3
                // stays empty, which stops recursion on self-nesting types.
                var item = depth < 3 ? Fill(type.GetGenericArguments()[0], depth + 1) : null;
                if (item != null)
                    list.Add(item);
                return list;
            }
            // Non-list objects at depth 3 or more become null.
            if (depth >= 3)
                return null;
            // Dictionaries are left empty. Only public settable, non-indexer properties are
            // filled; fields are not.
            if (!(instance is IDictionary))
                foreach (var property in type.GetProperties().Where(p => p.GetSetMethod() != null && p.GetIndexParameters().Length == 0))
                    property.SetValue(instance, Fill(property.PropertyType, depth + 1));
            return instance;
        }

        static int counter;

        /// <summary>A simple value, each one different, so that members swapped on the way show.</summary>
        static object Value(Type type)
        {
            // The counter rises on every call, complex types included, so no two scalars in one
            // instance share a value.
            counter++;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string)) return counter.ToString();
            // Booleans alternate between true and false.
            if (type == typeof(bool)) return counter % 2 == 0;
            // Dates stay within 0–27 days of a fixed day.
            if (type == typeof(DateTime)) return new DateTime(2024, 3, 1).AddDays(counter % 28);
            if (type.IsEnum) return Enum.GetValues(type).GetValue(0);
            // Taking counter modulo 100 keeps the number within byte and sbyte range; for example,
            // a counter of 250 gives 50.
            if (type.IsPrimitive || type == typeof(decimal)) return Convert.ChangeType(counter % 100, type);
            if (type == typeof(byte[])) return new byte[] { 1 };
            if (type == typeof(XmlElement)) // a signed version's document-data, or a template's content
            {
                var document = new XmlDocument();
                document.LoadXml("<document-data><data /><template><x /></template></document-data>");
                return document.DocumentElement;
            }
            // Null tells Fill to construct the type itself.
            return null;
        }
    }
}
