using torneTec.BusNavigator.Internal;
using System.Runtime.InteropServices;
using System;
using System.Collections;
using System.ComponentModel;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    #region Interface IErrorMessageService

    /// <summary>
    /// The error message service interface.
    /// </summary>
    /// <remarks>
    /// The <see cref="IErrorMessageService"/> interface provides the error message service within a <see cref="IBnApplication"/>.
    /// It provides information about logging in an optional logging view and a logging file. You can additionally show dialogs with please decision.
    /// </remarks>
    [Description("IErrorMessageService interface"), ComVisible(false)]
    public interface IErrorMessageService
    {
        /// <summary>
        /// Shows an generic message in an optional logging view, an optional logging file or in a dialog. The user can decide how to
        /// commit the message.
        /// </summary>
        /// <param name="messageCode">The message code from the resource file.</param>
        /// <param name="severity">
        /// The flag <see cref="Severity"/> that indicates whether the message is about an
        /// error, a warning or just normal information.
        /// </param>
        /// <param name="dlgFormat">
        /// The flag <see cref="DialogFormat"/> specifies the format and buttons of the optional dialogs.
        /// </param>
        /// <param name="messageParamenter">You can provide <c>parameter</c> that will be inserted at well defined places in the message.
        /// </param>
        /// <returns>The result type <see cref="DialogResultCode"/> shows which part of the class produced the logging error and is used for an error. For info or warnings it is undefined.</returns>
        /// <remarks>
        /// Severity is taken into account for the output. Dialogs are only shown for message entries with severity error or warning.
        /// Warnings are short. If you want show and log details to your message you normally use the <see cref="IBnError"/> interface and the <see cref="CommitMessage"/> 
        /// 
        /// </remarks>
        DialogResultCode Show(Int32 messageCode, Severity severity, DialogFormat dlgFormat, params string[] messageParamenter);

        /// <summary>
        /// Shows an error message in an optional logging view, an optional logging file and in a dialog. The format and button
        /// type for the dialog is defined by <c>dlgFormat</c>.
        /// </summary>
        /// <param name="messageCode">The message code from the resource file.</param>
        /// <param name="dlgFormat">
        /// The flag <see cref="DialogFormat"/> specifies the format and buttons of the dialog.
        /// </param>
        /// <param name="messageParameter">You can provide <c>parameter</c> that will be inserted at well defined positions in the message.</param>
        /// <returns>The result type <see cref="DialogResultCode"/> shows which part of the class produced the
        /// logging error.</returns>
        DialogResultCode ShowError(Int32 messageCode, DialogFormat dlgFormat, params string[] messageParameter);

        /// <summary>
        /// Shows a warning message in an optional logging view, an optional logging file and in a dialog. The format and button
        /// type for the dialog is defined by <c>dlgFormat</c>. No return value is used since only ok should be provided.
        /// </summary>
        /// <param name="messageCode">The message code from the resource file.</param>
        /// <param name="dlgFormat">
        /// The flag <see cref="DialogFormat"/> specifies the format and buttons of the dialog.
        /// </param>
        /// <param name="messageParameter">You can provide <c>parameter</c> that will be inserted at well defined positions in the message.
        /// </param>
        /// <returns>The return value is undefined .</returns>
        DialogResultCode ShowWarning(Int32 messageCode, DialogFormat dlgFormat, params string[] messageParameter);

        /// <summary>
        /// Shows a question message in an optional logging view, an optional logging file and in a dialog. The format and button
        /// type for the dialog is defined by <c>dlgFormat</c>. 
        /// </summary>
        /// <param name="messageCode">The message code from the resource file.</param>
        /// <param name="dlgFormat">
        /// The flag <see cref="DialogFormat"/> specifies the format and buttons of the dialog.
        /// </param>
        /// <param name="messageParameter">You can provide <c>parameter</c> that will be inserted at well defined positions in the message.
        /// </param>
        /// <returns>The return value is the result of the question to the user.</returns>
        DialogResultCode ShowQuestion(Int32 messageCode, DialogFormat dlgFormat, params string[] messageParameter);

        /// <summary>
        /// Shows an information message in an optional logging view, an optional logging file and in a dialog. The format and button
        /// type for the dialog is defined by <c>dlgFormat</c>. No return value is used since only ok should be provided.
        /// </summary>
        /// <param name="messageCode">The message code from the resource file.</param>
        /// <param name="dlgFormat">
        /// The flag <see cref="DialogFormat"/> specifies the format and buttons of the dialog.
        /// </param>
        /// <param name="messageParameter">You can provide <c>parameter</c> that will be inserted at well defined positions in the message.
        /// </param>
        /// <returns>The return value is undefined .</returns>
        DialogResultCode ShowInformation(Int32 messageCode, DialogFormat dlgFormat, params string[] messageParameter);

        /// <summary>
        /// Shows an error message only in an optional logging view.
        /// </summary>
        /// <param name="messageCode">The message code from the resource file.</param>
        /// <param name="severity">
        /// The flag <see cref="Severity"/> that indicates whether the message is about an
        /// error, a warning or just normal information
        /// </param>
        /// <param name="messageParameter">You can provide <c>parameter</c> that will be inserted at well defined positions in the message.
        /// </param>
        /// <returns>The result type <see cref="DialogResultCode"/> shows which part of the class produced the
        /// logging error.</returns>
        /// <remarks>
        /// Message entries with severity error or warning are marked with an icon. No dialogs are shown, just log statements to an optional logging view.
        /// </remarks>
        DialogResultCode AddToLogView(Int32 messageCode, Severity severity, params string[] messageParameter);

        /// <summary>
        /// Shows an error message only in an optional logging file.
        /// </summary>
        /// <param name="messageCode">The message code from the resource file.</param>
        /// <param name="severity">
        /// The flag <see cref="Severity"/> that indicates whether the message is about an
        /// error, a warning or just normal information.
        /// </param>
        /// <param name="messageParameter">You can provide <c>parameter</c> that will be inserted at well defined positions in the message.
        /// </param>
        /// <returns>The result type <see cref="DialogResultCode"/> shows which part of the class produced the
        /// logging error.</returns>
        DialogResultCode AddToLogFile(Int32 messageCode, Severity severity, params string[] messageParameter);

        /// <summary>
        /// Shows help passing the help id and the Window handle of the dialog, where the Help button was pressed.
        /// </summary>
        /// <param name="windowHandle">The assigned window handle needed for the help call.</param>
        /// <param name="helpId">The assigned help id.</param>
        void ShowHelp(int windowHandle, int helpId);

        /// <summary>
        /// Helper method to populate/upgrade the Stack trace message as last underlying message in the error message collection
        /// </summary>
        /// <param name="stackTraceMessage">A useful but general message stating that more info can be found in the log file</param>
        void SetStackTraceMessage(string stackTraceMessage);

        /// <summary>
        /// Creates a <see cref="IBnError"/> message that can be commited later by the user.
        /// </summary>
        /// <returns>The created message.</returns>
        IBnError CreateMessage();

        /// <summary>
        /// Commits a <see cref="IBnError"/> created by this service.
        /// </summary>
        /// <param name="Error">The message to commit.</param>
        /// <returns>The result of the commit.</returns>
        DialogResultCode CommitMessage(IBnError Error);
    }
    #endregion Interface IErrorMessageService

}
