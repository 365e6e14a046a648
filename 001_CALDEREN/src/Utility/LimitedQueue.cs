using System.Collections.Generic;

namespace CALDEREN.Utility
{
    /// <summary>
    /// A queue that keeps the last Limit items: Enqueue drops the oldest ones beyond it.
    /// </summary>
    public class LimitedQueue<T> : Queue<T>
    {
        public int Limit { get; private set; }

        public LimitedQueue(int limit) : base(limit)
        {
            Limit = limit;
        }

        public new void Enqueue(T item)
        {
            base.Enqueue(item);
            while (Count > Limit)
                Dequeue();
        }
    }
}
