/*
 * Runs one pass over the wrappers as a COM client would. Two API executions are read through
 * IExecution from a ComList. A filter is filled through IExecutionFilter and cast back to the API
 * type. An AxAPI is built with one account's gateway settings and its state is printed. The three
 * steps share no state, and each only writes to the console.
 */
using System;
using System.Collections.Generic;
using IBApi;
using IBOrderAPI;
using TWSLib;

namespace Example
{
	/// <summary>
	/// Does a COM client's part once: reads executions through a ComList, builds a filter for the
	/// API, and holds one account's gateway settings.
	/// </summary>
	static class Program
	{
		static void Main()
		{
			var executions = new List<Execution>
			{
				new Execution { ExecId = "0001.01", Side = "BOT", Shares = 100, Price = 12.5, AcctNumber = "ACC1" },
				new Execution { ExecId = "0001.02", Side = "SLD", Shares = 40, Price = 13.25, AcctNumber = "ACC1", LastLiquidity = 1 }
			};
			// ComList is built over the API list itself, so each Execution reaches the loop as a
			// wrapper that can be read through IExecution.
			foreach (IExecution e in new ComList<ComExecution, Execution>(executions))
			{
				// The first execution sets no LastLiquidity, so it prints as an empty string,
				// while the second prints "1".
				Console.WriteLine($"execution {e.execId}: {e.side} {e.shares} at {e.price} for {e.acctNumber}, last liquidity '{e.lastLiquidity}'");
			}

			IExecutionFilter filter = new ComExecutionFilter();
			filter.clientId = 1;
			filter.acctCode = "ACC1";
			filter.side = "BUY";
			// The interface can't convert to the API type, since C# allows no user-defined
			// conversion from an interface, so the filter is cast to ComExecutionFilter first.
			ExecutionFilter apiFilter = (ExecutionFilter)(ComExecutionFilter)filter;
			Console.WriteLine($"filter for the API: client {apiFilter.ClientId}, account {apiFilter.AcctCode}, side {apiFilter.Side}");

			var account = new AxAPI("127.0.0.1", "7000", "ACC1", "family.txt", new EClientSocket(), new EReaderSignal(), new EReader());
			Console.WriteLine($"gateway {account.IP}:{account.Port}, account {account.AccountNo}, family document {account.FamilyDocument}, connecting {account.IsConnecting}, logged in {account.IsLogin}");
		}
	}
}
