/*
 * Checks each job the way a COM client or the trading program drives it. An API object is cast to
 * its Com wrapper and read through the COM interface, or a wrapper is filled through its interface
 * and cast back to the API type. The ComList test works a live API list through wrappers. The
 * AxAPI test covers the settings and flags held for one account.
 */
using System.Collections.Generic;
using IBApi;
using IBOrderAPI;
using TWSLib;
using Xunit;

namespace Tests
{
	/// <summary>
	/// One test a job, through the classes as a COM client or the trading program uses them.
	/// </summary>
	public class JobTests
	{
		[Fact]
		public void ExecutionReadsEveryFieldThroughIExecution()
		{
			var e = new Execution
			{
				ExecId = "E1", OrderId = 1, ClientId = 2, PermId = 3, Time = "20260101 10:00:00",
				AcctNumber = "A1", Exchange = "X", Side = "BOT", Shares = 4.5, Price = 6.5, Liquidation = 7,
				CumQty = 8.5, AvgPrice = 9.5, OrderRef = "R", EvRule = "V", EvMultiplier = 10.5, ModelCode = "M",
				LastLiquidity = 2
			};
			var ce = (ComExecution)e;
			IExecution i = ce;

			// Only lastLiquidity changes type on the way out: the int? value 2 reads as the string
			// "2".
			Assert.Equal(new object[] { "E1", 1, 2, 3, "20260101 10:00:00", "A1", "X", "BOT", 4.5, 6.5, 7, 8.5, 9.5, "R", "V", 10.5, "M", "2" },
				new object[] { i.execId, i.orderId, i.clientId, i.permId, i.time, i.acctNumber, i.exchange, i.side, i.shares, i.price,
					i.liquidation, i.cumQty, i.avgPrice, i.orderRef, i.evRule, i.evMultiplier, i.modelCode, i.lastLiquidity });
			// Casting back gives the very Execution that was wrapped, not a copy.
			Assert.Same(e, (Execution)ce);
		}

		[Fact]
		public void FilterBuiltThroughIExecutionFilterReachesTheApi()
		{
			IExecutionFilter f = new ComExecutionFilter();
			f.clientId = 5;
			f.acctCode = "A1";
			f.time = "20260101 00:00:00";
			f.symbol = "SYM";
			f.secType = "STK";
			f.exchange = "X";
			f.side = "SELL";

			// The cast goes through ComExecutionFilter because C# allows no user-defined
			// conversion from the interface itself.
			var api = (ExecutionFilter)(ComExecutionFilter)f;

			Assert.Equal(new object[] { 5, "A1", "20260101 00:00:00", "SYM", "STK", "X", "SELL" },
				new object[] { api.ClientId, api.AcctCode, api.Time, api.Symbol, api.SecType, api.Exchange, api.Side });
		}

		[Fact]
		public void FamilyCodeReadsThroughIFamilyCode()
		{
			IFamilyCode i = (ComFamilyCode)new FamilyCode { AccountID = "A1", FamilyCodeStr = "F1" };

			Assert.Equal("A1", i.accountID);
			Assert.Equal("F1", i.familyCodeStr);
		}

		[Fact]
		public void HistogramEntryReadsThroughIHistogramEntry()
		{
			IHistogramEntry i = (ComHistogramEntry)new HistogramEntry { Price = 1.25, Size = 300 };

			Assert.Equal(1.25, i.Price);
			Assert.Equal(300, i.Size);
		}

		[Fact]
		public void NewsProviderSetFromNetReadsThroughINewsProvider()
		{
			var np = new NewsProvider { ProviderCode = "OLD", ProviderName = "Old" };
			var cnp = (ComNewsProvider)np;
			cnp.ProviderCode = "NEW";
			cnp.ProviderName = "New";
			INewsProvider i = cnp;

			Assert.Equal("NEW", i.providerCode);
			Assert.Equal("New", i.providerName);
			// The wrapper's setters write through to the wrapped object, so np itself changes from
			// OLD to NEW.
			Assert.Equal("NEW", np.ProviderCode);
		}

		[Fact]
		public void ComListWorksTheApiListThroughWrappers()
		{
			Execution a = new Execution { ExecId = "A" }, b = new Execution { ExecId = "B" }, c = new Execution { ExecId = "C" };
			var api = new List<Execution> { a };
			var list = new ComList<ComExecution, Execution>(api);

			list.Add((ComExecution)b);
			list.Insert(0, (ComExecution)c);
			// Add appends b after a, and Insert(0) puts c before both, so the API list itself now
			// reads c, a, b.
			Assert.Equal(new[] { c, a, b }, api);
			Assert.Equal("A", ((IExecution)list[1]).execId);
			// The lookups pass a fresh wrapper of b or a, so a match can't depend on the wrapper
			// instance.
			Assert.Equal(2, list.IndexOf((ComExecution)b));
			Assert.True(list.Contains((ComExecution)a));

			list[1] = (ComExecution)b;
			Assert.True(list.Remove((ComExecution)c));
			// Setting index 1 turns c, a, b into c, b, b, and removing c leaves b, b.
			Assert.Equal(new[] { b, b }, api);

			var copy = new ComWrapper<Execution>[3];
			// Copying starts at index 1, so slot 0 stays null and the two items fill slots 1 and
			// 2.
			list.CopyTo(copy, 1);
			Assert.Null(copy[0]);
			Assert.Same(b, copy[2].ConvertTo());

			var ids = new List<string>();
			foreach (ComWrapper<Execution> w in list)
			{
				ids.Add(((IExecution)w).execId);
			}
			Assert.Equal(new[] { "B", "B" }, ids);
			// The non-generic enumerator is checked as well: it yields ComExecution wrappers, not
			// bare Executions.
			foreach (object w in (System.Collections.IEnumerable)list)
			{
				Assert.Equal("B", Assert.IsType<ComExecution>(w).ConvertTo().ExecId);
			}

			list.RemoveAt(0);
			Assert.Equal(1, list.Count);
			list.Clear();
			// Clear empties the API list behind the wrapper.
			Assert.Empty(api);
		}

		[Fact]
		public void AxAPIHoldsOneAccountsGatewaySettingsAndState()
		{
			var socket = new EClientSocket();
			var ax = new AxAPI("127.0.0.1", "7000", "ACC1", "family.txt", socket, new EReaderSignal(), new EReader());

			Assert.Equal(new object[] { "127.0.0.1", "7000", "ACC1", "family.txt", socket },
				new object[] { ax.IP, ax.Port, ax.AccountNo, ax.FamilyDocument, ax._ECS });
			// A new AxAPI starts with all four flags false and an empty result message.
			Assert.Equal(new[] { false, false, false, false }, new[] { ax.IsConnecting, ax.IsLogin, ax.IsReceiveReply, ax.IsConnectReply });
			Assert.Equal("", ax.ResultMsg);

			// The flags and message are plain settable state, and setting them connects nothing.
			ax.IsConnecting = ax.IsConnectReply = ax.IsLogin = true;
			ax.ResultMsg = "logged in";
			Assert.True(ax.IsConnecting && ax.IsConnectReply && ax.IsLogin);
			Assert.Equal("logged in", ax.ResultMsg);
		}
	}
}
