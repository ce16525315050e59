/*
 * First-in first-out queue shared between threads. Add appends under the list's lock and pulses a
 * waiting reader when the list goes from empty to one item. Remove waits while the list is empty,
 * then takes the head item.
 */
using System.Collections.Generic;
using System.Threading;
namespace  com.torvinex.network
{

	internal class BlockingQueue<T>
	{
		private List<T> q = new List<T>();
		
		public BlockingQueue()
		{
		}
		
		public void Add(T item)
		{
			lock (q)
			{
				q.Add(item);
				if (q.Count == 1)
				{
					Monitor.Pulse(q);
				}
			}
		}
		
		public T Remove()
		{
			lock (q)
			{
				if (q.Count == 0)
				{
					Monitor.Wait(q);
				}
				T t = q[0];
				q.RemoveAt(0);
				return t;
			}
		}
		
		public void Clear()
		{
			lock (q)
			{
				q.Clear();
			}
		}
		
		public List<T> GetItems()
		{
			return q;
		}
		
		public  int Count()
		{
			return q.Count;
		}
	}
}
