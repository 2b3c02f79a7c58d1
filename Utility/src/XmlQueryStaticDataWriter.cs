using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace Eu.Teltaza.GarneNo.Utility
{
    /// <summary>
    /// Writes the static data of a compiled stylesheet, the staticData field that
    /// XslCompiledTransform.Load(Type) reads, in .NET's XmlQueryStaticData format: the format version,
    /// the writer settings of plain UTF-8 XML output, the atomized names and the atomic types.
    /// The stylesheets use no whitespace rules, prefix mappings, name filters, collations,
    /// global variables or extension objects, so those lists are written empty.
    /// </summary>
    public static class XmlQueryStaticDataWriter
    {
        public static byte[] Write(string[] names, params XmlTypeCode[] types)
        {
            MemoryStream stream = new MemoryStream();
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write((byte)0);                        // format version 0, 7-bit encoded
                writer.Write(Encoding.UTF8.CodePage);         // writer settings: encoding
                writer.Write(false);                          // omit XML declaration
                writer.Write((sbyte)NewLineHandling.Replace);
                WriteStringQ(writer, "\n");                   // new line characters
                writer.Write((sbyte)-1);                      // indent: not set
                WriteStringQ(writer, "  ");                   // indent characters
                writer.Write(false);                          // new line on attributes
                writer.Write(false);                          // close output
                writer.Write((sbyte)ConformanceLevel.Auto);
                writer.Write(true);                           // check characters
                writer.Write((sbyte)XmlOutputMethod.Xml);
                writer.Write(0);                              // CDATA section elements
                writer.Write(false);                          // merge CDATA sections
                WriteStringQ(writer, null);                   // media type
                WriteStringQ(writer, null);                   // doctype system
                WriteStringQ(writer, null);                   // doctype public
                writer.Write((sbyte)0);                       // standalone: omitted
                writer.Write(false);                          // automatic XML declaration
                writer.Write(false);                          // read only
                writer.Write(0);                              // whitespace rules
                writer.Write(names.Length);
                foreach (string name in names)
                {
                    writer.Write(name);
                }
                writer.Write(0);                              // prefix mappings
                writer.Write(0);                              // name filters
                writer.Write(types.Length);
                foreach (XmlTypeCode type in types)
                {
                    writer.Write((byte)0);                    // an item type
                    writer.Write((sbyte)type);
                    writer.Write(false);                      // not strict
                }
                writer.Write(0);                              // collations
                writer.Write(0);                              // global names
                writer.Write(0);                              // early-bound objects
            }
            return stream.ToArray();
        }

        private static void WriteStringQ(BinaryWriter writer, string value)
        {
            writer.Write(value != null);
            if (value != null)
            {
                writer.Write(value);
            }
        }
    }
}
