using torneTec.ControlDesk.ProgressBar;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ProgressbarService
{
    /// <summary>
    /// Default range is 0 to 100; isAutomated marks a window shown during automation.
    /// </summary>
    public interface IProgressWindowFactory
    {
        /// <summary>
        /// Creates a progress bar window using the given minimum and maximum
        /// used to calculate the ProgressValue.
        /// </summary>
        /// <param name="minimum">The minimum.</param>
        /// <param name="maximum">The maximum.</param>
        /// <param name="isAutomated">if set to <c>true</c> [is automated].</param>
        /// <returns>The created <see cref="IProgressBarWindow"/>.</returns>
        IProgressBarWindow CreateAndShow(double minimum = 0, double maximum = 100, bool isAutomated = false);

        /// <summary>
        /// Creates the progress bar wait window with an indeterminate progress indicator.
        /// </summary>
        /// <param name="isAutomated">if set to <c>true</c> [is automated].</param>
        /// <returns>The created <see cref="IProgressBarWindow"/>.</returns>
        IProgressBarWindow CreateAndShowIndeterminate(bool isAutomated = false);

        /// <summary>
        /// Wraps the existing context.
        /// </summary>
        /// <param name="existingContext">The existing context.</param>
        IProgressBarWindow WrapExistingContext(IProgressContext existingContext);
    }
}
