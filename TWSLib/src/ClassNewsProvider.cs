/*
 * Wraps an IBApi.NewsProvider so COM clients can read its code and name through INewsProvider.
 * Unlike the sibling wrappers, the properties are public, so .NET callers can also set them. Reads
 * give null and writes are ignored when nothing is wrapped. The explicit operators convert to and
 * from the IBApi type.
 */
using System;
using System.Runtime.InteropServices;

namespace TWSLib
{
	[Guid("BD42A1E5-D9F8-4F3D-A63E-C53A1DE53B4A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface INewsProvider
	{
		string providerCode { get; }
		string providerName { get; }
	}

	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class ComNewsProvider : ComWrapper<IBApi.NewsProvider>, INewsProvider
	{
		public string ProviderCode
		{
			get => data == null ? null : data.ProviderCode;
			set
			{
				if (data != null)
				{
					data.ProviderCode = value;
				}
			}
		}

		public string ProviderName
		{
			get => data == null ? null : data.ProviderName;
			set
			{
				if (data != null)
				{
					data.ProviderName = value;
				}
			}
		}

		string INewsProvider.providerCode => ProviderCode;
		string INewsProvider.providerName => ProviderName;

		public static explicit operator IBApi.NewsProvider(ComNewsProvider cnp)
		{
			return cnp.ConvertTo();
		}

		public static explicit operator ComNewsProvider(IBApi.NewsProvider np)
		{
			return new ComNewsProvider().ConvertFrom(np) as ComNewsProvider;
		}
	}
}
