namespace Flowgorithm
{
    /// <summary>
    /// A ring of at most Capacity items: index 0 is the oldest, Count - 1 the newest. When it is full,
    /// Add drops the oldest item. The slots are allocated once and reused.
    /// </summary>
    public class FiniteBuffer
    {
        private object[] items;
        private int start;
        private int count;

        public FiniteBuffer(int capacity)
        {
            items = new object[capacity];
        }

        public int Capacity
        {
            get { return items.Length; }
        }

        public int Count
        {
            get { return count; }
        }

        public object this[int index]
        {
            get { return items[(start + index) % items.Length]; }
            set { items[(start + index) % items.Length] = value; }
        }

        public void Add(object item)
        {
            if (count < items.Length)
            {
                items[(start + count) % items.Length] = item;
                count++;
            }
            else
            {
                items[start] = item;
                start = (start + 1) % items.Length;
            }
        }

        public void Clear()
        {
            System.Array.Clear(items, 0, items.Length);
            start = 0;
            count = 0;
        }
    }
}
