/*
 * Turns parser-style callbacks back into lines of an ASC log. Each overridden Handle* method packs
 * its own name and its arguments into two parallel arrays, one of types and one of values, and
 * passes them to Handle. Handle looks up the rules that the constructor grouped by method
 * signature from ASCRules.Rules. It picks one using the shared ParsingContext's version and number
 * format, then renders that rule's symbols into one space-separated line on the StreamWriter.
 * Constant symbols write fixed text, and variable symbols consume the values in order, formatted
 * through CreateSymbolString with a private en-us culture.
 */
using System.Linq;
using System;
using System.Reflection;
using System.IO;
using System.Globalization;
using System.Collections.Generic;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.ParserTypes;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.Parser
{
    /// <summary>
    /// Every callback returns true, whether or not a rule matched. Output goes only to sw, which
    /// this class never flushes or disposes, so the caller that supplied it must do both.
    /// </summary>
    public class ASCWriter : ASCHandler
    {
        /// <summary>
        /// Destination of the output; each Handle call writes exactly one line here, even when no
        /// rule was found.
        /// </summary>
        private readonly StreamWriter sw;
        /// <summary>
        /// Held by reference and read again on every Handle call, so changing CurrentVersion or
        /// Format between calls changes the rule chosen for the next line.
        /// </summary>
        private readonly ParsingContext context;
        /// <summary>
        /// Several rules can share one signature and differ only in version range or number format.
        /// Each list keeps the order of ASCRules.Rules, and that order matters because Handle takes
        /// the last matching rule.
        /// </summary>
        private readonly IDictionary<MethodSignature, List<Rule>> signatureRulesMapping = new Dictionary<MethodSignature, List<Rule>>();
        /// <summary>
        /// A writable instance created with the constructor, so the designator changes made in the
        /// constructor stay local to this writer. It also fixes '.' as the decimal separator and
        /// English day and month names regardless of the machine's culture.
        /// </summary>
        private CultureInfo formatProvider = new CultureInfo("en-us");


        /// <summary>
        /// Builds the signature-to-rules map once; the map is read-only afterwards, so rules added
        /// to ASCRules.Rules later are not seen by this instance.
        /// </summary>
        public ASCWriter(StreamWriter sw, ParsingContext context)
        {
            this.sw = sw;
            this.context = context;
            foreach (var rule in ASCRules.Rules)
            {
                // The key comes from the rule itself; Handle must later build an equal
                // MethodSignature from a method name and its types for the lookup to hit.
                var methodSignature = ParserCommons.CreateMethodSignature(rule);
                // A rule with a signature already seen is appended to that list rather than
                // replacing it, so all variants stay available.
                if (signatureRulesMapping.ContainsKey(methodSignature))
                {
                    signatureRulesMapping[methodSignature].Add(rule);
                }
                else
                {
                    signatureRulesMapping[ParserCommons.CreateMethodSignature(rule)] = new List<Rule> { rule };
                }
            }

            //Workaround : There are some issues with the american style dates. 
            //For some reason the format switches from AM/PM to a/p 
            //but parses as am/pm
            formatProvider.DateTimeFormat.AMDesignator = "am";
            // These values are what the "tt" specifier in the DateTime branch of
            // CreateSymbolString writes, so 15:04:05 comes out as "03:04:05 pm".
            formatProvider.DateTimeFormat.PMDesignator = "pm";
        }


        /// <summary>
        /// The checks run in a fixed order: null first, then an explicit format string, then the
        /// value's type. A null value yields an empty string, and Handle drops empty strings, so a
        /// null argument leaves no token at all rather than an empty gap.
        /// </summary>
        private string CreateSymbolString(object value, Type t, String formatString)
        {
            if (value == null) return string.Empty;
            // An explicit format overrides every type-specific branch below, including enums and
            // DateTime; for example a format of "{0:X}" turns the uint 255 into "FF".
            if (formatString != null) { return string.Format(formatProvider, formatString, value); }
            else if (t == typeof(double)) { return string.Format(formatProvider, "{0:0.0000000}", value); }
            else if (t.IsEnum)
            {
                // The value must be a single named member of the enum; a value with no name here
                // gives no field for the lookup on the next line, which then fails.
                var x = Enum.GetName(t, value);
                // At most one WriteAttribute per enum member is allowed, because SingleOrDefault
                // throws on two.
                var writeAttribute = t.GetField(x).GetCustomAttributes(false).OfType<WriteAttribute>().SingleOrDefault();

                // Without a WriteAttribute the member's own name is written.
                if (writeAttribute is null) return value.ToString();

                // The attribute's Token is the exact text written for this member.
                return writeAttribute.Token;
            }
            else if (t == typeof(string)) { return value.ToString(); }
            else if (t == typeof(uint)) { return ((uint)value).ToString(formatProvider); }
            else if (t == typeof(ulong)) { return ((ulong)value).ToString(formatProvider); }
            else if (t == typeof(byte)) { return ((byte)value).ToString(formatProvider); }
            else if (t == typeof(Version)) { return value.ToString(); }
            else if (t == typeof(DateTime)) 
            { 
                DateTime date = ((DateTime)value);
                // Writes the abbreviated day name, abbreviated month, day without a leading zero,
                // a 12-hour time, the lowercase am/pm set in the constructor and a four-digit
                // year.
                return date.ToString("ddd MMM d hh:mm:ss tt yyyy", formatProvider); 
            }
            else return value.ToString();
        }


        /// <summary>
        /// The values array must follow the same order as the types array and as the variable
        /// symbols of the matching rule, since values are consumed purely by position. Always
        /// returns true; when no rule is found it still writes an empty line.
        /// </summary>
        private bool Handle(string name, System.Type[] types, object[] values)
        {
            List<string> strs = new List<string>();
            // Overloads that share a name, such as the three HandleMessage variants, are told
            // apart only by this types array.
            MethodSignature methodSignature = new MethodSignature(types, name);
            if (signatureRulesMapping.ContainsKey(methodSignature))
            {
                Rule rule;
                // Rule choice runs in two steps. If any rule's version range covers the current
                // version, the choice is restricted to such rules; otherwise the rule with the
                // newest range start is used.
                if (signatureRulesMapping[methodSignature].Any(r => r.VersionRange.Contains(context.CurrentVersion)))
                {
                    // The last rule in list order wins among those that cover the version and have
                    // either the original format or the context's format. For example, with
                    // version 8.1 and hex, and rules listed as A (covering 8.1, original) then B
                    // (covering 8.1, hex), B is used. Last throws when rules cover the version but
                    // none fits the format.
                    rule = signatureRulesMapping[methodSignature]
                        .Last(r => r.VersionRange.Contains(context.CurrentVersion) && (r.Format == NumberFormat.original || r.Format == context.Format));
                }
                else
                {
                    // Used when no range covers the version. For example, with version 6.0 and
                    // rules starting at 7.0 and 8.0, the 8.0 rule is tried first if its format
                    // fits. First throws when no rule fits the format at all.
                    rule = signatureRulesMapping[methodSignature]
                        .OrderByDescending(r => r.VersionRange.Since)
                        .Where(r => r.Format == NumberFormat.original || r.Format == context.Format).First();
                }

                // k indexes values and advances only for variable symbols, so constant symbols
                // never consume an argument.
                int k = 0;
                foreach (var symbol in rule.SymbolList)
                {
                    if (symbol.Constant)
                    {
                        // For a constant symbol, WriteFormat holds the literal text to write
                        // rather than a format pattern.
                        strs.Add(symbol.WriteFormat);
                    }
                    else
                    {
                        // Each array element is formatted with the element type and the same
                        // WriteFormat, and the results are joined by single spaces. For example,
                        // byte[] {1, 255} gives "1 255" with no format, and "01 FF" with "{0:X2}".
                        if (symbol.Type.IsArray)
                        {
                            Array arr = (Array)values[k];
                            // A null array adds nothing, but k still advances below, so later
                            // values stay aligned with their symbols.
                            if (arr != null)
                            {
                            var arrcStr = (from element in arr.Cast<object>() 
                                           select CreateSymbolString(element, symbol.Type.GetElementType(), symbol.WriteFormat)).ToList();
                            strs.Add(string.Join(" ", arrcStr));
                            }
                        }
                        else
                            strs.Add(CreateSymbolString(values[k], symbol.Type, symbol.WriteFormat));
                        // Advances after both array and scalar symbols, keeping values in step
                        // with the rule's variable symbols.
                        ++k;
                    }
                }
            }
            else
            {
                // Nothing is added to strs in this case, so the line written below is empty.
                Console.WriteLine("no matching rule found for method: " + name);
            }

            // Empty tokens are filtered out before joining, so null values or empty renderings
            // never produce double spaces. For example, {"1.0000000", "CAN1", ""} becomes
            // "1.0000000 CAN1".
            sw.WriteLine(string.Join(" ", strs.Where(t => !string.IsNullOrEmpty(t))));

            // The result does not reflect whether a rule was found or what was written.
            return true;
        }

        public override bool HandleMessage(double time, string channel, uint id, Direction direction, byte dlc, byte[] data, MessageFlags messageFlags)
        {
            // The type list must repeat the parameter types in parameter order, because both the
            // rule lookup and the positional use of the values depend on it.
            return Handle("HandleMessage", new Type[] { typeof(double), typeof(string), typeof(uint), typeof(Direction), typeof(byte), typeof(byte[]), typeof(MessageFlags) }, new object[] { time, channel, id, direction, dlc, data, messageFlags });
        }

        public override bool HandleMessage(double time, string channel, uint id, Direction direction, byte dlc, byte[] data, uint messageDuration, uint messageLength, MessageFlags messageFlags)
        {
            return Handle("HandleMessage", new Type[] { typeof(double), typeof(string), typeof(uint), typeof(Direction), typeof(byte), typeof(byte[]), typeof(uint), typeof(uint), typeof(MessageFlags) }, new object[] { time, channel, id, direction, dlc, data, messageDuration, messageLength, messageFlags });
        }

        public override bool HandleMessage(double time, string channel, uint id, Direction direction, byte dlc, byte[] data, uint messageDuration, uint messageLength, ulong idNum, MessageFlags messageFlags)
        {
            return Handle("HandleMessage", new Type[] { typeof(double), typeof(string), typeof(uint), typeof(Direction), typeof(byte), typeof(byte[]), typeof(uint), typeof(uint), typeof(ulong), typeof(MessageFlags) }, new object[] { time, channel, id, direction, dlc, data, messageDuration, messageLength, idNum, messageFlags });
        }

        public override bool HandleExtendedMessage(double time, string channel, uint extendedId, Direction direction, byte dlc, byte[] data, MessageFlags messageFlags)
        {
            // Uses the same types as the first HandleMessage overload but a different name, so it
            // matches a separate set of rules.
            return Handle("HandleExtendedMessage", new Type[] { typeof(double), typeof(string), typeof(uint), typeof(Direction), typeof(byte), typeof(byte[]), typeof(MessageFlags) }, new object[] { time, channel, extendedId, direction, dlc, data, messageFlags });
        }

        public override bool HandleExtendedMessage(double time, string channel, uint extendedId, Direction direction, byte dlc, byte[] data, uint messageDuration, uint messageLength, MessageFlags messageFlags)
        {
            return Handle("HandleExtendedMessage", new Type[] { typeof(double), typeof(string), typeof(uint), typeof(Direction), typeof(byte), typeof(byte[]), typeof(uint), typeof(uint), typeof(MessageFlags) }, new object[] { time, channel, extendedId, direction, dlc, data, messageDuration, messageLength, messageFlags });
        }

        public override bool HandleExtendedMessage(double time, string channel, uint extendedId, Direction direction, byte dlc, byte[] data, uint messageDuration, uint messageLength, ulong extendedIdNum, MessageFlags messageFlags)
        {
            return Handle("HandleExtendedMessage", new Type[] { typeof(double), typeof(string), typeof(uint), typeof(Direction), typeof(byte), typeof(byte[]), typeof(uint), typeof(uint), typeof(ulong), typeof(MessageFlags) }, new object[] { time, channel, extendedId, direction, dlc, data, messageDuration, messageLength, extendedIdNum, messageFlags });
        }

        public override bool HandleRemoteFrame(double time, string channel, uint id, Direction direction)
        {
            return Handle("HandleRemoteFrame", new Type[] { typeof(double), typeof(string), typeof(uint), typeof(Direction) }, new object[] { time, channel, id, direction });
        }

        public override bool HandleRemoteFrame(double time, string channel, uint id, Direction direction, uint messageDuration, uint messageLength, ulong extendedIdNum)
        {
            return Handle("HandleRemoteFrame", new Type[] { typeof(double), typeof(string), typeof(uint), typeof(Direction), typeof(uint), typeof(uint), typeof(ulong) }, new object[] { time, channel, id, direction, messageDuration, messageLength, extendedIdNum });
        }

        public override bool HandleRemoteFrame(double time, string channel, uint id, Direction direction, byte dlc, uint messageDuration, uint messageLength, ulong extendedIdNum)
        {
            // Differs from the previous overload only by the byte dlc after direction, which makes
            // it a distinct signature.
            return Handle("HandleRemoteFrame", new Type[] { typeof(double), typeof(string), typeof(uint), typeof(Direction), typeof(byte), typeof(uint), typeof(uint), typeof(ulong) }, new object[] { time, channel, id, direction, dlc, messageDuration, messageLength, extendedIdNum });
        }

        public override bool HandleErrorFrame(double time, string channel)
        {
            return Handle("HandleErrorFrame", new Type[] { typeof(double), typeof(string) }, new object[] { time, channel });
        }

        public override bool HandleErrorFrame(double time, string channel, uint ecc)
        {
            return Handle("HandleErrorFrame", new Type[] { typeof(double), typeof(string), typeof(uint) }, new object[] { time, channel, ecc });
        }

        public override bool HandleErrorFrameWCANCore(double time, string channel, ulong flags, ulong codeExt, ulong code, uint id, byte dlc, ulong position, ulong length)
        {
            return Handle("HandleErrorFrameWCANCore", new Type[] { typeof(double), typeof(string), typeof(ulong), typeof(ulong), typeof(ulong), typeof(uint), typeof(byte), typeof(ulong), typeof(ulong) }, new object[] { time, channel, flags, codeExt, code, id, dlc, position, length });
        }

        public override bool HandleBusStatistics(double time, string channel, uint statNumber, uint statNumber2, uint statNumber3, uint statNumber4, uint statNumber5, uint statNumber6, double statPercent)
        {
            return Handle("HandleBusStatistics", new Type[] { typeof(double), typeof(string), typeof(uint), typeof(uint), typeof(uint), typeof(uint), typeof(uint), typeof(uint), typeof(double) }, new object[] { time, channel, statNumber, statNumber2, statNumber3, statNumber4, statNumber5, statNumber6, statPercent });
        }

        public override bool HandleError(double time, string channel, string error)
        {
            return Handle("HandleError", new Type[] { typeof(double), typeof(string), typeof(string) }, new object[] { time, channel, error });
        }

        public override bool HandleError(double time, string channel, string error, uint txErrorCount, uint rxErrorCount)
        {
            return Handle("HandleError", new Type[] { typeof(double), typeof(string), typeof(string), typeof(uint), typeof(uint) }, new object[] { time, channel, error, txErrorCount, rxErrorCount });
        }

        public override bool HandleOverloadFrame(double time, string channel)
        {
            return Handle("HandleOverloadFrame", new Type[] { typeof(double), typeof(string) }, new object[] { time, channel });
        }

        public override bool HandleResetEvent(double time, string channel)
        {
            return Handle("HandleResetEvent", new Type[] { typeof(double), typeof(string) }, new object[] { time, channel });
        }

        public override bool HandleBitTimingChangedEvent(double time, string channel, uint baudrateBps, uint baudrateTseg1, uint baudrateTseg2, uint baudratePrescaler)
        {
            return Handle("HandleBitTimingChangedEvent", new Type[] { typeof(double), typeof(string), typeof(uint), typeof(uint), typeof(uint), typeof(uint) }, new object[] { time, channel, baudrateBps, baudrateTseg1, baudrateTseg2, baudratePrescaler });
        }

        public override bool HandleCanFDMessageEventExt_Pre_v8_0_SP3(double time, string channel, uint extendedId, Direction direction, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, MessageFlags messageFlags, uint messageDuration, uint messageLength, ulong extendedIdNum)
        {
            // The name string passed here is part of the lookup key and must match the rule's name
            // exactly, suffix included.
            return Handle("HandleCanFDMessageEventExt_Pre_v8_0_SP3", new Type[]{typeof(double),
                typeof(string),
                typeof(uint),
                typeof(Direction),
                typeof(byte),
                typeof(byte),
                typeof(byte),
                typeof(byte),
                typeof(byte[]),
                typeof(MessageFlags),
                typeof(uint),
                typeof(uint),
                typeof(ulong)}, new object[]{time,
                channel,
                extendedId,
                direction,
                bitRateSwitch,
                errorStateIndicator,
                dlc,
                dataLength,
                data,
                messageFlags,
                messageDuration,
                messageLength,
                extendedIdNum});
        }

        public override bool HandleCanFDMessageEvent_v8_1(double time, string channel, Direction direction, uint id, string symbolicName, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, uint messageDuration, uint messageLength, ulong flags2, ulong crc, uint bitTimingConfArb, uint bitTimingConfData)
        {
            // Here direction comes before id, unlike HandleMessage; the rule's variable symbols
            // must follow this order, because values are taken positionally.
            return Handle("HandleCanFDMessageEvent_v8_1", new Type[] {
                typeof(double),
                typeof(string),
                typeof(Direction),
                typeof(uint),
                typeof(string),
                typeof(byte),
                typeof(byte),
                typeof(byte),
                typeof(byte),
                typeof(byte[]),
                typeof(uint),
                typeof(uint),
                typeof(ulong),
                typeof(ulong),
                typeof(uint),
                typeof(uint)}, new object[]{
                time,
                channel,
                direction,
                id,
                symbolicName,
                bitRateSwitch,
                errorStateIndicator              ,
                dlc,
                dataLength,
                data,
                messageDuration,
                messageLength,
                flags2,
                crc,
                bitTimingConfArb,
                bitTimingConfData}); 
        }

        public override bool HandleCanFDMessageEvent_v8_5(double time, string channel, Direction direction, uint id, string symbolicName, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, uint messageDuration, uint messageLength, ulong flags2, ulong crc, uint bitTimingConfArb, uint bitTimingConfData, uint bitTimingConfExtArb, uint bitTimingConfExtData)
        {
            return Handle("HandleCanFDMessageEvent_v8_5", new Type[] {
                typeof(double),
                typeof(string),
                typeof(Direction),
                typeof(uint),
                typeof(string),
                typeof(byte),
                typeof(byte),
                typeof(byte),
                typeof(byte),
                typeof(byte[]),
                typeof(uint),
                typeof(uint),
                typeof(ulong),
                typeof(ulong),
                typeof(uint),
                typeof(uint),
                typeof(uint),
                typeof(uint)}, new object[]{
                time,
                channel,
                direction,
                id,
                symbolicName,
                bitRateSwitch,
                errorStateIndicator,
                dlc,
                dataLength,
                data           ,
                messageDuration,
                messageLength,
                flags2,
                crc,
                bitTimingConfArb,
                bitTimingConfData,
                bitTimingConfExtArb,
                bitTimingConfExtData}); 
        }

        public override bool HandleCanFDMessageEventExt_v8_1(double time, string channel, Direction direction, uint extendedId, string symbolicName, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, uint messageDuration, uint messageLength, ulong flags2, ulong crc, uint bitTimingConfArb, uint bitTimingConfData)
        {
            return Handle("HandleCanFDMessageEventExt_v8_1", new Type[] {
                typeof(double),
                typeof(string),
                typeof(Direction),
                typeof(uint),
                typeof(string),
                typeof(byte),
                typeof(byte),
                typeof(byte),
                typeof(byte),
                typeof(byte[]),
                typeof(uint),
                typeof(uint),
                typeof(ulong),
                typeof(ulong),
                typeof(uint),
                typeof(uint)}, new object[]{
                time,
                channel,
                direction,
                extendedId,
                symbolicName,
                bitRateSwitch,
                errorStateIndicator,
                dlc,
                dataLength,
                data,
                        messageDuration,
                        messageLength,
                flags2,
                crc,
                bitTimingConfArb,
                bitTimingConfData}); 
        }

        public override bool HandleCanFDMessageEventExt_v8_5(double time, string channel, Direction direction, uint extendedId, string symbolicName, byte bitRateSwitch, byte errorStateIndicator, byte dlc, byte dataLength, byte[] data, uint messageDuration, uint messageLength, ulong flags2, ulong crc, uint bitTimingConfArb, uint bitTimingConfData, uint bitTimingConfExtArb, uint bitTimingConfExtData)
        {
            return Handle("HandleCanFDMessageEventExt_v8_5", new Type[] {
                typeof(double),
                typeof(string),
                typeof(Direction),
                typeof(uint),
                typeof(string),
                typeof(byte),
                typeof(byte),
                typeof(byte),
                typeof(byte),
                typeof(byte[]),
                typeof(uint),
                typeof(uint),
                typeof(ulong),
                typeof(ulong),
                typeof(uint),
                typeof(uint),
                typeof(uint),
                typeof(uint)}, new object[]{
                time,
                channel,
                direction,
                extendedId,
                symbolicName,
                bitRateSwitch,
                errorStateIndicator,
                dlc,
                dataLength,
                data,
                messageDuration,
                messageLength,
                flags2,
                crc,
                bitTimingConfArb,
                bitTimingConfData,
                bitTimingConfExtArb,
                bitTimingConfExtData}); 
        }


        public override bool HandleCanFDErrorFrame(double time, string channel, Direction direction, string rest)
        {
            // rest is written verbatim through the string branch, unless the rule supplies a
            // WriteFormat.
            return Handle("HandleCanFDErrorFrame", new Type[] {
                typeof(double),
                typeof(string),
                typeof(Direction),
                typeof(string)}, new object[]{
                time,
                    channel,
                direction,
                rest
            });
        }

        public override bool HandleCanFDBitTimingChangedEvent(double time, string channel, uint baudrateArbBps, uint baudrateArbTseg1, uint baudrateArbTseg2, uint baudrateArbPrescaler, uint baudrateDataBps, uint baudrateDataTseg1, uint baudrateDataTseg2, uint baudrateDataPrescaler)
        {
            return Handle("HandleCanFDBitTimingChangedEvent", new Type[] {
                typeof(double),
                typeof(string),
                typeof(uint),
                typeof(uint),
                typeof(uint),
                typeof(uint),
                typeof(uint),
                typeof(uint),
                typeof(uint),
                typeof(uint)}, new object[]{
                time,
                channel,
                baudrateArbBps,
                baudrateArbTseg1,
                baudrateArbTseg2,
                baudrateArbPrescaler,
                baudrateDataBps,
                baudrateDataTseg1,
                baudrateDataTseg2,
                baudrateDataPrescaler}); 
        }

        public override bool HandleHeader1(DateTime dateTime)
        {
            // The DateTime is rendered with the fixed day/month/12-hour pattern in
            // CreateSymbolString, unless the rule's symbol carries its own format.
            return Handle("HandleHeader1", new Type[] { typeof(DateTime) }, new object[] { dateTime });
        }

        public override bool HandleHeader2(NumberFormat numberFormat)
        {
            // NumberFormat is an enum, so it is written as its WriteAttribute token or, without
            // one, as its member name.
            return Handle("HandleHeader2", new Type[] { typeof(NumberFormat) }, new object[] { numberFormat });
        }

        public override bool HandleHeader3Events()
        {
            // With no types, the signature is the name alone, and the line consists only of the
            // rule's constant symbols.
            return Handle("HandleHeader3Events", new Type[] { }, new object[] { });
        }

        public override bool HandleHeader3NoEvents()
        {
            return Handle("HandleHeader3NoEvents", new Type[] { }, new object[] { });
        }

        public override bool HandleBeginTrigger(DateTime dateTime)
        {
            return Handle("HandleBeginTrigger", new Type[] { typeof(DateTime) }, new object[] { dateTime });
        }

        public override bool HandleEndTrigger()
        {
            return Handle("HandleEndTrigger", new Type[] { }, new object[] { });
        }

        public override bool HandleVersion(Version version)
        {
            // Version goes through ToString, so new Version(8, 1) writes as "8.1".
            return Handle("HandleVersion", new Type[] { typeof(Version) }, new object[] { version });
        }

        public override bool HandleComment(string comment)
        {
            return Handle("HandleComment", new Type[] { typeof(string) }, new object[] { comment });
        }

        public override bool HandleBusStatusFrame(double time, string busStatusChannel, uint busState, uint txErrorCount, uint rxErrorCount)
        {
            return Handle("HandleBusStatusFrame", new Type[] { typeof(double), typeof(string), typeof(uint), typeof(uint), typeof(uint) }, new object[] { time, busStatusChannel, busState, txErrorCount, rxErrorCount });
        }

        public override bool HandleBusStatusFrameTorneTecLegacy(double time, string channel, uint rxErrorCount, uint txErrorCount, uint busState, double busload)
        {
            // The rx error count comes before tx here, the reverse of HandleBusStatusFrame; the
            // matching rule must expect this order.
            return Handle("HandleBusStatusFrameTorneTecLegacy", new Type[] { typeof(double), typeof(string), typeof(uint), typeof(uint), typeof(uint), typeof(double) }, new object[] { time, channel, rxErrorCount, txErrorCount, busState, busload });
        }

        public override bool HandleBusStatisticFrame(string BusStatisticFrame)
        {
            // The whole statistics line arrives as one string and is written as a single token.
            return Handle("HandleBusStatisticFrame", new Type[] { typeof(string) }, new object[] { BusStatisticFrame });
        }
    }
}
