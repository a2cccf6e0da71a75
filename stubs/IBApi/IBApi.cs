// Stand-in for the broker's API client (namespace IBApi), which can't be had here. It holds only the
// members that TWSLib and IBOrderAPI call, written from those callers; there is no gateway behind it.
namespace IBApi
{
	public class Execution
	{
		public int OrderId { get; set; }
		public int ClientId { get; set; }
		public int PermId { get; set; }
		public int Liquidation { get; set; }
		public string ExecId { get; set; }
		public string Time { get; set; }
		public string AcctNumber { get; set; }
		public string Exchange { get; set; }
		public string Side { get; set; }
		public string OrderRef { get; set; }
		public string EvRule { get; set; }
		public string ModelCode { get; set; }
		public double Shares { get; set; }
		public double Price { get; set; }
		public double CumQty { get; set; }
		public double AvgPrice { get; set; }
		public double EvMultiplier { get; set; }
		public int? LastLiquidity { get; set; }
	}

	public class ExecutionFilter
	{
		public int ClientId { get; set; }
		public string AcctCode { get; set; }
		public string Time { get; set; }
		public string Symbol { get; set; }
		public string SecType { get; set; }
		public string Exchange { get; set; }
		public string Side { get; set; }
	}

	public class FamilyCode
	{
		public string AccountID { get; set; }
		public string FamilyCodeStr { get; set; }
	}

	public class HistogramEntry
	{
		public double Price { get; set; }
		public long Size { get; set; }
	}

	public class NewsProvider
	{
		public string ProviderCode { get; set; }
		public string ProviderName { get; set; }
	}

	/// <summary>
	/// Only held by AxAPI; the gateway these would talk to is not rebuilt.
	/// </summary>
	public class EClientSocket
	{
	}

	public class EReaderSignal
	{
	}

	public class EReader
	{
	}
}
