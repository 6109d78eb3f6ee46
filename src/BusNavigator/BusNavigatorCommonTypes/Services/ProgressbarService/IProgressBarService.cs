using torneTec.ControlDesk.ProgressBar;
using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ProgressbarService
{
    /// <summary>
    /// Only one operation may run at a time; Start throws while another is active.
    /// </summary>
    public interface IProgressBarService
    {
        /// <summary>
        /// Starts the monitored operation and creates a context for the progress bar.
        /// </summary>
        /// <param name="numberOfSteps">The number of steps.</param>
        /// <param name="description">The description.</param>
        /// <returns>A new instance of IProgress or null.</returns>
        /// <exception cref="System.InvalidOperationException">The progress could not get started because already an operation is running.</exception>
        IProgress Start(int numberOfSteps, string description = null);

        /// <summary>
        /// Stops the monitored operation and closes the progress bar.
        /// </summary>
        /// <param name="progress">The progress object which is used to stop.</param>
        void Stop(IProgress progress);

        /// <summary>
        /// If the consumer wants to out live the progress, because of
        /// opening a document, during the progress (e.g. by a callback)
        /// it has to get a reference on the progress context and set it
        /// as property here.
        /// </summary>
        IProgressContext ProgressContext { get; set; }
    }

}
