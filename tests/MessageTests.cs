/*
 * Checks how Message splits raw HL7 text into segments, fields and components. The cases cover
 * component IDs, escape decoding, line endings, lowercase and unknown segment names, truncation to
 * defined sizes, and separators. Separators are either set before Parse or read from FHS, BHS and
 * MSH headers. Find flattens every component of every segment and requires exactly one with the
 * given ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HL7Lib.Base;
using Xunit;

namespace HL7.Tests
{
    public class MessageTests
    {
        private const String Sample =
            "MSH|^~\\&|LAB|HOSP|EHR|CLINIC|20261214||ORU^R01|1|P|2.5.1\r" +
            "EVN|R01|20261214\r" +
            "PID|1||123^^^HOSP^MR||DOE^JOHN\r" +
            "PV1|1|O\r" +
            "OBX|1|CE|GLU^GLUCOSE||1554-5^GLUCOSE^LN\r" +
            "ZPI|1|CUSTOM\r";

        private static Component Find(Message msg, String id)
        {
            // Single throws if the ID is missing or repeated, so each lookup also checks that IDs
            // are unique.
            return msg.Segments.SelectMany(s => s.Fields).SelectMany(f => f.Components).Single(c => c.ID == id);
        }

        [Fact]
        public void ParsesMessageIntoSegmentsFieldsAndComponents()
        {
            Message msg = new Message(Sample);

            Assert.Equal(new[] { "MSH", "EVN", "PID", "PV1", "OBX" }, msg.Segments.Select(s => s.Name));
            // Fields[5] carries PID-5.1 at Components[0]. Field indexes match HL7 field numbers,
            // while component indexes start at 0.
            Assert.Equal("DOE", msg.Segments[2].Fields[5].Components[0].Value);
            Assert.Equal("PID-5.1", msg.Segments[2].Fields[5].Components[0].ID);
            Assert.Equal("JOHN", Find(msg, "PID-5.2").Value);
            Assert.Equal("ORU", Find(msg, "MSH-9.1").Value);
            Assert.Equal("R01", Find(msg, "MSH-9.2").Value);
            Assert.Equal(new[] { "1554-5", "GLUCOSE", "LN" }, msg.Segments[4].Fields[5].Components.Take(3).Select(c => c.Value));
            Assert.Equal(new[] { "MSH", "EVN", "PID", "PV1", "OBX" }, msg.SegmentNames);
            // SegmentStrings keeps all six lines, ZPI included, even though neither Segments nor
            // SegmentNames lists ZPI.
            Assert.Equal(6, msg.SegmentStrings.Count);
            Assert.Equal("ZPI|1|CUSTOM", msg.SegmentStrings[5]);
            // DisplayString is the input with each \r turned into \r\n.
            Assert.Equal(Sample.Replace("\r", "\r\n"), msg.DisplayString);
        }

        /// <summary>
        /// Every defined name but the headers MSH, FHS and BHS, whose first fields hold the separators
        /// (see MessageWithItsOwnSeparators).
        /// </summary>
        public static IEnumerable<object[]> SegmentNames()
        {
            // Names are read by reflection from the public static fields of Segments, so each new
            // field there adds a test case.
            return typeof(Segments).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !new[] { "MSH", "FHS", "BHS" }.Contains(f.Name)).Select(f => new object[] { f.Name });
        }

        [Theory]
        [MemberData(nameof(SegmentNames))]
        public void ParsesEachDefinedSegment(String name)
        {
            // With one field after the name, Fields[1] must hold "a" as its only component.
            Message msg = new Message(name + "|a");

            Segment seg = Assert.Single(msg.Segments);
            Assert.Equal(name, seg.Name);
            Assert.Equal("a", seg.Fields[1].Components[0].Value);
        }

        [Fact]
        public void ParseRules()
        {
            // ADD has one field and PID-2 (CX) ten components: what lies beyond is dropped.
            Message msg = new Message("ADD|a|b\nPID|1|1^2^3^4^5^6^7^8^9^10^11\r\nNTE|1||a\\T\\b\\F\\\\S\\\\R\\\\E\\\\H\\c\rpv1|1\rXYZ|1");
            // Count 2 means index 0 plus ADD's single field, so "b" is gone.
            Assert.Equal(2, msg.Segments[0].Fields.Count);
            Assert.Equal("a", msg.Segments[0].Fields[1].Components[0].Value);
            Assert.Equal(10, msg.Segments[1].Fields[2].Components.Count);
            Assert.Equal("10", msg.Segments[1].Fields[2].Components[9].Value);
            // \T\, \F\, \S\, \R\ and \E\ decode to &, |, ^, ~ and \ within NTE-3.
            Assert.Equal("a&b|^~\\Hc", msg.Segments[2].Fields[3].Components[0].Value);
            // Lowercase pv1 is stored upper-cased.
            Assert.Equal("PV1", msg.Segments[3].Name);
            // XYZ yields no Segment, leaving four, yet SegmentNames below still lists it.
            Assert.Equal(4, msg.Segments.Count);
            Assert.Equal(new[] { "ADD", "PID", "NTE", "PV1", "XYZ" }, msg.SegmentNames);

            // CR, LF and CRLF split segments identically, and CRLF leaves no empty segment between
            // \r and \n.
            Message cr = new Message("PID|1\rPV1|1"), lf = new Message("PID|1\nPV1|1"), crlf = new Message("PID|1\r\nPV1|1");
            Assert.Equal(cr.SegmentStrings, lf.SegmentStrings);
            Assert.Equal(cr.SegmentStrings, crlf.SegmentStrings);
            Assert.Equal(2, crlf.Segments.Count);
        }

        [Fact]
        public void ParseAfterSettingSeparators()
        {
            Message msg = new Message();
            // The text parsed below has no MSH to supply separators, so they are set beforehand.
            msg.FieldSeperator = "#";
            msg.ComponentSeperator = "*";
            msg.Parse("PID#1####DOE*JOHN");

            Assert.Equal("JOHN", Find(msg, "PID-5.2").Value);
        }

        [Fact]
        public void MessageWithItsOwnSeparators()
        {
            // Each header's first field is its own separator # and its second holds the encoding
            // characters. The * given in MSH therefore splits PID-5 into DOE and JOHN.
            Message msg = new Message("FHS#*~\\&#FILEAPP\rBHS#*~\\&#BATCHAPP\rMSH#*~\\&#APP#FAC\rPID#1####DOE*JOHN");

            // FHS-1 holds the separator character itself, so ordinary content starts at FHS-3.
            Assert.Equal("#", Find(msg, "FHS-1.1").Value);
            Assert.Equal("*~\\&", Find(msg, "FHS-2.1").Value);
            Assert.Equal("FILEAPP", Find(msg, "FHS-3.1").Value);
            Assert.Equal("BATCHAPP", Find(msg, "BHS-3.1").Value);

            Assert.Equal("#", Find(msg, "MSH-1.1").Value);
            Assert.Equal("*~\\&", Find(msg, "MSH-2.1").Value);
            Assert.Equal("APP", Find(msg, "MSH-3.1").Value);
            Assert.Equal("JOHN", Find(msg, "PID-5.2").Value);
        }
    }
}
