using System;
using System.Windows.Forms;

namespace DRASABEX
{
    /// <summary>The window shown when the program is not started as a service: starts and stops the ServiceThread.</summary>
    public class ConsoleForm : Form
    {
        private readonly ServiceThread m_Worker = new ServiceThread();
        private readonly Button m_Start = new Button { Text = "Start", Left = 10, Top = 10, Width = 100 };
        private readonly Button m_Stop = new Button { Text = "Stop", Left = 120, Top = 10, Width = 100, Enabled = false };

        public ConsoleForm()
        {
            Text = "DRASABEX";
            Width = 250;
            Height = 90;
            m_Start.Click += (s, e) => { m_Worker.Start(); m_Start.Enabled = false; m_Stop.Enabled = true; };
            m_Stop.Click += (s, e) => { m_Worker.Stop(); m_Start.Enabled = true; m_Stop.Enabled = false; };
            Controls.Add(m_Start);
            Controls.Add(m_Stop);
            FormClosing += (s, e) => m_Worker.Stop();
        }
    }
}
