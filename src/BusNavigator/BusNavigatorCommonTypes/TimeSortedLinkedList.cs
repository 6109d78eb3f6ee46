using System;
using System.Collections;
using torneTec.BusNavigator.Internal;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    /// <summary>
    /// Provides a doubly linked data structure for items, that carry a TimeStamp. The
    /// list is sorted by the items' TimeStamps.
    /// </summary>
    public class TimeSortedLinkedList : ITimeSortedLinkedList, IEnumerator
    {
        private TimeSortedLinkedListItem head;
        private TimeSortedLinkedListItem tail;
        private TimeSortedLinkedListItem succForEnumerator;
        private int count;
        private long addIterCount;
        private long addCount;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TimeSortedLinkedList()
            : base()
        {
            // Clear sets every field, so the constructor reuses it to start empty.
            Clear();
        }// constructor1


        // use for debugging only
        public string toString(int maxElements) 
        {
            // Walks the list backward by links and forward by enumeration. It throws if any stamp
            // breaks the order or if the two walks and Count disagree. It concatenates strings in
            // a loop, so it costs more than linear time on large lists.
            int bwCount = 0;
            int fwCount = 0;
            string result = "TimeSortedLinkedList {\n";

            result += "     Count       =              " + Count + "\n";
            if (Count > 0)
            {
                result += "     timeRange   =              " + (tail.TimeStamp - head.TimeStamp) + "\n";
                result += "     addIterCount=              " + addIterCount + "\n";
                result += "     addCount    =              " + addCount + "\n";

                if (addCount > 0)
                {
                    // Average number of backward steps per Add; it is 0 when every item arrived in
                    // time order.
                    result += "     addIterCount/this.addCount=" + ((double)addIterCount / (double)addCount) + "\n";
                }
            }

            double prevTimeStamp;

            if (Count > 0)
            {
                result += "    Backward:\n";
                TimeSortedLinkedListItem runningItem = tail;
                prevTimeStamp = runningItem.TimeStamp;
                while (runningItem != null)
                {
                    bwCount++;
                    if (runningItem.TimeStamp > prevTimeStamp)
                    {
                        throw new Exception("not monotonouus ERROR");
                    }
                    if (bwCount <= maxElements)
                    {
                        result += "     " + runningItem.TimeStamp + "\n";
                    }
                    prevTimeStamp = runningItem.TimeStamp;
                    runningItem = runningItem.Predecessor;
                }// while
            }
            if (bwCount > maxElements)
            {
                result += "     ..." + (bwCount - maxElements) + " elements skipped...\n";
            }
            result += "\n";

            
            if (Count > 0)
            {
                result += "    Forward:\n";
                prevTimeStamp = head.TimeStamp;
                foreach (ITimeStamp itemFw in this)
                {
                    fwCount++;
                    if (itemFw.TimeStamp < prevTimeStamp)
                    {
                        throw new Exception("not monotonouus ERROR");
                    }
                    if (fwCount <= maxElements)
                    {
                        result += "     " + itemFw.TimeStamp + "\n";
                    }
                    prevTimeStamp = itemFw.TimeStamp;
                }
            }
            if (fwCount > maxElements)
            {
                result += "     ..." + (fwCount - maxElements) + " elements skipped...\n";
            }
            
            if (fwCount != bwCount)
            {
                throw new Exception("Count error (fwCount != bwCount)....");
            }
            if (Count != bwCount)
            {
                throw new Exception("Count error (this.Count != bwCount)....");
            }
            if (Count != fwCount)
            {
                throw new Exception("Count error (this.Count != fwCount)....");
            }
            result += "    }";
            return result;
        }


        /// <summary>
        /// Returns the item that should be the predecessor of the passed anItem, so
        /// either the item at the current tail() or to the left of it (until you find
        /// either head() or the correct predecessor).
        /// Used internally.
        /// </summary>
        private TimeSortedLinkedListItem GetPredecessor(ITimeStamp anItem)
        {
            if (tail == null)
            {
                return null;
            }
            // tail is no equal null
            TimeSortedLinkedListItem predecessor = tail;
            // Walk back from the tail while the item is newer than the new one. The walk stops at
            // the first item whose TimeStamp is less than or equal, so an item with an equal stamp
            // goes after the existing ones. It also stops at head even when head is newer.
            // In-order appends take zero steps here, and each step is counted in addIterCount.
            while (predecessor.Predecessor != null && predecessor.TimeStamp > anItem.TimeStamp)
            {
                addIterCount++;
                predecessor = predecessor.Predecessor;
            }// while
            return predecessor;
        }// getPredecessor


        /// <summary>
        /// Insert a new item into the list. If there are items in the list, that have time
        /// stamps > than the new items' TIme Stamp, these will be pushed to the right.
        /// This is basically an insert sort logic, but faster because one should usually
        /// insert at the end of the list, which is implemented at first.
        /// </summary>
        /// <param name="newItem">
        /// the item to be inserted.
        /// </param>
        public void Add(ITimeStamp newItem)
        {
            addCount++;
            TimeSortedLinkedListItem newItemData =
                new TimeSortedLinkedListItem(newItem, null, null);

            // The first item is both head and tail.
            if (Count == 0)
            {
                head = newItemData;
                tail = newItemData;
                // this should not be neccessary, but set it anyway for robustness
                newItemData.Predecessor = null;
                newItemData.Successor = null;
                // count this item
                count++;
            }
            else // at least one item in the list
            {
                // With one item the new one goes on either side of it. An equal stamp goes after.
                if (Count == 1) // count == 1
                {
                    TimeSortedLinkedListItem item = head;
                    if (newItem.TimeStamp < item.TimeStamp)
                    {
                        head = newItemData;
                        tail = item;
                        item.Predecessor = newItemData;
                        item.Successor = null;
                        newItemData.Predecessor = null;
                        newItemData.Successor = item;
                    }
                    else
                    {
                        head = item;
                        tail = newItemData;
                        item.Predecessor = null;
                        item.Successor = newItemData;
                        newItemData.Predecessor = item;
                        newItemData.Successor = null;
                    }
                    count++;
                }
                else // Count >= 2
                {
                    // The walk can end on head while head is still newer. Only then does the new
                    // item become the new head. Otherwise it goes right after predecessor, either
                    // at the tail or in the middle.
                    TimeSortedLinkedListItem predecessor = GetPredecessor(newItem); // can be head or an element in between (or tail; see below)
                    // two cases (always assuming the head can be new tail and tail can be new head)
                    // 1) insert into middle (can still be tail, e.g. if all branches in the list
                    //    are ON and a FORCE ON telegram containing a TOTAL BranchStatus is
                    //    transmitted repeatedly by the BusMaster)
                    //    See item deleted after instead of inserting a new item
                    //    Here we don't need to check for head/tail|tail/head swap
                    if( head == predecessor        &&
                        head.TimeStamp > newItem.TimeStamp
                    )
                    {
                        // switch head and predecessor
                        newItemData.Successor = head;
                        newItemData.Predecessor = null;

                        head.Predecessor = newItemData;
                        head = newItemData;
                        count++;
                    }
                    else if(tail == predecessor)
                    {
                        // switch tail and new item
                        newItemData.Successor = null;
                        newItemData.Predecessor = tail;

                        tail.Successor = newItemData;
                        tail = newItemData;
                        count++;
                    }
                    else
                    {
                        // Here predecessor is not tail, so predecessor.Successor is non-null. Both
                        // neighbours are rewired, the old successor's back link first, so it still
                        // points at the right node when read.
                        newItemData.Predecessor = predecessor;
                        newItemData.Successor = predecessor.Successor; // could be null in same cases or even head, but shouldn't happen
    
                        predecessor.Successor.Predecessor = newItemData;
                        predecessor.Successor = newItemData;
    
                        count++;
                    }
                }
            }
        } // addSortedWithTime
        

        /// <summary>
        /// number of elements in the list.
        /// </summary>
        public int Count
        {
            // Kept in step by Add, Remove and Clear; never computed by walking the list.
            get
            {
                return count;
            }
        }

        /// <summary>
        /// Implements ITimeSortedLinkedList.
        /// deletes all objects in this list.
        /// </summary>
        public void Clear()
        {
            head = null;
            tail = null;
            succForEnumerator = null;
            count = 0;
            addIterCount = 0;
            addCount = 0; 
        }


        /// <summary>
        /// Implements ITimeSortedLinkedList.
        /// Returns a copy of this.
        /// </summary>
        public ITimeSortedLinkedList Copy()
        {
            // The copy gets nodes of its own for the same items, so adding to either list leaves
            // the other one intact.
            TimeSortedLinkedList copy = new TimeSortedLinkedList();
            for (TimeSortedLinkedListItem node = head; node != null; node = node.Successor)
            {
                copy.Add((ITimeStamp)node.Item);
            }
            copy.addIterCount = this.addIterCount;
            copy.addCount = this.addCount;
            return copy;
        }


        /// <summary>
        /// Implements ITimeSortedLinkedList.
        /// Removes all items that have TimeStamps less than or equal to the passed aTimeLimit.
        /// Returns a new LinkedList containing the removed items or an empty list.
        /// </summary>
        public ITimeSortedLinkedList Remove(double aTimeLimit)
        {
            if (Count == 0)
            {
                return new TimeSortedLinkedList();
            }

            // detach all items which time stamps are greater than aTimeLimit from this linked list
            TimeSortedLinkedListItem scanItem = tail;   // run through the list from tail
            // Tracks the oldest item seen that is still above the limit. It becomes the head of
            // what this list keeps.
            TimeSortedLinkedListItem firstKeptItem = tail;  // to follow even for last changed item

            // check on head nearly never happens...

            if (aTimeLimit < head.TimeStamp)
            {
                // single item or multiple items in the list not expired
                // have to return an empty list.
                return new TimeSortedLinkedList();    
            }

            // for an empty list that may take some steps...
            int keptCount = 0;
            // A limit below head's stamp has already returned an empty list, so at least the head
            // is at or below the limit and this loop ends before passing head.
            while (scanItem != null)
            {
                // Scan from the tail; items above the limit stay in this list. The loop breaks at
                // the first item at or below the limit.
                if (!(scanItem.TimeStamp > aTimeLimit))
                {
                    break;
                }
                keptCount++;
                
                firstKeptItem = scanItem;
                scanItem = scanItem.Predecessor;
            }

            // No step was taken, so even the tail is at or below the limit and every item expires.
            // The copy holds every item, and Clear empties this list.
            if (keptCount == 0)
            {
                // all items expired, because aTimeLimit is not before the tail's TimeStamp
                ITimeSortedLinkedList copy = Copy();
                // clear this list
                Clear();   
                return copy;
            }
            else if (firstKeptItem == head)
            {
                // one element expired. It has to be the head, so
                // we have to create a new head (but head must be the
                // first element of the list!)
                // return a linked list containing the expired item...
                return new TimeSortedLinkedList();
            }
            else
            {
                // The list is split at firstKeptItem. The returned list gets head up to
                // firstKeptItem.Predecessor, which are the items at or below the limit. This
                // list keeps firstKeptItem up to tail. Example: stamps 1,2,3,4 with limit 2.
                // The loop visits 4 and 3, so keptCount is 2. The result holds 1,2 with
                // count 2, and this list holds 3,4 with count 2.
                TimeSortedLinkedList result = new TimeSortedLinkedList();
                
                // destroy double linked structure and assign all items of
                // the list, that are not expired to the new list result
                result.head = this.head;
                result.tail = firstKeptItem.Predecessor; 
                result.count = count - keptCount;
                // This list now holds only the kept items. Its Add statistics start over.
                count = keptCount;
                addCount = 0;
                addIterCount = 0;

                // just to be sure, a destroy the items in the other list by deleting predecessors
                head = firstKeptItem;
                // Cut the link in both directions at the boundary, so walking either list ends at
                // its own end. The successor must be cleared through head.Predecessor before
                // Predecessor is set to null.
                head.Predecessor.Successor = null;
                head.Predecessor = null;

                return result;
            }
        } // removeExpired()

        
        /// <summary>
        /// returns an enumerator
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            // The list is its own enumerator, so there is one shared cursor. Every GetEnumerator
            // call, including each foreach, resets it. Two enumerations at once step through the
            // same position.
            Reset();
            return this;
        }


        public object Current
        {
            get
            {
                // Yields the internal TimeSortedLinkedListItem node, not the object passed to Add.
                // Before the first MoveNext it is null.
                return succForEnumerator;
            }
        }// get _Current


        public bool MoveNext()
        {
            // if list is empty, go towards null
            if (Count == 0)
            {
                return false;
            }
            else if (succForEnumerator == null)
            {
                // A null cursor means "before the first item". At the last item MoveNext returns
                // false and leaves the cursor where it is.
                succForEnumerator = head;
                return true;
            }
            else if (succForEnumerator.Successor != null)
            {
                succForEnumerator = succForEnumerator.Successor;
                return true;                
            }
            return false;
        }


        public void Reset()
        {
            succForEnumerator = null;
        }
    } // class TimeSortedLinkedList
} // namespace torneTec.BusNavigator.BusNavigatorCommonTypes
