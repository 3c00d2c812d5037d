// Replacement of the remote M (RPMS) server: a stand-in, not the real server. Written from this
// program's callers only. This file: the store of what the program sends, a DataSet saved as XML
// with its schema to store.xml in MServer.StoreFolder, loaded at start and rewritten after each
// command that changed it. A failed or refused command is rolled back (DataSet.RejectChanges).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;

namespace ServerStandIn
{
    /// <summary>
    /// Holds every table in one DataSet: each table is keyed by the columns given to AddTable,
    /// lookups use Rows.Find on that key, and lists use Select filters in which text is escaped by
    /// Quote. Writers change a row only when the new value differs, so a command that changes
    /// nothing leaves HasChanges false and Commit skips the rewrite. Commit writes the whole set to
    /// a .tmp file, copies it over store.xml and then deletes the .tmp file. Rollback can only undo
    /// changes made since the last Commit, so a failed command must be rolled back before anything
    /// commits. Patient DFNs, record IENs and event IDs come from named Counter rows, which
    /// NextNumber starts at the given first value and then raises by one.
    /// </summary>
    internal sealed class ServerStore
    {
        private readonly string path;
        private readonly DataSet ds = new DataSet("PatRegStore");
        private readonly DataTable patients;
        private readonly DataTable patientFields;
        private readonly DataTable records;
        private readonly DataTable recordFields;
        private readonly DataTable locks;
        private readonly DataTable recents;
        private readonly DataTable events;
        private readonly DataTable userKeys;
        private readonly DataTable userPrefs;
        private readonly DataTable counters;

        internal ServerStore(string folder)
        {
            path = Path.Combine(folder, "store.xml");
            // Patients: DFN key, HRN and name copies for searches, who/when created and edited.
            patients = AddTable("Patient", new string[] { "DFN" },
                "DFN", typeof(int), "HRN", typeof(string), "NAME", typeof(string), "DIVISION", typeof(string),
                "CREATED", typeof(DateTime), "CREATED_BY", typeof(string), "EDITED", typeof(DateTime), "EDITED_BY", typeof(string));
            // The patient's fields by code (internal values; dates as yyyy-MM-dd).
            patientFields = AddTable("PatientField", new string[] { "DFN", "CODE" },
                "DFN", typeof(int), "CODE", typeof(string), "VALUE", typeof(string));
            // Sub-records (aliases, legal names, other tribes, languages, internet access, Medicaid
            // and its eligibility periods, Medicare and its periods, policies, policy entries,
            // ROI/AOB history): KIND, owning patient DFN, PARENT record IEN (0 = the patient).
            records = AddTable("Record", new string[] { "IEN" },
                "IEN", typeof(int), "KIND", typeof(string), "DFN", typeof(int), "PARENT", typeof(int),
                "CREATED", typeof(DateTime), "CREATED_BY", typeof(string));
            recordFields = AddTable("RecordField", new string[] { "IEN", "CODE" },
                "IEN", typeof(int), "CODE", typeof(string), "VALUE", typeof(string));
            // Patient locks per session (Job), with a count like M's incremental LOCK.
            locks = AddTable("Lock", new string[] { "DFN" },
                "DFN", typeof(int), "JOB", typeof(string), "DUZ", typeof(string), "USER_NAME", typeof(string),
                "COUNT", typeof(int), "LOCKED", typeof(DateTime));
            // Recent patients per user, SEQ 0 = most recent.
            recents = AddTable("RecentPatient", new string[] { "DUZ", "DFN" },
                "DUZ", typeof(string), "DFN", typeof(int), "INFO", typeof(string), "SEQ", typeof(int));
            // Notification events per user, kept until polled.
            events = AddTable("Event", new string[] { "ID" },
                "ID", typeof(int), "DUZ", typeof(string), "TEXT", typeof(string), "RAISED", typeof(DateTime), "DELIVERED", typeof(bool));
            // Security key changes made with BQI UPDATE USER ROLES (VALUE Y or N).
            userKeys = AddTable("UserKey", new string[] { "DUZ", "KEY" },
                "DUZ", typeof(string), "KEY", typeof(string), "VALUE", typeof(string));
            // User preferences (BQI SET USER PREFS, BQI SET USER MY PATIENTS DEF) by name.
            userPrefs = AddTable("UserPref", new string[] { "DUZ", "NAME" },
                "DUZ", typeof(string), "NAME", typeof(string), "VALUE", typeof(string));
            counters = AddTable("Counter", new string[] { "NAME" },
                "NAME", typeof(string), "VALUE", typeof(int));
            Load();
        }

