// Stands in for the host application's internal interfaces and enums (namespace torneTec.BusNavigator.Internal).
using System.Collections;

namespace torneTec.BusNavigator.Internal
{
    /// <summary>An entry ordered by its time stamp.</summary>
    public interface ITimeStamp
    {
        double TimeStamp { get; }
        object Item { get; }
    }

    /// <summary>A list of time-stamped entries kept in time order.</summary>
    public interface ITimeSortedLinkedList : IEnumerable
    {
        void Add(ITimeStamp newItem);
        int Count { get; }
        void Clear();
        ITimeSortedLinkedList Copy();
        ITimeSortedLinkedList Remove(double aTimeLimit);
    }

    public interface IMonitoringConfigurationProvider { }

    /// <summary>Severity of a message of the error-message service.</summary>
    public enum Severity { Info, Warning, Error, INFO = Info, WARNING = Warning, ERROR = Error }

    /// <summary>Buttons of a message dialog.</summary>
    public enum DialogFormat { Plain }

    /// <summary>The button a user chose in a message dialog.</summary>
    public enum DialogResultCode { None }

    /// <summary>A message built step by step and committed later.</summary>
    public interface IBnError { }

    public enum TriState { Undefined, False, True }
}
