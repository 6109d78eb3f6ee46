/*
 * Fixed-size ring of the latest items: Add writes after the last item and, once the ring is full,
 * overwrites the oldest and advances the start, so enumeration runs from oldest to newest.
 * startIndex and itemCount are the only position state; position i lives in slot (startIndex + i)
 * % capacity. A ReaderWriterLockSlim guards the array and indices, letting reads overlap while Add
 * and Clear take exclusive access.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Helpers
{
    internal class CircularBuffer<T> : ICircularBuffer<T>
    {
        private readonly T[] data;
        private readonly int capacity;

        private int startIndex;
        private int itemCount;

        private readonly System.Threading.ReaderWriterLockSlim lockObject = new System.Threading.ReaderWriterLockSlim();

        // ctor
        public CircularBuffer(int capacity)
        {
            // Zero or negative capacity is rejected, which also keeps the modulo in Add and
            // AsEnumerable from dividing by zero.
            if (capacity < 1)
                throw new ArgumentException("capacity");

            this.capacity = capacity;
            this.data = new T[capacity];
            this.InitIndices();
        }

        private void InitIndices()
        {
            this.startIndex = 0;
            this.itemCount = 0;
        }

        // returns collections that supplies access to buffer's items
        public IEnumerable<T> AsEnumerable()
        {
            this.lockObject.EnterReadLock();
            try
            {
                // The items are copied while the read lock is held, so a concurrent Add cannot
                // change what is returned; ToList does the same.
                if (this.itemCount == 0)
                    return Enumerable.Empty<T>();

                else
                    return Enumerable.Range(0, this.itemCount).Select(i => (this.startIndex + i) %
                                        this.capacity).Select(i => this.data[i]).ToList();

            }
            finally
            {
                this.lockObject.ExitReadLock();
            }
        }

        public List<T> ToList()
        {
            return AsEnumerable().ToList();
        }

        public void Add(T t)
        {
            this.lockObject.EnterWriteLock();
            try
            {
                // Example with capacity 3 and a full ring starting at slot 0: the new item goes to
                // slot (0 + 3) % 3 = 0, replacing the oldest, and the start moves to 1.
                int newItemIdx = (startIndex + itemCount) % this.capacity;
                data[newItemIdx] = t;

                // we have reached capacity
                // move to next item
                // which will be new head 
                if (itemCount == this.capacity)
                {
                    startIndex = (++startIndex) % capacity;
                }

                this.itemCount = Math.Min(this.itemCount + 1, this.capacity);
            }
            finally
            {
                this.lockObject.ExitWriteLock();
            }
        }

        public void AddRange(IEnumerable<T> items)
        {
            // Each item takes the write lock on its own, so a reader can observe the range partly
            // added.
            foreach (T item in items)
                this.Add(item);
        }

        // clears buffer
        public void Clear()
        {
            this.lockObject.EnterWriteLock();
            try
            {
                this.InitIndices();
                // Slots are reset to default so the buffer stops referencing old items.
                for (int i = 0; i < this.capacity; ++i)
                    this.data[i] = default(T);
            }
            finally
            {
                this.lockObject.ExitWriteLock();
            }
        }

        public override string ToString()
        {
            return String.Join(",", AsEnumerable());
        }
    }
}
