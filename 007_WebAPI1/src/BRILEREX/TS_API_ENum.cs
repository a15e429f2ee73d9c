/*
 * Declares two internal enums naming account and balance fields. Their values are implicit from 0:
 * GWAccountID is 0 and SalesSeriesID 7, Balance is 0 and TotalValue 10.
 */
using System;
using System.Windows.Forms;

namespace BRILEREX
{
    #region Constants Enum
    enum AccountProperties
    {
        GWAccountID,
        GWAccountName,
        DateOfLastStatement,
        FcmAccountID,
        FcmID,
        FcmName,
        SalesSeriesName,
        SalesSeriesID
    }

    enum BalanceProperties
    {
        Balance,
        CashExcess,
        Colleteral,
        Currency,
        Id,
        InitialMargin,
        MVO,
        OTE,
        UPL,
        Statement,
        TotalValue
    }
    #endregion Constants Enum
}
