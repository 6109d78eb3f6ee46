namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;

using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.Services;
using torneTec.BusNavigator.Services.ErrorService;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using torneTec.BusNavigator.Internal;

/// <summary>
/// A class to sort timestamps in log files so time do not seems to jump backwards in replay mode.
/// </summary>
internal class LogFileReplaySorter
{
    /// <summary>
    /// Number of elements per buffer chunk used for sorting.
    /// </summary>
    private const int ChunkSize = 1000000;

    /// <summary>
    /// Source iterator, aka log file stream etc..
    /// </summary>
    private readonly IEnumerator<IGenericLogFileLineContainer> enumerator;

    /// <summary>
    /// Buffer containing chunks of sorted data
    /// </summary>
    private LinkedList<IGenericLogFileLineContainer> buffer;

    /// <summary>
    /// Flag indicating that this is the first time a message has been discarded, to add an entry to
    /// the LogView.
    /// </summary>
    private bool firstTimeFrameDiscard = true;

    /// <summary>
    /// Application time of the last item emitted.
    /// </summary>
    private double lastEmittedTime = double.NegativeInfinity;

    /// <summary>
    /// Initializes a new instance of the <see cref="LogFileReplaySorter"/> class.
    /// Constructor.
    /// </summary>
    /// <param name="logFileLineContainerSource">Source iterator, aka log file stream, ...</param>
    public LogFileReplaySorter(IEnumerable<IGenericLogFileLineContainer> logFileLineContainerSource)
    {
        // The enumerator is held for the lifetime of the sorter and is disposed only once it is
        // exhausted.
        this.enumerator = logFileLineContainerSource.GetEnumerator();
        // Up to ChunkSize items are read and fully sorted up front. Later items are only
        // fine-sorted against this window.
        this.FillInitialBuffer();
    }

    /// <summary>
    /// Iterates and fetches sorted log file data entries.
    /// </summary>
    /// <returns>An enumerator of <see cref="IGenericLogFileLineContainer"/>.</returns>
    public IEnumerable<IGenericLogFileLineContainer> FetchAndProcessItems()
    {
        // Every pass pulls items until one is kept or the source ends, and always emits the
        // buffer head, so the buffer drains only once the source ends.
        while (this.buffer.Any())
        {
            while (this.TryGetNextItem(out IGenericLogFileLineContainer? fetchedItem))
            {
                // An item older than the last emitted one can no longer be placed before
                // already-emitted output, so it is dropped. Only the first such drop is reported.
                if (this.enumerator.Current?.ApplicationTime >= this.lastEmittedTime)
                {
                    this.InsertIntoSortedBufferFromBehind(fetchedItem!);
                    break;
                }
                else if (this.firstTimeFrameDiscard)
                {
                    this.firstTimeFrameDiscard = false;

                    BusNavigatorServiceProvider.GetService<IErrorMessageService>()
                                               .AddToLogView(
                                                   ErrorCode.LogFileEditor_DataInFileIsNotMonotonic,
                                                   Severity.Warning,
                                                   [string.Empty]);
                }
            }

            // The head is the earliest buffered item, because insertion keeps the list ordered by
            // ApplicationTime.
            IGenericLogFileLineContainer result = this.buffer.First.Value;
            this.buffer.RemoveFirst();
            this.lastEmittedTime = result.ApplicationTime;
            yield return result;
        }
    }

    /// <summary>
    /// Fetches a item from the source iterator.
    /// </summary>
    /// <param name="logFileLine">Returns result in an initially null <see cref="IGenericLogFileLineContainer"/> variable.</param>
    /// <returns>True if element of false if iterator is empty.</returns>
    private bool TryGetNextItem(out IGenericLogFileLineContainer? logFileLine)
    {
        logFileLine = null;

        if (this.enumerator != null)
        {
            // Null elements are skipped; only the end of the source returns false.
            while (this.enumerator.MoveNext())
            {
                if (this.enumerator.Current != null)
                {
                    logFileLine = this.enumerator.Current;
                    return true;
                }
            }

            this.enumerator.Dispose();
        }

        return false;
    }

    /// <summary>
    /// Fine sorts an item into the buffer starting from the end. It is assumed that the last sort
    /// pass was not too far off (coarsly sporadic jumps in time backwards are not supported.)
    /// </summary>
    /// <param name="logFileLine">The item to insert.</param>
    private void InsertIntoSortedBufferFromBehind(IGenericLogFileLineContainer logFileLine)
    {
        if (this.buffer.Count == 0)
        {
            this.buffer.AddLast(logFileLine);
            return;
        }

        // This is the common case for mostly monotonic input: append in constant time.
        if (this.buffer.Last.Value.ApplicationTime <= logFileLine.ApplicationTime)
        {
            this.buffer.AddLast(logFileLine);
            return;
        }

        LinkedListNode<IGenericLogFileLineContainer>? node = this.buffer.Last;

        // The walk moves backwards past later items. Items with an equal time stay in arrival
        // order because insertion goes after them.
        while (node.Value.ApplicationTime > logFileLine.ApplicationTime)
        {
            node = node.Previous;

            if (node == null)
            {
                // An item older than every buffered item goes to the front.
                this.buffer.AddFirst(logFileLine);
                return;
            }
        }

        this.buffer.AddAfter(node, logFileLine);
    }

    /// <summary>
    /// Initially coarsly sorts/fills the buffer.
    /// </summary>
    private void FillInitialBuffer()
    {
        List<IGenericLogFileLineContainer> tempBuffer = new List<IGenericLogFileLineContainer>(ChunkSize);

        for (int i = 0; i < ChunkSize; i++)
        {
            if (this.TryGetNextItem(out IGenericLogFileLineContainer? fetchedItem))
            {
                tempBuffer.Add(fetchedItem!);
            }
            else
            {
                break;
            }
        }

        // The sort is done in a List before building the linked list, since LinkedList has no
        // sort.
        tempBuffer.Sort(new GenericLogFileLineContainerApplicationTimeComparer());
        this.buffer = new LinkedList<IGenericLogFileLineContainer>(tempBuffer);
    }
}
