/*
 * Holds order bookkeeping data. CIntOrderInfo tracks a 64-bit order ID with completion and
 * cancellation flags, and SOrderInfo pairs a contract string with its TORLAFENOrderParams.
 */
using System;
using System.Windows.Forms;

using System.Net.Sockets;

using WebSocket4Net;
using System.Security.Cryptography;
using System.Security.Authentication;
using SuperSocket.ClientEngine;
using WebAPI_1;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace BRILEREX
{
    public class CIntOrderInfo
    {
        [MarshalAs(UnmanagedType.I8)]
        public Int64 m_IntOrderID;
        public bool m_CompleteStatus;
        public DateTime m_CompleteTime;
        public bool m_Cancelled;

        /// <summary>
        /// Both flags start false, and m_CompleteTime stays at default(DateTime).
        /// </summary>
        public CIntOrderInfo(Int64 IntOrderID)
        {
            m_IntOrderID = IntOrderID;
            m_CompleteStatus = false;
            m_Cancelled = false;
        }

    }
    public struct SOrderInfo
    {
        public string m_strContract;
        public TORLAFENOrderParams m_OrderParams;

        /// <summary>
        /// Supplies a newly constructed TORLAFENOrderParams in place of a caller-provided one.
        /// </summary>
        public SOrderInfo(string sContract)
        {
            m_strContract = sContract;
            m_OrderParams = new TORLAFENOrderParams();
        }
        public SOrderInfo(string sContract, TORLAFENOrderParams OrderParams)
        {
            m_strContract = sContract;
            m_OrderParams = OrderParams;
        }
    }
}
