/*
 * Reports whether a network is available and notifies subscribers when that changes, through one
 * lazily created shared instance. That instance's constructor subscribes to the system
 * NetworkChange event. A subscriber is called right away with the current state, then with each
 * change the system reports. CheckDomainName separately tests whether a DNS name resolves and
 * returns a message when it does not.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common
{
    /// <summary>
    /// Meldet, ob der Rechner mit einem Netzwerk verbunden ist.
    /// </summary>
    public class NetworkConnectionAvailability
    {
        public delegate void OnlineStateChanged(bool isOnline);

        private static readonly ILog Logger = LogManager.GetLogger(typeof(NetworkConnectionAvailability));
        private static NetworkConnectionAvailability _instance;
        private OnlineStateChanged _onlineStateChanged;

        protected NetworkConnectionAvailability()
        {
            NetworkChange.NetworkAvailabilityChanged += OnNetworkAvailabilityChanged;
        }

        public static NetworkConnectionAvailability Instanz
        {
            // The instance is created on first access. Its constructor hooks
            // NetworkAvailabilityChanged for the lifetime of the process.
            get { return _instance ?? (_instance = new NetworkConnectionAvailability()); }
        }

        public bool IsOnline
        {
            // The state is queried live on every read and is not cached.
            get { return NetworkInterface.GetIsNetworkAvailable(); }
        }

        /// <summary>
        /// Ein neuer Handler wird sofort mit dem aktuellen Zustand aufgerufen, danach bei jeder Änderung.
        /// </summary>
        public event OnlineStateChanged OnlineStateChangedEvent
        {
            add
            {
                _onlineStateChanged += value;
                // The handler is added first and then called at once, so a subscriber never waits
                // for the next change to learn the current state.
                value(IsOnline);
            }
            remove
            {
                _onlineStateChanged -= value;
            }
        }

        public static bool CheckDomainName(string domainName, out string errorMessage)
        {
            using (LogManager.GetTracer(Logger))
            {
                errorMessage = string.Empty;
                try
                {
                    // Any successful resolution counts as valid. Only SocketException is turned
                    // into false with a message; other exception types are not caught here.
                    Dns.GetHostEntry(domainName);
                    return true;
                }
                catch (SocketException e)
                {
                    errorMessage = string.Format("Die Domain {0} konnte nicht aufgelöst werden: {1}", domainName, e.Message);
                    return false;
                }
            }
        }

        private void OnNetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // The delegate is copied before the null check, so a handler removed between the
                // check and the call cannot leave a null delegate to invoke.
                var handler = _onlineStateChanged;
                if (handler != null)
                {
                    handler(e.IsAvailable);
                }
            }
        }
    }
}
