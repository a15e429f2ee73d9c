using Com.Lmax.Api.Account;

namespace LMAX.Server {
    /// <summary>
    /// One account's balance as an account-state event reported it, in the account's currency.
    /// </summary>
    public sealed class AccountBalance {
        public AccountBalance( AccountStateEvent _state, string _currency ) {
            AccountId = _state.AccountId;
            Balance = _state.Balance;
            Currency = _currency;
        }
        public long AccountId { get; }
        public decimal Balance { get; }
        public string Currency { get; }
    }
}