        private DataTable AddTable(string name, string[] key, params object[] columns)
        {
            DataTable table = ds.Tables.Add(name);
            for (int i = 0; i + 1 < columns.Length; i += 2)
            {
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            }
            DataColumn[] pk = new DataColumn[key.Length];
            for (int i = 0; i < key.Length; i++)
            {
                pk[i] = table.Columns[key[i]];
            }
            table.PrimaryKey = pk;
            return table;
        }

        private void Load()
        {
            if (!File.Exists(path))
            {
                return;
            }
            try
            {
                ds.ReadXml(path, XmlReadMode.IgnoreSchema);
                ds.AcceptChanges();
            }
            catch (Exception ex)
            {
                // An unreadable store is set aside, not overwritten, and the server starts empty.
                ds.Clear();
                string bad = path + "." + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bad";
                File.Move(path, bad);
                System.Diagnostics.Trace.WriteLine("Server store " + path + " unreadable (" + ex.Message + "), moved to " + bad);
            }
        }

        /// <summary>Accepts the changes of the command that ran and rewrites store.xml.</summary>
        internal void Commit()
        {
            if (!ds.HasChanges())
            {
                return;
            }
            ds.AcceptChanges();
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string temp = path + ".tmp";
            ds.WriteXml(temp, XmlWriteMode.WriteSchema);
            File.Copy(temp, path, true);
            File.Delete(temp);
        }

        internal void Rollback()
        {
            ds.RejectChanges();
        }

        internal int NextNumber(string name, int first)
        {
            DataRow row = counters.Rows.Find(name);
            if (row == null)
            {
                counters.Rows.Add(name, first);
                return first;
            }
            int next = (int)row["VALUE"] + 1;
            row["VALUE"] = next;
            return next;
        }

        private static string Quote(string text)
        {
            return "'" + (text ?? "").Replace("'", "''") + "'";
        }

        // ---------------------------------------------------------------- patients

        internal bool PatientExists(int dfn)
        {
            return patients.Rows.Find(dfn) != null;
        }

        internal List<int> PatientDfns()
        {
            List<int> list = new List<int>();
            foreach (DataRow row in patients.Rows)
            {
                list.Add((int)row["DFN"]);
            }
            list.Sort();
            return list;
        }

        internal int NewPatient(string duz, string division)
        {
            int dfn = NextNumber("DFN", 1);
            while (PatientExists(dfn))
            {
                dfn = NextNumber("DFN", 1);
            }
            patients.Rows.Add(dfn, "", "", division ?? "", DateTime.Now, duz ?? "", DBNull.Value, "");
            return dfn;
        }

        /// <summary>Removes the patient, its fields, sub-records, locks and recent-list entries.</summary>
        internal void DeletePatient(int dfn)
        {
            foreach (DataRow row in records.Select("DFN = " + dfn))
            {
                DeleteRecord((int)row["IEN"]);
            }
            foreach (DataRow row in patientFields.Select("DFN = " + dfn))
            {
                row.Delete();
            }
            foreach (DataRow row in recents.Select("DFN = " + dfn))
            {
                row.Delete();
            }
            DataRow lockRow = locks.Rows.Find(dfn);
            if (lockRow != null)
            {
                lockRow.Delete();
            }
            DataRow patient = patients.Rows.Find(dfn);
            if (patient != null)
            {
                patient.Delete();
            }
        }

        /// <summary>Patient columns: HRN, NAME, DIVISION, CREATED, CREATED_BY, EDITED, EDITED_BY.</summary>
        internal object PatientInfo(int dfn, string column)
        {
            DataRow row = patients.Rows.Find(dfn);
            return row == null ? DBNull.Value : row[column];
        }

        internal void SetPatientInfo(int dfn, string column, object value)
        {
            DataRow row = patients.Rows.Find(dfn);
            if (row != null && !Equals(row[column], value))
            {
                row[column] = value;
            }
        }

        internal string GetField(int dfn, string code)
        {
            DataRow row = patientFields.Rows.Find(new object[] { dfn, code });
            return row == null ? "" : (row["VALUE"] as string ?? "");
        }

