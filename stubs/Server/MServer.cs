// Replacement of the remote M (RPMS) server: a stand-in, not the real server. Written from this
// program's callers only (what they send and which result columns they read). It keeps what the
// program sends in a store (ServerStore, store.xml) and answers every command from that store and
// from the fixed data files in stubs/Server/data. This file: the public API used by the broker
// stand-in (stubs/Broker), sessions, sign-in, locks, recent lists, events and the command dispatch.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Threading;

namespace ServerStandIn
{
    /// <summary>A server-side error: bad arguments, unknown command, refused request.</summary>
    public sealed class ServerException : Exception
    {
        public ServerException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown by a handler that refuses a request: the store is rolled back and the table (or a
    /// RESULT 0 / MSG row) is the answer.
    /// </summary>
    internal sealed class Refusal : Exception
    {
        public Refusal(string message)
            : base(message)
        {
        }

        public Refusal(string message, DataTable table)
            : base(message)
        {
            Table = table;
        }

        public DataTable Table { get; private set; }
    }

    /// <summary>A user of the data file users.txt.</summary>
    public sealed class ServerUser
    {
        public string Duz;
        public string Name;
        public IList<string> Keys = new List<string>();
    }

    /// <summary>A division of the data file divisions.txt.</summary>
    public sealed class ServerDivision
    {
        public string Ien;
        public string Name;

        public override string ToString()
        {
            return Ien;
        }
    }

    /// <summary>A server event for a session (notifications).</summary>
    public sealed class ServerEvent
    {
        public string EventType;
        public string Details;
    }

    /// <summary>One broker session: its user, division and a job number unique in the process.</summary>
    public sealed class ServerContext
    {
        private static int lastJob;
        private static readonly string processPart = DateTime.Now.ToString("HHmmss");

        public ServerContext(ServerUser user)
        {
            User = user;
            Job = processPart + "-" + Interlocked.Increment(ref lastJob).ToString();
        }

        public string Job { get; private set; }
        public ServerUser User { get; private set; }
        public ServerDivision Division { get; set; }
        public string AppContext { get; set; }
    }

    /// <summary>The server. One instance per process (Instance), all work under one lock.</summary>
    public sealed partial class MServer
    {
        public const string NotificationEventType = "OBVIVIA NOTIFICATION RECEIVED";
        internal const char FS = '\x1C';
        internal const char GS = '\x1D';
        internal const char SUB = '\x1A';

        private static readonly object instanceLock = new object();
        private static MServer instance;
        private static string storeFolder;

        private readonly object sync = new object();
        private readonly ServerData data;
        private readonly ServerStore store;
        private readonly Dictionary<string, Func<ServerContext, string[], DataTable>> handlers =
            new Dictionary<string, Func<ServerContext, string[], DataTable>>(StringComparer.OrdinalIgnoreCase);

        private MServer(string folder, string dataFolder)
        {
            data = new ServerData(dataFolder);
            store = new ServerStore(folder);
            // Locks belong to running jobs; none runs when the server starts.
            store.ClearLocks();
            store.Commit();
            RegisterHandlers();
        }

        /// <summary>The one server of the process, created on first use over StoreFolder.</summary>
        public static MServer Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new MServer(StoreFolder, ServerData.FindDataFolder());
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Folder of store.xml: set by tests, else appSettings "ServerStoreFolder", else the
        /// environment variable PATIENTREG_STORE, else ApplicationData/GalvoZa/PatRegServer.
        /// </summary>
        public static string StoreFolder
        {
            get
            {
                lock (instanceLock)
                {
                    if (!string.IsNullOrEmpty(storeFolder))
                    {
                        return storeFolder;
                    }
                    string folder = null;
                    try
                    {
                        folder = ConfigurationManager.AppSettings["ServerStoreFolder"];
                    }
                    catch (ConfigurationErrorsException)
                    {
                        folder = null;
                    }
                    if (string.IsNullOrEmpty(folder))
                    {
                        folder = Environment.GetEnvironmentVariable("PATIENTREG_STORE");
                    }
                    if (string.IsNullOrEmpty(folder))
                    {
                        folder = Path.Combine(Path.Combine(
                            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GalvoZa"), "PatRegServer");
                    }
                    return folder;
                }
            }
            set
            {
                lock (instanceLock)
                {
                    storeFolder = value;
                }
            }
        }

        /// <summary>Drops the Instance so that the next use re-reads StoreFolder.</summary>
        public static void Reset()
        {
            lock (instanceLock)
            {
                instance = null;
            }
        }

        /// <summary>The user whose access and verify codes match, else null.</summary>
        public ServerUser SignIn(string accessCode, string verifyCode)
        {
            lock (sync)
            {
                ServerUser user = data.FindUserByCodes(accessCode ?? "", verifyCode ?? "");
                if (user == null)
                {
                    return null;
                }
                return CopyUserWithStoredKeys(user);
            }
        }

        /// <summary>Divisions the user may work in; the first one is the user's default.</summary>
        public IList<ServerDivision> DivisionsOf(ServerUser user)
        {
            lock (sync)
            {
                List<ServerDivision> result = new List<ServerDivision>();
                if (user == null)
                {
                    return result;
                }
                foreach (string ien in data.DivisionIensOf(user.Duz))
                {
                    ServerDivision division = data.FindDivision(ien);
                    if (division != null)
                    {
                        result.Add(division);
                    }
                }
                return result;
            }
        }

        /// <summary>Runs one command "NAME^p1^p2..." and returns a fresh DataTable.</summary>
        public DataTable Execute(ServerContext context, string command)
        {
            if (context == null || context.User == null)
            {
                throw new ServerException("Not signed in.");
            }
            string[] pieces = (command ?? "").Split('^');
            string name = NormalizeName(pieces[0]);
            lock (sync)
            {
                Func<ServerContext, string[], DataTable> handler;
                if (!handlers.TryGetValue(name, out handler))
                {
                    if (data.IsReportRpc(name))
                    {
                        handler = RunReport;
                    }
                    else
                    {
                        throw new ServerException("Remote procedure '" + pieces[0].Trim() + "' doesn't exist on the server.");
                    }
                }
                for (int i = 1; i < pieces.Length; i++)
                {
                    // A token the client left unresolved ("{MIEN}") stands for an empty value.
                    string p = pieces[i];
                    if (p.StartsWith("{") && p.EndsWith("}") && p.IndexOf(FS) < 0)
                    {
                        pieces[i] = "";
                    }
                }
                try
                {
                    DataTable result = handler(context, pieces);
                    store.Commit();
                    return result;
                }
                catch (Refusal refusal)
                {
                    // A refused update leaves the store as it was and answers with its result row.
                    store.Rollback();
                    return refusal.Table ?? Result(0, refusal.Message);
                }
                catch
                {
                    store.Rollback();
                    throw;
                }
            }
        }

        /// <summary>Notifications for the context's user raised since its last poll.</summary>
        public IList<ServerEvent> PollEvents(ServerContext context)
        {
            List<ServerEvent> result = new List<ServerEvent>();
            if (context == null || context.User == null)
            {
                return result;
            }
            lock (sync)
            {
                foreach (string text in store.TakeEvents(context.User.Duz))
                {
                    ServerEvent ev = new ServerEvent();
                    ev.EventType = NotificationEventType;
                    ev.Details = context.User.Duz + "~" + text;
                    result.Add(ev);
                }
                store.Commit();
            }
            return result;
        }

        /// <summary>Raises a notification for a user (kept in the store until polled).</summary>
        public void RaiseNotification(string duz, string text)
        {
            lock (sync)
            {
                store.AddEvent(duz ?? "", text ?? "");
                store.Commit();
            }
        }

        /// <summary>Session end: releases the session's patient locks.</summary>
        public void EndSession(ServerContext context)
        {
            if (context == null)
            {
                return;
            }
            lock (sync)
            {
                store.ReleaseLocksOf(context.Job);
                store.Commit();
            }
        }

        /// <summary>Strips the AGG / OBVIVIA prefix: both name the same command set.</summary>
        internal static string NormalizeName(string raw)
        {
            string name = (raw ?? "").Trim().ToUpperInvariant();
            if (name.StartsWith("AGG "))
            {
                name = name.Substring(4).Trim();
            }
            else if (name.StartsWith("OBVIVIA "))
            {
                name = name.Substring(8).Trim();
            }
            return name;
        }

        private void RegisterHandlers()
        {
            // Session and global data
            handlers["GET GLOBAL TABLE"] = GetGlobalTable;
            handlers["LOCK PATIENT"] = LockPatient;
            handlers["UNLOCK PATIENT"] = UnlockPatient;
            handlers["GET PAT LIST"] = GetPatList;
            handlers["SAVE PAT LIST"] = SavePatList;
            handlers["REPORT LIST"] = ReportList;
            handlers["PATIENT FACE SHEET"] = FaceSheet;
            handlers["PATIENT ERROR CHECKS"] = PatientErrorChecks;
            // Patient search and registration
            handlers["LOOKUP PATIENTS"] = LookupPatients;
            handlers["ADD NEW PATIENT"] = AddNewPatient;
            handlers["PATIENT DELETE"] = PatientDelete;
            handlers["GET TEMP PAT HRN"] = GetTempHrn;
            handlers["GET PSEUDO SSN"] = GetPseudoSsn;
            handlers["BQI GET PATIENT DEMOGRAPHICS"] = PatientDemographics;
            // Window engine
            handlers["GET WINDOW DEFINITION"] = GetWindowDefinition;
            handlers["BQI GET VFILE DISPLAY"] = GetWindowDefinition;
            handlers["GET WINDOW CHOICE"] = GetWindowChoice;
            handlers["GET WINDOW DEF TABLE"] = GetWindowDefTable;
            handlers["BQI GET VFILE TABLE"] = GetWindowDefTable;
            handlers["WINDOW TABLE LOOKUP"] = WindowTableLookup;
            handlers["BUILD WINDOW DISPLAY"] = BuildWindowDisplay;
            handlers["BUILD WINDOW MANY"] = BuildWindowMany;
            handlers["BUILD WINDOW MULTIPLE"] = BuildWindowMultiple;
            handlers["PATIENT LANGUAGES"] = PatientLanguages;
            handlers["PATIENT INT ACC METH"] = PatientInternetAccess;
            // Updates
            handlers["UPDATE PATIENT"] = UpdatePatient;
            handlers["UPDATE DOCUMENTS"] = UpdatePatient;
            handlers["UPDATE ALIASES"] = UpdateAliases;
            handlers["UPDATE LEGAL NAMES"] = UpdateLegalNames;
            handlers["UPDATE MEDICAID"] = UpdateMedicaid;
            handlers["UPDATE MEDICARE"] = UpdateMedicare;
            handlers["UPDATE PRIVATE INSUR"] = UpdatePrivateInsurance;
            handlers["UPDATE POLICY MEMBER"] = UpdatePolicyMember;
            handlers["UPDATE A MULTIPLE RECORD"] = UpdateMultipleRecord;
            // Insurance helpers
            handlers["LOOKUP INSURANCE"] = LookupInsurance;
            handlers["BUILD PRIVATE INS"] = BuildPrivateInsurance;
            handlers["GET POLICY MEMBERS"] = GetPolicyMembers;
            handlers["POLICY HOLDER LOOKUP"] = PolicyHolderLookup;
            // Validations and triggers named by the window data
            handlers["VALIDATE MCD ELIG"] = ValidateMedicaidEligibility;
            handlers["VALIDATE MCR ELIG"] = ValidateMedicareEligibility;
            handlers["QUANTUM VALIDATION"] = QuantumValidation;
            handlers["VALIDATE FIELD"] = ValidateField;
            handlers["TABLE TRIGGER"] = TableTrigger;
            handlers["HOLDER FROM POLICY"] = HolderFromPolicy;
            handlers["HOLDER FROM PATIENT"] = HolderFromPatient;
            // iCare (BQI) user roles
            handlers["BQI GET USER ROLES"] = GetUserRoles;
            handlers["BQI UPDATE USER ROLES"] = UpdateUserRoles;
            // iCare (BQI) user preferences
            RegisterPrefHandlers();
        }

        // ---------------------------------------------------------------- global tables

        /// <summary>
        /// GET GLOBAL TABLE^name: "Version Info", "AG Version Info", "Users", the tables of
        /// tables.txt by name (IEN, Column1 and their columns), others empty (IEN, Column1 and the
        /// columns their callers read).
        /// </summary>
        private DataTable GetGlobalTable(ServerContext context, string[] p)
        {
            string name = Piece(p, 1);
            if (name.Equals("Users", StringComparison.OrdinalIgnoreCase))
            {
                return data.UserTable();
            }
            DataTable version = data.VersionTable(name);
            if (version != null)
            {
                return version;
            }
            DataTable table = TableWithRows(name);
            if (name.Equals("Tabs", StringComparison.OrdinalIgnoreCase) && !table.Columns.Contains("TAB_TYPE"))
            {
                table.Columns.Add("TAB_NAME", typeof(string));
                table.Columns.Add("TAB_TYPE", typeof(string));
            }
            return table;
        }

        // ---------------------------------------------------------------- locks

        private DataTable LockPatient(ServerContext context, string[] p)
        {
            int dfn = RequireDfn(Piece(p, 1));
            DataTable result = NewTable("RESULT", typeof(int), "MESSAGE", typeof(string));
            string holder = store.TryLock(dfn, context.Job, context.User.Duz, context.User.Name);
            if (holder == null)
            {
                result.Rows.Add(1, "");
            }
            else
            {
                result.Rows.Add(0, "Another user is editing this patient: " + holder + ". Please try again later.");
            }
            return result;
        }

        private DataTable UnlockPatient(ServerContext context, string[] p)
        {
            int dfn = RequireDfn(Piece(p, 1));
            store.Unlock(dfn, context.Job);
            DataTable result = NewTable("RESULT", typeof(int), "MESSAGE", typeof(string));
            result.Rows.Add(1, "");
            return result;
        }

        // ---------------------------------------------------------------- recent patients

        private DataTable GetPatList(ServerContext context, string[] p)
        {
            DataTable result = NewTable("DIEN", typeof(int), "INFO", typeof(string));
            foreach (KeyValuePair<int, string> entry in store.RecentPatients(context.User.Duz))
            {
                if (store.PatientExists(entry.Key))
                {
                    result.Rows.Add(entry.Key, entry.Value);
                }
            }
            return result;
        }

        private DataTable SavePatList(ServerContext context, string[] p)
        {
            int max;
            if (!int.TryParse(Piece(p, 1), out max) || max < 1)
            {
                max = 7;
            }
            int dfn = RequireDfn(Piece(p, 2));
            store.SaveRecentPatient(context.User.Duz, dfn, Piece(p, 3), max);
            return Result(1, "");
        }

        // ---------------------------------------------------------------- user roles (BQI)

        /// <summary>
        /// BQI GET USER ROLES[^DUZ]: one row per user of the users file (or the one user):
        /// BQIUSER = DUZ&lt;FS&gt;NAME, one Y/N column per known security key, EDIT_CANDIDATE,
        /// BQIRPC, TAX_CANDIDATE.
        /// </summary>
        private DataTable GetUserRoles(ServerContext context, string[] p)
        {
            List<string> keys = data.KnownKeys();
            DataTable result = new DataTable();
            result.Columns.Add("BQIUSER", typeof(string));
            foreach (string key in keys)
            {
                result.Columns.Add(key, typeof(string));
            }
            result.Columns.Add("EDIT_CANDIDATE", typeof(string));
            result.Columns.Add("BQIRPC", typeof(string));
            result.Columns.Add("TAX_CANDIDATE", typeof(string));
            string only = Piece(p, 1);
            foreach (ServerUser user in data.Users())
            {
                if (only.Length > 0 && user.Duz != only)
                {
                    continue;
                }
                ServerUser current = CopyUserWithStoredKeys(user);
                DataRow row = result.NewRow();
                row["BQIUSER"] = user.Duz + FS + user.Name;
                foreach (string key in keys)
                {
                    row[key] = current.Keys.Contains(key) ? "Y" : "";
                }
                row["EDIT_CANDIDATE"] = "Y";
                row["BQIRPC"] = "Y";
                row["TAX_CANDIDATE"] = "";
                result.Rows.Add(row);
            }
            return result;
        }

        /// <summary>BQI UPDATE USER ROLES^DUZ[&lt;FS&gt;NAME]^KEY=Y|N&lt;delim&gt;...: keeps key changes in the store.</summary>
        private DataTable UpdateUserRoles(ServerContext context, string[] p)
        {
            if (!CopyUserWithStoredKeys(context.User).Keys.Contains("BQIZMGR"))
            {
                return Result(0, "You must hold the BQIZMGR key to change user roles.");
            }
            string duz = Piece(p, 1).Split(FS)[0].Trim();
            if (data.FindUser(duz) == null)
            {
                return Result(0, "User " + duz + " is not known.");
            }
            List<string> keys = data.KnownKeys();
            string list = string.Join("^", p, 2, Math.Max(0, p.Length - 2));
            foreach (string pair in list.Split(new char[] { FS, '~', '|', '^', GS }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq <= 0)
                {
                    continue;
                }
                string key = pair.Substring(0, eq).Trim().ToUpperInvariant();
                if (!keys.Contains(key))
                {
                    continue;
                }
                string value = pair.Substring(eq + 1).Trim().ToUpperInvariant();
                if (duz == context.User.Duz && key == "BQIZMGR" && value != "Y")
                {
                    return Result(0, "You cannot remove your own Package Manager key.");
                }
                store.SetUserKey(duz, key, value == "Y" || value == "TRUE" ? "Y" : "N");
            }
            return Result(1, "");
        }

        /// <summary>The user's keys: the data file's, changed by the ones kept in the store.</summary>
        private ServerUser CopyUserWithStoredKeys(ServerUser user)
        {
            ServerUser copy = new ServerUser();
            copy.Duz = user.Duz;
            copy.Name = user.Name;
            ServerUser fileUser = data.FindUser(user.Duz) ?? user;
            List<string> keys = new List<string>(fileUser.Keys);
            foreach (KeyValuePair<string, string> change in store.UserKeys(user.Duz))
            {
                keys.Remove(change.Key);
                if (change.Value == "Y")
                {
                    keys.Add(change.Key);
                }
            }
            copy.Keys = keys;
            return copy;
        }

        // ---------------------------------------------------------------- small helpers

        internal static string Piece(string[] pieces, int index)
        {
            if (pieces == null || index < 0 || index >= pieces.Length || pieces[index] == null)
            {
                return "";
            }
            return pieces[index].Trim();
        }

        /// <summary>The raw (untrimmed) pieces from index on, joined again with "^".</summary>
        internal static string Rest(string[] pieces, int index)
        {
            if (index >= pieces.Length)
            {
                return "";
            }
            return string.Join("^", pieces, index, pieces.Length - index);
        }

        /// <summary>A fresh table from name/type pairs.</summary>
        internal static DataTable NewTable(params object[] columns)
        {
            DataTable table = new DataTable();
            for (int i = 0; i + 1 < columns.Length; i += 2)
            {
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            return table;
        }

        /// <summary>One row RESULT (Int32), MSG and ERROR (same text) for updates and validations.</summary>
        internal static DataTable Result(int result, string message)
        {
            DataTable table = NewTable("RESULT", typeof(int), "MSG", typeof(string), "ERROR", typeof(string));
            table.Rows.Add(result, message ?? "", message ?? "");
            return table;
        }

        internal int RequireDfn(string text)
        {
            int dfn;
            string digits = (text ?? "").Split(FS)[0].Trim();
            if (!int.TryParse(digits, out dfn) || !store.PatientExists(dfn))
            {
                throw new ServerException("Patient '" + text + "' does not exist.");
            }
            return dfn;
        }

        internal static int ToInt(string text)
        {
            int value;
            string digits = (text ?? "").Split(FS)[0].Trim();
            return int.TryParse(digits, out value) ? value : 0;
        }
    }
}
