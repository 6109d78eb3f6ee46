/*
 * Wraps an ITimeStamp item as a node of a doubly linked list and reports that item's time stamp as
 * its own, so nodes can be ordered by time. The node never updates its neighbours, so code that
 * inserts or removes it must set both links.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    public class TimeSortedLinkedListItem : torneTec.BusNavigator.Internal.ITimeStamp
    {
        private Internal.ITimeStamp item;
        private TimeSortedLinkedListItem pred;
        private TimeSortedLinkedListItem succ;

        public TimeSortedLinkedListItem(Internal.ITimeStamp item, TimeSortedLinkedListItem pred, TimeSortedLinkedListItem succ)
        {
            this.item = item;
            this.pred = pred;
            this.succ = succ;
        }

        public TimeSortedLinkedListItem Predecessor
        {
            get
            {
                return pred;
            }
            set
            {
                pred = value;
            }
        }

        public TimeSortedLinkedListItem Successor
        {
            get
            {
                return succ;
            }
            set
            {
                succ = value;
            }
        }

        public double TimeStamp
        {
            get
            {
                // Read from the wrapped item on each call, so a null item makes this throw
                // NullReferenceException.
                return item.TimeStamp;
            }
        }

        public object Item
        {
            get
            {
                return item;
            }
        }
    }
}
