using System;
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

        public static void Click(Form form, string handler, string thread)
        {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { null, EventArgs.Empty });
            ((Thread)Field(form, thread)).Join();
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
