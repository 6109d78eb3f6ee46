/*
 * Read-only layout generation options: name macros for seven layout kinds, a custom folder path,
 * optional width and height adjustment with minimum values, and whether Rx layouts include all
 * signals.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    /// <summary>
    /// This provider is used to access the layout generatuion options options.
    /// </summary>
    public interface ILayoutGenerationOptionsProvider
    {
        string TxLayoutNameMacro { get; }

        string RxLayoutNameMacro { get; }

        string InspectionLayoutNameMacro { get; }

        string ManipulationLayoutNameMacro { get; }

        string CompactLayoutNameMacro { get; }

        string GatewayLayoutNameMacro { get; }

        string StatusLayoutNameMacro { get; }

        string CustomFolderPath { get; }

        /// <summary>
        /// Each adjustment flag is paired with the minimum property declared directly below it.
        /// </summary>
        bool EnableWidthAdjustment { get; }

        int MinimumInstrumentWidth { get; }

        bool EnableHeightAdjustment { get; }

        int MinimumInstrumentHeight { get; }

        bool IncludeAllSignalsInRxLayouts { get; }
    }
}
