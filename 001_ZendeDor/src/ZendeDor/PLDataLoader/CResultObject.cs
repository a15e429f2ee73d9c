/*
 * Holds the outcome of one instrument data request. A loader fills it through the SetData
 * overloads or SetStatusLineData, and each of these also records which kind of event happened
 * last. An error passed to SetException is thrown by the next read of Data, Data2 or TPOData and
 * then cleared, so later reads return the array. IsCompleted becomes true once any of the three
 * arrays is non-null. The pointer members copy the request's From and To ticks into storage the
 * caller supplies.
 */
using System;
using System.Runtime.CompilerServices;
using tsDateTime;
using ZendeDor;

namespace ZendeDor.PLDataLoader
{
    public class CResultObject : IDataLoaderResult
    {
        InstrumentDataRequest m_request;
        object m_state;

        Bar[] m_data;
        BarPriceLevels[] m_data2;
        TPOProfile[] m_tpo_data;

        Bar? m_rt_data;
        BarPriceLevels? m_rt_data2;
        TPOProfile? m_rt_tpo_data;

        StatusLineData? m_sl_data;

        /// <summary>
        /// Holds the enum's default value until SetData or SetStatusLineData runs.
        /// </summary>
        DataLoadedEvent m_last_event;

        ApplicationException m_exception;


        public CResultObject(InstrumentDataRequest Request, object State)
        {
            m_request = Request;
            m_state = State;
        }

        #region IDataLoaderResult Members

        /// <summary>
        /// Данные загружены?
        /// </summary>
        public bool IsCompleted { get {
            // One array is enough: a request that loaded only TPO profiles counts as complete even
            // while Data is null.
            return m_data != null || m_data2 != null || m_tpo_data != null;
        } }
        public object State { get { return m_state; } }
        public Bar[] Data { get { 
            // Проверим на exception и если он есть, то вызовем его
            if (m_exception != null)
            {
                // The error is copied to a local and cleared before the throw, so it surfaces once
                // and the next read returns m_data.
                ApplicationException exception = m_exception;
                m_exception = null;
                throw exception;
            }
            return m_data; 
        } }
        public BarPriceLevels[] Data2 { get {
            if (m_exception != null)
            {
                ApplicationException exception = m_exception;
                m_exception = null;
                throw exception;
            }
            return m_data2;
        } }
        public TPOProfile[] TPOData { get {
            if (m_exception != null)
            {
                ApplicationException exception = m_exception;
                m_exception = null;
                throw exception;
            }
            return m_tpo_data;
        } }
        public InstrumentDataRequest Request { get { return m_request; } }

        public Bar? RTData { get { return m_rt_data; } set { m_rt_data = value; } }
        public BarPriceLevels? RTData2 { get { return m_rt_data2; } set { m_rt_data2 = value; } }
        public TPOProfile? RTTPOData { get { return m_rt_tpo_data; } set { m_rt_tpo_data = value; } }

        public StatusLineData? SLData { get { return m_sl_data; } set { m_sl_data = value; } }

        public DataLoadedEvent Event { get { return m_last_event; } }
        #endregion

        public void SetData(TPOProfile[] Data)
        {
            m_tpo_data = Data;
            m_last_event = DataLoadedEvent.DataLoaded;
        }

        public void SetData(BarPriceLevels[] Data)
        {
            m_data2 = Data;
            m_last_event = DataLoadedEvent.DataLoaded;
        }

        public void SetData(Bar[] Data)
        {
            m_data = Data;
            m_last_event = DataLoadedEvent.DataLoaded;
        }

        /// <summary>
        /// Sets StatusLine as the last event; a later SetData call replaces it with DataLoaded.
        /// </summary>
        public void SetStatusLineData(StatusLineData _sl_data)
        {
            m_sl_data = _sl_data;
            m_last_event = DataLoadedEvent.StatusLine;
        }

        /// <summary>
        /// Writes From.Ticks into the first eight bytes of the caller's SDateTime and returns the
        /// same pointer, so the caller must pass writable storage.
        /// </summary>
        public unsafe SDateTime* get_RequestFromDate(SDateTime* RequestFromDate)
        {
            *(long*)RequestFromDate = m_request.From.Ticks;
            return RequestFromDate;
        }
        /// <summary>
        /// Shown to callers as an indexer named RequestToDate, it does the same for To.Ticks.
        /// </summary>
        [IndexerName("RequestToDate")]
        public unsafe SDateTime* this[SDateTime* RequestToDate]
        {
            get
            {
                *(long*)RequestToDate = m_request.To.Ticks;
                return RequestToDate;
            }
        }

        /// <summary>
        /// Clears only the bar array and any pending error; Data2, TPOData, real-time and status
        /// line values stay.
        /// </summary>
        public void Terminate()
        {
            m_data = null;
            m_exception = null;
        }


        /// <summary>
        /// A second call before any getter runs replaces the pending error.
        /// </summary>
        public void SetException(System.ApplicationException _exception)
        {
            m_exception = _exception;
        }
        /// <summary>
        /// Uses the same clear-then-throw step as the three array getters.
        /// </summary>
        void checkException()
        {
            if (m_exception != null)
            {
                ApplicationException exception = m_exception;
                m_exception = null;
                throw exception;
            }
        }
    }
}
