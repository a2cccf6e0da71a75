/*
 * Exposes an IBApi.HistogramEntry's price and size to COM through IHistogramEntry, with explicit
 * operators converting in both directions.
 */
using System;
using System.Runtime.InteropServices;

namespace TWSLib
{
	[Guid("37F400FC-81A5-4536-A439-9159B62BC5B0")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IHistogramEntry
	{
		double Price { get; }
		int Size { get; }
	}

	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class ComHistogramEntry : ComWrapper<IBApi.HistogramEntry>, IHistogramEntry
	{
		/// <summary>
		/// Reads skip the null check that the other wrappers use, so an entry must be wrapped
		/// before Price or Size is read.
		/// </summary>
		public double Price => data.Price;

		/// <summary>
		/// Explicitly cast to int to match the interface's int Size.
		/// </summary>
		public int Size => (int)data.Size;

		public static explicit operator IBApi.HistogramEntry(ComHistogramEntry che)
		{
			return che.ConvertTo();
		}

		public static explicit operator ComHistogramEntry(IBApi.HistogramEntry he)
		{
			return new ComHistogramEntry().ConvertFrom(he) as ComHistogramEntry;
		}
	}
}
