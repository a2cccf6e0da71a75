/*
 * Lets COM clients build and read an IBApi.ExecutionFilter through the read-write IExecutionFilter
 * interface. ComExecutionFilter keeps the filter in the inherited data field. Its private
 * properties read and write that field, returning 0 or null and ignoring writes when nothing is
 * wrapped, and the explicit interface members pass each lowercase COM name straight through.
 * Equals compares every filter field, and the explicit operators convert to and from the IBApi
 * type.
 */
using System.Runtime.InteropServices;

namespace TWSLib
{
	/// <summary>
	/// This interface is IUnknown-based, so COM clients see its members in declaration order; keep
	/// that order when editing.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IExecutionFilter
	{
		int clientId { get; set; }
		string acctCode { get; set; }
		string time { get; set; }
		string symbol { get; set; }
		string secType { get; set; }
		string exchange { get; set; }
		string side { get; set; }
	}

	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class ComExecutionFilter : ComWrapper<IBApi.ExecutionFilter>, IExecutionFilter
	{
		/// <summary>
		/// Setters write into the wrapped filter only when one exists, so values set on an empty
		/// wrapper are lost and later reads return the defaults.
		/// </summary>
		int ClientId
		{
			get => data == null ? 0 : data.ClientId;
			set
			{
				if (data != null)
				{
					data.ClientId = value;
				}
			}
		}

		string AcctCode
		{
			get => data == null ? null : data.AcctCode;
			set
			{
				if (data != null)
				{
					data.AcctCode = value;
				}
			}
		}

		string Time
		{
			get => data == null ? null : data.Time;
			set
			{
				if (data != null)
				{
					data.Time = value;
				}
			}
		}

		string Symbol
		{
			get => data == null ? null : data.Symbol;
			set
			{
				if (data != null)
				{
					data.Symbol = value;
				}
			}
		}

		string SecType
		{
			get => data == null ? null : data.SecType;
			set
			{
				if (data != null)
				{
					data.SecType = value;
				}
			}
		}

		string Exchange
		{
			get => data == null ? null : data.Exchange;
			set
			{
				if (data != null)
				{
					data.Exchange = value;
				}
			}
		}

		string Side
		{
			get => data == null ? null : data.Side;
			set
			{
				if (data != null)
				{
					data.Side = value;
				}
			}
		}

		/// <summary>
		/// Two filters match when ClientId is identical and all six string fields match ignoring
		/// case, with null equal to null but not to an empty string. A single differing field, such
		/// as Side "BOT" against "SLD", makes them unequal.
		/// </summary>
		public override bool Equals(object other)
		{
			bool result = false;

			if (other == null)
			{
				result = false;
			}
			else if (this == other)
			{
				result = true;
			}
			else
			{
				// The argument is cast directly, so comparing with anything other than a
				// ComExecutionFilter throws InvalidCastException.
				ComExecutionFilter otherValue = (ComExecutionFilter)other;

				result = ((ClientId == otherValue.ClientId) &&
						  (0 == string.Compare(AcctCode, otherValue.AcctCode, true)) &&
						  (0 == string.Compare(Time, otherValue.Time, true)) &&
						  (0 == string.Compare(Symbol, otherValue.Symbol, true)) &&
						  (0 == string.Compare(SecType, otherValue.SecType, true)) &&
						  (0 == string.Compare(Exchange, otherValue.Exchange, true)) &&
						  (0 == string.Compare(Side, otherValue.Side, true))
						 );
			}

			return result;
		}

		int IExecutionFilter.clientId
		{
			get => ClientId;
			set => ClientId = value;
		}

		string IExecutionFilter.acctCode
		{
			get => AcctCode;
			set => AcctCode = value;
		}

		string IExecutionFilter.time
		{
			get => Time;
			set => Time = value;
		}

		string IExecutionFilter.symbol
		{
			get => Symbol;
			set => Symbol = value;
		}

		string IExecutionFilter.secType
		{
			get => SecType;
			set => SecType = value;
		}

		string IExecutionFilter.exchange
		{
			get => Exchange;
			set => Exchange = value;
		}

		string IExecutionFilter.side
		{
			get => Side;
			set => Side = value;
		}

		public static explicit operator ComExecutionFilter(IBApi.ExecutionFilter ef)
		{
			return new ComExecutionFilter().ConvertFrom(ef) as ComExecutionFilter;
		}

		public static explicit operator IBApi.ExecutionFilter(ComExecutionFilter cef)
		{
			return cef.ConvertTo();
		}
	}
}
