/*
 * Turns a pipe-delimited HL7 message string into Segment objects, and keeps each raw line and the
 * list of segment names alongside them. Parse splits the text into lines and records every line
 * through SetStrings. It reads the delimiter settings from MSH, FHS and BHS header lines and
 * passes each remaining line whose name does not start with Z to SetFields, which splits it into
 * fields and components. SetSegment then picks the Parse method for that segment name, and each
 * one copies the values, decoded by Unescape, into a Segment built from that name's definition and
 * gives every written component an ID. The five separator fields are shared state: a header line
 * changes them for itself and for every line after it, so line order matters and a later header
 * overrides an earlier one. The lists and DisplayString accumulate across calls to Parse, and
 * nothing in this class clears them.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace HL7Lib.Base
{
    /// <summary>
    /// One instance holds both the parse results and the current separators, so a second Parse call
    /// starts with whatever separators the first one left and appends to the same lists.
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Splitting uses these defaults until an MSH line is parsed. Assigning a property before
        /// Parse changes how the segments before the first MSH are split.
        /// </summary>
        private string FSeperator = "|"; //def: 124
        /// <summary>
        /// Defines the separator being used between fields in a segment.
        /// </summary>
        public string FieldSeperator { get { return FSeperator; } set { FSeperator = value; } }
        /// <summary>
        /// Kept as a string because it goes straight into String.Split(string[]) and into string
        /// concatenation. Set from position 4 of a header line; SetFields splits components on it
        /// and Unescape turns \S\ into it.
        /// </summary>
        private string CSeperator = "^"; //def: 94
        /// <summary>
        /// Defines the separator being used between components in a field.
        /// </summary>
        public string ComponentSeperator { get { return CSeperator; } set { CSeperator = value; } }
        /// <summary>
        /// Read from position 7 of a header line. No split uses it, so subcomponents stay joined
        /// inside a component value and "A&amp;B" stays one value; it only replaces \T\ in Unescape
        /// and goes into the rebuilt header field 2.
        /// </summary>
        private string SCSeperator = "&"; //def: 38
        /// <summary>
        /// Defines the separator being used between subcomponents in a component.
        /// </summary>
        public string SubComponentSeperator { get { return SCSeperator; } set { SCSeperator = value; } }
        /// <summary>
        /// Read from position 5 of a header line. No split uses it either, so a repeated field such
        /// as "1^2~3^4" splits into the components "1", "2~3" and "4"; it only replaces \R\ in
        /// Unescape and goes into the rebuilt header field 2.
        /// </summary>
        private string FRSeperator = "~"; //def: 126
        /// <summary>
        /// Defines the separator being used between repeated fields.
        /// </summary>
        public string FieldRepeatSeperator { get { return FRSeperator; } set { FRSeperator = value; } }
        /// <summary>
        /// Parsed values have their delimiter escape sequences decoded and every other occurrence of
        /// this character removed. Changing it changes which sequences are read.
        /// </summary>
        private string ECharacter = "\\"; //def: 92
        /// <summary>
        /// Defines the escape character being used within the message.
        /// </summary>
        public string EscapeCharacter { get { return ECharacter; } set { ECharacter = value; } }

        /// <summary>
        /// A List of all HL7Segment objects parsed from the HL7 message.
        /// </summary>
        public List<Segment> Segments { get; set; }
        /// <summary>
        /// A list containing all segment names of the parsed HL7 message.
        /// </summary>
        public List<string> SegmentNames { get; set; }
        /// <summary>
        /// A list containing the string values, per segment, of the parsed HL7 message.
        /// <para>IE: SegmentStrings[0] = "MSH|^~\&|||"</para>
        /// </summary>
        public List<string> SegmentStrings { get; set; }
        /// <summary>
        /// A string containing all segments of the parsed HL7 message, each followed by \r\n.
        /// </summary>
        public string DisplayString { get; set; }

        /// <summary>
        /// Creates a new hl7 message object.
        /// </summary>
        public Message()
        {
            // The lists must exist before Parse, because SetStrings and SetSegName add to them.
            this.Segments = new List<Segment>();
            // SegmentStrings gets one entry per line and SegmentNames one per distinct name, so an
            // index into one list does not match the same index in the other.
            this.SegmentNames = new List<string>();
            // DisplayString is left null here and only becomes a string when the first line is
            // recorded, so an unparsed Message reports null rather than an empty string.
            this.SegmentStrings = new List<string>();
        }

        /// <summary>
        /// Creates a new hl7 messgae object containing all parsed message data.
        /// </summary>
        /// <param name="HL7Message"></param>
        public Message(string HL7Message) : this()
        {
            // Parse adds to these lists rather than replacing them, so calling it again appends
            // another message.
            this.Parse(HL7Message);
        }

        /// <summary>
        /// Parses a HL7 message into a format that is more legible.
        /// </summary>
        /// <param name="HL7Message">The HL7 message to parse.</param>
        public void Parse(String HL7Message)
        {
            // Splitting on CR and on LF separately, with RemoveEmptyEntries, means CRLF, CR-only
            // and LF-only endings all give the same segments with no empty entries.
            String[] segs = HL7Message.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            // A null message throws NullReferenceException at the split, before anything is
            // recorded; an empty one gives no lines and leaves the object unchanged. Lines are
            // then handled strictly in order, because a header line changes the separators that
            // all later lines are split and decoded with.
            foreach (String s in segs)
            {
                // The raw line is recorded before any check, so whitespace-only lines and 'Z'
                // segments also appear in SegmentStrings and DisplayString.
                String seg = SetStrings(s);
                // Lines of only whitespace are skipped here. Empty lines were already removed by
                // the split.
                if (!string.IsNullOrEmpty(seg.Trim()))
                {
                    // A message, file or batch header (MSH, FHS, BHS) names its own field separator
                    // at position 3, so it is read before the name is split off. Other lines use the
                    // field separator in use before them.
                    String head = seg.ToUpper();
                    // The test uses the upper-cased copy, so a lower-case "msh|" header is
                    // recognised too. Substring(3, 1) throws ArgumentOutOfRangeException when such
                    // a line has fewer than four characters, and the exception leaves Parse with
                    // the earlier lines, and this one, already recorded.
                    if (head.StartsWith("MSH") || head.StartsWith("FHS") || head.StartsWith("BHS"))
                        FSeperator = seg.Substring(3, 1);
                    // The name is cut at the first occurrence of the field separator, which for a
                    // header line is the one just read, so "MSH#^~\&#X" is split on '#' and gives
                    // "MSH".
                    String segname = SetSegName(seg);
                    // Positions 4 to 7 must exist. A header line shorter than eight characters
                    // throws from Substring after the field separator has already been changed and
                    // the name recorded.
                    if (segname == "MSH" || segname == "FHS" || segname == "BHS")
                    {
                        //set the seperators for future use
                        // Positions 4 to 7 are taken in the order component, repeat, escape,
                        // subcomponent. "MSH|^~\&" gives '^', '~', '\' and '&'.
                        CSeperator = seg.Substring(4, 1);
                        // Reading by position means that a header such as "MSH|!@#$" switches
                        // every later line to '!', '@', '#' and '$' as the component, repeat,
                        // escape and subcomponent separators.
                        FRSeperator = seg.Substring(5, 1);
                        // The escape character is replaced before any field of this header is
                        // decoded, so the header's own values are read with the new settings.
                        ECharacter = seg.Substring(6, 1);
                        // From here until the next MSH, FHS or BHS line, every split and every
                        // Unescape call uses these four values.
                        SCSeperator = seg.Substring(7, 1);
                        //make the first field be the field seperator of the message. (not included in the format specs)
                        seg = seg.Insert(4, FSeperator);
                    }
                    // 'Z' segments are still recorded in SegmentStrings and DisplayString, but
                    // they produce no Segment.
                    if (!segname.StartsWith("Z")) //we can't catch unsupported or 'Z' segments.
                        SetFields(seg, segname);
                }
            }
        }

        /// <summary>
        /// Returns nothing. It splits the line into fields and then into components and hands the
        /// result straight to SetSegment. Worked: "PID|1||12^^^A" with the default separators gives
        /// [["PID"], ["1"], [""], ["12", "", "", "A"]].
        /// </summary>
        private void SetFields(String seg, String SegmentName)
        {
            // StringSplitOptions.None keeps empty fields, so "PID|||X" still puts X at index 3.
            // Index 0 is the segment name itself.
            String[] sfields = seg.Split(new string[] { FSeperator }, StringSplitOptions.None);
            // The outer index is the field number and the inner index the component number; this
            // structure goes to the Parse method unchanged, with escape sequences still encoded.
            List<List<String>> sfcoms = new List<List<String>>();
            // Every input field, including an empty one, gets its own list, so field positions
            // stay aligned with the numbering in the line.
            foreach (String f in sfields)
            {
                // A fresh list is made for each field, so no two fields share component storage.
                List<String> sfcom = new List<String>();
                // Only the component separator is applied. Repeat and subcomponent separators stay
                // inside the component text.
                String[] sFieldComps = f.Split(new string[] { CSeperator }, StringSplitOptions.None);
                // Split always returns at least one element, so an empty field still yields one
                // empty component, which the Parse method writes as "" with an ID.
                foreach (String com in sFieldComps)
                {
                    // Components are stored as raw text. An escaped component separator "\S\"
                    // contains no '^', so it survives this split and is decoded later.
                    sfcom.Add(com);
                }
                sfcoms.Add(sfcom);
            }
            // Dispatch happens as soon as each non-Z line is split, so Segments ends up in line
            // order.
            SetSegment(SegmentName, sfcoms);
        }

        /// <summary>
        /// Builds one Segment for each recognised name and appends it to Segments in message order.
        /// A name not listed here adds nothing to Segments, although it is still in SegmentNames.
        /// </summary>
        private void SetSegment(String SegmentName, List<List<String>> l)
        {
            // The cases are matched exactly. SetSegName upper-cases the name first, so lower-case
            // input still matches.
            switch (SegmentName)
            {
                // Each case calls the Parse method of the same name and appends the one Segment it
                // returns; C# requires the break to end each case.
                case "ABS":
                    Segments.Add(ParseABS(l));
                    break;
                case "ACC":
                    Segments.Add(ParseACC(l));
                    break;
                case "ADD":
                    Segments.Add(ParseADD(l));
                    break;
                case "AFF":
                    Segments.Add(ParseAFF(l));
                    break;
                case "AIG":
                    Segments.Add(ParseAIG(l));
                    break;
                case "AIL":
                    Segments.Add(ParseAIL(l));
                    break;
                case "AIP":
                    Segments.Add(ParseAIP(l));
                    break;
                case "AIS":
                    Segments.Add(ParseAIS(l));
                    break;
                case "AL1":
                    Segments.Add(ParseAL1(l));
                    break;
                case "APR":
                    Segments.Add(ParseAPR(l));
                    break;
                case "ARQ":
                    Segments.Add(ParseARQ(l));
                    break;
                case "AUT":
                    Segments.Add(ParseAUT(l));
                    break;
                // A BHS line arrives with the extra field separator inserted by Parse, so ParseBHS
                // can fill its fields 1 and 2 the way ParseMSH does.
                case "BHS":
                    Segments.Add(ParseBHS(l));
                    break;
                case "BLC":
                    Segments.Add(ParseBLC(l));
                    break;
                case "BLG":
                    Segments.Add(ParseBLG(l));
                    break;
                case "BPO":
                    Segments.Add(ParseBPO(l));
                    break;
                case "BPX":
                    Segments.Add(ParseBPX(l));
                    break;
                case "BTS":
                    Segments.Add(ParseBTS(l));
                    break;
                case "BTX":
                    Segments.Add(ParseBTX(l));
                    break;
                case "CDM":
                    Segments.Add(ParseCDM(l));
                    break;
                case "CER":
                    Segments.Add(ParseCER(l));
                    break;
                case "CM0":
                    Segments.Add(ParseCM0(l));
                    break;
                case "CM1":
                    Segments.Add(ParseCM1(l));
                    break;
                case "CM2":
                    Segments.Add(ParseCM2(l));
                    break;
                case "CNS":
                    Segments.Add(ParseCNS(l));
                    break;
                case "CON":
                    Segments.Add(ParseCON(l));
                    break;
                case "CSP":
                    Segments.Add(ParseCSP(l));
                    break;
                case "CSR":
                    Segments.Add(ParseCSR(l));
                    break;
                case "CSS":
                    Segments.Add(ParseCSS(l));
                    break;
                case "CTD":
                    Segments.Add(ParseCTD(l));
                    break;
                case "CTI":
                    Segments.Add(ParseCTI(l));
                    break;
                case "DB1":
                    Segments.Add(ParseDB1(l));
                    break;
                case "DG1":
                    Segments.Add(ParseDG1(l));
                    break;
                case "DRG":
                    Segments.Add(ParseDRG(l));
                    break;
                case "DSC":
                    Segments.Add(ParseDSC(l));
                    break;
                case "DSP":
                    Segments.Add(ParseDSP(l));
                    break;
                case "ECD":
                    Segments.Add(ParseECD(l));
                    break;
                case "ECR":
                    Segments.Add(ParseECR(l));
                    break;
                case "EDU":
                    Segments.Add(ParseEDU(l));
                    break;
                case "EQL":
                    Segments.Add(ParseEQL(l));
                    break;
                case "EQP":
                    Segments.Add(ParseEQP(l));
                    break;
                case "EQU":
                    Segments.Add(ParseEQU(l));
                    break;
                case "ERQ":
                    Segments.Add(ParseERQ(l));
                    break;
                case "ERR":
                    Segments.Add(ParseERR(l));
                    break;
                case "EVN":
                    Segments.Add(ParseEVN(l));
                    break;
                case "FAC":
                    Segments.Add(ParseFAC(l));
                    break;
                // Like MSH, an FHS line reaches this case with the separator copy already
                // inserted, which ParseFHS relies on when it rewrites fields 1 and 2.
                case "FHS":
                    Segments.Add(ParseFHS(l));
                    break;
                case "FT1":
                    Segments.Add(ParseFT1(l));
                    break;
                case "FTS":
                    Segments.Add(ParseFTS(l));
                    break;
                case "GOL":
                    Segments.Add(ParseGOL(l));
                    break;
                case "GP1":
                    Segments.Add(ParseGP1(l));
                    break;
                case "GP2":
                    Segments.Add(ParseGP2(l));
                    break;
                case "GT1":
                    Segments.Add(ParseGT1(l));
                    break;
                case "IAM":
                    Segments.Add(ParseIAM(l));
                    break;
                case "IIM":
                    Segments.Add(ParseIIM(l));
                    break;
                case "IN1":
                    Segments.Add(ParseIN1(l));
                    break;
                case "IN2":
                    Segments.Add(ParseIN2(l));
                    break;
                case "IN3":
                    Segments.Add(ParseIN3(l));
                    break;
                case "INV":
                    Segments.Add(ParseINV(l));
                    break;
                case "IPC":
                    Segments.Add(ParseIPC(l));
                    break;
                case "ISD":
                    Segments.Add(ParseISD(l));
                    break;
                case "LAN":
                    Segments.Add(ParseLAN(l));
                    break;
                case "LCC":
                    Segments.Add(ParseLCC(l));
                    break;
                case "LCH":
                    Segments.Add(ParseLCH(l));
                    break;
                case "LDP":
                    Segments.Add(ParseLDP(l));
                    break;
                case "LOC":
                    Segments.Add(ParseLOC(l));
                    break;
                case "LRL":
                    Segments.Add(ParseLRL(l));
                    break;
                case "MFA":
                    Segments.Add(ParseMFA(l));
                    break;
                case "MFE":
                    Segments.Add(ParseMFE(l));
                    break;
                case "MFI":
                    Segments.Add(ParseMFI(l));
                    break;
                case "MRG":
                    Segments.Add(ParseMRG(l));
                    break;
                case "MSA":
                    Segments.Add(ParseMSA(l));
                    break;
                // The MSH line passed on still carries the separator copy inserted in Parse, so
                // its field indexes match MSH-1, MSH-2 and so on.
                case "MSH":
                    Segments.Add(ParseMSH(l));
                    break;
                case "NCK":
                    Segments.Add(ParseNCK(l));
                    break;
                case "NDS":
                    Segments.Add(ParseNDS(l));
                    break;
                case "NK1":
                    Segments.Add(ParseNK1(l));
                    break;
                case "NPU":
                    Segments.Add(ParseNPU(l));
                    break;
                case "NSC":
                    Segments.Add(ParseNSC(l));
                    break;
                case "NST":
                    Segments.Add(ParseNST(l));
                    break;
                case "NTE":
                    Segments.Add(ParseNTE(l));
                    break;
                case "OBR":
                    Segments.Add(ParseOBR(l));
                    break;
                case "OBX":
                    Segments.Add(ParseOBX(l));
                    break;
                case "ODS":
                    Segments.Add(ParseODS(l));
                    break;
                case "ODT":
                    Segments.Add(ParseODT(l));
                    break;
                case "OM1":
                    Segments.Add(ParseOM1(l));
                    break;
                case "OM2":
                    Segments.Add(ParseOM2(l));
                    break;
                case "OM3":
                    Segments.Add(ParseOM3(l));
                    break;
                case "OM4":
                    Segments.Add(ParseOM4(l));
                    break;
                case "OM5":
                    Segments.Add(ParseOM5(l));
                    break;
                case "OM6":
                    Segments.Add(ParseOM6(l));
                    break;
                case "OM7":
                    Segments.Add(ParseOM7(l));
                    break;
                case "ORC":
                    Segments.Add(ParseORC(l));
                    break;
                case "ORG":
                    Segments.Add(ParseORG(l));
                    break;
                case "OVR":
                    Segments.Add(ParseOVR(l));
                    break;
                case "PCR":
                    Segments.Add(ParsePCR(l));
                    break;
                case "PD1":
                    Segments.Add(ParsePD1(l));
                    break;
                case "PDA":
                    Segments.Add(ParsePDA(l));
                    break;
                case "PDC":
                    Segments.Add(ParsePDC(l));
                    break;
                case "PEO":
                    Segments.Add(ParsePEO(l));
                    break;
                case "PES":
                    Segments.Add(ParsePES(l));
                    break;
                case "PID":
                    Segments.Add(ParsePID(l));
                    break;
                case "PR1":
                    Segments.Add(ParsePR1(l));
                    break;
                case "PRA":
                    Segments.Add(ParsePRA(l));
                    break;
                case "PRB":
                    Segments.Add(ParsePRB(l));
                    break;
                case "PRC":
                    Segments.Add(ParsePRC(l));
                    break;
                case "PRD":
                    Segments.Add(ParsePRD(l));
                    break;
                case "PSH":
                    Segments.Add(ParsePSH(l));
                    break;
                case "PTH":
                    Segments.Add(ParsePTH(l));
                    break;
                case "PV1":
                    Segments.Add(ParsePV1(l));
                    break;
                case "PV2":
                    Segments.Add(ParsePV2(l));
                    break;
                case "QAK":
                    Segments.Add(ParseQAK(l));
                    break;
                case "QID":
                    Segments.Add(ParseQID(l));
                    break;
                case "QPD":
                    Segments.Add(ParseQPD(l));
                    break;
                case "QRD":
                    Segments.Add(ParseQRD(l));
                    break;
                case "QRF":
                    Segments.Add(ParseQRF(l));
                    break;
                case "QRI":
                    Segments.Add(ParseQRI(l));
                    break;
                case "RCP":
                    Segments.Add(ParseRCP(l));
                    break;
                case "RDF":
                    Segments.Add(ParseRDF(l));
                    break;
                case "RF1":
                    Segments.Add(ParseRF1(l));
                    break;
                case "RGS":
                    Segments.Add(ParseRGS(l));
                    break;
                case "RMI":
                    Segments.Add(ParseRMI(l));
                    break;
                case "ROL":
                    Segments.Add(ParseROL(l));
                    break;
                case "RQ1":
                    Segments.Add(ParseRQ1(l));
                    break;
                case "RQD":
                    Segments.Add(ParseRQD(l));
                    break;
                case "RXA":
                    Segments.Add(ParseRXA(l));
                    break;
                case "RXC":
                    Segments.Add(ParseRXC(l));
                    break;
                case "RXD":
                    Segments.Add(ParseRXD(l));
                    break;
                case "RXE":
                    Segments.Add(ParseRXE(l));
                    break;
                case "RXG":
                    Segments.Add(ParseRXG(l));
                    break;
                case "RXO":
                    Segments.Add(ParseRXO(l));
                    break;
                case "RXR":
                    Segments.Add(ParseRXR(l));
                    break;
                case "SAC":
                    Segments.Add(ParseSAC(l));
                    break;
                case "SCH":
                    Segments.Add(ParseSCH(l));
                    break;
                case "SFT":
                    Segments.Add(ParseSFT(l));
                    break;
                case "SID":
                    Segments.Add(ParseSID(l));
                    break;
                case "SPM":
                    Segments.Add(ParseSPM(l));
                    break;
                case "SPR":
                    Segments.Add(ParseSPR(l));
                    break;
                case "STF":
                    Segments.Add(ParseSTF(l));
                    break;
                case "TCC":
                    Segments.Add(ParseTCC(l));
                    break;
                case "TCD":
                    Segments.Add(ParseTCD(l));
                    break;
                case "TQ1":
                    Segments.Add(ParseTQ1(l));
                    break;
                case "TQ2":
                    Segments.Add(ParseTQ2(l));
                    break;
                case "TXA":
                    Segments.Add(ParseTXA(l));
                    break;
                case "UB1":
                    Segments.Add(ParseUB1(l));
                    break;
                case "UB2":
                    Segments.Add(ParseUB2(l));
                    break;
                case "URD":
                    Segments.Add(ParseURD(l));
                    break;
                case "URS":
                    Segments.Add(ParseURS(l));
                    break;
                case "VAR":
                    Segments.Add(ParseVAR(l));
                    break;
                // A name with no case, such as an unknown code or one that kept leading spaces
                // from the line, falls out of the switch and adds nothing.
                case "VTQ":
                    Segments.Add(ParseVTQ(l));
                    break;
            }
        }

        /// <summary>
        /// Runs for every line before any parsing, so SegmentStrings and DisplayString already hold
        /// a line even when SetSegName or a Substring call throws on it afterwards.
        /// </summary>
        private String SetStrings(String seg)
        {
            // The line is stored exactly as read, including any leading or trailing whitespace.
            SegmentStrings.Add(seg);
            // DisplayString starts as null. Concatenating null with a string gives the string, so
            // the first line needs no special case. Each line gets "\r\n" whatever ending it had
            // in the input.
            DisplayString = DisplayString + seg + "\r\n";
            // Returns its input unchanged, so Parse can record the line and keep using it in one
            // expression.
            return seg;
        }

        /// <summary>
        /// Records the name and returns it. Parse uses the returned name both for the header test
        /// and for dispatch.
        /// </summary>
        private String SetSegName(String seg)
        {
            // Throws ArgumentOutOfRangeException when the line has no current field separator,
            // because IndexOf returns -1. The name is upper-cased, so "pid|..." is stored and
            // dispatched as "PID".
            String name = seg.Substring(0, seg.IndexOf(FSeperator)).ToUpper();
            // SegmentNames keeps each name once, in order of first appearance, and never holds
            // names starting with "Z".
            if (!SegmentNames.Contains(name) && !name.StartsWith("Z"))
                SegmentNames.Add(name);
            // The returned name can still start with "Z"; Parse checks for that again to skip
            // SetFields.
            return name;
        }

        /// <summary>
        /// Decodes the escape sequences for the delimiters: \F\, \S\, \T\, \R\ and \E\ (shown with the
        /// default escape character) give the field, component, subcomponent and repeat separators
        /// and the escape character. Any other escape character is removed, so "\H\" gives "H".
        /// </summary>
        private String Unescape(String value)
        {
            // Splitting "a\T\b" on "\" gives ["a", "T", "b"]: ordinary text lands at even indexes
            // and the body of each sequence at an odd one.
            String[] parts = value.Split(new string[] { ECharacter }, StringSplitOptions.None);
            // Odd indexes lie between two escape characters.
            for (int i = 1; i < parts.Length - 1; i += 2)
            {
                // A final odd part with no closing escape character, as in "a\T" giving ["a",
                // "T"], lies outside the loop bound and comes out as "aT".
                switch (parts[i])
                {
                    // Matching is exact and case-sensitive, so "\f\" is not decoded and gives "f".
                    case "F":
                        // Reads the separators as they are at this moment, so the same text
                        // decodes differently after a header that set other characters.
                        parts[i] = FSeperator;
                        break;
                    case "S":
                        // Components were split before this runs, so a decoded '^' stays inside
                        // the value instead of starting a new component.
                        parts[i] = CSeperator;
                        break;
                    case "T":
                        // Decoded values can therefore hold raw separator characters such as '&'.
                        parts[i] = SCSeperator;
                        break;
                    case "R":
                        // With the default settings \R\ gives '~', so "1\R\2" becomes "1~2".
                        parts[i] = FRSeperator;
                        break;
                    case "E":
                        // Restores a literal escape character: "a\E\b" splits into ["a", "E", "b"]
                        // and comes back as "a\b", because the replacement is not split again.
                        parts[i] = ECharacter;
                        break;
                }
            }
            // Concat joins the parts with nothing between them, which is what removes every escape
            // character. Text with no escape character is a single part and comes back unchanged.
            return String.Concat(parts);
        }

        /// <summary>
        /// Shared pattern for every Parse method. Field i and component j of the input go to
        /// Fields[i].Components[j] of a segment built from its definition, with its escape
        /// sequences read by Unescape. ID is "NAME-i.(j+1)", so PID field 3, component 0, gets
        /// "PID-3.1".
        /// </summary>
        private Segment ParseABS(List<List<String>> HL7Segment) //Abstract
        {
            // A new Segment is made for each call, so every ABS line gets its own object even when
            // the name repeats in the message.
            Segment abs = new Segment(HL7Lib.Base.Segments.ABS);
            // The loops follow the input, not the definition, so the line's own field and
            // component counts decide which writes are tried.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // j runs over the components of field i; a field with no component separator has
                // only j = 0.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    // Input fields or components beyond what the segment definition provides
                    // throw, and the catches drop those values silently. The values before them
                    // are kept.
                    try
                    {
                        // Unescape decodes the delimiter escape sequences, so "a\T\b" with "\" and
                        // "&" becomes "a&b".
                        abs.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Components are numbered from 1 and fields from their index. Field index
                        // 0 is the segment name, which gets the ID "NAME-0.1".
                        abs.Fields[i].Components[j].ID = abs.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            // Returned to SetSegment, which appends it to Segments. Parts the input did not reach
            // keep what the new segment was built with.
            return abs;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the ACC definition.
        /// </summary>
        private Segment ParseACC(List<List<String>> HL7Segment) //Accident
        {
            // Fields the ACC line does not reach are never written here, so they keep whatever the
            // new segment was built with.
            Segment acc = new Segment(HL7Lib.Base.Segments.ACC);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        acc.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 2 gets the ID "ACC-3.2". The brackets around j + 1
                        // make it a number; without them j and 1 would be appended as text, giving
                        // "ACC-3.11" for j = 1.
                        acc.Fields[i].Components[j].ID = acc.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return acc;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the ADD definition.
        /// </summary>
        private Segment ParseADD(List<List<String>> HL7Segment) //Addendum
        {
            // Each ADD line builds its own Segment, so several ADD lines give several entries in
            // Segments but only one ADD in SegmentNames.
            Segment add = new Segment(HL7Lib.Base.Segments.ADD);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // An escaped field separator is decoded here: with the default separators
                        // "A\F\B" becomes "A|B", after the line was already split on '|'.
                        add.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        add.Fields[i].Components[j].ID = add.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return add;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the AFF definition.
        /// </summary>
        private Segment ParseAFF(List<List<String>> HL7Segment) //Professional Affiliation
        {
            Segment aff = new Segment(HL7Lib.Base.Segments.AFF);
            // The field count comes from a split that keeps empty fields, so "AFF|1||" runs i from
            // 0 to 3.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        aff.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // IDs are written only for components that received a value, so components
                        // the input did not reach keep whatever ID the segment was built with.
                        aff.Fields[i].Components[j].ID = aff.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return aff;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the AIG definition.
        /// </summary>
        private Segment ParseAIG(List<List<String>> HL7Segment) //Appointment Information - General Resource
        {
            // Created from the AIG definition. The writes below fill it in place, and it goes
            // nowhere else until it is returned.
            Segment aig = new Segment(HL7Lib.Base.Segments.AIG);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // The Value write comes first, so when it throws, the ID for that
                        // component is skipped as well.
                        aig.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        aig.Fields[i].Components[j].ID = aig.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return aig;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the AIL definition.
        /// </summary>
        private Segment ParseAIL(List<List<String>> HL7Segment) //Appointment Information - Location Resource
        {
            Segment ail = new Segment(HL7Lib.Base.Segments.AIL);
            // Field 0 is included in the loop, so the name as written in the line, "AIL" or "ail",
            // becomes the value of field 0, component 0.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        ail.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // That field 0 entry gets the ID "AIL-0.1" from the segment's Name,
                        // whatever case the line used.
                        ail.Fields[i].Components[j].ID = ail.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ail;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the AIP definition.
        /// </summary>
        private Segment ParseAIP(List<List<String>> HL7Segment) //Appointment Information - Personnel Resource
        {
            Segment aip = new Segment(HL7Lib.Base.Segments.AIP);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // A field with a repeat, such as "1^2~3^4", is still split only on '^', so j runs
                // over "1", "2~3" and "4".
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Subcomponents are not split either, so "A&B" is stored whole as the
                        // value of one component.
                        aip.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        aip.Fields[i].Components[j].ID = aip.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return aip;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the AIS definition.
        /// </summary>
        private Segment ParseAIS(List<List<String>> HL7Segment) //Appointment Information Service
        {
            // Each value dropped by the catches below costs one thrown and caught exception.
            Segment ais = new Segment(HL7Lib.Base.Segments.AIS);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        ais.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 6, component 1 gets the ID "AIS-6.1".
                        ais.Fields[i].Components[j].ID = ais.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ais;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the AL1 definition.
        /// </summary>
        private Segment ParseAL1(List<List<String>> HL7Segment) //Patient Allergy Information
        {
            Segment al = new Segment(HL7Lib.Base.Segments.AL1);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Components are visited left to right, so when one throws, the earlier components
                // of that field already hold their values.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // An escaped component separator is decoded after the split: "A\S\B"
                        // becomes "A^B" and stays a single value.
                        al.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        al.Fields[i].Components[j].ID = al.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return al;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the APR definition.
        /// </summary>
        private Segment ParseAPR(List<List<String>> HL7Segment) //Appointment Preferences
        {
            // A new Segment is made for this line only; nothing from an earlier APR line carries
            // over.
            Segment apr = new Segment(HL7Lib.Base.Segments.APR);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A lone escape character costs only itself: "A\B" splits into ["A", "B"]
                        // and gives "AB".
                        apr.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        apr.Fields[i].Components[j].ID = apr.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return apr;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the ARQ definition.
        /// </summary>
        private Segment ParseARQ(List<List<String>> HL7Segment) //Appointment Request
        {
            Segment arq = new Segment(HL7Lib.Base.Segments.ARQ);
            // i is the HL7 field number itself, because field 0 of the input is the segment name.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        arq.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 11, component 1 gets the ID "ARQ-11.1".
                        arq.Fields[i].Components[j].ID = arq.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return arq;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the AUT definition.
        /// </summary>
        private Segment ParseAUT(List<List<String>> HL7Segment) //Authorization Information Segment
        {
            // The AUT definition decides how many fields and components exist, and so which input
            // values get past the catches below.
            Segment aut = new Segment(HL7Lib.Base.Segments.AUT);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        aut.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        aut.Fields[i].Components[j].ID = aut.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            // Returned even when every write failed, so SetSegment appends one Segment for each
            // AUT line that reaches it.
            return aut;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the BHS definition. Its separator fields are rebuilt
        /// the way they are for MSH.
        /// </summary>
        private Segment ParseBHS(List<List<String>> HL7Segment) //Batch Header
        {
            // A BHS line reaches here with the field separator copied in at position 4 by Parse,
            // so index 1 is that copy and index 2 holds the encoding characters.
            Segment bhs = new Segment(HL7Lib.Base.Segments.BHS);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        bhs.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        bhs.Fields[i].Components[j].ID = bhs.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            // Overwrites field 1 after the loop with the separator read from the header. This
            // write and the next sit outside the try, so they need the BHS definition to have at
            // least three fields, each with a component 0.
            bhs.Fields[1].Components[0].Value = FSeperator;
            // Rebuilds field 2 from the four separators in the order Parse read them (component,
            // repeat, escape, subcomponent), so the defaults give "^~\&".
            bhs.Fields[2].Components[0].Value = CSeperator + FRSeperator + ECharacter + SCSeperator;
            return bhs;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the BLC definition.
        /// </summary>
        private Segment ParseBLC(List<List<String>> HL7Segment) //Blood Code
        {
            Segment blc = new Segment(HL7Lib.Base.Segments.BLC);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Empty components keep their place: "1^^3" gives j = 0, 1 and 2, with "" at j =
                // 1.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value made only of an escape sequence, "\S\", splits into ["", "S",
                        // ""] and decodes to "^".
                        blc.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        blc.Fields[i].Components[j].ID = blc.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return blc;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the BLG definition.
        /// </summary>
        private Segment ParseBLG(List<List<String>> HL7Segment) //Billing Segment
        {
            // The writes below go into this object only; it reaches Segments when SetSegment adds
            // the returned value.
            Segment blg = new Segment(HL7Lib.Base.Segments.BLG);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        blg.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 3 gets the ID "BLG-2.3".
                        blg.Fields[i].Components[j].ID = blg.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return blg;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the BPO definition.
        /// </summary>
        private Segment ParseBPO(List<List<String>> HL7Segment) //ISBT - Blood Product Order
        {
            Segment bpo = new Segment(HL7Lib.Base.Segments.BPO);
            // A trailing field separator adds one empty field, so "BPO|1|" gives i = 0, 1 and 2.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Decoding uses the escape character from the latest header line, so after
                        // a header that set '#' as escape, "#S#" is decoded here instead of "\S\".
                        bpo.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        bpo.Fields[i].Components[j].ID = bpo.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return bpo;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the BPX definition.
        /// </summary>
        private Segment ParseBPX(List<List<String>> HL7Segment) //ISBT - Blood Product Dispense Status
        {
            Segment bpx = new Segment(HL7Lib.Base.Segments.BPX);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // If component j is past the end of the definition, every later j of that field
                // throws too, and each throw is caught on its own.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        bpx.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 1, component 1 gets the ID "BPX-1.1".
                        bpx.Fields[i].Components[j].ID = bpx.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return bpx;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the BTS definition.
        /// </summary>
        private Segment ParseBTS(List<List<String>> HL7Segment) //Batch Trailer
        {
            Segment bts = new Segment(HL7Lib.Base.Segments.BTS);
            // The loop runs over the input fields only, so a BTS line with fewer fields than the
            // definition leaves the rest untouched.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        bts.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        bts.Fields[i].Components[j].ID = bts.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            // A line "BTS|" writes only field 0, "BTS", and field 1, "", before it is returned.
            return bts;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the BTX definition.
        /// </summary>
        private Segment ParseBTX(List<List<String>> HL7Segment) //ISBT - Blood Product Transfusion/Disposition
        {
            // Built from the BTX definition, which sets how many fields and components the writes
            // below can reach.
            Segment btx = new Segment(HL7Lib.Base.Segments.BTX);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A repeat separator inside a value is kept as written: "A~B" is stored
                        // unchanged, since only "\R\" is decoded.
                        btx.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        btx.Fields[i].Components[j].ID = btx.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return btx;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the CDM definition.
        /// </summary>
        private Segment ParseCDM(List<List<String>> HL7Segment) //Charge Description Master Segment
        {
            Segment cdm = new Segment(HL7Lib.Base.Segments.CDM);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Component indexes start at 0 here, but the IDs number components from 1.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        cdm.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // So the first component of field 4 is "CDM-4.1", not "CDM-4.0".
                        cdm.Fields[i].Components[j].ID = cdm.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return cdm;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the CER definition.
        /// </summary>
        private Segment ParseCER(List<List<String>> HL7Segment) //Cause of Death
        {
            // Every CER line is parsed on its own; only the shared separators link it to other
            // lines.
            Segment cer = new Segment(HL7Lib.Base.Segments.CER);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Two sequences in one value are both handled: "A\S\B\T\C" splits into
                        // ["A", "S", "B", "T", "C"] and becomes "A^B&C".
                        cer.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        cer.Fields[i].Components[j].ID = cer.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return cer;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the CM0 definition.
        /// </summary>
        private Segment ParseCM0(List<List<String>> HL7Segment) //Clinical Study Master
        {
            Segment cm0 = new Segment(HL7Lib.Base.Segments.CM0);
            // i goes from 0 to one less than the number of '|'-separated parts in the line.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        cm0.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 1 gets the ID "CM0-2.1".
                        cm0.Fields[i].Components[j].ID = cm0.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return cm0;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the CM1 definition.
        /// </summary>
        private Segment ParseCM1(List<List<String>> HL7Segment) //Clinical Study Phase Master
        {
            Segment cm1 = new Segment(HL7Lib.Base.Segments.CM1);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // An empty component between two separators, as in "A^^C", is still written as ""
                // at j = 1.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Unescape runs once per component, after the component split, so a value
                        // holds a component separator only if one came from an escape sequence.
                        cm1.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        cm1.Fields[i].Components[j].ID = cm1.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return cm1;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the CM2 definition.
        /// </summary>
        private Segment ParseCM2(List<List<String>> HL7Segment) //Clinical Study Schedule Master
        {
            // A new object is made on each call, so a message with many CM2 lines gives one
            // Segment for each of them.
            Segment cm2 = new Segment(HL7Lib.Base.Segments.CM2);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        cm2.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        cm2.Fields[i].Components[j].ID = cm2.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            // Handed back to SetSegment, which appends it after the Segments of all earlier lines.
            return cm2;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the CNS definition.
        /// </summary>
        private Segment ParseCNS(List<List<String>> HL7Segment) //Clear Notification
        {
            Segment cns = new Segment(HL7Lib.Base.Segments.CNS);
            // Trailing empty fields count, so "CNS|1|||" runs i from 0 to 4.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        cns.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Those empty fields still get IDs, such as "CNS-4.1".
                        cns.Fields[i].Components[j].ID = cns.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return cns;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the CON definition.
        /// </summary>
        private Segment ParseCON(List<List<String>> HL7Segment) //Consent Segment
        {
            Segment con = new Segment(HL7Lib.Base.Segments.CON);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // j is bounded by the input's components, not by the definition.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value ending in a lone escape character loses it: "A\" splits into
                        // ["A", ""] and becomes "A".
                        con.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        con.Fields[i].Components[j].ID = con.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return con;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the CSP definition.
        /// </summary>
        private Segment ParseCSP(List<List<String>> HL7Segment) //Clinical Study Phase
        {
            // Built from the CSP definition before any input is read.
            Segment csp = new Segment(HL7Lib.Base.Segments.CSP);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        csp.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 5, component 2 gets the ID "CSP-5.2".
                        csp.Fields[i].Components[j].ID = csp.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return csp;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the CSR definition.
        /// </summary>
        private Segment ParseCSR(List<List<String>> HL7Segment) //Clinical Study Registration
        {
            Segment csr = new Segment(HL7Lib.Base.Segments.CSR);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // For a field "X^Y", j takes the values 0 and 1.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // With the default settings, field and component separators written as
                        // "\F\" and "\S\" come back as '|' and '^'.
                        csr.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        csr.Fields[i].Components[j].ID = csr.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return csr;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the CSS definition.
        /// </summary>
        private Segment ParseCSS(List<List<String>> HL7Segment) //Clinical Study Data Schedule
        {
            Segment css = new Segment(HL7Lib.Base.Segments.CSS);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // A component past the end of the definition throws, and only that write is lost.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // The escape character set by the latest header applies here; with no
                        // header seen yet it is '\'.
                        css.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        css.Fields[i].Components[j].ID = css.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return css;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the CTD definition.
        /// </summary>
        private Segment ParseCTD(List<List<String>> HL7Segment) //Contact Data
        {
            // A CTD line with nothing after the name, "CTD|", still returns a Segment, after
            // trying to write field 0 and an empty field 1.
            Segment ctd = new Segment(HL7Lib.Base.Segments.CTD);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        ctd.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 1, component 1 gets the ID "CTD-1.1".
                        ctd.Fields[i].Components[j].ID = ctd.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ctd;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the CTI definition.
        /// </summary>
        private Segment ParseCTI(List<List<String>> HL7Segment) //Clinical Trial Identification Segment
        {
            // Each call starts from a new CTI segment, so earlier CTI lines leave no values in it.
            Segment cti = new Segment(HL7Lib.Base.Segments.CTI);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value such as "A\R\B" decodes to "A~B", a single string that this
                        // class does not split into repeats.
                        cti.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        cti.Fields[i].Components[j].ID = cti.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return cti;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the DB1 definition.
        /// </summary>
        private Segment ParseDB1(List<List<String>> HL7Segment) //Disability Segment
        {
            Segment db = new Segment(HL7Lib.Base.Segments.DB1);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // The inner loop visits every component of field i before the outer loop moves on
                // to i + 1.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        db.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 1 gets the ID "DB1-3.1"; the digit in the name does
                        // not affect the numbering.
                        db.Fields[i].Components[j].ID = db.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return db;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the DG1 definition.
        /// </summary>
        private Segment ParseDG1(List<List<String>> HL7Segment) //Common Message - Diagnosis Information
        {
            Segment dg = new Segment(HL7Lib.Base.Segments.DG1);
            // Line fields map one to one onto definition fields by index, and empty fields are not
            // skipped.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // With escape character '\', "1\S\2" decodes to "1^2" and stays in
                        // component j.
                        dg.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        dg.Fields[i].Components[j].ID = dg.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return dg;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the DRG definition.
        /// </summary>
        private Segment ParseDRG(List<List<String>> HL7Segment) //Common Order - Diagnosis Related Group Segment
        {
            // The DRG definition fixes how many of the input's fields can be kept.
            Segment drg = new Segment(HL7Lib.Base.Segments.DRG);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        drg.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 7, component 3 gets the ID "DRG-7.3".
                        drg.Fields[i].Components[j].ID = drg.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return drg;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the DSC definition.
        /// </summary>
        private Segment ParseDSC(List<List<String>> HL7Segment) //Continuation Pointer
        {
            Segment dsc = new Segment(HL7Lib.Base.Segments.DSC);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // A field with three components runs j = 0, 1 and 2.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        dsc.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        dsc.Fields[i].Components[j].ID = dsc.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            // SetSegment appends this DSC Segment in the order its line appeared.
            return dsc;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the DSP definition.
        /// </summary>
        private Segment ParseDSP(List<List<String>> HL7Segment) //Display Data Segment
        {
            // A new segment is built from the DSP definition for this line alone.
            Segment dsp = new Segment(HL7Lib.Base.Segments.DSP);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Text with no escape character comes through Unescape unchanged.
                        dsp.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        dsp.Fields[i].Components[j].ID = dsp.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return dsp;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the ECD definition.
        /// </summary>
        private Segment ParseECD(List<List<String>> HL7Segment) //Equipment command message
        {
            Segment ecd = new Segment(HL7Lib.Base.Segments.ECD);
            // i stops at the last input field, whatever the definition allows beyond it.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        ecd.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 1 gets the ID "ECD-2.1".
                        ecd.Fields[i].Components[j].ID = ecd.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ecd;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the ECR definition.
        /// </summary>
        private Segment ParseECR(List<List<String>> HL7Segment) //Equipment command response
        {
            Segment ecr = new Segment(HL7Lib.Base.Segments.ECR);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Each component write is tried on its own, so one dropped component does not stop
                // the next.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value "\E\" on its own becomes a single escape character.
                        ecr.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        ecr.Fields[i].Components[j].ID = ecr.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ecr;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the EDU definition.
        /// </summary>
        private Segment ParseEDU(List<List<String>> HL7Segment) //Educational Detail Segment
        {
            // A new EDU segment is filled for each EDU line.
            Segment edu = new Segment(HL7Lib.Base.Segments.EDU);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        edu.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 9, component 2 gets the ID "EDU-9.2".
                        edu.Fields[i].Components[j].ID = edu.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return edu;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the EQL definition.
        /// </summary>
        private Segment ParseEQL(List<List<String>> HL7Segment) //Embedded Query Language Segment
        {
            Segment eql = new Segment(HL7Lib.Base.Segments.EQL);
            // Empty fields are not skipped, so "EQL|||X" writes X into field 3.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // "X\R\Y" decodes to "X~Y" with the default repeat separator.
                        eql.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        eql.Fields[i].Components[j].ID = eql.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return eql;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the EQP definition.
        /// </summary>
        private Segment ParseEQP(List<List<String>> HL7Segment) //Equipment/log service segment
        {
            Segment eqp = new Segment(HL7Lib.Base.Segments.EQP);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // For a field with no '^', HL7Segment[i] holds one string and j is only 0.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        eqp.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 4, component 1 gets the ID "EQP-4.1".
                        eqp.Fields[i].Components[j].ID = eqp.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return eqp;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the EQU definition.
        /// </summary>
        private Segment ParseEQU(List<List<String>> HL7Segment) //Equipment Detail Segment
        {
            // Each EQU line gives a separate Segment object.
            Segment equ = new Segment(HL7Lib.Base.Segments.EQU);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value whose sequence closes at the very end, "A\S\", splits into ["A",
                        // "S", ""] and decodes to "A^".
                        equ.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        equ.Fields[i].Components[j].ID = equ.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return equ;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the ERQ definition.
        /// </summary>
        private Segment ParseERQ(List<List<String>> HL7Segment) //Event replay query
        {
            Segment erq = new Segment(HL7Lib.Base.Segments.ERQ);
            // The number of writes tried is the input's field count times its component counts,
            // whatever the definition holds.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        erq.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 1 gets the ID "ERQ-3.1".
                        erq.Fields[i].Components[j].ID = erq.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return erq;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the ERR definition.
        /// </summary>
        private Segment ParseERR(List<List<String>> HL7Segment) //Error Segment
        {
            // A fresh ERR segment is made for each line, so several ERR lines keep their values
            // apart.
            Segment err = new Segment(HL7Lib.Base.Segments.ERR);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Decoding happens per component, so a '^' produced from "\S\" never
                        // splits the value.
                        err.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        err.Fields[i].Components[j].ID = err.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return err;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the EVN definition.
        /// </summary>
        private Segment ParseEVN(List<List<String>> HL7Segment) //Event Type Segment
        {
            // A new EVN segment is built from its definition.
            Segment evn = new Segment(HL7Lib.Base.Segments.EVN);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        evn.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 1 gets the ID "EVN-2.1".
                        evn.Fields[i].Components[j].ID = evn.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return evn;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the FAC definition.
        /// </summary>
        private Segment ParseFAC(List<List<String>> HL7Segment) //Facility Segment
        {
            Segment fac = new Segment(HL7Lib.Base.Segments.FAC);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // The component loop starts again at 0 for every field.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Two escape characters in a row, "A\\B", split into ["A", "", "B"]; the
                        // empty body matches no case, so the result is "AB".
                        fac.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        fac.Fields[i].Components[j].ID = fac.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return fac;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the FHS definition. Its separator fields are rebuilt
        /// the way they are for MSH.
        /// </summary>
        private Segment ParseFHS(List<List<String>> HL7Segment) //File header
        {
            // An FHS line reaches here with the field separator copied in at position 4 by Parse,
            // so index 1 holds that copy and index 2 the encoding characters.
            Segment fhs = new Segment(HL7Lib.Base.Segments.FHS);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        fhs.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        fhs.Fields[i].Components[j].ID = fhs.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            // This write sits outside the try, so it needs the FHS definition to have at least
            // three fields, each with a component 0; otherwise it throws out of Parse.
            fhs.Fields[1].Components[0].Value = FSeperator;
            // Built in the order Parse read the separators, so a header "FHS|!@#$" gets "!@#$"
            // here.
            fhs.Fields[2].Components[0].Value = CSeperator + FRSeperator + ECharacter + SCSeperator;
            return fhs;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the FT1 definition.
        /// </summary>
        private Segment ParseFT1(List<List<String>> HL7Segment) //Financial Transaction Segment
        {
            Segment ft = new Segment(HL7Lib.Base.Segments.FT1);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Component positions keep their place even when earlier components are empty.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        ft.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 6, component 1 gets the ID "FT1-6.1".
                        ft.Fields[i].Components[j].ID = ft.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ft;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the FTS definition.
        /// </summary>
        private Segment ParseFTS(List<List<String>> HL7Segment) //File trailer
        {
            // A new FTS segment is made for each FTS line.
            Segment fts = new Segment(HL7Lib.Base.Segments.FTS);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Values are decoded with the separators in force at this line.
                        fts.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        fts.Fields[i].Components[j].ID = fts.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return fts;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the GOL definition.
        /// </summary>
        private Segment ParseGOL(List<List<String>> HL7Segment) // Goal Detail Segment
        {
            Segment gol = new Segment(HL7Lib.Base.Segments.GOL);
            // i covers every '|'-separated part of the line, including the name at 0.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        gol.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 1, component 2 gets the ID "GOL-1.2".
                        gol.Fields[i].Components[j].ID = gol.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return gol;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the GP1 definition.
        /// </summary>
        private Segment ParseGP1(List<List<String>> HL7Segment) //General Processing Data Segment
        {
            Segment gp1 = new Segment(HL7Lib.Base.Segments.GP1);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // j counts the '^'-separated parts of field i.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Unescape output can contain '|', '^', '&', '~' or the escape character,
                        // produced by the five known sequences.
                        gp1.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        gp1.Fields[i].Components[j].ID = gp1.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return gp1;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the GP2 definition.
        /// </summary>
        private Segment ParseGP2(List<List<String>> HL7Segment) //Procedure Line Item Processing
        {
            // The values written below live in this new object only.
            Segment gp2 = new Segment(HL7Lib.Base.Segments.GP2);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        gp2.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 10, component 1 gets the ID "GP2-10.1".
                        gp2.Fields[i].Components[j].ID = gp2.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return gp2;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the GT1 definition.
        /// </summary>
        private Segment ParseGT1(List<List<String>> HL7Segment) //Guarantor Segment
        {
            Segment gt = new Segment(HL7Lib.Base.Segments.GT1);
            // A field past the end of the definition throws for every component j, and each of
            // those throws is caught.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value holding only plain text, "ABC", is stored unchanged.
                        gt.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        gt.Fields[i].Components[j].ID = gt.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return gt;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the IAM definition.
        /// </summary>
        private Segment ParseIAM(List<List<String>> HL7Segment) //Patient Adverse Reaction Information
        {
            // Built new for each GT1-style line of type IAM that reaches SetSegment.
            Segment iam = new Segment(HL7Lib.Base.Segments.IAM);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        iam.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 5, component 3 gets the ID "IAM-5.3".
                        iam.Fields[i].Components[j].ID = iam.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return iam;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the IIM definition.
        /// </summary>
        private Segment ParseIIM(List<List<String>> HL7Segment) //Inventory Item Master
        {
            Segment iim = new Segment(HL7Lib.Base.Segments.IIM);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // The components of a field are written in input order.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Case is kept: the name was upper-cased only for dispatch, and values,
                        // field 0 included, come from the line as written.
                        iim.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        iim.Fields[i].Components[j].ID = iim.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return iim;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the IN1 definition.
        /// </summary>
        private Segment ParseIN1(List<List<String>> HL7Segment) //Insurance Segment
        {
            // Each IN1 line yields its own Segment, while SegmentNames lists IN1 only once however
            // many there are.
            Segment iin1 = new Segment(HL7Lib.Base.Segments.IN1);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        iin1.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 1 gets the ID "IN1-2.1".
                        iin1.Fields[i].Components[j].ID = iin1.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return iin1;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the IN2 definition.
        /// </summary>
        private Segment ParseIN2(List<List<String>> HL7Segment) //Insurance Additional Information segment
        {
            Segment iin2 = new Segment(HL7Lib.Base.Segments.IN2);
            // The field count is taken from the line, so a long IN2 line tries more writes than a
            // short one.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A sequence counts only when its body falls at an odd index: "\E\E\"
                        // splits into ["", "E", "E", ""], only the first "E" is decoded, and the
                        // result is "\E".
                        iin2.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        iin2.Fields[i].Components[j].ID = iin2.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return iin2;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the IN3 definition.
        /// </summary>
        private Segment ParseIN3(List<List<String>> HL7Segment) //Insurance Additional Information, Certificaiton segment
        {
            // A new IN3 segment is made for each IN3 line.
            Segment iin3 = new Segment(HL7Lib.Base.Segments.IN3);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        iin3.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 4, component 2 gets the ID "IN3-4.2".
                        iin3.Fields[i].Components[j].ID = iin3.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return iin3;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the INV definition.
        /// </summary>
        private Segment ParseINV(List<List<String>> HL7Segment) //Inventory Detail Segment
        {
            Segment inv = new Segment(HL7Lib.Base.Segments.INV);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // For each field, j starts again at 0.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // The subcomponent separator is not split out, so "A&B" is stored whole.
                        inv.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        inv.Fields[i].Components[j].ID = inv.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return inv;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the IPC definition.
        /// </summary>
        private Segment ParseIPC(List<List<String>> HL7Segment) //Imaging procedure control segment
        {
            // Built from the IPC definition for this line.
            Segment ipc = new Segment(HL7Lib.Base.Segments.IPC);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        ipc.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 7, component 1 gets the ID "IPC-7.1".
                        ipc.Fields[i].Components[j].ID = ipc.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ipc;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the ISD definition.
        /// </summary>
        private Segment ParseISD(List<List<String>> HL7Segment) //Interaction Status Detail
        {
            Segment isd = new Segment(HL7Lib.Base.Segments.ISD);
            // i reaches field 0, so the name itself is stored in field 0 like any other value.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // After a header that set '#' as the escape character, "A#S#B" decodes to
                        // "A^B".
                        isd.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        isd.Fields[i].Components[j].ID = isd.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return isd;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the LAN definition.
        /// </summary>
        private Segment ParseLAN(List<List<String>> HL7Segment) //Language detail segment
        {
            // A new LAN segment is made for this line.
            Segment lan = new Segment(HL7Lib.Base.Segments.LAN);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        lan.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 1 gets the ID "LAN-3.1".
                        lan.Fields[i].Components[j].ID = lan.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return lan;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the LCC definition.
        /// </summary>
        private Segment ParseLCC(List<List<String>> HL7Segment) //Location Charge Code
        {
            Segment lcc = new Segment(HL7Lib.Base.Segments.LCC);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // A field of two components gives j = 0 and 1.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Leading or trailing spaces in a value are kept, because nothing here
                        // trims them.
                        lcc.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        lcc.Fields[i].Components[j].ID = lcc.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return lcc;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the LCH definition.
        /// </summary>
        private Segment ParseLCH(List<List<String>> HL7Segment) //Location Characteristic
        {
            // One LCH Segment is made per LCH line.
            Segment lch = new Segment(HL7Lib.Base.Segments.LCH);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        lch.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 5, component 1 gets the ID "LCH-5.1".
                        lch.Fields[i].Components[j].ID = lch.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return lch;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the LDP definition.
        /// </summary>
        private Segment ParseLDP(List<List<String>> HL7Segment) //Location department
        {
            Segment ldp = new Segment(HL7Lib.Base.Segments.LDP);
            // i runs once per input field.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // An empty component stays "" after Unescape, because splitting "" gives
                        // [""] and nothing changes.
                        ldp.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        ldp.Fields[i].Components[j].ID = ldp.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ldp;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the LOC definition.
        /// </summary>
        private Segment ParseLOC(List<List<String>> HL7Segment) //Location identification
        {
            // Each call creates its own LOC segment.
            Segment loc = new Segment(HL7Lib.Base.Segments.LOC);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        loc.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 2 gets the ID "LOC-2.2".
                        loc.Fields[i].Components[j].ID = loc.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return loc;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the LRL definition.
        /// </summary>
        private Segment ParseLRL(List<List<String>> HL7Segment) //Location Relationship
        {
            Segment lrl = new Segment(HL7Lib.Base.Segments.LRL);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Component writes past the definition fail one by one without ending the loop.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // \F\ gives the current field separator, which after a header such as
                        // "MSH#^~\&" is '#'.
                        lrl.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        lrl.Fields[i].Components[j].ID = lrl.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return lrl;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the MFA definition.
        /// </summary>
        private Segment ParseMFA(List<List<String>> HL7Segment) //Master Files acknowledgement segment
        {
            // A new MFA segment is made for each line.
            Segment mfa = new Segment(HL7Lib.Base.Segments.MFA);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        mfa.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 4, component 1 gets the ID "MFA-4.1".
                        mfa.Fields[i].Components[j].ID = mfa.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return mfa;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the MFE definition.
        /// </summary>
        private Segment ParseMFE(List<List<String>> HL7Segment) //Master files entry segment
        {
            Segment mfe = new Segment(HL7Lib.Base.Segments.MFE);
            // Fields beyond the MFE definition are dropped, while the earlier ones stay written.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // "\S\\T\" splits into ["", "S", "", "T", ""] and decodes to "^&".
                        mfe.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        mfe.Fields[i].Components[j].ID = mfe.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return mfe;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the MFI definition.
        /// </summary>
        private Segment ParseMFI(List<List<String>> HL7Segment) //Master files identification segment
        {
            // A new MFI segment is made for each MFI line.
            Segment mfi = new Segment(HL7Lib.Base.Segments.MFI);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        mfi.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 6, component 1 gets the ID "MFI-6.1".
                        mfi.Fields[i].Components[j].ID = mfi.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return mfi;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the MRG definition.
        /// </summary>
        private Segment ParseMRG(List<List<String>> HL7Segment) //Merge Patient Information Segment
        {
            Segment mrg = new Segment(HL7Lib.Base.Segments.MRG);
            // Field numbers follow the input, and an empty field still takes its index.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value made of escaped separators only, "\F\\S\", becomes "|^".
                        mrg.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        mrg.Fields[i].Components[j].ID = mrg.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return mrg;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the MSA definition.
        /// </summary>
        private Segment ParseMSA(List<List<String>> HL7Segment) //Message Acknowledgement Segment
        {
            // A new MSA segment is made for each line.
            Segment ms = new Segment(HL7Lib.Base.Segments.MSA);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        ms.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 1, component 1 gets the ID "MSA-1.1" and field 2, component 1 gets
                        // "MSA-2.1".
                        ms.Fields[i].Components[j].ID = ms.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ms;
        }

        /// <summary>
        /// Same mapping as ParseABS. The input has the extra separator inserted in Parse, so index
        /// 1 is MSH-1 and index 2 is MSH-2.
        /// </summary>
        private Segment ParseMSH(List<List<String>> HL7Segment) //Message Header Segment
        {
            // Built from the MSH definition. Because of the inserted copy, input index i lines up
            // with MSH field i.
            Segment msh = new Segment(HL7Lib.Base.Segments.MSH);
            // The loop writes fields 1 and 2 too, before they are overwritten below.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // For field 2, the encoding characters also go through Unescape: "~\&"
                        // splits on "\" into ["~", "&"], so "~&" is what would land in component 1
                        // if the definition has one.
                        msh.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        msh.Fields[i].Components[j].ID = msh.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            // Fields 1 and 2 are overwritten after the loop, because splitting the encoding
            // characters on the component separator had broken them apart. For "^~\&", component 0
            // got "" and component 1 got "~\&" before this.
            msh.Fields[1].Components[0].Value = FSeperator;
            // Rebuilds MSH-2 from the separators read in Parse, in the order component, repeat,
            // escape, subcomponent. This runs after the loop, so the escape character kept here is
            // not stripped.
            msh.Fields[2].Components[0].Value = CSeperator + FRSeperator + ECharacter + SCSeperator;
            // Returned with fields 1 and 2 holding the separators rather than the split text.
            return msh;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the NCK definition.
        /// </summary>
        private Segment ParseNCK(List<List<String>> HL7Segment) //Network clock
        {
            // A new NCK segment is made for each NCK line.
            Segment nck = new Segment(HL7Lib.Base.Segments.NCK);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        nck.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 1, component 1 gets the ID "NCK-1.1".
                        nck.Fields[i].Components[j].ID = nck.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return nck;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the NDS definition.
        /// </summary>
        private Segment ParseNDS(List<List<String>> HL7Segment) //Notification Detail
        {
            Segment nds = new Segment(HL7Lib.Base.Segments.NDS);
            // i counts every part between field separators, empty parts included.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // With the default settings "\T\" here gives '&', the subcomponent
                        // separator.
                        nds.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        nds.Fields[i].Components[j].ID = nds.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return nds;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the NK1 definition.
        /// </summary>
        private Segment ParseNK1(List<List<String>> HL7Segment) //Next of Kin/Associated Parties
        {
            // Each NK1 line gives its own Segment, so three NK1 lines give three Segments in line
            // order.
            Segment nk = new Segment(HL7Lib.Base.Segments.NK1);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        nk.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 4, component 5 gets the ID "NK1-4.5".
                        nk.Fields[i].Components[j].ID = nk.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return nk;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the NPU definition.
        /// </summary>
        private Segment ParseNPU(List<List<String>> HL7Segment) //Bed Status update
        {
            Segment npu = new Segment(HL7Lib.Base.Segments.NPU);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // j runs up to the component count of this field only.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value with an unclosed sequence at the end, "A\S", splits into ["A",
                        // "S"] and decodes to "AS".
                        npu.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        npu.Fields[i].Components[j].ID = npu.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return npu;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the NSC definition.
        /// </summary>
        private Segment ParseNSC(List<List<String>> HL7Segment) //Application status change
        {
            // A new NSC segment is made for each line.
            Segment nsc = new Segment(HL7Lib.Base.Segments.NSC);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        nsc.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 1 gets the ID "NSC-3.1".
                        nsc.Fields[i].Components[j].ID = nsc.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return nsc;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the NST definition.
        /// </summary>
        private Segment ParseNST(List<List<String>> HL7Segment) //Application state status
        {
            Segment nst = new Segment(HL7Lib.Base.Segments.NST);
            // The outer loop includes field 0, the name.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Components hold decoded text; the raw form remains only in
                        // SegmentStrings and DisplayString.
                        nst.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        nst.Fields[i].Components[j].ID = nst.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return nst;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the NTE definition.
        /// </summary>
        private Segment ParseNTE(List<List<String>> HL7Segment) //Notes and comments segment
        {
            // Built from the NTE definition for this line.
            Segment ntc = new Segment(HL7Lib.Base.Segments.NTE);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        ntc.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 1 gets the ID "NTE-3.1".
                        ntc.Fields[i].Components[j].ID = ntc.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ntc;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the OBR definition.
        /// </summary>
        private Segment ParseOBR(List<List<String>> HL7Segment) //Observation request segment
        {
            Segment obr = new Segment(HL7Lib.Base.Segments.OBR);
            // Each '|'-separated part of the OBR line, even an empty one, gets an index.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Decoding keeps case and spacing, so "A\S\b" gives "A^b".
                        obr.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        obr.Fields[i].Components[j].ID = obr.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return obr;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the OBX definition.
        /// </summary>
        private Segment ParseOBX(List<List<String>> HL7Segment) //Observation/result segment
        {
            // One Segment is made per OBX line, while SegmentNames lists OBX once.
            Segment obx = new Segment(HL7Lib.Base.Segments.OBX);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // An OBX value with a repeat, "1~2", is stored without being split.
                        obx.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 5, component 1 gets the ID "OBX-5.1".
                        obx.Fields[i].Components[j].ID = obx.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return obx;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the ODS definition.
        /// </summary>
        private Segment ParseODS(List<List<String>> HL7Segment) //Dietary Orders, Supplements, and Preferences
        {
            Segment ods = new Segment(HL7Lib.Base.Segments.ODS);
            // Fields are visited left to right.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Unescape uses the separators of the latest header line, which can differ
                        // between two messages parsed by one instance.
                        ods.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        ods.Fields[i].Components[j].ID = ods.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ods;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the ODT definition.
        /// </summary>
        private Segment ParseODT(List<List<String>> HL7Segment) //Diet tray instructions
        {
            // A new ODT segment is made for each line.
            Segment odt = new Segment(HL7Lib.Base.Segments.ODT);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        odt.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 1 gets the ID "ODT-2.1".
                        odt.Fields[i].Components[j].ID = odt.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return odt;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the OM1 definition.
        /// </summary>
        private Segment ParseOM1(List<List<String>> HL7Segment) //General Segment
        {
            Segment om1 = new Segment(HL7Lib.Base.Segments.OM1);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Components beyond what the OM1 definition gives a field throw and are dropped.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value that is just the escape character splits into ["", ""] and
                        // decodes to an empty string.
                        om1.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        om1.Fields[i].Components[j].ID = om1.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return om1;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the OM2 definition.
        /// </summary>
        private Segment ParseOM2(List<List<String>> HL7Segment) //Numeric Observation Segment
        {
            // A new OM2 segment is made for each line.
            Segment om2 = new Segment(HL7Lib.Base.Segments.OM2);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        om2.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 2 gets the ID "OM2-3.2".
                        om2.Fields[i].Components[j].ID = om2.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return om2;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the OM3 definition.
        /// </summary>
        private Segment ParseOM3(List<List<String>> HL7Segment) //Categorical Service/Test/Observation segment
        {
            Segment om3 = new Segment(HL7Lib.Base.Segments.OM3);
            // The line index i is the field number.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // With the default settings "\R\" gives '~'.
                        om3.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        om3.Fields[i].Components[j].ID = om3.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return om3;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the OM4 definition.
        /// </summary>
        private Segment ParseOM4(List<List<String>> HL7Segment) //Observations that require specimen
        {
            // A new OM4 segment is made for each OM4 line.
            Segment om4 = new Segment(HL7Lib.Base.Segments.OM4);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        om4.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 6, component 1 gets the ID "OM4-6.1".
                        om4.Fields[i].Components[j].ID = om4.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return om4;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the OM5 definition.
        /// </summary>
        private Segment ParseOM5(List<List<String>> HL7Segment) //Observation Batteries (sets) Containing Related Tests
        {
            Segment om5 = new Segment(HL7Lib.Base.Segments.OM5);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Each component is written on its own, left to right.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A raw '&' or '~' stays in the value; only the escaped forms are decoded.
                        om5.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        om5.Fields[i].Components[j].ID = om5.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return om5;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the OM6 definition.
        /// </summary>
        private Segment ParseOM6(List<List<String>> HL7Segment) //Observations that Are Part of a Logical Grouping of Tests without a Logical Battery Name(OM6)
        {
            // A new OM6 segment is made for each line.
            Segment om6 = new Segment(HL7Lib.Base.Segments.OM6);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        om6.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 1, component 1 gets the ID "OM6-1.1".
                        om6.Fields[i].Components[j].ID = om6.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return om6;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the OM7 definition.
        /// </summary>
        private Segment ParseOM7(List<List<String>> HL7Segment) //Observations that Physically Require Special Handling
        {
            Segment om7 = new Segment(HL7Lib.Base.Segments.OM7);
            // Trailing empty fields add passes to this loop.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // "\E\" decodes to whatever escape character is current.
                        om7.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        om7.Fields[i].Components[j].ID = om7.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return om7;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the ORC definition.
        /// </summary>
        private Segment ParseORC(List<List<String>> HL7Segment) //Common Order Segment
        {
            // One Segment is made per ORC line, in line order.
            Segment orc = new Segment(HL7Lib.Base.Segments.ORC);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        orc.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 2 gets the ID "ORC-2.2".
                        orc.Fields[i].Components[j].ID = orc.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return orc;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the ORG definition.
        /// </summary>
        private Segment ParseORG(List<List<String>> HL7Segment) //Practitioner Organization Unit
        {
            Segment org = new Segment(HL7Lib.Base.Segments.ORG);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // A component index past the definition throws and is caught.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Unescape does not change spaces or case.
                        org.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        org.Fields[i].Components[j].ID = org.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return org;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the OVR definition.
        /// </summary>
        private Segment ParseOVR(List<List<String>> HL7Segment) //Override Segment
        {
            // A new OVR segment is made for each line.
            Segment ovr = new Segment(HL7Lib.Base.Segments.OVR);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        ovr.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 1, component 3 gets the ID "OVR-1.3".
                        ovr.Fields[i].Components[j].ID = ovr.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ovr;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PCR definition.
        /// </summary>
        private Segment ParsePCR(List<List<String>> HL7Segment) //Possible Causal Relationship Segment
        {
            Segment pcr = new Segment(HL7Lib.Base.Segments.PCR);
            // i starts at 0, the name.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A '^' written as "\S\" comes back inside this component.
                        pcr.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        pcr.Fields[i].Components[j].ID = pcr.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return pcr;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PD1 definition.
        /// </summary>
        private Segment ParsePD1(List<List<String>> HL7Segment) // Patient Additional Demographic
        {
            // A new PD1 segment is made for each PD1 line.
            Segment pd1 = new Segment(HL7Lib.Base.Segments.PD1);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        pd1.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 4, component 1 gets the ID "PD1-4.1".
                        pd1.Fields[i].Components[j].ID = pd1.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return pd1;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PDA definition.
        /// </summary>
        private Segment ParsePDA(List<List<String>> HL7Segment) //Patient Death and Autopsy
        {
            Segment pda = new Segment(HL7Lib.Base.Segments.PDA);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // j runs over the components of field i.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value with two closed sequences, "\F\\F\", decodes to "||".
                        pda.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        pda.Fields[i].Components[j].ID = pda.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return pda;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PDC definition.
        /// </summary>
        private Segment ParsePDC(List<List<String>> HL7Segment) //Product Detail country
        {
            // A new PDC segment is made for each line.
            Segment pdc = new Segment(HL7Lib.Base.Segments.PDC);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        pdc.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 1 gets the ID "PDC-2.1".
                        pdc.Fields[i].Components[j].ID = pdc.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return pdc;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PEO definition.
        /// </summary>
        private Segment ParsePEO(List<List<String>> HL7Segment) //Product Experience Observation
        {
            Segment peo = new Segment(HL7Lib.Base.Segments.PEO);
            // The field loop covers field 0 through the last input field.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Escaped delimiters are decoded with the separators in force at this
                        // line.
                        peo.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        peo.Fields[i].Components[j].ID = peo.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return peo;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PES definition.
        /// </summary>
        private Segment ParsePES(List<List<String>> HL7Segment) //Product Experience Sender
        {
            // A new PES segment is made for each PES line.
            Segment pes = new Segment(HL7Lib.Base.Segments.PES);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        pes.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 1 gets the ID "PES-3.1".
                        pes.Fields[i].Components[j].ID = pes.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return pes;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PID definition.
        /// </summary>
        private Segment ParsePID(List<List<String>> HL7Segment) //Patient Identification Segment
        {
            // Each PID line gets its own Segment.
            Segment pid = new Segment(HL7Lib.Base.Segments.PID);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value such as "12^^^A" was already split into four components, so the
                        // writes for j = 0 to 3 put "12", "", "" and "A" into components 0 to 3.
                        pid.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 4 gets the ID "PID-3.4".
                        pid.Fields[i].Components[j].ID = pid.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return pid;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PR1 definition.
        /// </summary>
        private Segment ParsePR1(List<List<String>> HL7Segment) //Common Message - Procedures
        {
            // A new PR1 segment is made for each line.
            Segment pr1 = new Segment(HL7Lib.Base.Segments.PR1);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        pr1.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 2 gets the ID "PR1-3.2".
                        pr1.Fields[i].Components[j].ID = pr1.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return pr1;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PRA definition.
        /// </summary>
        private Segment ParsePRA(List<List<String>> HL7Segment) //Practitioner Detail Segment
        {
            Segment pra = new Segment(HL7Lib.Base.Segments.PRA);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // j starts at 0 for every field.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // An escaped subcomponent separator becomes '&' inside the value.
                        pra.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        pra.Fields[i].Components[j].ID = pra.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return pra;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PRB definition.
        /// </summary>
        private Segment ParsePRB(List<List<String>> HL7Segment) //Problem details Segment
        {
            // A new PRB segment is made for each PRB line.
            Segment prb = new Segment(HL7Lib.Base.Segments.PRB);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        prb.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 4, component 1 gets the ID "PRB-4.1".
                        prb.Fields[i].Components[j].ID = prb.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return prb;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PRC definition.
        /// </summary>
        private Segment ParsePRC(List<List<String>> HL7Segment) //Pricing Segment
        {
            Segment prc = new Segment(HL7Lib.Base.Segments.PRC);
            // Every input field, empty or not, gets one pass of this loop.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Decoding runs before the value is stored, so the raw escape sequence is
                        // not kept in the segment.
                        prc.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        prc.Fields[i].Components[j].ID = prc.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return prc;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PRD definition.
        /// </summary>
        private Segment ParsePRD(List<List<String>> HL7Segment) //Provider Data Segment
        {
            // A new PRD segment is made for each line.
            Segment prd = new Segment(HL7Lib.Base.Segments.PRD);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        prd.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 3 gets the ID "PRD-2.3".
                        prd.Fields[i].Components[j].ID = prd.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return prd;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PSH definition.
        /// </summary>
        private Segment ParsePSH(List<List<String>> HL7Segment) //Product Summary Header
        {
            Segment psh = new Segment(HL7Lib.Base.Segments.PSH);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Components past the definition's end throw and are skipped.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value of plain digits, "123", is stored unchanged.
                        psh.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        psh.Fields[i].Components[j].ID = psh.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return psh;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PTH definition.
        /// </summary>
        private Segment ParsePTH(List<List<String>> HL7Segment) //Pathway segment
        {
            // A new PTH segment is made for each PTH line.
            Segment pth = new Segment(HL7Lib.Base.Segments.PTH);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        pth.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 1 gets the ID "PTH-2.1".
                        pth.Fields[i].Components[j].ID = pth.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return pth;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PV1 definition.
        /// </summary>
        private Segment ParsePV1(List<List<String>> HL7Segment) //Patient Visit Segment
        {
            Segment pv1 = new Segment(HL7Lib.Base.Segments.PV1);
            // For a PV1 line, i runs from 0, the name, to its last field.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // "A\R\B" becomes "A~B" with the default settings.
                        pv1.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        pv1.Fields[i].Components[j].ID = pv1.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return pv1;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the PV2 definition.
        /// </summary>
        private Segment ParsePV2(List<List<String>> HL7Segment) //Patient Visit Additional Info
        {
            // A new PV2 segment is made for each line.
            Segment pv2 = new Segment(HL7Lib.Base.Segments.PV2);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        pv2.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 8, component 1 gets the ID "PV2-8.1".
                        pv2.Fields[i].Components[j].ID = pv2.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return pv2;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the QAK definition.
        /// </summary>
        private Segment ParseQAK(List<List<String>> HL7Segment) //Query Acknowledgement
        {
            Segment qak = new Segment(HL7Lib.Base.Segments.QAK);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // A component that is empty in the line is still written, as "".
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Only "\F\", "\S\", "\T\", "\R\" and "\E\" are replaced; other bodies
                        // only lose their escape characters.
                        qak.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        qak.Fields[i].Components[j].ID = qak.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return qak;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the QID definition.
        /// </summary>
        private Segment ParseQID(List<List<String>> HL7Segment) //Query Identification Segment
        {
            // A new QID segment is made for each QID line.
            Segment qid = new Segment(HL7Lib.Base.Segments.QID);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        qid.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 1, component 1 gets the ID "QID-1.1".
                        qid.Fields[i].Components[j].ID = qid.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return qid;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the QPD definition.
        /// </summary>
        private Segment ParseQPD(List<List<String>> HL7Segment) //Query parameter definition
        {
            Segment qpd = new Segment(HL7Lib.Base.Segments.QPD);
            // The field count includes trailing empty fields.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Values are decoded one component at a time, so each component is a
                        // separate Unescape call.
                        qpd.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        qpd.Fields[i].Components[j].ID = qpd.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return qpd;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the QRD definition.
        /// </summary>
        private Segment ParseQRD(List<List<String>> HL7Segment) //Original Style Query Definition
        {
            // A new QRD segment is made for each line.
            Segment qrd = new Segment(HL7Lib.Base.Segments.QRD);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        qrd.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 4, component 2 gets the ID "QRD-4.2".
                        qrd.Fields[i].Components[j].ID = qrd.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return qrd;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the QRF definition.
        /// </summary>
        private Segment ParseQRF(List<List<String>> HL7Segment) //Original style query filter
        {
            Segment qrf = new Segment(HL7Lib.Base.Segments.QRF);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // j is bounded by the components present in the line.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // An escaped field separator decodes to '|' with the default settings.
                        qrf.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        qrf.Fields[i].Components[j].ID = qrf.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return qrf;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the QRI definition.
        /// </summary>
        private Segment ParseQRI(List<List<String>> HL7Segment) //Query Response instance
        {
            // A new QRI segment is made for each QRI line.
            Segment qri = new Segment(HL7Lib.Base.Segments.QRI);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        qri.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 1 gets the ID "QRI-2.1".
                        qri.Fields[i].Components[j].ID = qri.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return qri;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RCP definition.
        /// </summary>
        private Segment ParseRCP(List<List<String>> HL7Segment) //Response Control Parameter
        {
            Segment rcp = new Segment(HL7Lib.Base.Segments.RCP);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Each component write is caught separately, so a failure affects only that
                // component.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // "\E\" turns into a literal escape character here.
                        rcp.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        rcp.Fields[i].Components[j].ID = rcp.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rcp;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RDF definition.
        /// </summary>
        private Segment ParseRDF(List<List<String>> HL7Segment) //Table Row Definition Segment
        {
            // A new RDF segment is made for each line.
            Segment rdf = new Segment(HL7Lib.Base.Segments.RDF);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        rdf.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 2 gets the ID "RDF-2.2".
                        rdf.Fields[i].Components[j].ID = rdf.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rdf;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RF1 definition.
        /// </summary>
        private Segment ParseRF1(List<List<String>> HL7Segment) //Referral Information Segment
        {
            Segment rf1 = new Segment(HL7Lib.Base.Segments.RF1);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // The component loop restarts at 0 for each field.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Spaces around a value are stored as they appear in the line.
                        rf1.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        rf1.Fields[i].Components[j].ID = rf1.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rf1;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RGS definition.
        /// </summary>
        private Segment ParseRGS(List<List<String>> HL7Segment) //Resource Group Segment
        {
            // A new RGS segment is made for each RGS line.
            Segment rgs = new Segment(HL7Lib.Base.Segments.RGS);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        rgs.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 1, component 1 gets the ID "RGS-1.1".
                        rgs.Fields[i].Components[j].ID = rgs.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rgs;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RMI definition.
        /// </summary>
        private Segment ParseRMI(List<List<String>> HL7Segment) //Risk Management Incident segment
        {
            Segment rmi = new Segment(HL7Lib.Base.Segments.RMI);
            // i is the field number, with field 0 being the name.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // "A\S\B" is stored as "A^B" in a single component.
                        rmi.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        rmi.Fields[i].Components[j].ID = rmi.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rmi;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the ROL definition.
        /// </summary>
        private Segment ParseROL(List<List<String>> HL7Segment) //Role Segment
        {
            // A new ROL segment is made for each line.
            Segment rol = new Segment(HL7Lib.Base.Segments.ROL);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        rol.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 4, component 3 gets the ID "ROL-4.3".
                        rol.Fields[i].Components[j].ID = rol.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rol;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RQ1 definition.
        /// </summary>
        private Segment ParseRQ1(List<List<String>> HL7Segment) //Requisition Detail-1
        {
            Segment rq1 = new Segment(HL7Lib.Base.Segments.RQ1);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // A field without '^' has a single component, j = 0.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // An unknown sequence body such as "\X\" keeps only its letter, "X".
                        rq1.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        rq1.Fields[i].Components[j].ID = rq1.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rq1;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RQD definition.
        /// </summary>
        private Segment ParseRQD(List<List<String>> HL7Segment) //Requisition Detail
        {
            // A new RQD segment is made for each RQD line.
            Segment rqd = new Segment(HL7Lib.Base.Segments.RQD);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        rqd.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 1 gets the ID "RQD-2.1".
                        rqd.Fields[i].Components[j].ID = rqd.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rqd;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RXA definition.
        /// </summary>
        private Segment ParseRXA(List<List<String>> HL7Segment) //Pharmacy Administration
        {
            Segment rxa = new Segment(HL7Lib.Base.Segments.RXA);
            // Loop passes follow the line's fields, not the definition's.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // The repeat separator is not split, so "A~B" stays one value.
                        rxa.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        rxa.Fields[i].Components[j].ID = rxa.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rxa;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RXC definition.
        /// </summary>
        private Segment ParseRXC(List<List<String>> HL7Segment) //Pharmacy Component
        {
            // A new RXC segment is made for each line.
            Segment rxc = new Segment(HL7Lib.Base.Segments.RXC);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        rxc.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 2 gets the ID "RXC-2.2".
                        rxc.Fields[i].Components[j].ID = rxc.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rxc;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RXD definition.
        /// </summary>
        private Segment ParseRXD(List<List<String>> HL7Segment) //Pharmacy Dispense
        {
            Segment rxd = new Segment(HL7Lib.Base.Segments.RXD);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Components are written in order from j = 0.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Decoding uses the separators from the latest header line.
                        rxd.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        rxd.Fields[i].Components[j].ID = rxd.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rxd;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RXE definition.
        /// </summary>
        private Segment ParseRXE(List<List<String>> HL7Segment) //Pharmacy Encoded Order
        {
            // A new RXE segment is made for each RXE line.
            Segment rxe = new Segment(HL7Lib.Base.Segments.RXE);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        rxe.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 1 gets the ID "RXE-3.1".
                        rxe.Fields[i].Components[j].ID = rxe.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rxe;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RXG definition.
        /// </summary>
        private Segment ParseRXG(List<List<String>> HL7Segment) //Pharmacy Dose
        {
            Segment rxg = new Segment(HL7Lib.Base.Segments.RXG);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Empty components between '^' characters keep their index.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // "\T\" becomes '&' with the default settings.
                        rxg.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        rxg.Fields[i].Components[j].ID = rxg.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rxg;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RXO definition.
        /// </summary>
        private Segment ParseRXO(List<List<String>> HL7Segment) //Pharmacy Prescription Order
        {
            // A new RXO segment is made for each line.
            Segment rxo = new Segment(HL7Lib.Base.Segments.RXO);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        rxo.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 1, component 2 gets the ID "RXO-1.2".
                        rxo.Fields[i].Components[j].ID = rxo.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rxo;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the RXR definition.
        /// </summary>
        private Segment ParseRXR(List<List<String>> HL7Segment) //Pharmacy Route
        {
            Segment rxr = new Segment(HL7Lib.Base.Segments.RXR);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // j runs to the component count of field i.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value with no escape sequence is stored as it is.
                        rxr.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        rxr.Fields[i].Components[j].ID = rxr.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return rxr;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the SAC definition.
        /// </summary>
        private Segment ParseSAC(List<List<String>> HL7Segment) //Specimen Container Detail
        {
            // A new SAC segment is made for each SAC line.
            Segment sac = new Segment(HL7Lib.Base.Segments.SAC);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        sac.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 1 gets the ID "SAC-3.1".
                        sac.Fields[i].Components[j].ID = sac.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return sac;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the SCH definition.
        /// </summary>
        private Segment ParseSCH(List<List<String>> HL7Segment) //Scheduling Activity Information
        {
            Segment sch = new Segment(HL7Lib.Base.Segments.SCH);
            // Each field index in the line is tried, up to the last one.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Two closed sequences in a row decode in turn, so "\S\\S\" gives "^^".
                        sch.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        sch.Fields[i].Components[j].ID = sch.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return sch;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the SFT definition.
        /// </summary>
        private Segment ParseSFT(List<List<String>> HL7Segment) //Software Segment
        {
            // A new SFT segment is made for each line.
            Segment sft = new Segment(HL7Lib.Base.Segments.SFT);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        sft.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 1 gets the ID "SFT-2.1".
                        sft.Fields[i].Components[j].ID = sft.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return sft;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the SID definition.
        /// </summary>
        private Segment ParseSID(List<List<String>> HL7Segment) //Substance Identifier Segment
        {
            Segment sid = new Segment(HL7Lib.Base.Segments.SID);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // j starts again at 0 for each field.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A lone trailing escape character is dropped, so "A\" gives "A".
                        sid.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        sid.Fields[i].Components[j].ID = sid.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return sid;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the SPM definition.
        /// </summary>
        private Segment ParseSPM(List<List<String>> HL7Segment) //Specimen
        {
            // A new SPM segment is made for each SPM line.
            Segment spm = new Segment(HL7Lib.Base.Segments.SPM);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        spm.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 4, component 1 gets the ID "SPM-4.1".
                        spm.Fields[i].Components[j].ID = spm.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return spm;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the SPR definition.
        /// </summary>
        private Segment ParseSPR(List<List<String>> HL7Segment) //Stored procedure request definition
        {
            Segment spr = new Segment(HL7Lib.Base.Segments.SPR);
            // The loop counts fields from the line, empty ones included.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // "\F\" decodes to the current field separator.
                        spr.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        spr.Fields[i].Components[j].ID = spr.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return spr;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the STF definition.
        /// </summary>
        private Segment ParseSTF(List<List<String>> HL7Segment) //Staff Identification Segment
        {
            // A new STF segment is made for each line.
            Segment stf = new Segment(HL7Lib.Base.Segments.STF);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        stf.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 2 gets the ID "STF-3.2".
                        stf.Fields[i].Components[j].ID = stf.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return stf;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the TCC definition.
        /// </summary>
        private Segment ParseTCC(List<List<String>> HL7Segment) //Test Code Configuration Segment
        {
            Segment tcc = new Segment(HL7Lib.Base.Segments.TCC);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // A component past the definition's end throws and is caught.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // A value "A&B" keeps its raw '&' and is not split.
                        tcc.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        tcc.Fields[i].Components[j].ID = tcc.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return tcc;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the TCD definition.
        /// </summary>
        private Segment ParseTCD(List<List<String>> HL7Segment) //Test Code Detail Segment
        {
            // A new TCD segment is made for each TCD line.
            Segment tcd = new Segment(HL7Lib.Base.Segments.TCD);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        tcd.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 1 gets the ID "TCD-2.1".
                        tcd.Fields[i].Components[j].ID = tcd.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return tcd;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the TQ1 definition.
        /// </summary>
        private Segment ParseTQ1(List<List<String>> HL7Segment) //Timing/Quantity
        {
            Segment tq = new Segment(HL7Lib.Base.Segments.TQ1);
            // Trailing empty fields in the line still give loop passes.
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // "\R\" decodes to the repeat separator, '~' by default.
                        tq.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        tq.Fields[i].Components[j].ID = tq.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return tq;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the TQ2 definition.
        /// </summary>
        private Segment ParseTQ2(List<List<String>> HL7Segment) //Timing/Quantity Relationship
        {
            // A new TQ2 segment is made for each line.
            Segment tq2 = new Segment(HL7Lib.Base.Segments.TQ2);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        tq2.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 4, component 1 gets the ID "TQ2-4.1".
                        tq2.Fields[i].Components[j].ID = tq2.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return tq2;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the TXA definition.
        /// </summary>
        private Segment ParseTXA(List<List<String>> HL7Segment) //Transcription Document Header Segment
        {
            Segment txa = new Segment(HL7Lib.Base.Segments.TXA);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Components are visited in input order.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Case and spacing in the value are kept through Unescape.
                        txa.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        txa.Fields[i].Components[j].ID = txa.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return txa;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the UB1 definition.
        /// </summary>
        private Segment ParseUB1(List<List<String>> HL7Segment) //UB82 leftover data
        {
            // A new UB1 segment is made for each UB1 line.
            Segment ub1 = new Segment(HL7Lib.Base.Segments.UB1);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        ub1.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 1 gets the ID "UB1-2.1".
                        ub1.Fields[i].Components[j].ID = ub1.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ub1;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the UB2 definition.
        /// </summary>
        private Segment ParseUB2(List<List<String>> HL7Segment) //UB92 Data
        {
            Segment ub2 = new Segment(HL7Lib.Base.Segments.UB2);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // j covers each '^'-separated part of field i.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // "\S\" in a value decodes to the current component separator.
                        ub2.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        ub2.Fields[i].Components[j].ID = ub2.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return ub2;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the URD definition.
        /// </summary>
        private Segment ParseURD(List<List<String>> HL7Segment) //Results/update definition
        {
            // A new URD segment is made for each line.
            Segment urd = new Segment(HL7Lib.Base.Segments.URD);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        urd.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 3, component 1 gets the ID "URD-3.1".
                        urd.Fields[i].Components[j].ID = urd.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return urd;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the URS definition.
        /// </summary>
        private Segment ParseURS(List<List<String>> HL7Segment) //Results/update segment
        {
            Segment urs = new Segment(HL7Lib.Base.Segments.URS);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                // Each component failure is caught without stopping the loop.
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // An empty value is stored as "".
                        urs.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        urs.Fields[i].Components[j].ID = urs.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return urs;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the VAR definition.
        /// </summary>
        private Segment ParseVAR(List<List<String>> HL7Segment) //Variance Segment
        {
            // var is a contextual keyword in C#, so it is allowed as a variable name here.
            Segment var = new Segment(HL7Lib.Base.Segments.VAR);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        // Decoding follows the same five sequences as every other Parse method.
                        var.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 2, component 1 gets the ID "VAR-2.1".
                        var.Fields[i].Components[j].ID = var.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            return var;
        }

        /// <summary>
        /// Same mapping as ParseABS, using the VTQ definition.
        /// </summary>
        private Segment ParseVTQ(List<List<String>> HL7Segment) //Virtual table query request
        {
            // A new VTQ segment is made for each VTQ line.
            Segment vtq = new Segment(HL7Lib.Base.Segments.VTQ);
            for (int i = 0; i < HL7Segment.Count; i++)
            {
                for (int j = 0; j < HL7Segment[i].Count; j++)
                {
                    try
                    {
                        vtq.Fields[i].Components[j].Value = Unescape(HL7Segment[i][j]);
                        // Field 5, component 2 gets the ID "VTQ-5.2".
                        vtq.Fields[i].Components[j].ID = vtq.Name + "-" + i + "." + (j + 1);
                    }
                    catch (ArgumentOutOfRangeException) { }
                    catch (IndexOutOfRangeException) { }
                }
            }
            // Like every other Parse method, this returns to SetSegment, which appends the Segment
            // to Segments.
            return vtq;
        }
    }
}
