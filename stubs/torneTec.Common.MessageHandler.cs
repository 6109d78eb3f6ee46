// Stands in for the host application's message handler (namespace torneTec.Common.MessageHandler).
namespace torneTec.Common.MessageHandler
{
    public enum Severity { CRITICAL }

    public enum DialogFormat { OK_ONLY, SERIAL }

    /// <summary>A host message: identity (module, numbers, code), severity, dialog format and ordered parameters.</summary>
    public abstract class BaseMessage
    {
        private readonly List<string> parameters = new List<string>();

        protected BaseMessage(Severity severity)
        {
            Severity = severity;
        }

        public Severity Severity { get; }
        public string ModuleName { get; set; }
        public int MainModuleNumber { get; set; }
        public int SubModuleNumber { get; set; }
        public int MessageCode { get; set; }
        public DialogFormat DialogFormat { get; set; }
        public IReadOnlyList<string> Parameters => parameters;

        public void AddParameter(string parameter) => parameters.Add(parameter);
    }
}
