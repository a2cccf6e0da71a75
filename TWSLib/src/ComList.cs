/*
 * Presents a List<T> of IBApi objects as an IList of COM wrappers without copying the list. Each
 * read builds a fresh ComT wrapper around the element with ConvertFrom. Each write unwraps the
 * incoming wrapper with ConvertTo before touching the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TWSLib
{
	public class ComList<ComT, T> : ComWrapper<List<T>>, IList<ComWrapper<T>> where ComT : new() where T : new()
	{
		/// <summary>
		/// Stores the caller's list reference, so changes made through this wrapper show up in that
		/// list.
		/// </summary>
		public ComList(List<T> data)
		{
			this.data = data;
		}

		public int IndexOf(ComWrapper<T> item)
		{
			return data.IndexOf(ChangeType(item));
		}

		/// <summary>
		/// ComT must derive from ComWrapper&lt;T&gt;, which the constraints do not enforce;
		/// otherwise the as-cast gives null.
		/// </summary>
		static ComWrapper<T> ChangeType(T value)
		{
			return ((Activator.CreateInstance<ComT>()) as ComWrapper<T>).ConvertFrom(value);
		}

		static T ChangeType(ComWrapper<T> value)
		{
			return value.ConvertTo();
		}

		public void Insert(int index, ComWrapper<T> item)
		{
			data.Insert(index, ChangeType(item));
		}

		public void RemoveAt(int index)
		{
			data.RemoveAt(index);
		}

		public ComWrapper<T> this[int index]
		{
			// Returns a new wrapper on every read, so two reads of one index give different
			// wrapper objects.
			get => ChangeType(data[index]);
			set => data[index] = ChangeType(value);
		}

		public void Add(ComWrapper<T> item)
		{
			data.Add(ChangeType(item));
		}

		public void Clear()
		{
			data.Clear();
		}

		public bool Contains(ComWrapper<T> item)
		{
			return data.Contains(ChangeType(item));
		}

		public void CopyTo(ComWrapper<T>[] array, int arrayIndex)
		{
			// Writes Count elements starting at arrayIndex; an array too short to hold them throws
			// IndexOutOfRangeException.
			for (int i = 0; i < data.Count; i++)
			{
				array[arrayIndex + i] = ChangeType(data[i]);
			}
		}

		public int Count => data.Count;

		public bool IsReadOnly => false;

		public bool Remove(ComWrapper<T> item)
		{
			return data.Remove(ChangeType(item));
		}

		public IEnumerator<ComWrapper<T>> GetEnumerator()
		{
			// Select is lazy, so wrappers are created one at a time as the caller enumerates.
			return data.Select(x => ChangeType(x)).GetEnumerator();
		}

		/// <summary>
		/// The non-generic enumerator yields the same wrappers as the generic one.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
