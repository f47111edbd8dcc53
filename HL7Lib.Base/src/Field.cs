using System;
using System.Collections.Generic;

namespace HL7Lib.Base
{
    /// <summary>
    /// A field of a segment.
    /// </summary>
    public class Field
    {
        /// <summary>
        /// The components of the field, in order.
        /// </summary>
        public List<Component> Components { get; set; }
    }
}
