using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ファイル検索専科.Tests
{
    // Test helpers: a UI thread like Program.Main's, message pumping, and a temporary folder.
    static class Ui
    {
        // One UI thread for every test, as Mono's Windows Forms marshals to the first thread that used it.
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            var UiThread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // An error in an event handler fails the test instead of showing Mono's error dialog.
                Application.ThreadException += (s, e) => ExceptionDispatchInfo.Capture(e.Exception).Throw();
                foreach (Action Job in Work.GetConsumingEnumerable()) Job();
            });
            UiThread.IsBackground = true;
            UiThread.SetApartmentState(ApartmentState.STA);
            UiThread.Start();
        }

        public static void Run(Action Test)
        {
            ExceptionDispatchInfo Error = null;
            var Done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                try { Test(); }
                catch (Exception ex) { Error = ExceptionDispatchInfo.Capture(ex); }
                Done.Set();
            });
            Done.Wait();
            Error?.Throw();
        }

        public static void WaitFor(Func<bool> Condition)
        {
            DateTime Limit = DateTime.Now.AddSeconds(20);
            while (!Condition())
            {
                Assert.True(DateTime.Now < Limit, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Answers the next modal dialog of type T once it is shown.
        public static void Answer<T>(Action<T> Answer) where T : Form
        {
            var Timer = new System.Windows.Forms.Timer { Interval = 50 };
            Timer.Tick += (s, e) =>
            {
                T Dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (Dlg == null) return;
                Timer.Dispose();
                Answer(Dlg);
            };
            Timer.Start();
        }

        public static T Find<T>(Control Parent, string Name) where T : Control
        {
            return (T)Parent.Controls.Find(Name, true).Single();
        }

        // A press or key the way the control's own event would raise it.
        public static void Raise(Control Target, string OnEvent, EventArgs e)
        {
            Target.GetType().GetMethod(OnEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(Target, new object[] { e });
        }

        // A file that Process.Start runs, as it cannot open a document here.
        public static void MakeScript(string Dir, string Name, string Body)
        {
            string Script = MakeFile(Dir, Name, 0);
            File.WriteAllText(Script, "#!/bin/sh\n" + Body + "\n");
            Process.Start("chmod", "+x " + Script).WaitForExit();
        }

        public static string MakeFile(string Dir, string Name, int Size)
        {
            string FilePath = Path.Combine(Dir, Name);
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllBytes(FilePath, new byte[Size]);
            return FilePath;
        }
    }

    public abstract class TempDirTest : IDisposable
    {
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "fst-" + Guid.NewGuid().ToString("N"));

        protected TempDirTest()
        {
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }
    }
}
