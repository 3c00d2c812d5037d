// Stand-in for the broker client library (not the real library): sessions, user, events and
// M.Piece, written from this program's callers only. Part of a sign-in stand-in with no real
// security: commands go to the server stand-in (ServerStandIn.MServer) in this same process.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using ServerStandIn;

namespace GalvoZa.BMXNet
{
    /// <summary>A division the user works in. ToString() is the IEN (the program's {DUZ(2)}).</summary>
    public class Division
    {
        internal Division(string ien, string name)
        {
            Ien = ien ?? "";
            Name = name;
        }

        public string Ien { get; private set; }

        /// <summary>Null while no division is set.</summary>
        public string Name { get; private set; }

        public override string ToString()
        {
            return Ien;
        }
    }

    /// <summary>The signed-in user, shared by all sessions of one sign-in.</summary>
    public class User
    {
        private Division division = new Division("", null);

        internal User(string duz, string name)
        {
            Duz = duz ?? "";
            Name = name ?? "";
        }

        /// <summary>"LAST,FIRST".</summary>
        public string Name { get; private set; }

        public string Duz { get; private set; }

        /// <summary>Never null; its Name is null while no division is set.</summary>
        public Division Division
        {
            get { return division; }
            internal set { division = value ?? new Division("", null); }
        }
    }

    /// <summary>The session on this machine (the user's side of the sign-in).</summary>
    public class LocalSession
    {
        internal LocalSession(User user)
        {
            User = user;
        }

        public User User { get; private set; }

        internal bool IsClosed { get; private set; }

        public void Close()
        {
            IsClosed = true;
        }
    }

    /// <summary>A server event (for example "OBVIVIA NOTIFICATION RECEIVED" with "DUZ~text").</summary>
    public class RemoteEventArgs : EventArgs
    {
        public RemoteEventArgs(string eventType, string details)
        {
            EventType = eventType;
            Details = details;
        }

        public string EventType { get; private set; }

        public string Details { get; private set; }
    }

    /// <summary>
    /// Server events of one session. While polling is on, a timer thread asks the server every
    /// two seconds and raises RpmsEvent on that thread for each event.
    /// </summary>
    public class EventServices
    {
        private const int PollInterval = 2000;

        private readonly RemoteSession session;
        private readonly object sync = new object();
        private Timer timer;
        private bool polling;

        internal EventServices(RemoteSession session)
        {
            this.session = session;
        }

        public event EventHandler<RemoteEventArgs> RpmsEvent;

        public bool IsEventPollingEnabled
        {
            get { lock (sync) { return polling; } }
            set
            {
                lock (sync)
                {
                    if (value == polling)
                    {
                        return;
                    }
                    polling = value;
                    if (polling)
                    {
                        timer = new Timer(Poll, null, PollInterval, Timeout.Infinite);
                    }
                    else if (timer != null)
                    {
                        timer.Dispose();
                        timer = null;
                    }
                }
            }
        }

