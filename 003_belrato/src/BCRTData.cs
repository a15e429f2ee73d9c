/*
 * Carries one real-time quote snapshot per symbol, delivered in arrays through OnPriceChanged. Its
 * sequential layout means reordering fields changes the native layout that COM clients read.
 */
namespace belrato
{
    using System.Runtime.InteropServices;
    using System;

    [ComVisible(true), Guid("a46be27f-fe44-41bd-9d3c-ea14015ecb34"), StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct BCRTData
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string m_Symbol;
        public float m_Last;
        public uint m_LastVol;
        public float m_Ask;
        public uint m_AskVol;
        public float m_Bid;
        public uint m_BidVol;
        public float m_Open;
        public float m_High;
        public float m_Low;
        public float m_Prev;
        public uint m_TotalVol;
        public DateTime m_LastTime;
        /// <summary>
        /// Has no MarshalAs, so under CharSet.Unicode it crosses as a two-byte char, unlike the
        /// one-byte chars in BCContractData.
        /// </summary>
        public char m_ExchangeCode;
        public DateTime m_LastTimeLocal;
        public char m_Element;
    }
}
