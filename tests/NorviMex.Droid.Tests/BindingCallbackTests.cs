using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Runtime;
using Android.Views;
using CalraRio.MaterialDateTimePicker.Date;
using CalraRio.MaterialDateTimePicker.Time;
using Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon;
using UK.CO.Norrarix.Materialtaptargetprompt;
using Xunit;

namespace NorviMex.Droid.Tests
{
    /// <summary>
    /// Java calling back into managed listeners of the bindings, the way Android does it: through the handler that the
    /// connector of the interface method's [Register] names ("GetXHandler:Invoker, Assembly").
    /// </summary>
    public class BindingCallbackTests
    {
        private static void CallFromJava(Type listenerInterface, string method, IntPtr self, params object[] args)
        {
            var connector = listenerInterface.GetMethod(method).GetCustomAttribute<RegisterAttribute>().Connector.Split(new[] { ':' }, 2);
            // Nested types are written Outer/Inner in connectors.
            var declaringType = Type.GetType(connector[1].Replace('/', '+'), throwOnError: true);
            var handler = (Delegate)declaringType.GetMethod(connector[0], BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            handler.DynamicInvoke(new object[] { IntPtr.Zero, self }.Concat(args).ToArray());
        }

        private class PickerListener : Java.Lang.Object, DatePickerDialog.IOnDateSetListener, TimePickerDialog.IOnTimeSetListener
        {
            public object Dialog;
            public int[] Values;
            public void OnDateSet(DatePickerDialog view, int year, int month, int day) { Dialog = view; Values = new[] { year, month, day }; }
            public void OnTimeSet(RadialPickerLayout view, int hour, int minute, int second) { Values = new[] { hour, minute, second }; }
        }

        [Fact]
        public void DateAndTimePickersReachTheManagedListener()
        {
            var listener = new PickerListener();
            var dialog = new DatePickerDialog();

            CallFromJava(typeof(DatePickerDialog.IOnDateSetListener), "OnDateSet", listener.Handle, dialog.Handle, 2030, 0, 15);
            Assert.Same(dialog, listener.Dialog);
            Assert.Equal(new[] { 2030, 0, 15 }, listener.Values);

            CallFromJava(typeof(TimePickerDialog.IOnTimeSetListener), "OnTimeSet", listener.Handle, IntPtr.Zero, 12, 30, 0);
            Assert.Equal(new[] { 12, 30, 0 }, listener.Values);
        }

        private class HideListener : Java.Lang.Object, MaterialTapTargetPrompt.IOnHidePromptListener
        {
            public bool Completed;
            public void OnHidePrompt(MotionEvent e, bool tappedTarget) { }
            public void OnHidePromptComplete() { Completed = true; }
        }

        [Fact]
        public void TapTargetPromptIsBuiltForAnActivityAndItsHideListenerIsReached()
        {
            var activity = new Activity();
            var builder = new MaterialTapTargetPrompt.Builder(activity);
            var listener = new HideListener();

            builder.SetTarget(new View(activity));
            builder.SetPrimaryText("Follow the event");
            builder.SetOnHidePromptListener(listener);
            builder.Show();
            CallFromJava(typeof(MaterialTapTargetPrompt.IOnHidePromptListener), "OnHidePromptComplete", listener.Handle);

            Assert.NotEqual(IntPtr.Zero, builder.Handle);
            Assert.True(listener.Completed);
        }

        private class MonitorNotifier : Java.Lang.Object, IMonitorNotifier
        {
            public int State = -1;
            public void DidDetermineStateForRegion(int state, Region region) { State = state; }
            public void DidEnterRegion(Region region) { }
            public void DidExitRegion(Region region) { }
        }

        [Fact]
        public void BeaconMonitorNotifierIsReached()
        {
            var notifier = new MonitorNotifier();

            CallFromJava(typeof(IMonitorNotifier), "DidDetermineStateForRegion", notifier.Handle, 1, IntPtr.Zero);

            Assert.Equal(1, notifier.State);
        }
    }
}