        private void Poll(object state)
        {
            try
            {
                if (!session.IsClosed)
                {
                    IList<ServerEvent> events = MServer.Instance.PollEvents(session.Context);
                    if (events != null)
                    {
                        foreach (ServerEvent ev in events)
                        {
                            EventHandler<RemoteEventArgs> handler = RpmsEvent;
                            if (handler != null)
                            {
                                handler(this, new RemoteEventArgs(ev.EventType, ev.Details));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception on the timer thread would end the process; it is logged instead.
                Trace.WriteLine("Event polling: " + ex);
            }
            lock (sync)
            {
                if (polling && timer != null && !session.IsClosed)
                {
                    timer.Change(PollInterval, Timeout.Infinite);
                }
            }
        }
    }

    /// <summary>
    /// A session on the server: commands run under its user, division and application context.
    /// </summary>
    public class RemoteSession
    {
        /// <summary>What TableFromCommand reports once the session is closed (a lost connection).</summary>
        internal const string NotConnectedMessage =
            "BMXNetBroker.TransmitRPC failed because BMXNetBroker is not connected to RPMS.";

        private readonly ServerContext context;
        private readonly Action<RemoteSession> closed;
        private readonly object commandLock = new object();
        private volatile bool isClosed;

        internal RemoteSession(ServerContext context, User user, int receiveTimeout, int sendTimeout, Action<RemoteSession> closed)
        {
            this.context = context;
            this.closed = closed;
            User = user;
            ReceiveTimeout = receiveTimeout;
            SendTimeout = sendTimeout;
            EventServices = new EventServices(this);
        }

        public string Job
        {
            get { return context.Job; }
        }

        /// <summary>The server's application context; never throws.</summary>
        public string AppContext
        {
            get
            {
                try
                {
                    return context.AppContext;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set
            {
                try
                {
                    context.AppContext = value;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("AppContext not set: " + ex.Message);
                }
            }
        }

        public User User { get; private set; }

        public EventServices EventServices { get; private set; }

        /// <summary>Milliseconds; kept, not enforced by the in-process server.</summary>
        public int ReceiveTimeout { get; set; }

        /// <summary>Milliseconds; kept, not enforced by the in-process server.</summary>
        public int SendTimeout { get; set; }

        internal ServerContext Context
        {
            get { return context; }
        }

        internal bool IsClosed
        {
            get { return isClosed; }
        }

        /// <summary>
        /// Runs "NAME^p1^p2..." on the server and returns its result table. A server error comes
        /// back as Exception("RPC Call Failed: " + message) with an inner exception; a closed
        /// session as the broker's not-connected message.
        /// </summary>
        public DataTable TableFromCommand(string command)
        {
            if (isClosed)
            {
                throw new Exception(NotConnectedMessage, new Exception(NotConnectedMessage));
            }
            DataTable table;
            lock (commandLock)
            {
                try
                {
                    table = MServer.Instance.Execute(context, command);
                }
                catch (ServerException ex)
                {
                    throw new Exception("RPC Call Failed: " + ex.Message, new Exception(ex.Message));
                }
                catch (Exception ex)
                {
                    // Any other failure inside the server is still a server error for the caller
                    // (never InvalidOperationException or IOException, which mean a lost connection).
                    string message = ex.GetType().Name + ": " + ex.Message;
                    throw new Exception("RPC Call Failed: " + message, new Exception(message, ex));
                }
            }
            if (table == null)
            {
                return new DataTable();
            }
            // Callers add the table to their own DataSet.
            return table.DataSet == null ? table : table.Copy();
        }

        /// <summary>Ends the session on the server (its patient locks are released).</summary>
        public void Close()
        {
            if (isClosed)
            {
                return;
            }
            isClosed = true;
            EventServices.IsEventPollingEnabled = false;
            try
            {
                lock (commandLock)
                {
                    MServer.Instance.EndSession(context);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("EndSession: " + ex.Message);
            }
            if (closed != null)
            {
                closed(this);
            }
        }
    }

    /// <summary>Further sessions for the signed-in user and division (for background work).</summary>
    public class RemoteSessionPool
    {
        private readonly Func<RemoteSession> open;
        private readonly Func<bool> available;

        internal RemoteSessionPool(Func<bool> available, Func<RemoteSession> open)
        {
            this.available = available;
            this.open = open;
        }

        public bool HasAvailableSession
        {
            get { return available(); }
        }

        /// <summary>A new session for the same user and division; the caller closes it.</summary>
        public RemoteSession OpenSession()
        {
            return open();
        }
    }

    /// <summary>M string functions.</summary>
    public static class M
    {
        /// <summary>
        /// Like M's $PIECE: the pieceNumber-th (1-based) piece of s split on delimiter; empty
        /// when past the end, for a number below 1 or an empty delimiter.
        /// </summary>
        public static string Piece(string s, string delimiter, int pieceNumber)
        {
            if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(delimiter) || pieceNumber < 1)
            {
                return "";
            }
            string[] pieces = s.Split(new string[] { delimiter }, StringSplitOptions.None);
            return pieceNumber <= pieces.Length ? pieces[pieceNumber - 1] : "";
        }
    }
}
