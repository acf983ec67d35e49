/*
 * Helpers that let a test drive a WinForms window from its own thread: they pump pending messages
 * while waiting, reach private controls and protected handlers by reflection, and answer modal
 * dialogs from a timer that ticks inside the dialog's message loop.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives a real window in the test's thread: pumps its messages while waiting, reaches its
    /// controls, clicks them, and answers the modal dialogs it opens.
    /// </summary>
    public static class Gui
    {
        public static bool Pump(Func<bool> _Condition, int _Millisecs)
        {
            DateTime End = DateTime.Now.AddMilliseconds(_Millisecs);
            // DoEvents runs before each check, so the condition sees the effects of queued
            // messages; the condition is tested at least once even with a zero timeout.
            while (true)
            {
                Application.DoEvents();
                if (_Condition())
                    return true;
                if (DateTime.Now > End)
                    return false;
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Waits until the control's text holds the part.
        /// </summary>
        public static void Shows(Control _Control, string _Part)
        {
            Pump(delegate { return _Control.Text.Contains(_Part); }, 20000);
            Xunit.Assert.Contains(_Part, _Control.Text);
        }

        public static T Get<T>(object _Obj, string _Name)
        {
            // Walks up the base types because GetField does not return private fields declared on
            // a base class.
            for (Type T1 = _Obj.GetType(); T1 != null; T1 = T1.BaseType)
            {
                FieldInfo Field = T1.GetField(_Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (Field != null)
                    return (T)Field.GetValue(_Obj);
            }
            throw new ArgumentException("No field " + _Name);
        }

        public static void Click(Control _Control)
        {
            // Raising Click through the protected OnClick needs no mouse input or visible control.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_Control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        public static void Raise(object _Obj, string _Method, EventArgs _Args)
        {
            // The method is matched by name and by the args' runtime type, e.g. OnMouseDown with
            // MouseEventArgs.
            _Obj.GetType().GetMethod(_Method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new Type[] { _Args.GetType() }, null).Invoke(_Obj, new object[] { _Args });
            Application.DoEvents();
        }

        /// <summary>
        /// Once a form of the type opens, hands it to the answer (which must close it).
        /// </summary>
        public static void Answer(Type _FormType, Action<Form> _Answer)
        {
            System.Windows.Forms.Timer Timer = new System.Windows.Forms.Timer();
            Timer.Interval = 200;
            // A Forms timer ticks on the UI thread even while ShowDialog runs its own loop, so the
            // answer runs with the dialog open; stopping first means only one form is answered.
            Timer.Tick += delegate
            {
                foreach (Form Open in Application.OpenForms)
                {
                    if (Open.GetType() == _FormType && Open.Visible)
                    {
                        Timer.Stop();
                        _Answer(Open);
                        return;
                    }
                }
            };
            Timer.Start();
        }

        public static void SelectSpot(ListView _List, string _Name)
        {
            foreach (ListViewItem Item in _List.Items)
                Item.Selected = Item.SubItems[1].Text == _Name;
            Application.DoEvents();
        }

        public static string Spots(ListView _List)
        {
            string Res = string.Empty;
            foreach (ListViewItem Item in _List.Items)
                Res += Item.SubItems[1].Text + ":" + Item.SubItems[3].Text + " ";
            return Res.Trim();
        }
    }
}