        /// <summary>Sets a field; returns true when the stored value changed.</summary>
        internal bool SetField(int dfn, string code, string value)
        {
            return SetFieldValue(patientFields, dfn, code, value);
        }

        /// <summary>Sets a field in a table keyed number + CODE (with a VALUE column); "" deletes it;
        /// returns true when the stored value changed.</summary>
        private static bool SetFieldValue(DataTable table, int key, string code, string value)
        {
            value = value ?? "";
            DataRow row = table.Rows.Find(new object[] { key, code });
            if (row == null)
            {
                if (value.Length == 0)
                {
                    return false;
                }
                table.Rows.Add(key, code, value);
                return true;
            }
            if ((row["VALUE"] as string ?? "") == value)
            {
                return false;
            }
            if (value.Length == 0)
            {
                row.Delete();
            }
            else
            {
                row["VALUE"] = value;
            }
            return true;
        }

        // ---------------------------------------------------------------- sub-records

        internal int NewRecord(string kind, int dfn, int parent, string duz)
        {
            int ien = NextNumber("IEN", 1);
            records.Rows.Add(ien, kind, dfn, parent, DateTime.Now, duz ?? "");
            return ien;
        }

        internal bool RecordExists(int ien, string kind)
        {
            DataRow row = records.Rows.Find(ien);
            return row != null && (kind == null || (string)row["KIND"] == kind);
        }

        internal string RecordKind(int ien)
        {
            DataRow row = records.Rows.Find(ien);
            return row == null ? "" : (string)row["KIND"];
        }

        internal int RecordDfn(int ien)
        {
            DataRow row = records.Rows.Find(ien);
            return row == null ? 0 : (int)row["DFN"];
        }

        internal int RecordParent(int ien)
        {
            DataRow row = records.Rows.Find(ien);
            return row == null ? 0 : (int)row["PARENT"];
        }

        internal void SetRecordParent(int ien, int parent)
        {
            DataRow row = records.Rows.Find(ien);
            if (row != null && (int)row["PARENT"] != parent)
            {
                row["PARENT"] = parent;
            }
        }

        internal string RecordCreatedBy(int ien)
        {
            DataRow row = records.Rows.Find(ien);
            return row == null ? "" : (row["CREATED_BY"] as string ?? "");
        }

        internal DateTime RecordCreated(int ien)
        {
            DataRow row = records.Rows.Find(ien);
            return row == null ? DateTime.MinValue : (DateTime)row["CREATED"];
        }

        /// <summary>Records of a kind owned by a patient (dfn &gt; 0) or under a parent (parent &gt; 0), by IEN.</summary>
        internal List<int> Records(string kind, int dfn, int parent)
        {
            string filter = "KIND = " + Quote(kind);
            if (dfn > 0)
            {
                filter += " AND DFN = " + dfn;
            }
            if (parent > 0)
            {
                filter += " AND [PARENT] = " + parent;
            }
            List<int> list = new List<int>();
            foreach (DataRow row in records.Select(filter, "IEN"))
            {
                list.Add((int)row["IEN"]);
            }
            return list;
        }

        /// <summary>Deletes a record, its fields and its child records.</summary>
        internal void DeleteRecord(int ien)
        {
            foreach (DataRow child in records.Select("[PARENT] = " + ien))
            {
                if ((int)child["IEN"] != ien)
                {
                    DeleteRecord((int)child["IEN"]);
                }
            }
            foreach (DataRow row in recordFields.Select("IEN = " + ien))
            {
                row.Delete();
            }
            DataRow record = records.Rows.Find(ien);
            if (record != null)
            {
                record.Delete();
            }
        }

        internal string GetRecordField(int ien, string code)
        {
            DataRow row = recordFields.Rows.Find(new object[] { ien, code });
            return row == null ? "" : (row["VALUE"] as string ?? "");
        }

        internal bool SetRecordField(int ien, string code, string value)
        {
            return SetFieldValue(recordFields, ien, code, value);
        }

        // ---------------------------------------------------------------- locks

        internal void ClearLocks()
        {
            foreach (DataRow row in locks.Select())
            {
                row.Delete();
            }
        }

