/*
 * Keeps the account balance collection in step with the trading session's connection. When the
 * state becomes Connected, it subscribes to account-state events and starts a timer that asks the
 * session for account state every ten seconds. Each event adds an AccountBalance built from that
 * event, with the currency looked up through the trading data's account list. On Disconnected it
 * stops the timer, unsubscribes and clears all items. Dispose does the same cleanup if the
 * connection is still up.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Com.Lmax.Api.Account;
using LMAX.Common;

namespace LMAX.Server {
	/// <summary>
	/// Shared context giving access to the session, symbology, trading data, login parameters, the
	/// connection state and its change event.
	/// </summary>
	interface ICore : IProcessingCtx {
        Com.Lmax.Api.ISession Session { get; }
        ISymbology Symbology { get; }
        ITradingData TradingData { get; }
        LoginParams Settings { get; }
        LoginParams Params { get; }
        event TConnectionStateChanged ConnectionStateChanged;
        ConnectionState State { get; }
    }

    sealed class AccountBalances : BaseCollectionItems<AccountBalance>, IAccountBalance {
        public AccountBalances( ICore _ctx ) : base( _ctx, true ) {
            m_ctx = _ctx;
            m_ctx.ConnectionStateChanged += _ConnectionStateChanged;
        }

        void _ConnectionStateChanged( ConnectionState _old_state, ConnectionState _new_state ) {
            // Only Connected and Disconnected are handled; any other new state leaves
            // subscriptions and timer as they are.
            switch( _new_state ) {
            case ConnectionState.Connected:
                _on_connect();
                break;
            case ConnectionState.Disconnected:
                _on_disconnect();
                break;
            }
        }

        void _on_disconnect() {
            _stop_req_timer();
            m_ctx.Session.AccountStateUpdated -= _AccountStateUpdated;
            _removed_all();
        }

        void _stop_req_timer() {
            // The timer only exists after a connect, so a disconnect that comes first skips
            // disposal.
            if ( !ReferenceEquals( null, m_updater ) ) {
                Utils.Dispose( m_updater, 5000 );
            }
        }

        void _on_connect() {
            m_ctx.Session.AccountStateUpdated += _AccountStateUpdated;
            _start_req_timer();
        }

        void _start_req_timer() {
            // First tick after 10000 ms, then every 10000 ms. Ticks run on a thread-pool thread,
            // so exceptions are caught and traced instead of escaping. The request's callbacks are
            // empty because results arrive through AccountStateUpdated.
            m_updater = new Timer( _state => {
                try {
                    var session = m_ctx.Session;
                    // The session is read into a local once, so the null check and the request use
                    // the same reference.
                    if ( !ReferenceEquals( null, session ) ) {
                        session.RequestAccountState( new AccountStateRequest(),
                            () => {},
                            f => {} );
                    }
                }
                catch ( Exception _err ) {
                    Trace.TraceError( _err.ToString() );
                }
            }, null, 10000, 10000 );
        }

        void _AccountStateUpdated (AccountStateEvent accountState) {
            // The account id is turned into a string to find the account whose currency goes into
            // the balance.
            _added( new AccountBalance( accountState, m_ctx.TradingData.Accounts.GetByID( accountState.AccountId.ToString() ).Currency ) );
        }

        public override void Dispose() {
            // The disposed flag makes any repeated Dispose call return at once.
            if ( disposed ) {
                return;
            }
            disposed = true;
            // The connection handler is unhooked before the base class disposes, so a late state
            // change cannot reach this object. While connected (or still disconnecting), the request
            // timer is stopped and the account-state handler unhooked as on disconnect.
            m_ctx.ConnectionStateChanged -= _ConnectionStateChanged;
            if ( m_ctx.State == ConnectionState.Connected || m_ctx.State == ConnectionState.Disconnecting ) {
                _on_disconnect();
            }
            base.Dispose();
        }
        readonly ICore m_ctx;
        /// <summary>
        /// Replaced with a new timer on each connect.
        /// </summary>
        Timer m_updater;
    }
}
