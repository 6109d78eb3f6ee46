using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
	/// <summary>
	/// The <see cref="INameResolutionProviderService"/> handles provides basic functionality regarding the use of signal name files.
	/// </summary>
	[ComVisible(false)]
	[Description("INameResolutionProviderService interface")]
	public interface INameResolutionProviderService
	{
		/// <summary>
		/// Gets the name mappings of the given file.
		/// </summary>
		/// <param name="file">The file.</param>
		/// <returns></returns>
		System.Collections.Generic.Dictionary<string, string> GetMappings(string file);

		/// <summary>
		/// Gets the warnings caused by the last call of <see cref="GetMappings"/>.
		/// </summary>
		IEnumerable<string> Warnings { get; }
	}
}
