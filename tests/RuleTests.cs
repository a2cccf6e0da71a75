/*
 * Pins the rules the jobs rest on. A wrapper of null reads defaults and drops writes.
 * LastLiquidity tells a missing object from a missing value. Executions compare by ExecId and
 * filters by every field, with strings compared ignoring case. HistogramEntry throws when it has
 * no object.
 */
using System;
using System.Collections.Generic;
using IBApi;
using TWSLib;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The rules the jobs rest on: empty wrappers, LastLiquidity and equality.
	/// </summary>
	public class RuleTests
	{
		[Fact]
		public void WrapperOfNullReadsDefaultsAndDropsWrites()
		{
			// Casting null yields a wrapper, not null, since the reads below run without throwing.
			IExecution e = (ComExecution)(Execution)null;
			Assert.Null(e.execId);
			Assert.Equal(0, e.orderId);
			Assert.Equal(0, e.price);

			IExecutionFilter f = (ComExecutionFilter)(ExecutionFilter)null;
			f.clientId = 5;
			f.symbol = "SYM";
			// The writes above are dropped, so clientId still reads 0 and symbol reads null.
			Assert.Equal(0, f.clientId);
			Assert.Null(f.symbol);

			var np = (ComNewsProvider)(NewsProvider)null;
			np.ProviderCode = "NEW";
			Assert.Null(((INewsProvider)np).providerCode);
			Assert.Null(((IFamilyCode)(ComFamilyCode)(FamilyCode)null).accountID);
		}

		[Fact]
		public void LastLiquidityTellsNoObjectFromNoValue()
		{
			Assert.Null(((ComExecution)(Execution)null).LastLiquidity);
			// The three cases are: null with no object, "" for an object with LastLiquidity unset,
			// and the number as text once it is set (3 becomes "3").
			Assert.Equal("", ((ComExecution)new Execution()).LastLiquidity);
			Assert.Equal("3", ((ComExecution)new Execution { LastLiquidity = 3 }).LastLiquidity);
		}

		[Fact]
		public void ExecutionsAreEqualByExecIdIgnoringCase()
		{
			var ce = (ComExecution)new Execution { ExecId = "abc.01" };

			Assert.True(ce.Equals((ComExecution)new Execution { ExecId = "ABC.01" }));
			Assert.True(ce.Equals(new Execution { ExecId = "Abc.01" }));
			Assert.False(ce.Equals(new Execution { ExecId = "abc.02" }));
			Assert.False(ce.Equals(null));
			// Two executions that both lack an ExecId count as equal.
			Assert.True(((ComExecution)new Execution()).Equals(new Execution()));
		}

		[Fact]
		public void FiltersAreEqualOnEveryFieldIgnoringCaseInStrings()
		{
			Func<ExecutionFilter> make = () => new ExecutionFilter
			{
				ClientId = 1, AcctCode = "a1", Time = "t", Symbol = "sym", SecType = "stk", Exchange = "x", Side = "buy"
			};
			var upper = new ExecutionFilter { ClientId = 1, AcctCode = "A1", Time = "T", Symbol = "SYM", SecType = "STK", Exchange = "X", Side = "BUY" };
			var changes = new List<Action<ExecutionFilter>>
			{
				f => f.ClientId = 2, f => f.AcctCode = "a2", f => f.Time = null, f => f.Symbol = "other",
				f => f.SecType = "opt", f => f.Exchange = "y", f => f.Side = "sell"
			};

			Assert.True(((ComExecutionFilter)make()).Equals((ComExecutionFilter)upper));
			foreach (var change in changes)
			{
				var other = make();
				change(other);
				Assert.False(((ComExecutionFilter)make()).Equals((ComExecutionFilter)other));
			}
		}

		[Fact]
		public void HistogramEntryWithNoObjectThrows()
		{
			IHistogramEntry h = (ComHistogramEntry)(HistogramEntry)null;

			// HistogramEntry has no default reading: with no object, reading Price throws
			// NullReferenceException.
			Assert.Throws<NullReferenceException>(() => h.Price);
		}
	}
}
