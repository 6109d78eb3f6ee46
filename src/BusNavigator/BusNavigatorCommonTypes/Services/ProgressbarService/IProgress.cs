using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ProgressbarService
{
    /// <summary>
    /// Handle for one running progress operation; call Finished when done.
    /// </summary>
    public interface IProgress
    {
        /// <summary>
        /// Update the progress bar with the given number of steps.
        /// </summary>
        /// <param name="incrementBy">The increment by.</param>
        void Step(int incrementBy);

        /// <summary>
        /// Set the description of the progress step.
        /// </summary>
        /// <value>The description.</value>
        string Description { set; }

        /// <summary>
        /// Closes the visible progress bar and finishes the monitored operation.
        /// </summary>
        void Finished();

        /// <summary>
        /// The title of the progress bar
        /// </summary>
        string Title { get; set; }
    }
}
