/*
 * Tests small helper extensions: a reader over a resx file written to a temporary path, string
 * formatting and splitting, parsing that falls back to defaults, and typed access to XML
 * attributes.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Xunit;
using ZaldaNo.Utilities;

namespace Program.Tests.Utilities
{
    public class ExtensionTests
    {
        [Fact]
        public void StringResourceReaderReadsValuesAndComments()
        {
            string path = Path.GetTempFileName();
            // Builds a minimal resx document with the four standard resheader entries and a single
            // data entry that carries both a value and a comment.
            new XDocument(new XElement("root",
                new XElement("resheader", new XAttribute("name", "resmimetype"), new XElement("value", "text/microsoft-resx")),
                new XElement("resheader", new XAttribute("name", "version"), new XElement("value", "2.0")),
                new XElement("resheader", new XAttribute("name", "reader"), new XElement("value", "System.Resources.ResXResourceReader, System.Windows.Forms")),
                new XElement("resheader", new XAttribute("name", "writer"), new XElement("value", "System.Resources.ResXResourceWriter, System.Windows.Forms")),
                new XElement("data", new XAttribute("name", "Hello"), new XElement("value", "World"), new XElement("comment", "greeting")))).Save(path);
            // Comments are read through the reader whose second constructor argument is true.
            var withComments = new StringResourceReader(path, true);
            Assert.Equal("World", withComments["Hello"]);
            Assert.Equal("greeting", withComments.GetComment("Hello"));
            // An unknown key yields null rather than an exception.
            Assert.Null(withComments["Missing"]);
            Assert.Equal("World", new StringResourceReader(path)["Hello"]);
            File.Delete(path);

            // Once the file is gone, a reader with default arguments answers null for every key,
            // while passing true as the third argument makes the constructor throw IOException.
            Assert.Null(new StringResourceReader(path)["Hello"]);
            Assert.Throws<IOException>(() => new StringResourceReader(path, false, true));
        }

        [Fact]
        public void StringFormatting()
        {
            Assert.Equal("1.5-x", "{0}-{1}".FormatInvariant(1.5, "x"));
            // With a count of 2 only the first two bytes are written, as uppercase two-digit hex
            // joined by single spaces.
            Assert.Equal("0A FF", new byte[] { 10, 255, 3 }.ToStringHex(2));
            Assert.Equal("0A FF 03", new byte[] { 10, 255, 3 }.ToStringHex());
            Assert.Equal("", new byte[0].ToStringHex());
            // SplitData pads the result with empty strings up to the given count, but with a
            // smaller count it still keeps every field, as the next line shows.
            Assert.Equal(new[] { "a", "b", "" }, "a,b".SplitData(3));
            Assert.Equal(new[] { "a", "b", "c" }, "a,b,c".SplitData(2));
            Assert.Equal("a b c", "  a   b c ".TrimCompact());
            // A control character becomes \U followed by four hex digits of its code point, so
            // '\n' (10) gives \U000A.
            Assert.Equal("\\U000A", '\n'.ToCodePointIfControlChar());
        }

        [Fact]
        public void ParsingWithDefaults()
        {
            Assert.Equal(42, "42".TryParseInt32());
            Assert.Equal(-1, "x".TryParseInt32(-1));
            Assert.Equal(1.5, "1.5".TryParseDouble());
            // The invariant culture accepts a thousands separator for double, while the int
            // overload rejects a decimal point.
            Assert.True("1,000.5".TryParseInvariant(out double d));
            Assert.Equal(1000.5, d);
            Assert.False("1.5".TryParseInvariant(out int _));
        }

        [Fact]
        public void XmlAttributes()
        {
            var e = XElement.Parse("<e n=' 12 ' d='2.5' k='Friday' bad='x'/>");
            // The attribute value is trimmed, so ' 12 ' gives "12", and a blank name gives null.
            Assert.Equal("12", e.GetAttribute("n"));
            Assert.Null(e.GetAttribute(" "));
            Assert.Equal(12, e.GetAttributeAsInt32("n"));
            // Unparseable values and a null element both fall back to the type's default (0 or the
            // first enum value).
            Assert.Equal(0, e.GetAttributeAsInt32("bad"));
            Assert.Equal(2.5, e.GetAttributeAsDouble("d"));
            Assert.Equal(DayOfWeek.Friday, e.GetAttributeAsEnum<DayOfWeek>("k"));
            Assert.Equal(default(DayOfWeek), e.GetAttributeAsEnum<DayOfWeek>("bad"));
            Assert.Equal(0, ((XElement)null).GetAttributeAsInt32("n"));
        }
    }
}
