// Stands in for the host application's error service (namespace torneTec.BusNavigator.Services.ErrorService):
// message ids, and a plain error-message service that keeps every message it is told in Messages.
using System.Collections.Generic;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using torneTec.BusNavigator.Internal;

namespace torneTec.BusNavigator.Services.ErrorService
{
    /// <summary>A message a validator hands back to its caller.</summary>
    public interface IErrorMessage { }

    /// <summary>Message codes of the PCAPNG and MF4 readers and writers.</summary>
    public enum errorIdEnum
    {
        NoFramesRead = 2031,
        CouldNotWritePcap = 2044,
        CouldNotReadPcap = 2047,
    }

    /// <summary>Message codes of the log file editor.</summary>
    public static class ErrorCode
    {
        public const int LogFileEditor_DataInFileIsNotMonotonic = 2038;
    }

    /// <summary>One message the service was told.</summary>
    public class LoggedMessage
    {
        public LoggedMessage(int code, Severity severity, string[] parameters)
        {
            Code = code;
            Severity = severity;
            Parameters = parameters ?? new string[0];
        }

        public int Code { get; }
        public Severity Severity { get; }
        public string[] Parameters { get; }

        public override string ToString() => $"{Severity} {Code}: {string.Join(", ", Parameters)}";
    }

    /// <summary>
    /// The host's error-message service: shows no dialogs, keeps every message (log view, log file and
    /// dialog alike) in Messages, in the order told.
    /// </summary>
    public class ErrorMessageService : IErrorMessageService
    {
        private readonly List<LoggedMessage> messages = new List<LoggedMessage>();

        public IReadOnlyList<LoggedMessage> Messages
        {
            get { lock (messages) { return messages.ToArray(); } }
        }

        private DialogResultCode Add(int code, Severity severity, string[] parameters)
        {
            lock (messages)
            {
                messages.Add(new LoggedMessage(code, severity, parameters));
            }

            return DialogResultCode.None;
        }

        public DialogResultCode Show(int messageCode, Severity severity, DialogFormat dlgFormat, params string[] messageParamenter) => Add(messageCode, severity, messageParamenter);
        public DialogResultCode ShowError(int messageCode, DialogFormat dlgFormat, params string[] messageParameter) => Add(messageCode, Severity.Error, messageParameter);
        public DialogResultCode ShowWarning(int messageCode, DialogFormat dlgFormat, params string[] messageParameter) => Add(messageCode, Severity.Warning, messageParameter);
        public DialogResultCode ShowQuestion(int messageCode, DialogFormat dlgFormat, params string[] messageParameter) => Add(messageCode, Severity.Info, messageParameter);
        public DialogResultCode ShowInformation(int messageCode, DialogFormat dlgFormat, params string[] messageParameter) => Add(messageCode, Severity.Info, messageParameter);
        public DialogResultCode AddToLogView(int messageCode, Severity severity, params string[] messageParameter) => Add(messageCode, severity, messageParameter);
        public DialogResultCode AddToLogFile(int messageCode, Severity severity, params string[] messageParameter) => Add(messageCode, severity, messageParameter);

        public void ShowHelp(int windowHandle, int helpId)
        {
        }

        public void SetStackTraceMessage(string stackTraceMessage) => Add(0, Severity.Info, new[] { stackTraceMessage });

        public IBnError CreateMessage() => new BnError();

        public DialogResultCode CommitMessage(IBnError Error) => Add(0, Severity.Error, new string[0]);

        private class BnError : IBnError
        {
        }
    }
}
