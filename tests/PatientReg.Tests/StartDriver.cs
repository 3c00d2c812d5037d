using System;
using Infragistics.Win.UltraWinToolbars;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using GalvoZa.BMXNet.WinForm;
using GalvoZa.BMXNet.WinForm.Configuration;
using ServerStandIn;
using Xunit;

// The program runs in child processes that play the user with timed waits: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalvoZa.PatientReg.Tests
{
    /// <summary>
    /// Starts the program through its own Main in this process and plays the user at the
    /// sign-in dialog. "cancel" cancels the sign-in; any other argument signs in as the clerk
    /// and, once the main window shows, runs the static method it names ("Class.Method" of this
    /// assembly) on the window's thread, then ends the process with 0. The store starts with one
    /// patient, DOE,JANE, on the clerk's recent list.
    /// </summary>
    public static class StartDriver
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string mode = args[0];
            WinFramework framework = WinFramework.CreateWithNetworkBroker();
            framework.LoadConnectionSpecs(LocalPersistentStore.CreateIn(Environment.SpecialFolder.ApplicationData, @"GalvoZa/PatReg1.0", false), "user");
            framework.ConnectionSettings.AddConnectionSpec(new RpmsConnectionSpec { Server = "local", NameSpace = "TEST" });
            framework.ConnectionSettings.Save();

            ServerContext clerk = new ServerContext(MServer.Instance.SignIn("clerk", "clerk1!"));
            int dfn = (int)MServer.Instance.Execute(clerk, "AGG ADD NEW PATIENT^New Patient^^AGGPTLNM=DOE\u001cAGGPTFNM=JANE\u001cAGGPTDOB=Jan 02, 1980\u001cAGGPTSEX=F").Rows[0]["DFN"];
            MServer.Instance.Execute(clerk, "AGG SAVE PAT LIST^7^" + dfn + "^DOE,JANE HRN1");

            new Thread(() => Play(mode)) { IsBackground = true }.Start();
            typeof(PatientRegDocumentManager).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            return 1;
        }

        [DllImport("libc")]
        private static extern void _exit(int status);

        private static void Play(string mode)
        {
            while (true)
            {
                Thread.Sleep(300);
                Form main = PatientRegDocumentManager.DPatRegMain;
                if (main != null && main.IsHandleCreated && main.Visible)
                {
                    string[] name = mode.Split('.');
                    MethodInfo scenario = typeof(StartDriver).Assembly.GetType("GalvoZa.PatientReg.Tests." + name[0]).GetMethod(name[1]);
                    OnItsThread(main, () => scenario.Invoke(null, null));
                    // Mono now and then fails, or waits, while ending a WinForms process (a
                    // finalizer of a drawable throws): the marker tells the test that the scenario
                    // itself ran to its end, and the process leaves at once, without that ending.
                    Console.WriteLine("SCENARIO DONE");
                    Console.Out.Flush();
                    _exit(0);
                }
                Form login = null;
                try
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.GetType().Name == "LoginDialog" && f.Visible) login = f;
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                if (login != null)
                    OnItsThread(login, () => Answer(login, mode));
            }
        }

        /// <summary>
        /// Plays the user at the next form of the given type name that shows (a modal dialog a
        /// scenario opens, or a message box): runs act on it on its own thread.
        /// </summary>
        public static void OnForm(string typeName, Action<Form> act)
        {
            WhenShown(f => f.GetType().Name == typeName, act);
        }

        /// <summary>Runs act on the next shown form that matches, on the form's own thread.</summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(200);
                    try
                    {
                        foreach (Form f in Application.OpenForms)
                            if (f.Visible && f.IsHandleCreated && match(f))
                            {
                                OnItsThread(f, () => act(f));
                                return;
                            }
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs act on the thread that owns the form's window and waits for it. Mono's Invoke may
        /// run it on the calling thread (when the window's handle is new), and two threads that
        /// drive one X connection can wait on each other forever.
        /// </summary>
        private static void OnItsThread(Form form, MethodInvoker act)
        {
            form.EndInvoke(form.BeginInvoke(act));
        }

        // ---------------------------------------------------------------- playing the user

        public static ToolStripItem FindItem(Control parent, string key)
        {
            foreach (Control c in parent.Controls)
            {
                ToolStrip strip = c as ToolStrip;
                if (strip != null && strip.Visible)
                {
                    ToolStripItem item = FindItem(strip.Items, key);
                    if (item != null)
                        return item;
                }
                if (c.Visible)
                {
                    ToolStripItem inner = FindItem(c, key);
                    if (inner != null)
                        return inner;
                }
            }
            return null;
        }

        public static ToolStripItem FindItem(ToolStripItemCollection items, string key)
        {
            foreach (ToolStripItem item in items)
            {
                if (!item.Available)
                    continue;
                ToolBase tool = item.Tag as ToolBase;
                if (tool != null && tool.Key == key)
                    return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    ToolStripItem inner = FindItem(dropDown.DropDownItems, key);
                    if (inner != null)
                        return inner;
                }
            }
            return null;
        }

        /// <summary>Clicks a tool shown on a form's own tool bars; false when none is shown.</summary>
        public static bool ClickToolOf(Control form, string key)
        {
            ToolStripItem item = FindItem(form, key);
            if (item == null)
                return false;
            item.PerformClick();
            return true;
        }

        /// <summary>The text of a message box (Mono's MessageBoxForm paints it).</summary>
        public static string MessageText(Form box)
        {
            FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? box.Text : (string)field.GetValue(box);
        }

        public static bool ClickButton(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is ButtonBase && c.Visible && c.Text.Replace("&", "") == text)
                {
                    ((IButtonControl)c).PerformClick();
                    return true;
                }
                if (ClickButton(c, text))
                    return true;
            }
            return false;
        }

        private static void Answer(Form login, string mode)
        {
            TextBox access = null, verify = null;
            foreach (Control c in login.Controls)
            {
                TextBox box = c as TextBox;
                if (box != null)
                {
                    if (access == null || box.Top < access.Top) { verify = access; access = box; }
                    else verify = box;
                }
            }
            access.Text = "clerk";
            verify.Text = "clerk1!";
            ((Button)(mode == "cancel" ? login.CancelButton : login.AcceptButton)).PerformClick();
        }
    }
}
