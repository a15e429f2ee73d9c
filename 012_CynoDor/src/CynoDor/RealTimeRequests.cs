/*
 * Describes one market-data request: RealTimeRequest holds a symbol's identity plus either a DOM
 * request string or a field with a time range, and HistoryRequest adds resolution and session
 * settings with the field fixed to Field.History. The field-based constructor chains to the DOM
 * one with an empty DOM string.
 */
using System;

using IxteTo.DataFeeds;

namespace CynoDor
{
    public class RealTimeRequest
    {
        public string Symbol = "";
        public string Description = "";
        public SymbolCategory Category;
        public string Exchange = "";
        public int Id = 0;
        public Field Field;
        public DateTime From = new DateTime();
        public DateTime To = new DateTime();
        /// <summary>
        /// Neither flag is set by any constructor: bAdvise starts true, bStatusLine false.
        /// </summary>
        public bool bAdvise = true;
        public bool bStatusLine = false;
        public string DomRequest = "";
            
        public RealTimeRequest(int id, string symbol, string desc, SymbolCategory category,
            string exchange, string DOMReq)
        {
            Category = category;
            Symbol = symbol;
            Description = desc;
            Exchange = exchange;
            Id = id;
            DomRequest = DOMReq;
        }

        public RealTimeRequest(int id, string symbol, string desc, SymbolCategory category, 
            string exchange, Field field, DateTime from, DateTime to) : this (id,symbol,desc,category,exchange,"")
        {
            Field = field;
            From = from;
            To = to;
        }

        /// <summary>
        /// Key is the description's text before its first ';' plus DomRequest: description
        /// "AB;Desc" with DomRequest "5" gives "AB5"; a description without ';' is used whole.
        /// </summary>
        public string HashString()
        {
            return Description.Split(';')[0] + DomRequest;
        }
    }

    public class HistoryRequest : RealTimeRequest
    {
        public int ResolutionSize = 0;
        public Resolution Resolution;
        public string Sessions;
        public string SessionsTimeZoneInformation;

        public HistoryRequest(int id, string symbol, string desc, SymbolCategory category,
            string exchange, DateTime from, DateTime to, Resolution resolution, int resolutionsize,
            string sessions, string sessiontimezone)
            : base(id, symbol, desc, category, exchange, Field.History, from, to)
        {
            ResolutionSize = resolutionsize;
            Resolution = resolution;
            From = from;
            To = to;
            Sessions = sessions;
            SessionsTimeZoneInformation = sessiontimezone;
        }
    }
}
