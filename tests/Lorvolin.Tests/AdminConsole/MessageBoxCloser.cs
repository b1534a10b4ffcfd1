using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Lorvolin.Tests.AdminConsole
{
    /// <summary>Closes the message boxes a dialog shows (a timer of the UI thread ticks inside their modal loop) and counts them.</summary>
    internal sealed class MessageBoxCloser : IDisposable
    {
        private readonly Timer m_timer = new Timer { Interval = 100 };
        private readonly HashSet<Form> m_known;

        public MessageBoxCloser()
        {
            m_known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            m_timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !m_known.Contains(f)).ToList())
                {
                    Shown++;
                    f.Close();
                }
            };
            m_timer.Start();
        }

        public int Shown { get; private set; }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }
}
