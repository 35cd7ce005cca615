/*
 * Runs each test's UI code on a new STA thread, makes forms from their type names, and calls their
 * private handlers through reflection. It also reads their private fields and properties, and
 * answers modal windows from a timer. Run is the outer wrapper. ClosingMessageBoxes goes inside
 * it, around code that may open a message box or a file dialog, and returns what each message box
 * said.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives the programs' own forms: on a thread of their own, through their private handlers,
    /// closing and recording every message box they show.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Matches every member, public or not, instance or static.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static void Run(Action action)
        {
            // An exception escaping this thread would end the test process, so it is caught and
            // kept, then rethrown on the caller's thread after Join with the original as the inner
            // exception.
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            // Must be set before Start; Windows Forms dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                throw new Exception("UI thread failed: " + failure.Message, failure);
            }
        }

        public static object Create(string typeName, params object[] args)
        {
            // Type.GetType throws when the name can't be resolved; Any lets a non-public
            // constructor match the arguments.
            return Activator.CreateInstance(Type.GetType(typeName, true), Any, null, args, null);
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                // The name must pick out one method, and GetMethod throws AmbiguousMatchException
                // for an overloaded name; Invoke wraps whatever the method throws.
                return target.GetType().GetMethod(method, Any).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwrapping lets the test and Run see the handler's own exception rather than
                // TargetInvocationException.
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string name)
        {
            // DeclaredOnly on each type up the chain finds private members of base classes, which
            // a lookup on the derived type doesn't return; at each level a property wins over a
            // field.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                PropertyInfo property = type.GetProperty(name, Any | BindingFlags.DeclaredOnly);
                if (property != null)
                    return (T)property.GetValue(target);
                FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        /// <summary>
        /// Runs the action while a timer closes each message box it opens, and answers a file
        /// dialog with the given file; returns the message boxes' texts.
        /// </summary>
        public static List<string> ClosingMessageBoxes(Action action, string fileToOpen = null)
        {
            List<string> texts = new List<string>();
            // Ticks on the thread that runs the action, and only while that thread pumps messages,
            // as it does while a message box or dialog is up.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // Copied first because closing a form changes Application.OpenForms during the
                // loop.
                foreach (Form form in new List<Form>(ApplicationOpenForms()))
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add(messageOf(form));
                        form.Close();
                    }
                    else if (form.GetType().Name == "DialogForm" && fileToOpen != null)
                    {
                        foreach (Control control in form.Controls)
                        {
                            ComboBox combo = control as ComboBox;
                            // Only an editable ComboBox of exactly that type takes the file name;
                            // subclasses and drop-down lists are skipped.
                            if (combo != null && combo.GetType() == typeof(ComboBox) && combo.DropDownStyle != ComboBoxStyle.DropDownList)
                                combo.Text = fileToOpen;
                        }
                        foreach (Control control in form.Controls)
                        {
                            // The Open button is then clicked to accept the name.
                            if (control is Button && control.Text == "Open")
                                ((Button)control).PerformClick();
                        }
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        private static IEnumerable<Form> ApplicationOpenForms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        /// <summary>
        /// Mono's message box keeps its text in a private field.
        /// </summary>
        private static string messageOf(Form box)
        {
            foreach (FieldInfo field in box.GetType().GetFields(Any))
            {
                // The first string field whose name contains "text" is taken as the message; if
                // none matches, the box's title is returned.
                if (field.FieldType == typeof(string) && field.Name.Contains("text"))
                    return (string)field.GetValue(box);
            }
            return box.Text;
        }
    }
}