        /// <summary>Locks the patient for the job; returns null, or who holds the lock.</summary>
        internal string TryLock(int dfn, string job, string duz, string userName)
        {
            DataRow row = locks.Rows.Find(dfn);
            if (row == null)
            {
                locks.Rows.Add(dfn, job, duz, userName, 1, DateTime.Now);
                return null;
            }
            if ((string)row["JOB"] == job)
            {
                row["COUNT"] = (int)row["COUNT"] + 1;
                return null;
            }
            return (string)row["USER_NAME"] + " (since " + ((DateTime)row["LOCKED"]).ToString("MMM dd, yyyy HH:mm", CultureInfo.InvariantCulture) + ")";
        }

        internal void Unlock(int dfn, string job)
        {
            DataRow row = locks.Rows.Find(dfn);
            if (row == null || (string)row["JOB"] != job)
            {
                return;
            }
            int count = (int)row["COUNT"] - 1;
            if (count <= 0)
            {
                row.Delete();
            }
            else
            {
                row["COUNT"] = count;
            }
        }

        internal void ReleaseLocksOf(string job)
        {
            foreach (DataRow row in locks.Select("JOB = " + Quote(job)))
            {
                row.Delete();
            }
        }

        // ---------------------------------------------------------------- recent patients

        internal List<KeyValuePair<int, string>> RecentPatients(string duz)
        {
            List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
            foreach (DataRow row in recents.Select("DUZ = " + Quote(duz), "SEQ"))
            {
                list.Add(new KeyValuePair<int, string>((int)row["DFN"], row["INFO"] as string ?? ""));
            }
            return list;
        }

        /// <summary>Puts the patient first in the user's list, keeping at most max entries.</summary>
        internal void SaveRecentPatient(string duz, int dfn, string info, int max)
        {
            DataRow[] rows = recents.Select("DUZ = " + Quote(duz), "SEQ");
            int seq = 1;
            foreach (DataRow row in rows)
            {
                if ((int)row["DFN"] == dfn)
                {
                    continue;
                }
                if (seq >= max)
                {
                    row.Delete();
                    continue;
                }
                if ((int)row["SEQ"] != seq)
                {
                    row["SEQ"] = seq;
                }
                seq++;
            }
            DataRow mine = recents.Rows.Find(new object[] { duz, dfn });
            if (mine == null)
            {
                recents.Rows.Add(duz, dfn, info ?? "", 0);
            }
            else
            {
                if ((int)mine["SEQ"] != 0)
                {
                    mine["SEQ"] = 0;
                }
                if ((mine["INFO"] as string ?? "") != (info ?? ""))
                {
                    mine["INFO"] = info ?? "";
                }
            }
        }

        // ---------------------------------------------------------------- events and keys

        internal void AddEvent(string duz, string text)
        {
            events.Rows.Add(NextNumber("EVENT", 1), duz, text, DateTime.Now, false);
        }

        internal List<string> TakeEvents(string duz)
        {
            List<string> list = new List<string>();
            foreach (DataRow row in events.Select("DUZ = " + Quote(duz) + " AND DELIVERED = false", "ID"))
            {
                list.Add(row["TEXT"] as string ?? "");
                row["DELIVERED"] = true;
            }
            return list;
        }

        internal void SetUserKey(string duz, string key, string value)
        {
            SetUserValue(userKeys, duz, key, value);
        }

        /// <summary>Keeps a user's value by name in a table keyed DUZ + name (with a VALUE column).</summary>
        private static void SetUserValue(DataTable table, string duz, string name, string value)
        {
            DataRow row = table.Rows.Find(new object[] { duz, name });
            if (row == null)
            {
                table.Rows.Add(duz, name, value);
            }
            else if ((string)row["VALUE"] != value)
            {
                row["VALUE"] = value;
            }
        }

        internal List<KeyValuePair<string, string>> UserKeys(string duz)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            foreach (DataRow row in userKeys.Select("DUZ = " + Quote(duz)))
            {
                list.Add(new KeyValuePair<string, string>((string)row["KEY"], row["VALUE"] as string ?? ""));
            }
            return list;
        }

        // ---------------------------------------------------------------- user preferences

        internal void SetUserPref(string duz, string name, string value)
        {
            SetUserValue(userPrefs, duz, name, value);
        }

        /// <summary>The user's stored preference, "" when none.</summary>
        internal string UserPref(string duz, string name)
        {
            DataRow row = userPrefs.Rows.Find(new object[] { duz, name });
            return row == null ? "" : row["VALUE"] as string ?? "";
        }
    }
}
