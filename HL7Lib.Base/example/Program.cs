using System;
using System.IO;
using HL7Lib.Base;

namespace HL7Lib.Example
{
    class Program
    {
        /// <summary>
        /// Parses the HL7 message file named on the command line and prints each filled component
        /// as "ID = Value", then the segment names.
        /// </summary>
        static void Main(string[] args)
        {
            Message msg = new Message(File.ReadAllText(args[0]));
            foreach (Segment seg in msg.Segments)
                foreach (Field f in seg.Fields)
                    foreach (Component c in f.Components)
                        if (!String.IsNullOrEmpty(c.Value))
                            Console.WriteLine(c.ID + " = " + c.Value);
            Console.WriteLine("Segments: " + String.Join(", ", msg.SegmentNames));
        }
    }
}
