// Stand-in for the Java side of CalraRio.MaterialDateTimePicker's library (com.calrario.materialdatetimepicker) for running on desktop .NET: the date
// and time picker dialog fragments. The view of each is a plain form: its fields, then OK and Cancel. OK tells the
// listener the fields through its onDateSet / onTimeSet, as the Java dialog does, then dismisses the dialog.
using System;
using Android.App;
using Android.Widget;

namespace Android.Runtime
{
    /// <summary>DatePickerDialog: fields date_picker_year, date_picker_month (from 1, as a user counts) and date_picker_day;
    /// the listener gets the month from 0, as java.util.Calendar counts.</summary>
    internal sealed class DatePickerDialogJava : JavaSide
    {
        IntPtr listener;
        int year, month, day;

        /// <summary>The constructor, and newInstance(listener, year, month, day): a new dialog, initialized.</summary>
        internal static object Static(string method, object[] args)
        {
            var dialog = new DatePickerDialogJava();
            if (method == "newInstance") dialog.Call("initialize", args);
            return dialog;
        }

        internal override object Call(string method, object[] args)
        {
            switch (method)
            {
                case "initialize":
                    (listener, year, month, day) = ((IntPtr)args[0], (int)args[1], (int)args[2], (int)args[3]);
                    return null;
                case "onCreateView":
                    return PickerForm.Create((DialogFragment)Peer, new[] { ("date_picker_year", year), ("date_picker_month", month + 1), ("date_picker_day", day) }, values =>
                    {
                        if (listener != IntPtr.Zero)
                            CallBack(listener, "onDateSet", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;III)V", Handle, values[0], values[1] - 1, values[2]);
                    });
                default:
                    return null;
            }
        }
    }

    /// <summary>TimePickerDialog: fields hours (0 to 23) and minutes; the listener gets the seconds it was made with.</summary>
    internal sealed class TimePickerDialogJava : JavaSide
    {
        IntPtr listener;
        int hour, minute, second;

        /// <summary>The constructor, and newInstance(listener, hourOfDay, minute[, second], is24HourMode): a new dialog, initialized.</summary>
        internal static object Static(string method, object[] args)
        {
            var dialog = new TimePickerDialogJava();
            if (method == "newInstance") dialog.Call("initialize", args);
            return dialog;
        }

        internal override object Call(string method, object[] args)
        {
            switch (method)
            {
                case "initialize":
                    (listener, hour, minute, second) = ((IntPtr)args[0], (int)args[1], (int)args[2], args[3] is int s ? s : 0);
                    return null;
                case "onCreateView":
                    return PickerForm.Create((DialogFragment)Peer, new[] { ("hours", hour), ("minutes", minute) }, values =>
                    {
                        if (listener != IntPtr.Zero)
                            CallBack(listener, "onTimeSet", "(Lcom/calrario/materialdatetimepicker/time/RadialPickerLayout;III)V", IntPtr.Zero, values[0], values[1], second);
                    });
                default:
                    return null;
            }
        }
    }

    /// <summary>The view of a picker: a field per value (ids as the library's layouts name them), then OK and Cancel.</summary>
    internal static class PickerForm
    {
        internal static Views.View Create(DialogFragment fragment, (string Id, int Value)[] fields, Action<int[]> ok)
        {
            var context = fragment.Activity;
            var form = new LinearLayout(context) { Orientation = Orientation.Vertical };
            var edits = Array.ConvertAll(fields, f => new EditText(context) { Id = ResourceStore.Id("id", f.Id), Text = f.Value.ToString() });
            foreach (var edit in edits) form.AddView(edit);
            var okButton = new Button(context) { Id = ResourceStore.Id("id", "ok"), Text = "OK" };
            okButton.Click += (s, e) =>
            {
                ok(Array.ConvertAll(edits, edit => int.Parse(edit.Text)));
                fragment.Dismiss();
            };
            var cancelButton = new Button(context) { Id = ResourceStore.Id("id", "cancel"), Text = "Cancel" };
            cancelButton.Click += (s, e) => fragment.Dialog.Cancel();
            form.AddView(okButton);
            form.AddView(cancelButton);
            return form;
        }
    }
}
