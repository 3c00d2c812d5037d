using System;
using System.Diagnostics;
using System.IO;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace GalvoZa.PatientReg.Tests
{
    public class StartTests
    {
        /// <summary>Runs the program in a child process (see StartDriver); returns it ended.</summary>
        public static Process Run(string mode)
        {
            string home = Path.Combine(Path.GetTempPath(), "PatientRegStart-" + Path.GetRandomFileName());
            var info = new ProcessStartInfo("mono", "\"" + new System.Uri(typeof(StartDriver).Assembly.CodeBase).LocalPath + "\" " + mode)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            info.EnvironmentVariables["PATIENTREG_STORE"] = Path.Combine(home, "store");
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, "config");
            info.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, "data");
            Process p = Process.Start(info);
            if (!p.WaitForExit(120000))
            {
                // Mono prints the stack of every thread on SIGQUIT: the failure shows where it waits.
                Process.Start("kill", "-QUIT " + p.Id).WaitForExit();
                p.WaitForExit(3000);
                p.Kill();
                Assert.True(false, "the program did not end\n" + p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd());
            }
            return p;
        }

        /// <summary>Runs a scenario ("Class.Method") in the started program; returns what it printed.</summary>
        public static string RunScenario(string scenario)
        {
            Process p = Run(scenario);
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(output.Contains("SCENARIO DONE"), output + p.StandardError.ReadToEnd());
            return output;
        }

        // PatientRegDocumentManager.Main: sign-in, division, version check, then the main window
        // lists the server's reports (AGG REPORT LIST) and the user's recent patients
        // (AGG GET PAT LIST).
        [Fact]
        public void SignedInMainWindowListsReportsAndRecentPatients()
        {
            string output = RunScenario("StartTests.PrintMenus");
            Assert.Contains("REPORT Daily Report", output);
            Assert.Contains("RECENT DOE,JANE HRN1", output);
        }

        public static void PrintMenus()
        {
            UltraToolbarsManager tools = PatientRegDocumentManager.DPatRegMain.utbmDiCareMain;
            foreach (ToolBase tool in tools.Ribbon.Tabs["Main"].Groups["Reports"].Tools)
                foreach (ToolBase report in ((PopupMenuTool)tool).Tools)
                    Console.WriteLine("REPORT " + report.SharedProps.Caption);
            foreach (ToolBase tool in ((PopupMenuTool)tools.Tools["Recent Patients"]).Tools)
                Console.WriteLine("RECENT " + tool.SharedProps.Caption);
        }

        [Fact]
        public void CancelledSignInEndsTheProgram()
        {
            Process p = Run("cancel");
            string output = p.StandardOutput.ReadToEnd();
            Assert.Equal(255, p.ExitCode);
            Assert.DoesNotContain("REPORT", output);
        }
    }
}
