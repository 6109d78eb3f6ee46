using System;
using System.Xml.Serialization;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.ParserTypes;
using System.IO;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.Parser
{
	/// <summary>
	/// Contains all the rules for ASC files.
	/// </summary>
	public static class ASCRules
	{
		#region Fields
		/// <summary>
		/// This is filled once by the static constructor and shared by all callers.
		/// </summary>
		static readonly Rule[] RuleSet;
		#endregion

		#region Constructor
		static ASCRules()
		{
			try
			{
				var serializer = new System.Xml.Serialization.XmlSerializer(typeof(Rule[]));
				// The rules are XML held as an embedded string resource, deserialized as a Rule
				// array.
				RuleSet = (Rule[])serializer.Deserialize(new StringReader(torneTec.BusNavigator.BusNavigatorCommonTypes.Resource1.Rules));
			}
			catch (Exception)
			{
				// Any load or parse failure leaves an empty rule set instead of a type
				// initialization exception, so a bad resource shows up as no rules matching
				// anything.
				RuleSet = Array.Empty<Rule>();
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// Returns the array of all rules.
		/// </summary>
		public static Rule[] Rules
		{
			// This returns the shared array itself, so a change made through it affects every
			// user.
			get { return RuleSet; }
		}
		#endregion
	}
}
