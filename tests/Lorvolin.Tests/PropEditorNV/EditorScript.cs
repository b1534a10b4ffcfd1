using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Lorvolin.Tests.PropEditorNV
{
    /// <summary>
    /// Drives the editor's modal windows from a timer of the UI thread: each step runs when the one
    /// before it is done; a step that returns false is tried again on the next tick. Steps are posted
    /// to the message loop (the timer does not tick while its own handler runs), so a step that opens
    /// a modal window returns after it closes, while the later steps run inside that window's loop.
    /// </summary>
    internal sealed class EditorScript : IDisposable
    {
        private readonly Timer m_timer = new Timer { Interval = 50 };
        private readonly LinkedList<Func<bool>> m_steps;
        private readonly DateTime m_deadline = DateTime.Now.AddSeconds(60);
        private readonly Control m_invoker = new Control();
        private bool m_posted;

        public EditorScript(params Func<bool>[] steps)
        {
            m_steps = new LinkedList<Func<bool>>(steps);
            m_invoker.CreateControl();
            m_timer.Tick += Tick;
            m_timer.Start();
        }

        public Exception Error { get; private set; }

        public bool Finished
        {
            get { return m_steps.Count == 0; }
        }

        private void Tick(object sender, EventArgs e)
        {
            if (DateTime.Now > m_deadline && Error == null)
            {
                Error = new TimeoutException("steps left: " + m_steps.Count);
                m_steps.Clear();
                foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    form.Close();
                }
            }
            if (m_steps.Count == 0 || m_posted)
            {
                return;
            }
            Func<bool> step = m_steps.First.Value;
            m_steps.RemoveFirst();
            m_posted = true;
            m_invoker.BeginInvoke(new Action(() => Run(step)));
        }

        private void Run(Func<bool> step)
        {
            m_posted = false;
            try
            {
                if (!step())
                {
                    m_steps.AddFirst(step);
                }
            }
            catch (Exception ex)
            {
                Error = Error ?? ex;
                m_steps.Clear();
                foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    form.Close();
                }
            }
        }

        public void Dispose()
        {
            m_timer.Dispose();
            m_invoker.Dispose();
        }

        /// <summary>The newest open window of the type (by type name for the framework's message box).</summary>
        public static Form Window(string typeName)
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == typeName && f.Visible);
        }

        public static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                T found = (child as T != null && match((T)child)) ? (T)child : Find(child, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return Find<T>(root, c => c.Name == name);
        }

        /// <summary>The page on the selected tab of the editor</summary>
        public static Control CurrentPage(Form editor)
        {
            TabControl tabs = Find<TabControl>(editor, c => true);
            return tabs.SelectedTab.Controls[0];
        }

        /// <summary>Clicks a menu-group button of the editor</summary>
        public static void ClickMenu(Form editor, string text)
        {
            Find<Button>(editor, b => b.Text == text).PerformClick();
        }

        /// <summary>Answers the open message box with the button of that result (Mono's buttons carry only the text)</summary>
        public static void Answer(Form box, DialogResult result)
        {
            Find<Button>(box, b => b.DialogResult == result || b.Text == result.ToString()).PerformClick();
        }
    }
}
