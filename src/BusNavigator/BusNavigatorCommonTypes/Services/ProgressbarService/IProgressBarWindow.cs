using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ProgressbarService
{
    /// <summary>
    /// Create instance by the <see cref="IProgressWindowFactory"/>.
    /// </summary>
    public interface IProgressBarWindow : IDisposable
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is indeterminate.
        /// </summary>
        /// <value><c>true</c> if this instance is indeterminate; otherwise, <c>false</c>.</value>
        bool IsIndeterminate { get; set; }

        /// <summary>
        /// Sets the progress message dislayed e.g. right next to or below the
        /// progress bar
        /// </summary>
        string StatusText { get; set; }

        /// <summary>
        /// Gets or sets the name or title of the window.
        /// </summary>
        /// <value>The name of the window.</value>
        string Title { get; set; }
        /// <summary>
        /// Gets or sets the value (0 .. 100) of the actual progress
        /// </summary>
        /// <value>The value.</value>
        double Value { get; set; }

        /// <summary>
        /// Gets the minimum progress value for this window [typically 0].
        /// </summary>
        /// <value>The minimum.</value>
        double Minimum { get; }
        /// <summary>
        /// Gets the maximum progress value for this window [typically 100].
        /// </summary>
        /// <value>The maximum.</value>
        double Maximum { get; }
    }
}
