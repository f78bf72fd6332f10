using System.Collections;
using System.Collections.Generic;

namespace Editor
{

	public class AutoStack<T> : IEnumerable<T>, ICollection
	{
		public int Count { get { return items.Count; } }
		public object SyncRoot { get { return ((ICollection)items).SyncRoot; } }
		public bool IsSynchronized { get { return ((ICollection)items).IsSynchronized; } }

		/// <summary>
		/// -1 means no size limit, and only the parameterless constructor leaves it at -1.
		/// </summary>
		readonly int max = -1;

		LinkedListNode<T> top;
		LinkedList<T> items = new LinkedList<T>();

		public AutoStack() { }
		public AutoStack(int max)
		{
			// Negative limits are raised to 0, so a bounded stack never takes the unbounded value.
			this.max = System.Math.Max(max, 0);
		}

		/// <summary>
		/// After Clear top is null, and a top node dropped by the limit is detached (its List is null):
		/// either way Push starts again at the front. Past the limit the oldest item, at the front, is dropped.
		/// </summary>
		public void Push(T item)
		{
			// Add after stack top
			if (top == null || top.List == null) { top = items.AddFirst(item); }
			else { top = items.AddAfter(top, item); }

			// Shift if max is reached
			if (max != -1)
				if (items.Count > max)
					items.RemoveFirst();
		}
		public void Clear()
		{
			items.Clear();
			top = null;
		}

		public T Peek()
		{
			return top.Value;
		}

		public T Pop()
		{
			T value = top.Value;
			items.RemoveLast();
			top = items.Last;
			return value;
		}

		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public void CopyTo(System.Array array, int index) { ((ICollection)items).CopyTo(array, index); }
		IEnumerator<T> IEnumerable<T>.GetEnumerator() { return items.GetEnumerator(); }
	}
}
