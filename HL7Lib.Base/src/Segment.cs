using System;
using System.Linq;
using System.Collections.Generic;

namespace HL7Lib.Base
{
    /// <summary>
    /// A segment of a HL7 message: its name and its fields, field 0 holding the name itself.
    /// </summary>
    public class Segment
    {
        /// <summary>
        /// The number of components of each HL7 v2.5.1 data type. A type not listed has one component.
        /// </summary>
        private static readonly Dictionary<String, int> TypeComponents = new Dictionary<String, int>
        {
            { "AUI", 3 }, { "CCD", 2 }, { "CE", 6 }, { "CNE", 9 }, { "CP", 6 }, { "CQ", 2 }, { "CWE", 9 }, { "CX", 10 },
            { "DDI", 3 }, { "DIN", 2 }, { "DLD", 2 }, { "DLN", 3 }, { "DLT", 4 }, { "DR", 2 }, { "DTN", 2 }, { "ED", 5 },
            { "EI", 4 }, { "EIP", 2 }, { "ELD", 4 }, { "ERL", 6 }, { "FC", 2 }, { "HD", 3 }, { "ICD", 3 }, { "JCC", 3 },
            { "LA1", 9 }, { "LA2", 16 }, { "MO", 2 }, { "MOC", 2 }, { "MOP", 3 }, { "MSG", 3 }, { "NA", 10 }, { "NDL", 11 },
            { "OCD", 2 }, { "OSP", 3 }, { "PIP", 5 }, { "PL", 11 }, { "PLN", 4 }, { "PPN", 24 }, { "PRL", 3 }, { "PT", 2 },
            { "PTA", 4 }, { "QIP", 2 }, { "QSC", 4 }, { "RCD", 3 }, { "RFR", 7 }, { "RI", 2 }, { "RMC", 4 }, { "RPT", 11 },
            { "SCV", 2 }, { "SN", 4 }, { "SPD", 4 }, { "SPS", 7 }, { "SRT", 2 }, { "TQ", 12 }, { "TS", 2 }, { "UVC", 2 },
            { "VH", 4 }, { "VID", 3 }, { "VR", 2 }, { "XAD", 14 }, { "XCN", 23 }, { "XON", 10 }, { "XPN", 14 }, { "XTN", 12 }
        };

        /// <summary>
        /// The name of the segment, IE: "PID".
        /// </summary>
        public String Name { get; set; }
        /// <summary>
        /// The fields of the segment. Fields[0] holds the segment name, Fields[1] is the first field.
        /// </summary>
        public List<Field> Fields { get; set; }

        /// <summary>
        /// Creates an empty segment from its definition in Segments: one field for the name, then one
        /// field for each data type, with as many components as that type has.
        /// </summary>
        /// <param name="Definition">The segment's definition, IE: HL7Lib.Base.Segments.PID.</param>
        public Segment(String Definition)
        {
            String[] types = Definition.Split('|');
            Name = types[0];
            Fields = new List<Field>();
            for (int i = 0; i < types.Length; i++)
            {
                int count = 1;
                // A VARIES field carries the type that the message names for it, so it gets room for the widest.
                if (types[i] == "VARIES")
                    count = TypeComponents.Values.Max();
                else if (i > 0 && TypeComponents.ContainsKey(types[i]))
                    count = TypeComponents[types[i]];
                Field f = new Field();
                f.Components = new List<Component>();
                for (int j = 0; j < count; j++)
                    f.Components.Add(new Component());
                Fields.Add(f);
            }
        }
    }
}
