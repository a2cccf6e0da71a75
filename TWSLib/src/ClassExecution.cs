/*
 * Exposes an IBApi trade execution record to COM clients as a read-only IExecution. ComExecution
 * keeps the IBApi.Execution in the inherited data field. Its private properties read that field
 * and return 0 or null when nothing is wrapped, and the explicit IExecution members route each
 * lowercase COM name to them. The explicit operators convert between the two types through
 * ConvertFrom and ConvertTo. Equals treats two executions as the same when their execution ids
 * match, ignoring case.
 */
using System;
using System.Runtime.InteropServices;

namespace TWSLib
{
	/// <summary>
	/// The fixed Guid is the interface id that COM clients bind to. Because the interface is
	/// IUnknown-based, its vtable follows declaration order, so members must not be reordered or
	/// inserted in the middle without breaking compiled clients.
	/// </summary>
	[Guid("11706BD7-22B7-4CE9-9F99-F046D1AF1B6D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IExecution
	{
		string execId { get; }
		int orderId { get; }
		int clientId { get; }
		int permId { get; }
		string time { get; }
		string acctNumber { get; }
		string exchange { get; }
		string side { get; }
		double shares { get; }
		double price { get; }
		int liquidation { get; }
		double cumQty { get; }
		double avgPrice { get; }
		string orderRef { get; }
		string evRule { get; }
		double evMultiplier { get; }
		string modelCode { get; }
		string lastLiquidity { get; }
	}

	/// <summary>
	/// ClassInterfaceType.None stops a class interface from being generated, so COM callers reach
	/// this object only through IExecution.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class ComExecution : ComWrapper<IBApi.Execution>, IExecution
	{
		/// <summary>
		/// Each private property guards against an unwrapped object: getters return 0 or null, and
		/// setters drop the write.
		/// </summary>
		int OrderId
		{
			get => data == null ? 0 : data.OrderId;
			set
			{
				if (data != null)
				{
					data.OrderId = value;
				}
			}
		}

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

		string ExecId
		{
			get => data == null ? null : data.ExecId;
			set
			{
				if (data != null)
				{
					data.ExecId = value;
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

		string AcctNumber
		{
			get => data == null ? null : data.AcctNumber;
			set
			{
				if (data != null)
				{
					data.AcctNumber = value;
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

		double Shares
		{
			get => data == null ? 0 : data.Shares;
			set
			{
				if (data != null)
				{
					data.Shares = value;
				}
			}
		}

		double Price
		{
			get => data == null ? 0 : data.Price;
			set
			{
				if (data != null)
				{
					data.Price = value;
				}
			}
		}

		int PermId
		{
			get => data == null ? 0 : data.PermId;
			set
			{
				if (data != null)
				{
					data.PermId = value;
				}
			}
		}

		int Liquidation
		{
			get => data == null ? 0 : data.Liquidation;
			set
			{
				if (data != null)
				{
					data.Liquidation = value;
				}
			}
		}

		double CumQty
		{
			get => data == null ? 0 : data.CumQty;
			set
			{
				if (data != null)
				{
					data.CumQty = value;
				}
			}
		}

		double AvgPrice
		{
			get => data == null ? 0 : data.AvgPrice;
			set
			{
				if (data != null)
				{
					data.AvgPrice = value;
				}
			}
		}

		string OrderRef
		{
			get => data == null ? null : data.OrderRef;
			set
			{
				if (data != null)
				{
					data.OrderRef = value;
				}
			}
		}

		string EvRule
		{
			get => data == null ? null : data.EvRule;
			set
			{
				if (data != null)
				{
					data.EvRule = value;
				}
			}
		}

		double EvMultiplier
		{
			get => data == null ? 0 : data.EvMultiplier;
			set
			{
				if (data != null)
				{
					data.EvMultiplier = value;
				}
			}
		}

		string ModelCode
		{
			get => data == null ? null : data.ModelCode;
			set
			{
				if (data != null)
				{
					data.ModelCode = value;
				}
			}
		}

		/// <summary>
		/// There are three outcomes: no wrapped execution gives null, a wrapped one with a null
		/// LastLiquidity gives an empty string, and otherwise the result is its ToString text.
		/// </summary>
		public string LastLiquidity => data == null ? null : (data.LastLiquidity?.ToString() ?? "");

		/// <summary>
		/// Identity is the execution id. Null is never equal and the same reference always is;
		/// otherwise ExecIds compare case-insensitively, so "abc.01" matches "ABC.01", and two null
		/// ids also compare equal.
		/// </summary>
		public override bool Equals(object p_other)
		{
			bool result = false;
			if (p_other == null)
			{
				result = false;
			}
			else if (this == p_other)
			{
				result = true;
			}
			else
			{
				// An argument that is not a ComExecution is cast to IBApi.Execution, so any other
				// type throws InvalidCastException here.
				string otherExecId = p_other is ComExecution
					? ((ComExecution)p_other).ExecId
					: ((IBApi.Execution)p_other).ExecId;
				result = (0 == String.Compare(ExecId, otherExecId, true));
			}

			return result;
		}

		string IExecution.execId => ExecId;
		int IExecution.orderId => OrderId;
		int IExecution.clientId => ClientId;
		int IExecution.permId => PermId;
		string IExecution.time => Time;
		string IExecution.acctNumber => AcctNumber;
		string IExecution.exchange => Exchange;
		string IExecution.side => Side;
		double IExecution.shares => Shares;
		double IExecution.price => Price;
		int IExecution.liquidation => Liquidation;
		double IExecution.cumQty => CumQty;
		double IExecution.avgPrice => AvgPrice;
		string IExecution.orderRef => OrderRef;
		string IExecution.evRule => EvRule;
		double IExecution.evMultiplier => EvMultiplier;

		public static explicit operator IBApi.Execution(ComExecution ce)
		{
			return ce.ConvertTo();
		}

		public static explicit operator ComExecution(IBApi.Execution e)
		{
			// The as-cast yields null if ConvertFrom returns something other than a ComExecution.
			return new ComExecution().ConvertFrom(e) as ComExecution;
		}

		string IExecution.modelCode => ModelCode;
		string IExecution.lastLiquidity => LastLiquidity;
	}
}
