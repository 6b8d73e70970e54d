using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1
{
    /** drives the program's forms as a user would: its handlers, its fields, its message boxes*/
    static class ui
    {
        /// <summary>
        /// Instance members of any access, so private designer fields and handlers are reachable.
        /// </summary>
        const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T field<T>(object owner, string name)
        {
            // A misspelt name makes GetField return null, and this line then throws
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, members).GetValue(owner);
        }

        /** runs a handler, answering each message box it shows; gives their texts*/
        public static List<string> click(object owner, string handler, DialogResult answer = DialogResult.OK)
        {
            // Handlers get a null sender and EventArgs.Empty.
            return answering(answer, () => owner.GetType().GetMethod(handler, members).Invoke(owner, new object[] { null, EventArgs.Empty }));
        }

        /** runs an action, answering each message box it shows from a timer; gives their texts*/
        public static List<string> answering(DialogResult answer, Action action)
        {
            List<string> texts = new List<string>();
            // A Forms timer ticks only while a message loop runs. A shown MessageBox runs its own
            // modal loop, so the tick fires while the box waits.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms)
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", members);
                        // Checking DialogResult makes each box answered once. Setting it closes a
                        // modal form.
                        if (text != null && box.DialogResult == DialogResult.None)
                        {
                            texts.Add((string)text.GetValue(box));
                            box.DialogResult = answer;
                            break;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /** what an action writes on standard output*/
        public static string output(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter written = new StringWriter();
            Console.SetOut(written);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return written.ToString();
        }
    }
}
