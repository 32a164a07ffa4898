/*
 * Connects a MAUI time editor to the native Android time control, which holds only an hour and a
 * minute. The element exposes two views of the same value, Time (DateTime?) and TimeSpan
 * (TimeSpan?). When the element changes either one, the hour and minute are pushed to the control,
 * the other property is derived through DateTimeConverter, and it is written back only if it
 * differs. When the native time changes, both properties are rebuilt from the new hour and minute,
 * keeping the remaining parts of their previous values. Picker visibility is synced both ways
 * through IsPickerShown. TimeFormatter builds the displayed text, and DisplayTextProvider formats
 * general text with a format string.
 */
using System;
using AndroidX.Fragment.App;
using Android.App;
using DevExpress.Android.Editors;
using DevExpress.Maui.Editors.Android.Internal;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Editors.Internal;
using ContentView = DevExpress.Maui.Core.Internal.PlatformAdaptedView;


namespace DevExpress.Maui.Editors.Android.Internal {
    
    internal class TimeEditWrapper : EditBaseWrapper<TimeEdit, DevExpress.Android.Editors.TimeEdit, ITimeEditController> {
        /// <summary>
        /// Created once in Setup and attached to the control only while the controller reports a
        /// time-icon click handler.
        /// </summary>
        OnClickHandledListener timeIconClickedListener;
        /// <summary>
        /// One formatter instance is reused, and UpdateFormat refreshes its fields before assigning
        /// it again.
        /// </summary>
        TimeFormatter timeFormatter = new TimeFormatter();

        protected override TimeEditActualAppearance ActualAppearance => (TimeEditActualAppearance)base.ActualAppearance;

        public override DevExpress.Android.Editors.TimeEdit CreateNativeView() => new DevExpress.Android.Editors.TimeEdit(Context);

        public override void Setup() {
            base.Setup();
            timeIconClickedListener = new IconClickedListener(() => Controller.SendTimeIconClicked());
            // The activity must be a FragmentActivity for the cast. If no activity is found,
            // FragmentManager is left null.
            var fragmentActivity = (FragmentActivity)ContextUtils.GetActivity(Context);
            Control.FragmentManager = fragmentActivity?.SupportFragmentManager;
        }

        public override void Connect() {
            base.Connect();
            Control.TimeChanged += OnNativeTimeChanged;
            Control.DialogStateChange += OnDialogStateChanged;
        }

        public override void Disconnect() {
            base.Disconnect();
            Control.TimeChanged -= OnNativeTimeChanged;
            Control.DialogStateChange -= OnDialogStateChanged;
        }

        public override void UpdateValue(string property) {
            switch(property) {
                case nameof(TimeEdit.Time):
                    UpdateTime();
                    break;
                case nameof(TimeEdit.TimeSpan):
                    UpdateTimeSpan();
                    break;
                case nameof(TimeEdit.TimeIcon):
                    UpdateTimeIcon();
                    break;
                case nameof(TimeEdit.TimeFormatMode):
                    UpdateTimeFormatMode();
                    // The display text is refreshed because the formatter's default pattern
                    // depends on the 24-hour flag.
                    SetDisplayTextFromNative();
                    break;
                case nameof(TimeEdit.IsTimeIconVisible):
                    UpdateTimeIconVisibility();
                    break;
                case nameof(TimeEdit.TimeIconColor):
                    UpdateTimeIconColor();
                    break;
                case nameof(TimeEdit.Format):
                    UpdateFormat();
                    break;
                case nameof(TimeEdit.IsPickerShown):
                    UpdateDialogState();
                    break;
                default:
                    base.UpdateValue(property);
                    break;
            }
        }

        void OnDialogStateChanged(object sender, DialogStateChangedEventArgs e) => Controller.SetValueFromRenderer(TimeEdit.IsPickerShownProperty, e.IsDialogShown);

        void OnNativeTimeChanged(object sender, DevExpress.Android.Editors.TimeEdit.TimeChangedEventArgs e) => SetTimeFromNative(e.Hour, e.Minute);

