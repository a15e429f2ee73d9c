/*
 * Defines how one contract description (symbol, exchange, expiry, tick and point sizing) crosses
 * the COM boundary, as the element type of the array passed to OnSymbolList. Sequential layout
 * fixes native field order to declaration order.
 */
namespace belrato
{
    using System.Runtime.InteropServices;
    using System;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode), ComVisible(true), Guid("8d3f2c15-1e12-4253-9114-6144f98728e5")]
    public struct BCContractData
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string m_Symbol;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_ExchangeCode;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_Description;
        /// <summary>
        /// Marshaled as a one-byte integer instead of a two-byte Unicode char, so only values
        /// fitting in one byte survive the crossing; m_BaseCode below follows the same rule.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public char m_ExpMonth;
        [MarshalAs(UnmanagedType.I4)]
        public int m_TickIncr;
        [MarshalAs(UnmanagedType.I1)]
        public char m_BaseCode;
        [MarshalAs(UnmanagedType.I4)]
        public int m_UnitCode;
        public double m_PointValue;
        public DateTime m_ExpDate;
    }
}
