using System;
using Com.Lmax.Api;
using LMAX.Common;

namespace LMAX.Server {
    /// <summary>
    /// The LMAX plug-in's core: the broker session, the login parameters, the trading data and the
    /// connection state. The published server object.
    /// </summary>
    public sealed class Core : MarshalByRefObject, ICore {
        public Core() : this( new LoginParams() ) {
        }

        public Core( LoginParams _params ) {
            m_params = _params;
        }

        public ISession Session { get; private set; }
        public ISymbology Symbology { get; set; }
        public ITradingData TradingData { get; } = new TradingData();
        public LoginParams Settings => m_params;
        public LoginParams Params => m_params;
        public ConnectionState State { get; private set; }
        public event TConnectionStateChanged ConnectionStateChanged;

        /// <summary>
        /// Takes the session that the broker's login handed back.
        /// </summary>
        public void Connected( ISession _session ) {
            Session = _session;
            _set_state( ConnectionState.Connected );
        }

        /// <summary>
        /// The session stays readable while the state change is reported, then is dropped.
        /// </summary>
        public void Disconnected() {
            _set_state( ConnectionState.Disconnected );
            Session = null;
        }

        void _set_state( ConnectionState _state ) {
            var old = State;
            State = _state;
            ConnectionStateChanged?.Invoke( old, _state );
        }

        readonly LoginParams m_params;
    }
}