        protected override void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
            if(e.IconType == IconType.Time)
                UpdateTimeIcon();
            else
                base.OnIconPropertyChanged(sender, e);
        }

        public override void UpdateAll() {
            base.UpdateAll();
            // Both IsSet checks are read before either update, because UpdateTime can write
            // TimeSpan back, which would then make TimeSpan look set.
            bool isTimeSet = Element.IsSet(TimeEdit.TimeProperty);
            bool isTimeSpanSet = Element.IsSet(TimeEdit.TimeSpanProperty);
            if(isTimeSet)
                UpdateTime();
            if(isTimeSpanSet)
                UpdateTimeSpan();
            UpdateTimeFormatMode();
            // With a custom time icon, the native icon stays hidden until the UpdateTimeIcon
            // callback assigns the drawable and applies IsTimeIconVisible.
            if(Element.TimeIcon != null)
                Control.TimeIconVisible = false; 
            else 
                UpdateTimeIconVisibility();
            UpdateTimeIcon();
            UpdateTimeIconClickListener();
            UpdateFormat();
            if(Element.IsSet(DateEdit.IsPickerShownProperty))
                UpdateDialogState();
        }

        protected override void UpdateIconsColors() {
            base.UpdateIconsColors();
            UpdateTimeIconColor();
        }

        protected override void UpdateDisabledIconsColor() {
            base.UpdateDisabledIconsColor();
            Control.DisabledTimeIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
        }

        void UpdateTimeFormatMode() {
            switch(Element.TimeFormatMode) {
                case TimeFormatMode.Auto:
                    Control.TimeFormatMode = DXTimeFormatMode.Auto;
                    break;
                case TimeFormatMode.HourFormat12:
                    Control.TimeFormatMode = DXTimeFormatMode.H12;
                    break;
                case TimeFormatMode.HourFormat24:
                    Control.TimeFormatMode = DXTimeFormatMode.H24;
                    break;
            }
        }

        void UpdateTimeIcon() {
            // Assigns the resolved drawable, which may be null, and then reapplies visibility so
            // it matches the new icon.
            UpdateIconCore(Element.TimeIcon, d => {
                Control.TimeIcon = d;
                UpdateTimeIconVisibility();
            });
        }

        void UpdateTimeIconClickListener() {
            OnClickHandledListener listener = Controller.HasTimeIconClickedHandler ? timeIconClickedListener : null;
            Control.SetTimeIconClickedListener(listener);
        }

        void UpdateFormat() {
            // An empty or null Format lets the formatter fall back to its built-in pattern.
            timeFormatter.FormatString = Element.Format;
            // The element is stored so FormatFormatted can take the date and seconds from the
            // current Time.
            timeFormatter.Element = Element;
            Control.Formatter = timeFormatter;
        }

        void UpdateTimeIconVisibility() {
            Control.TimeIconVisible = Element.IsTimeIconVisible;
        }

        void UpdateTime() {
            if(Element.Time.HasValue) {
                DateTime time = Element.Time.Value;
                Control.SetTime(time.Hour, time.Minute);
            }
            else
                Control.ClearTime();
            // The current TimeSpan (zero when null) is given as the base for the derived TimeSpan.
            // SetTimeSpanValue skips the write when the result equals the current value.
            TimeSpan? timeSpan = DateTimeConverter.TimeSpanFromTime(Element.Time, Element.TimeSpan ?? default(TimeSpan));
            SetTimeSpanValue(timeSpan);
            Element.OnTimeChanged();
        }

        void UpdateTimeSpan() {
            if(Element.TimeSpan.HasValue) {
                TimeSpan timeSpan = Element.TimeSpan.Value;
                Control.SetTime(timeSpan.Hours, timeSpan.Minutes);
            }
            else
                Control.ClearTime();
            // Mirror of UpdateTime. The current Time, or default(DateTime) when null, is the base
            // for the derived Time.
            DateTime? time = DateTimeConverter.TimeFromTimeSpan(Element.TimeSpan, Element.Time ?? default(DateTime));
            SetTimeValue(time);
            Element.OnTimeChanged();
        }

