using System;
using System.Collections.Generic;

namespace LMAX.Common {
    /// <summary>
    /// The context that a plug-in object works in.
    /// </summary>
    public interface IProcessingCtx {
    }

    public interface ISymbology {
    }

    /// <summary>
    /// What the broker told about the trading accounts.
    /// </summary>
    public interface ITradingData {
        Accounts Accounts { get; }
    }

    public sealed class TradingData : ITradingData {
        public Accounts Accounts { get; } = new Accounts();
    }

    public sealed class Account {
        public Account( string _id, string _currency ) {
            ID = _id;
            Currency = _currency;
        }
        public string ID { get; }
        public string Currency { get; }
    }

    public sealed class Accounts {
        readonly Dictionary<string, Account> m_by_id = new Dictionary<string, Account>();

        public void Add( Account _account ) {
            lock ( m_by_id ) {
                m_by_id[_account.ID] = _account;
            }
        }

        public Account GetByID( string _id ) {
            lock ( m_by_id ) {
                return m_by_id[_id];
            }
        }
    }

    [Serializable]
    public sealed class LoginParams {
    }

    public enum ConnectionState {
        Disconnected,
        Connecting,
        Connected,
        Disconnecting,
    }

    public delegate void TConnectionStateChanged( ConnectionState _old_state, ConnectionState _new_state );

    /// <summary>
    /// The public face of the balances that a connection keeps.
    /// </summary>
    public interface IAccountBalance : IEnumerable<LMAX.Server.AccountBalance>, IDisposable {
    }

    /// <summary>
    /// A list of items that a plug-in object keeps for its context, filled on one thread and read
    /// on another.
    /// </summary>
    public abstract class BaseCollectionItems<T> : IEnumerable<T>, IDisposable {
        protected BaseCollectionItems( IProcessingCtx _ctx, bool _synchronized ) {
        }

        protected void _added( T _item ) {
            lock ( m_items ) {
                m_items.Add( _item );
            }
        }

        protected void _removed_all() {
            lock ( m_items ) {
                m_items.Clear();
            }
        }

        public IEnumerator<T> GetEnumerator() {
            lock ( m_items ) {
                return new List<T>( m_items ).GetEnumerator();
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public virtual void Dispose() {
            disposed = true;
            _removed_all();
        }

        protected bool disposed;
        readonly List<T> m_items = new List<T>();
    }

    /// <summary>
    /// Set once the plug-in runs as the published server.
    /// </summary>
    public static class ServerSide {
        public static bool Value;
    }

    public static class Utils {
        /// <summary>
        /// Disposes the timer and waits up to _timeout_ms for a callback that is already running.
        /// </summary>
        public static void Dispose( System.Threading.Timer _timer, int _timeout_ms ) {
            using ( var done = new System.Threading.ManualResetEvent( false ) ) {
                if ( _timer.Dispose( done ) ) {
                    done.WaitOne( _timeout_ms );
                }
            }
        }

        /// <summary>
        /// Writes the configuration text to a new temporary file.
        /// </summary>
        public static System.IO.FileInfo CreateClientCfgFile( string _content ) {
            var file = new System.IO.FileInfo( System.IO.Path.GetTempFileName() );
            System.IO.File.WriteAllText( file.FullName, _content );
            return file;
        }
    }
}
