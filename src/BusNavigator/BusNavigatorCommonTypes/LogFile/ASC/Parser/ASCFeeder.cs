using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.ParserTypes;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Text.RegularExpressions;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.Parser {
	/// <summary>
	/// This class matches trace lines against a tree built from ASCRules, converts the captured
	/// tokens, and calls the matching ASCHandler method through reflection. Header rules set the
	/// version and number format. Later rules are then filtered by those values.
	/// </summary>
	public class ASCFeeder {

		/// <summary>
		/// Invariant culture corresponds to english culture. Except from setting days of week and months
		/// coresponding to german culture.
		/// </summary>
		private static readonly CultureInfo EnglishCulture = new CultureInfo("en-US");
		/// <summary>
		/// This culture is only for the older German day and month names in header dates.
		/// </summary>
		private static readonly CultureInfo GermanCulture = new CultureInfo("de-DE");

		private ASCHandler handler;

		/// <summary>
		/// Each rule maps to the handler method whose name and parameter types match the rule.
		/// GetMethod returns null if no such overload exists.
		/// </summary>
		private readonly IDictionary<Rule, MethodInfo> ruleMethodInfoMapping;

		private IEnumerable<Rule> filteredRules;

		private ParsingContext parsingContext;

		private bool firstLine;

		public ASCHandler Handler {
			get { return handler; }
			set { handler = value; }
		}

		/// <summary>
		/// This caches compiled regexes by pattern text. It is not thread safe, so one feeder must
		/// not parse on several threads.
		/// </summary>
		private readonly IDictionary<string, Regex> regexes = new Dictionary<string, Regex>();

		private SymbolNode rootNode;

		/// <summary>
		/// Reflection lookup is done once per rule here, not once per line.
		/// </summary>
		public ASCFeeder(ASCHandler handler) {
			this.handler = handler;
			ruleMethodInfoMapping = new Dictionary<Rule, MethodInfo>();
			foreach (var r in ASCRules.Rules) {
				string name = ParserCommons.CreateMethodeName(r.Name);
				var parameters = ParserCommons.GetParameterSymbols(r).Select(s => s.Type);
				var method = typeof(ASCHandler).GetMethod(name, parameters.ToArray());
				ruleMethodInfoMapping[r] = method;
			}
		}

		/// <summary>
		/// Parses a string into another type.
		/// </summary>
		/// <param name="value">the value of the string which shall be parsed.</param>
		/// <param name="t">the target type of the parsing.</param>
		/// <param name="styles">the numberstyles of the number string.</param>
		/// <returns>the converted object.</returns>
		private object Parse(string value, Type t, NumberStyles styles) {
			//needed to correctly parse value in case of different system setting.
			//Italy:
			//	NumberDecimalSeparator equals ','  
			//	NumberGroupSeparator equals '.'
			//Base file:
			//  value is uint containing a double value e.g. 1222333 for 12.22333
			if (t == typeof(double)) {
				// With no styles, double.Parse uses its default float styles. The en-US culture
				// keeps '.' as the decimal separator whatever the system locale.
				if (styles == NumberStyles.None) {
					return double.Parse(value, EnglishCulture);
				}
				else {
					// Float is always added so that a sign, a decimal point and an exponent are
					// still accepted along with the rule's own styles.
					return double.Parse(value, NumberStyles.Float | styles, EnglishCulture);
				}
			}
			if(t.IsEnum) {
				// Enum parsing is case sensitive. An unknown name throws.
				return Enum.Parse(t, value);
			}
			if(t == typeof(string)) {
				return value;
			}
			if (t == typeof(uint)) {
				return uint.Parse(value, styles);
			}
			if (t == typeof(ulong)) {
				return ulong.Parse(value, styles);
			}
			if (t == typeof(byte)) {
				return byte.Parse(value, styles);
			}
			if (t == typeof(Version)) {
				return Version.Parse(value);
			}
			if (t == typeof(DateTime)) {
				DateTime dt = DateTime.MinValue;
				//only for older ASC-Versions, since they were in german.
				//in english it looks like: Mon Jan 2 07:30:53.702 am 2012
				if (DateTime.TryParseExact(value, "ddd MMM d HH:mm:ss yyyy", GermanCulture, DateTimeStyles.None, out dt)) {
					// German is tried first, then English, then the English 12-hour form with
					// am/pm.
					return dt;
				}
				if (DateTime.TryParseExact(value, "ddd MMM d HH:mm:ss yyyy", EnglishCulture, DateTimeStyles.None, out dt)) {
					return dt;
				}
				//normalize the am/pm postfixes.
				var s = value.Replace("am", "AM").Replace("pm", "PM"); 
				// "tt" only matches upper case AM/PM, so the am/pm suffix is normalized to upper
				// case before this attempt.
				if (DateTime.TryParseExact(s, "ddd MMM d hh:mm:ss tt yyyy", EnglishCulture, DateTimeStyles.None, out dt)) { 
					return dt;
				}
				// If every format fails, DateTime.MinValue is returned instead of throwing.
				return dt;
			}
			return Convert.ChangeType(value, t);
		}

		/// <summary>
		/// This narrows the current rule set by the version and number format collected from the
		/// header. It also drops header rules and rebuilds the match tree from what is left.
		/// </summary>
		private void FilterRules(ParsingContext c) {
			filteredRules = filteredRules.Where(
					r => r.VersionRange.Contains(c.CurrentVersion)
					&& (r.Format == NumberFormat.NotSpecified || r.Format == c.Format)
					&& !r.IsHeader);
			rootNode = SymbolTreeBuilder.CreateTree(filteredRules);
		}

		private void HandleVersion(Version v) {
			parsingContext.CurrentVersion = v;
		}

		private void HandleFormat(NumberFormat nf) {
			parsingContext.Format = nf;
		}

		private object ParseArray(string value, Type t, NumberStyles styles) {
			Type elementType = t.GetElementType();
			// Each whitespace-separated token becomes one element. For example, "01 A2 FF" with
			// hex styles gives a 3-byte array.
			var tokens = value.Split(Constants.Whitespaces);
			int length = tokens.Count();
			Array array = Array.CreateInstance(elementType, length);
			int i = 0;
			foreach (var s in tokens) {
				array.SetValue(Parse(s, elementType, styles), i++);
			}
			return array;
		}

		private Regex GetCompiledRegex(string regexString) {
			if (!regexes.TryGetValue(regexString, out var regex)) {
				regex = regexes[regexString] = new Regex(regexString, RegexOptions.Compiled);
			}
			return regex;
		}

		/// <summary>
		/// This does a depth-first match along the symbol tree. Each node consumes its symbol from
		/// the front of the line and pushes the captured token. On backtracking the push is undone,
		/// so that the stack order equals the rule's parameter order.
		/// </summary>
		private Rule MatchLine2(string line, Stack<string> tokens, SymbolNode node) {
			if (node.Rule != null) {
				//avoid captures for the ending *?
				var regexString = @"^\s*(" + node.Symbol.Regex + @")\s*()$";
				var m = GetCompiledRegex(regexString).Match(line);
				if (m.Success) {
					if (!node.Symbol.Constant) {
						tokens.Push(m.Groups[node.Symbol.Match].Value);
					}
					return node.Rule;
				}
				else if (node.Symbol.Optional) {
					// An optional symbol that is absent still pushes an empty token, which keeps
					// the token positions aligned with the parameters.
					tokens.Push(string.Empty);
					return node.Rule;
				}
			}
			if (node.Children.Any()) {
				System.Console.WriteLine("rest:\t" + line);
				string rest = line;
				//only false, if it's the root node.
				var pushed = false;
				if(node.Symbol != null) {
					//Should this symbol (sequence of characters) only be matchted (since it's the end of the line)
					//or followed but some more whitespaces?
					//only split the string if it's the last match!
					var m = GetCompiledRegex(node.Symbol.Regex).Match(line);
					// A bare symbol regex has exactly one group. This branch is taken only when
					// that group matches the entire remaining line.
					if (m.Groups.Count == 1 && m.Groups[0].Value == line) {
						rest = string.Empty;
						tokens.Push(m.Groups[0].Value);
						pushed = true;
					}
					else {
						//The regex directly mateches a property (e. g. [0-9]+[.][0-9]+ for timestamp)
						//the split to the next token will be done by the children
						//To avoid capture groups of the children add the node string as group,
						//which is capatured by the regex.
						var regexString = @"^\s*(" + node.Symbol.Regex + @")\s+(.*)";
						m = GetCompiledRegex(regexString).Match(line);
						if (m.Success) {
							rest = m.Groups[m.Groups.Count - 1].Value;
							if (!node.Symbol.Constant) {
								tokens.Push(m.Groups[node.Symbol.Match].Value);
								pushed = true;
							}
						}
						else if (node.Symbol.Optional) {
							tokens.Push(string.Empty);
							pushed = true;
						}
						else {
							// A required symbol that does not match prunes the whole subtree.
							return null;
						}
					}
				}

				// Children are tried in order, and the first rule that matches wins. The order of
				// the tree therefore decides which of several ambiguous rules is used.
				foreach (var c in node.Children) {
					var rule = MatchLine2(rest, tokens, c);
					if (rule != null) {
						return rule;
					}
				}
				// The token is removed again when no child matched, so that a sibling branch
				// starts from a clean stack.
				if (pushed) {
					tokens.Pop();
				}
			}
			return null;
		}

		/// <summary>
		/// This must run before ParseLine. It resets the full rule set and sets firstLine so the
		/// next non-header line filters the rules again.
		/// </summary>
		public void Init() {
			filteredRules = ASCRules.Rules;
			rootNode = SymbolTreeBuilder.CreateTree(filteredRules);

			parsingContext = new ParsingContext();
			firstLine = true;
		}

		public bool ParseFile(IEnumerable<string> lines, bool parseValues = true) {
			Init();
			bool success = true;
			int i = 0;
			foreach (var line in lines) {
				// Every line is parsed even after a failure. The result is the AND of all handler
				// return values. A line with no match throws instead of returning false.
				success &= ParseLine(line, parseValues);
				i++;
			}
			System.Console.WriteLine("parsed " + i + " lines");
			return success;
		}

		public bool ParseLine(string line, bool parseValues = true) {
			Stack<string> tokens = new Stack<string>();
			var rule = MatchLine2(line, tokens, rootNode);
			// The stack yields the last token first. Reversing it restores the left-to-right
			// order, which is the parameter order.
			var t = tokens.Reverse();
			if (rule != null) {
				// The first non-header line triggers the filtering. Header lines must therefore
				// all come before any data line, or their version and format are ignored.
				if (!rule.IsHeader && firstLine) {
					//this means that all important file header information was parsed and
					//we can filter the rules accordingly
					FilterRules(parsingContext);
					firstLine = false;
				}
				var paramSymbols = ParserCommons.GetParameterSymbols(rule).ToArray();
				var tokenArray = t.ToArray();
				object[] parameters = new object[paramSymbols.Length];
				// Header values are always converted because they feed the version and format
				// context. When parseValues is false, data rules get an array of nulls.
				if (rule.IsHeader || parseValues) {
					for (int i = 0; i < paramSymbols.Length; i++) {
						// An empty token, as pushed for an absent optional symbol, is passed as
						// null.
						if (tokenArray[i].Equals(string.Empty)) {
							parameters[i] = null;
						}
						else if (paramSymbols[i].Type.IsArray) {
							parameters[i] = ParseArray(tokenArray[i], paramSymbols[i].Type, paramSymbols[i].Styles);
						}
						else {
							parameters[i] = Parse(tokenArray[i], paramSymbols[i].Type, paramSymbols[i].Styles);
						}
						if (paramSymbols[i].Flag != ContextFlag.None) {
							if (paramSymbols[i].Flag == ContextFlag.NumberFormat) {
								HandleFormat((NumberFormat)parameters[i]);
							}
							else if (paramSymbols[i].Flag == ContextFlag.Version) {
								HandleVersion((Version)parameters[i]);
							}
						}

					}
				}

				var methodDefinition = ruleMethodInfoMapping[rule];
				//check that the correct method of handler is called.
				if (methodDefinition.GetParameters().Length != parameters.Length) {
					throw new ArgumentException("Wrong handler detected (param count differs)!");
				}
				return (bool)methodDefinition.Invoke(handler, parameters);
			}
			// Any line that matches no rule stops parsing with an exception.
			throw new Exception("No matching rule for line: '" + line + "'");
		}
	}
}
