using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Portal.Tests
{
    // Drives a form as a click would: its controls, handlers and worker thread are private.
    static class FormRunner
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static object Field(Form form, string name)
        {
            return form.GetType().GetField(name, Private).GetValue(form);
        }

        public static void Set(Form form, string control, string text)
        {
            ((Control)Field(form, control)).Text = text;
        }

        // Clicks, then keeps the form's thread handling messages while the worker runs, as Application.Run
        // does, so the worker can Invoke on it. Returns how many workers the clicks started.
        public static int Click(Form form, string handler, string thread, int clicks = 1)
        {
            IntPtr window = form.Handle;
            HashSet<Thread> workers = new HashSet<Thread>();
            for (int n = 0; n < clicks; n++)
            {
                form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { null, EventArgs.Empty });
                workers.Add((Thread)Field(form, thread));
            }
            foreach (Thread worker in workers)
                while (!worker.Join(10)) Application.DoEvents();
            return workers.Count;
        }

        // A folder of its own whose name holds neither ".txt", ".xls" nor "help".
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
