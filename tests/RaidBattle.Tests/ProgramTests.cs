using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RaidBattle.Tests
{
    // The built program as its own process in a folder that the test writes, on the test's
    // display; its dialogs are found and answered from outside with xdotool and xprop.
    public class ProgramTests
    {
        // Xvfb resets when its last client leaves and refuses connections while it does, so the
        // test host holds a connection of its own through these tests.
        static ProgramTests() => _ = Screen.PrimaryScreen;

        static string Run(string file, string args)
        {
            var info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        // The id of a shown window with this title, or null.
        static string Find(string title)
        {
            foreach (string id in Run("xdotool", "search --onlyvisible --name .").Split('\n'))
                if (id != "" && Run("xprop", "-id " + id + " _NET_WM_NAME").Contains("\"" + title + "\"")) return id;
            return null;
        }

        // Polls for up to 20 s until found gives a value. The xdotool command poke, if any, runs
        // first and again every 2 s, as a key sent while a window is still setting up is lost.
        static string Until(Func<string> found, string poke = null)
        {
            for (int n = 0; n < 100; n++)
            {
                if (poke != null && n % 10 == 0) Run("xdotool", poke);
                string value = found();
                if (value != null) return value;
                Thread.Sleep(200);
            }
            throw new TimeoutException(poke ?? "no window");
        }

        // Waits for the dialog with this title and presses its OK button.
        internal static void AnswerOk(string title)
        {
            Until(() => Find(title));
            string ok = Until(() => Find("OK"));
            Until(() => Find(title) == null ? title : null, "windowfocus " + ok + " key Return");
        }

        [Theory]
        [InlineData(null, null)] // no config.txt
        [InlineData("MaxHP=0\nStartHP=1\nCardRate1=1\n", null)]
        [InlineData("MaxHP=10\nStartHP=0\nCardRate1=1\n", null)]
        [InlineData("MaxHP=10\n2ndHP=5\n3rdHP=6\nStartHP=10\nCardRate1=1\n", null)]
        [InlineData("MaxHP=10\nStartHP=10\n", null)] // all rates 0
        [InlineData("MaxHP=ten\nStartHP=10\nCardRate1=1\n", null)]
        [InlineData("MaxHP=10\nStartHP=10\nCardRate1=-1\n", null)]
        [InlineData("MaxHP=10\nStartHP=10\nCardRate1=2147483647\nCardRate2=1\n", null)]
        [InlineData(Folder.Config, "boss01")]
        public void StartErrorShowsItsMessageThenEndsTheProgram(string config, string missing)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RaidBattle.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                WorkingDirectory = Folder.Make(config, missing ?? ""),
                UseShellExecute = false,
                RedirectStandardError = true
            };
            using (var p = Process.Start(info))
            {
                AnswerOk("エラー");
                // Nothing more is shown: with a second dialog the program would still run.
                bool ended = p.WaitForExit(10000);
                if (!ended) p.Kill();
                Assert.True(ended, "the program still runs");
                Assert.DoesNotContain("Exception", p.StandardError.ReadToEnd());
            }
        }
    }
}
