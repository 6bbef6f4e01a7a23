using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JaldaLor.Tests
{
    /// <summary>
    /// Runs a job while a WinForms timer closes each message box it opens, and gives back the
    /// boxes' texts in order. Dialog result: OK/Yes, or the answer given.
    /// </summary>
    internal static class MessageBoxes
    {
        public static List<string> Close(Action job, DialogResult answer = DialogResult.OK)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            try { job(); }
            finally { timer.Dispose(); }
            return texts;
        }
    }
}
