/*
 * Wraps four ddfplus historical request types, end-of-day, minute, nearby-minute and tick, so each
 * carries a caller-set transaction id and reports its symbol through IBC_HistoryRequest. Every
 * constructor starts the id at -1 until SetTransID is called, and the two minute-based requests
 * also set FormT to true.
 */
namespace belrato
{
	/// <summary>
	/// Lets a caller read the id and symbol of any of the four request kinds without knowing which
	/// one it holds.
	/// </summary>
	public interface IBC_HistoryRequest 
	{
		void SetTransID(long TransID);
		long GetTransID();
		string GetReqSymb();
	}

	public class CBC_HistoryEODRequest : ddfplus.Historical.Client.EODRequest,IBC_HistoryRequest 
	{
		protected long m_TransID;

		public CBC_HistoryEODRequest(ddfplus.Historical.Client.EODData data) : base(data) 
		{
			this.SetTransID(-1);
		}

		public void SetTransID(long TransID) 
		{
			m_TransID=TransID;
		}

		public long GetTransID() 
		{
			return m_TransID;
		}

		public string GetReqSymb() 
		{
			return this.Symbol;
		}
	}

	public class CBC_HistoryMinuteRequest : ddfplus.Historical.Client.MinuteRequest,IBC_HistoryRequest 
	{
		protected long m_TransID;

		public CBC_HistoryMinuteRequest() : base() 
		{
			this.SetTransID(-1);
			this.FormT=true;
		}

		public void SetTransID(long TransID) 
		{
			m_TransID=TransID;
		}

		public long GetTransID() 
		{
			return m_TransID;
		}

		public string GetReqSymb() 
		{
			return this.Symbol;
		}
	}

	public class CBC_HistoryNearbyMinuteRequest : ddfplus.Historical.Client.NearbyMinuteRequest,IBC_HistoryRequest 
	{
		protected long m_TransID;

		public CBC_HistoryNearbyMinuteRequest() : base() 
		{
			this.SetTransID(-1);
			this.FormT=true;
		}

		public void SetTransID(long TransID) 
		{
			m_TransID=TransID;
		}

		public long GetTransID() 
		{
			return m_TransID;
		}

		public string GetReqSymb() 
		{
			// Unlike the other three, this prefixes the symbol, so a Symbol of ES is reported as
			// @ES.
			return "@" + this.Symbol;
		}
	}

	public class CBC_HistoryTickRequest : ddfplus.Historical.Client.TickRequest,IBC_HistoryRequest 
	{
		protected long m_TransID;

		public CBC_HistoryTickRequest() : base() 
		{
			this.SetTransID(-1);
		}

		public void SetTransID(long TransID) 
		{
			m_TransID=TransID;
		}

		public long GetTransID() 
		{
			return m_TransID;
		}

		public string GetReqSymb() 
		{
			return this.Symbol;
		}
	}
}
