// Stand-in for the LMAX .NET API (Com.Lmax.Api), which no registry here serves: only the members
// that the LMAX plug-in calls. The broker's servers are not rebuilt: StandInSession answers each
// account-state request from the accounts it was given.
using System.Collections.Generic;
using Com.Lmax.Api.Account;

namespace Com.Lmax.Api
{
    public delegate void OnSuccess();
    public delegate void OnFailure(FailureResponse failureResponse);

    public sealed class FailureResponse
    {
    }

    public interface ISession
    {
        event OnAccountStateEvent AccountStateUpdated;
        void RequestAccountState(AccountStateRequest accountStateRequest, OnSuccess successCallback, OnFailure failureCallback);
    }

    /// <summary>A session whose account-state requests are answered from the balances it was given, one event per account.</summary>
    public sealed class StandInSession : ISession
    {
        readonly IDictionary<long, decimal> m_balances;

        public StandInSession(IDictionary<long, decimal> balances) { m_balances = balances; }

        public event OnAccountStateEvent AccountStateUpdated;

        public void RequestAccountState(AccountStateRequest accountStateRequest, OnSuccess successCallback, OnFailure failureCallback)
        {
            foreach (var account in m_balances)
                AccountStateUpdated?.Invoke(new AccountStateEvent(account.Key, account.Value));
            successCallback();
        }
    }
}

namespace Com.Lmax.Api.Account
{
    public delegate void OnAccountStateEvent(AccountStateEvent accountStateEvent);

    public sealed class AccountStateRequest
    {
    }

    public sealed class AccountStateEvent
    {
        public AccountStateEvent(long accountId, decimal balance) { AccountId = accountId; Balance = balance; }
        public long AccountId { get; }
        public decimal Balance { get; }
    }
}
