using System;

namespace HL7Lib.Base
{
    /// <summary>
    /// A component of a field.
    /// </summary>
    public class Component
    {
        /// <summary>
        /// The position of the component, IE: "PID-5.1" for the first component of field 5 of PID.
        /// </summary>
        public String ID { get; set; }
        /// <summary>
        /// The value of the component, with its delimiter escape sequences decoded.
        /// </summary>
        public String Value { get; set; }
    }
}
