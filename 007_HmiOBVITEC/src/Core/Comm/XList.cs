/*
 * Wraps a List<T> behind IList<T> and reports changes. Most mutators call SetEvent, which raises
 * the project-edit and compile handlers on GlobalAction.Ins with true and then raises
 * CollectionChanged. Clear and Add raise only CollectionChanged, and the indexer setter raises
 * nothing. Index-based Insert, InsertRange, RemoveAt and RemoveRange return silently on an
 * out-of-range index instead of throwing. CollectionChanged is not serialized, so subscribers are
 * gone after deserialization, and it is always raised with a null sender and null arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

using Hmi.OBVITEC.Tool;

namespace Hmi.OBVITEC.Core.Comm
{
	/// <summary>
    /// 公共类，重构List类，添加事件处理
    /// 目前暂时只有移动控件是用指定类型List的类型，所以重构这个类。这也是全局管理List操作的策略 2014-10-06
    /// 项目研发中一般应该自己定义List集合，而不要用List
    /// 暂时处理List在反射机制中重排序错误问题
	/// </summary>
	/// <typeparam name="T"></typeparam>
	[Serializable]
	public class XList<T> : IList<T>
	{
		/// <summary>
		/// 重构list类
		/// </summary>
		private List<T> array;

		/// <summary>
        /// 集合改变时调用的委托
		/// </summary>
        [NonSerialized]
        public EventHandler CollectionChanged;

		#region List
		public XList()
		{
			array = new List<T>();
		}

		/// <summary>
		/// A negative capacity leaves the inner list null, so later calls on this instance throw
		/// NullReferenceException.
		/// </summary>
		public XList(int capacity)
		{
			if (capacity >= 0)
			{
				array = new List<T>(capacity);
			}
		}

		/// <summary>
		/// A null collection likewise leaves the inner list null.
		/// </summary>
		public XList(IEnumerable<T> collection)
		{
			if (collection != null)
			{
				array = new List<T>(collection);
			}
		}

		/// <summary>
		/// 将XList转化列表类型 2014-6-26
		/// </summary>
		/// <returns></returns>
		public List<T> ToList()
		{
			// Returns the inner list itself, not a copy, so changes made through it raise no
			// events.
			return array;
		}
		/// <summary>
		/// 索引器
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public T this[int index]
		{
			get { return array[index]; }
			// Assigning through the indexer replaces the element without raising any event.
			set { array[index] = value; }
		}

		/// <summary>
		/// 以下是实现了接口的方法
		/// </summary>
		#region IList:Tv
		public int Count { get { return array.Count; } }

		public bool IsReadOnly { get { return false; } }

		public void Clear()
		{
			array.Clear();
            // Only the local CollectionChanged is raised; the global edit and compile handlers are
            // not.
            if (CollectionChanged != null)
                CollectionChanged(null, null);
		}

		public void Add(T item)
		{
			array.Add(item);
            // Same as Clear: only CollectionChanged is raised, not the global handlers.
            if (CollectionChanged != null)
                CollectionChanged(null, null);
		}

        /// <summary>
        /// 加入一个集合
        /// </summary>
        /// <param name="items"></param>
		public void AddRange(IEnumerable<T> items)
		{
			// A null sequence throws ArgumentNullException from List.AddRange, before any event is
			// raised.
			array.AddRange(items);

            SetEvent();

		}

        /// <summary>
        /// 属性编辑，控件复制等操作会调用的事件
        /// </summary>
        private void SetEvent()
        {
            // Handlers run in a fixed order (project edit, then compile, then CollectionChanged),
            // and each one is skipped when it has no subscribers.
            if (GlobalAction.Ins.OnPrjEditHandler != null)
                GlobalAction.Ins.OnPrjEditHandler(true);

            if (GlobalAction.Ins.OnComplieHandler != null)
                GlobalAction.Ins.OnComplieHandler(true);

            if (this.CollectionChanged != null)
                this.CollectionChanged(null, null);
        }

		public void Insert(int index, T item)
		{
			// Index may equal Count, which appends; with Count 3, index 3 inserts at the end and
			// index 4 returns with no event.
			if (index < 0 || index > array.Count)
			{
				return;
			}
			array.Insert(index, item);

            SetEvent();

		}

        /// <summary>
        /// 插入一个集合
        /// </summary>
        /// <param name="index"></param>
        /// <param name="items"></param>
		public void InsertRange(int index, IEnumerable<T> items)
		{
			if (index < 0 || index > array.Count)
			{
				return;
			}
			array.InsertRange(index, items);

            SetEvent();

		}

        /// <summary>
        /// 移除一个对象
        /// </summary>
        /// <param name="item"></param>
		public void Remove(T item)
		{
            // The event fires even when the item was not in the list; the explicit
            // ICollection<T>.Remove below fires only on an actual removal.
            array.Remove(item);

            SetEvent();
		}

		public int RemoveAll(Predicate<T> match)
		{
			// Events fire even when the predicate matched nothing and removeNum is 0.
			int removeNum = array.RemoveAll(match);
         
            SetEvent();

			return removeNum;
		}

		public void RemoveAt(int index)
		{
			// Valid indexes run from 0 to Count - 1; anything else returns with no event.
			if (index < 0 || index >= array.Count)
			{
				return;
			}
			array.RemoveAt(index);

            SetEvent();
		}

        /// <summary>
        /// 移除从指定索引开始的指定数量的控件
        /// </summary>
        /// <param name="index"></param>
        /// <param name="count"></param>
		public void RemoveRange(int index, int count)
		{
			// Only index is checked; if index + count exceeds Count, List.RemoveRange throws
			// ArgumentException.
			if (index < 0 || index >= array.Count)
			{
				return;
			}
			array.RemoveRange(index, count);

            SetEvent();
		}

        /// <summary>
        /// 反转从索引值开始的指定数量的控件
        /// </summary>
        /// <param name="index"></param>
        /// <param name="count"></param>
		public void Reverse(int index, int count)
		{
			// No range check here, so invalid arguments throw from List.Reverse.
			array.Reverse(index, count);

            SetEvent();
		}


		public void Reverse()
		{
			array.Reverse();

            SetEvent();
		}

		public int IndexOf(T item)
		{
			return array.IndexOf(item);
		}

		public int LastIndexOf(T item)
		{
			return array.LastIndexOf(item);
		}

		/// <summary>
		/// 查询元素
		/// </summary>
		/// <param name="match"></param>
		/// <returns></returns>
		public T Find(Predicate<T> match)
		{
			return array.Find(match);
		}

		/// <summary>
		/// 查询元素索引
		/// </summary>
		/// <param name="match"></param>
		/// <returns></returns>
		public int FindIndex(Predicate<T> match)
		{
			return array.FindIndex(match);
		}

		public XList<T> FindAll(Predicate<T> match)
		{
			// The result is a new XList with no CollectionChanged subscribers.
			return new XList<T>(array.FindAll(match));
		}

		public T FindLast(Predicate<T> match)
		{
			return array.FindLast(match);
		}

		public int FindLastIndex(Predicate<T> match)
		{
			return array.FindLastIndex(match);
		}

		public List<TOutput> ConvertAll<TOutput>(Converter<T, TOutput> converter)
		{
			// Returns a plain List<TOutput>, not an XList.
			return array.ConvertAll(converter);
		}

		public IEnumerator<T> GetEnumerator()
		{
			// Changing the list while enumerating makes the next MoveNext throw
			// InvalidOperationException.
			return array.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return array.GetEnumerator();
		}

		public bool Contains(T item)
		{
			return array.Contains(item);
		}

		public void CopyTo(T[] targetArray, int arrayIndex)
		{
			array.CopyTo(targetArray, arrayIndex);
		}

		/// <summary>
		/// This Remove runs only when the list is used through ICollection&lt;T&gt; or
		/// IList&lt;T&gt;; it searches twice, once for Contains and once for Remove, and it raises
		/// events and returns true only when the item was present.
		/// </summary>
		bool ICollection<T>.Remove(T item)
		{
			if (array.Contains(item))
			{
				array.Remove(item);

                SetEvent();

				return true;
			}
			else
			{
				return false;
			}
		}


		#endregion

		#endregion

	}

}
