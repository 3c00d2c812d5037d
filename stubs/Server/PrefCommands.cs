// Replacement of the remote M (RPMS) server: a stand-in, not the real server. Written from this
// program's callers only. This file: the user preference commands of DUserAppPrefs (startup and
// patient view, My Patients definitions), kept per user in the store; the predefinitions come
// from the data file tables.txt (BQI PREDEF, BQI PREDEF PARAM). The server has no panels.
using System;
using System.Data;

namespace ServerStandIn
{
    public sealed partial class MServer
    {
        // Preference names of BQI SET USER PREFS, in the order of its pieces 1-3, 5 and 6.
        private static readonly string[] prefNames = new string[] { "DEFAULT_VIEW", "OWNER", "PANEL_IEN", "", "PATIENT_VIEW", "RECORD_VIEW" };

        private void RegisterPrefHandlers()
        {
            handlers["BQI GET PREDEF PANEL LIST"] = GetPredefList;
            handlers["BQI GET PREDEF PARAM LIST"] = GetPredefParams;
            handlers["BQI GET USER MY PATIENTS DEF"] = GetMyPatientsDef;
            handlers["BQI SET USER MY PATIENTS DEF"] = SetMyPatientsDef;
            handlers["BQI GET PANEL LIST"] = GetPanelList;
            handlers["BQI GET USER PREFS"] = GetUserPrefs;
            handlers["BQI SET USER PREFS"] = SetUserPrefs;
        }

        /// <summary>BQI GET PREDEF PANEL LIST: PREDEF_IEN, PREDEF_NAME of each predefinition.</summary>
        private DataTable GetPredefList(ServerContext context, string[] p)
        {
            DataTable table = NewTable("PREDEF_IEN", typeof(string), "PREDEF_NAME", typeof(string));
            foreach (TableRow entry in data.TableRows("BQI PREDEF"))
            {
                table.Rows.Add(entry.Ien.ToString(), entry.Name);
            }
            return table;
        }

        /// <summary>BQI GET PREDEF PARAM LIST^PREDEF_IEN: PARAM_NAME, PARAM_LOWER, PARAM_UPPER, PARAM_DEFAULT.</summary>
        private DataTable GetPredefParams(ServerContext context, string[] p)
        {
            DataTable table = NewTable("PARAM_NAME", typeof(string), "PARAM_LOWER", typeof(string),
                "PARAM_UPPER", typeof(string), "PARAM_DEFAULT", typeof(string));
            foreach (TableRow entry in data.TableRows("BQI PREDEF PARAM"))
            {
                if (entry.Get("PREDEF") == Piece(p, 1))
                {
                    table.Rows.Add(entry.Name, entry.Get("PARAM_LOWER"), entry.Get("PARAM_UPPER"), entry.Get("PARAM_DEFAULT"));
                }
            }
            return table;
        }

        /// <summary>BQI GET USER MY PATIENTS DEF: SOURCE_NAME and the user's PARMS ("" if none) of each predefinition.</summary>
        private DataTable GetMyPatientsDef(ServerContext context, string[] p)
        {
            DataTable table = NewTable("SOURCE_NAME", typeof(string), "PARMS", typeof(string));
            foreach (TableRow entry in data.TableRows("BQI PREDEF"))
            {
                table.Rows.Add(entry.Name, store.UserPref(context.User.Duz, "MY PATIENTS DEF " + entry.Name));
            }
            return table;
        }

        /// <summary>BQI SET USER MY PATIENTS DEF^SOURCE_NAME^PARMS (NAME=value pairs separated by FS).</summary>
        private DataTable SetMyPatientsDef(ServerContext context, string[] p)
        {
            string source = Piece(p, 1);
            foreach (TableRow entry in data.TableRows("BQI PREDEF"))
            {
                if (entry.Name == source)
                {
                    store.SetUserPref(context.User.Duz, "MY PATIENTS DEF " + source, Rest(p, 2));
                    return Result(1, "");
                }
            }
            return Result(0, "Unknown My Patients source '" + source + "'.");
        }

        /// <summary>BQI GET PANEL LIST: the user's panels (this server has none).</summary>
        private DataTable GetPanelList(ServerContext context, string[] p)
        {
            return NewTable("PANEL_ID", typeof(string), "PANEL_IEN", typeof(string), "PANEL_NAME", typeof(string),
                "OWNER", typeof(string), "OWNER_NAME", typeof(string));
        }

        /// <summary>BQI GET USER PREFS: one row of the user's stored preferences ("" if none).</summary>
        private DataTable GetUserPrefs(ServerContext context, string[] p)
        {
            DataTable table = NewTable("DEFAULT_VIEW", typeof(string), "OWNER", typeof(string), "PANEL_IEN", typeof(string),
                "PANEL_ID", typeof(string), "PATIENT_VIEW", typeof(string), "RECORD_VIEW", typeof(string));
            DataRow row = table.NewRow();
            foreach (string name in prefNames)
            {
                if (name.Length > 0)
                {
                    row[name] = store.UserPref(context.User.Duz, name);
                }
            }
            table.Rows.Add(row);
            return table;
        }

        /// <summary>BQI SET USER PREFS^DEFAULT_VIEW^OWNER^PANEL_IEN^^PATIENT_VIEW^RECORD_VIEW.</summary>
        private DataTable SetUserPrefs(ServerContext context, string[] p)
        {
            for (int i = 0; i < prefNames.Length; i++)
            {
                if (prefNames[i].Length > 0)
                {
                    store.SetUserPref(context.User.Duz, prefNames[i], Piece(p, i + 1));
                }
            }
            return Result(1, "");
        }
    }
}