        void SetTimeFromNative(int hour, int minute) {
            SetDisplayTextFromNative();
            DateTime? time = null;
            TimeSpan? timeSpan = null;
            // A negative hour means the native time was cleared, so both properties become null.
            if(hour >= 0) {
                DateTime oldTime = Element.Time ?? default(DateTime);
                TimeSpan oldTimeSpan = Element.TimeSpan ?? default(TimeSpan);
                // Date, seconds, milliseconds and Kind are kept from the previous Time, or from
                // default(DateTime) when there is none. For example, hour 9 and minute 5 with an
                // old TimeSpan of 1.02:30:45 gives a TimeSpan of 1.09:05:45.
                time = new DateTime(oldTime.Year, oldTime.Month, oldTime.Day, hour, minute, oldTime.Second, oldTime.Millisecond, oldTime.Kind);
                timeSpan = new TimeSpan(oldTimeSpan.Days, hour, minute, oldTimeSpan.Seconds, oldTimeSpan.Milliseconds);
            }
            Controller.SetValueFromRenderer(TimeEdit.TimeProperty, time);
            Controller.SetValueFromRenderer(TimeEdit.TimeSpanProperty, timeSpan);
            Element.OnTimeChanged();
        }

        void SetTimeSpanValue(TimeSpan? timeSpan) {
            if(Element.TimeSpan != timeSpan)
                Controller.SetValueFromRenderer(TimeEdit.TimeSpanProperty, timeSpan);
        }

        void SetTimeValue(DateTime? time) {
            if(Element.Time != time)
                Controller.SetValueFromRenderer(TimeEdit.TimeProperty, time);
        }

        void UpdateDialogState() {
            if(Element.IsPickerShown)
                Control.ShowTimeDialog();
            else
                Control.HideTimeDialog();
        }

        void UpdateTimeIconColor() {
            Control.TimeIconColor = (int)ActualAppearance.TimeIconColor.ToAndroidIconColorDX();
        }
    }
    
    public class TimeFormatter : Java.Lang.Object, DevExpress.Android.Editors.ITimeFormatter {
        public string FormatString { get; set; }
        public DevExpress.Maui.Editors.TimeEdit Element { get; set; }


        public Java.Lang.ICharSequence FormatFormatted(int hour, int minute, bool is24Hour) {
            if(hour < 0)
                return new Java.Lang.String(string.Empty);

            // With no custom format, 24-hour mode uses "HH:mm" and 12-hour mode uses "hh:mm tt",
            // where tt adds the AM/PM designator.
            string format = string.IsNullOrEmpty(FormatString) ? is24Hour ? "HH:mm" : "hh:mm tt" : FormatString;
            DateTime oldTime = Element.Time ?? default(DateTime);
            var time = new DateTime(oldTime.Year, oldTime.Month, oldTime.Day, hour, minute, oldTime.Second, oldTime.Millisecond);
            return new Java.Lang.String(DevExpress.Maui.Core.Internal.DisplayTextHelper.Instance.GetDisplayText(format, time));
        }
    }
    
    public class DisplayTextProvider : Java.Lang.Object, DevExpress.Android.Editors.IDisplayTextFormatter {
        /// <summary>
        /// A null text gives an empty string, and format is read only when text is present.
        /// </summary>
        public virtual Java.Lang.ICharSequence FormatFormatted(Java.Lang.ICharSequence format, Java.Lang.ICharSequence text) {
            string resultText = string.Empty;
            if(text != null) {
                string editText = text.ToString();
                resultText = DevExpress.Maui.Core.Internal.DisplayTextHelper.Instance.GetDisplayText(format.ToString(), editText);
            }
            return new Java.Lang.String(resultText);
        }
    }
}
