using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace HerbertDotNet.Visualizer.Tests
{
    /// <summary>
    /// One thread with a message loop for every form the tests show; tests reach it through Run.
    /// </summary>
    internal static class UiThread
    {
        private static readonly Control _invoker = Start();

        private static Control Start()
        {
            Control invoker = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                invoker = new Control();
                invoker.CreateControl();
                ready.Set();
                Application.Run(new ApplicationContext());
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return invoker;
        }

        public static T Run<T>(Func<T> function)
        {
            return (T)_invoker.Invoke(function);
        }

        public static void Run(Action action)
        {
            _invoker.Invoke(action);
        }

        /// <summary>
        /// Runs an action on the UI thread and hands each modal box it opens, then or later, to the
        /// next handler, which must close it; it waits for as many boxes as there are handlers.
        /// </summary>
        /// <returns>The message of each box that was handled.</returns>
        public static List<string> RunModal(Action action, params Action<Form>[] handlers)
        {
            var messages = new List<string>();
            IAsyncResult result = _invoker.BeginInvoke(action);
            var handled = new HashSet<Form>();
            int next = 0;
            DateTime deadline = DateTime.Now.AddSeconds(20);
            while ((result.IsCompleted == false || next < handlers.Length) && DateTime.Now < deadline)
            {
                Form box = Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && handled.Contains(f) == false));
                if (box != null && next < handlers.Length)
                {
                    handled.Add(box);
                    var text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    messages.Add(text == null ? box.Text : (string)text.GetValue(box));
                    Run(() => handlers[next++](box));
                }
                Thread.Sleep(20);
            }
            Assert(result.IsCompleted, "the action did not end");
            _invoker.EndInvoke(result);
            return messages;
        }

        /// <summary>
        /// A box handler that closes the box with the given answer.
        /// </summary>
        public static Action<Form> Answer(DialogResult result)
        {
            return box => box.DialogResult = result;
        }

        /// <summary>
        /// Waits until the condition, checked on the UI thread, holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(20);
            while (Run(condition) == false)
            {
                Assert(DateTime.Now < deadline, "timed out");
                Thread.Sleep(20);
            }
        }

        private static void Assert(bool condition, string message)
        {
            if (condition == false) throw new Xunit.Sdk.XunitException(message);
        }
    }
}
