/*
 * Binds a DXCalendar element to a native DateEditPicker. Connect creates one cell provider per
 * cell kind plus a header provider and hands them to the picker. It then pushes every element
 * property across and subscribes to picker events that write taps, display month and view changes
 * back into the element; Disconnect undoes this. Property changes arrive through UpdateValue and
 * map to one setter each. Months cross the boundary zero-based on the native side and one-based on
 * the .NET side.
 */
using System;
using Android.Runtime;
using Android.Views.Animations;
using DevExpress.Android.Editors.Pickers;
using DevExpress.Android.Editors.Pickers.Providers;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
namespace DevExpress.Maui.Editors.Internal {
	public class DXCalendarWrapper : DXViewWrapper<DXCalendar, DateEditPicker>, IDXCalendarNative {
		DayOfWeekViewProvider? dayOfWeekViewProvider;
		DayOfMonthViewProvider? dayOfMonthViewProvider;
		MonthViewProvider? monthViewProvider;
		YearViewProvider? yearViewProvider;
		CalendarHeaderViewProvider? headerViewProvider;
		Locker LayoutLocker { get; set; } = new Locker();
		public override DateEditPicker CreateNativeView() => new DateEditPicker(Context);
		public override void Connect() {
			base.Connect();
			dayOfWeekViewProvider = new DayOfWeekViewProvider(Context, Element);
			Control.DayOfWeekViewProvider = dayOfWeekViewProvider;
			dayOfMonthViewProvider = new DayOfMonthViewProvider(Context, Element);
			Control.DayOfMonthViewProvider = dayOfMonthViewProvider;
			monthViewProvider = new MonthViewProvider(Context, Element);
			Control.MonthViewProvider = monthViewProvider;
			yearViewProvider = new YearViewProvider(Context, Element);
			Control.YearViewProvider = yearViewProvider;
			headerViewProvider = new CalendarHeaderViewProvider(Element);
			Control.HeaderViewProvider = headerViewProvider;
			// UpdateAll runs after the providers are assigned, so cells drawn by the Update and
			// Rebuild calls it triggers already use them.
			UpdateAll();
			Control.DayCellTap += OnNativeDayCellTap;
			Control.DisplayYearMonthChanged += OnNativeDisplayYearMonthChanged;
			Control.ActiveViewChanged += OnActiveViewChanged;
			Control.SizeChanged += OnSizeChanged;
			// NativeControl is set last, so the element sees this wrapper only once it is fully
			// wired; Disconnect clears it first.
			Element.NativeControl = this;
		}
		void OnSizeChanged(object? sender, EventArgs e) => LayoutLocker.DoLockedActionIfNotLocked(() => Element?.PlatformSizeChanged());
		void OnActiveViewChanged(object? sender, DateEditPicker.ActiveViewChangedEventArgs e) => Element.SetValueFromRenderer(DXCalendar.ActiveViewTypeProperty, (DXCalendarViewType)e.ViewType);
		/// <summary>
		/// The picker reports a zero-based month, so month 0 becomes January, and the display date
		/// is always day 1.
		/// </summary>
		void OnNativeDisplayYearMonthChanged(object? sender, DateEditPicker.DisplayYearMonthChangedEventArgs e) => Element.SetValueFromRenderer(DXCalendar.DisplayDateProperty, new DateTime(e.Year, e.ZeroBasedMonth + 1, 1));
		void OnNativeDayCellTap(object? sender, DateEditPicker.DayCellTapEventArgs e) {
			// A null result or a disabled date leaves the selection unchanged.
			DateTime? newDate = Element.GetDateFromCellIndex(e.Year, e.ZeroBasedMonth + 1, e.CellIndex);
			if(!newDate.HasValue) return;
			DateTime date = newDate.Value;
			if(!Element.IsDisabledDate(e.CellIndex, date))
				SetSelectedDateFromNative(date.Year, date.Month - 1, date.Day);
		}
		/// <summary>
		/// NativeControl is cleared and events are unsubscribed first, so no picker event reaches
		/// the element during teardown; each provider is detached from the picker before it is
		/// disposed, so the picker never holds a disposed provider.
		/// </summary>
		public override void Disconnect() {
			Element.NativeControl = null;
			Control.DayCellTap -= OnNativeDayCellTap;
			Control.DisplayYearMonthChanged -= OnNativeDisplayYearMonthChanged;
			Control.ActiveViewChanged -= OnActiveViewChanged;
			Control.SizeChanged -= OnSizeChanged;
			Control.DayOfWeekViewProvider = null;
			dayOfWeekViewProvider!.Dispose();
			dayOfWeekViewProvider = null;
			Control.DayOfMonthViewProvider = null;
			dayOfMonthViewProvider!.Dispose();
			dayOfMonthViewProvider = null;
			Control.MonthViewProvider = null;
			monthViewProvider!.Dispose();
			monthViewProvider = null;
			Control.YearViewProvider = null;
			yearViewProvider!.Dispose();
			yearViewProvider = null;
			Control.HeaderViewProvider = null;
			headerViewProvider!.Dispose();
			headerViewProvider = null;
			base.Disconnect();
		}
		public override void Setup() {
			base.Setup();
			// Android clipping is turned off, so children may draw into the padding and beyond
			// their own bounds.
			Control.SetClipToPadding(false);
			Control.SetClipChildren(false);
		}
		public override void UpdateValue(string property) {
			switch(property) {
				case nameof(DXCalendar.ActiveViewType): UpdateActiveViewType(); break;
				case nameof(DXCalendar.HorizontalCellSpacing): UpdateHorizontalCellSpacing(); break;
				case nameof(DXCalendar.VerticalCellSpacing): UpdateVerticalCellSpacing(); break;
				case nameof(DXCalendar.DisplayDate): UpdateDisplayDate(); break;
				case nameof(DXCalendar.FirstDayOfWeek): UpdateFirstDayOfWeek(); break;
				case nameof(DXCalendar.SelectedDate): UpdateSelectedDate(); break;
				case nameof(DXCalendar.Padding): UpdatePadding(); break;
				case nameof(DXCalendar.MinDate): UpdateMinDate(); break;
				case nameof(DXCalendar.MaxDate): UpdateMaxDate(); break;
				case nameof(DXCalendar.BackgroundColor): UpdateBackgroundColor(); break;
				case nameof(DXCalendar.BackwardIconColor): UpdateBackwardIconColor(); break;
				case nameof(DXCalendar.ForwardIconColor): UpdateForwardIconColor(); break;
				case nameof(DXCalendar.PressedItemColor): UpdatePressedItemColor(); break;
				case nameof(DXCalendar.CellMinSize): UpdateCellMinSize(); break;
				default: base.UpdateValue(property); break;
			}
		}
		public override void UpdateAll() {
			base.UpdateAll();
			UpdateDatePropertiesInRightOrder();
		}
		/// <summary>
		/// Min and max dates are set before the display date and selection, so the range is in
		/// place when the month and selection are applied.
		/// </summary>
		void UpdateDatePropertiesInRightOrder() {
			UpdateMinDate();
			UpdateMaxDate();
			UpdateDisplayDate();
			UpdateFirstDayOfWeek();
			UpdateSelectedDate();
			UpdateHorizontalCellSpacing();
			UpdateVerticalCellSpacing();
			UpdateBackgroundColor();
			UpdatePadding();
			UpdateBackwardIconColor();
			UpdateForwardIconColor();
			UpdatePressedItemColor();
			UpdateActiveViewType();
			UpdateCellMinSize();
		}
		/// <summary>
		/// Appearance sizes are converted to pixels and then truncated by the int cast.
		/// </summary>
		void UpdateCellMinSize() => Control.CellMinSize = (int)Context.DXToPixels(Element.ActualAppearance.CellMinSize);
		void UpdateActiveViewType() => Control.SwitchToViewType((int)Element.ActiveViewType);
		void UpdateHorizontalCellSpacing() => Control.HorizontalCellsSpacing = (int)Context.DXToPixels(Element.ActualAppearance.HorizontalCellSpacing);
		void UpdateVerticalCellSpacing() => Control.VerticalCellsSpacing = (int)Context.DXToPixels(Element.ActualAppearance.VerticalCellSpacing);
		void UpdateBackwardIconColor() => Control.SetPreviousButtonImageColor((int)Element.ActualAppearance.BackwardIconColor.ToAndroid());
		void UpdateForwardIconColor() => Control.SetNextButtonImageColor((int)Element.ActualAppearance.ForwardIconColor.ToAndroid());
		void UpdatePressedItemColor() => Control.SetPressedRippleColorForNavigationButtons((int)Element.ActualAppearance.PressedItemColor.ToAndroid());
		/// <summary>
		/// Native dates take a zero-based month, hence Month - 1 here and in the max and display
		/// date setters.
		/// </summary>
		void UpdateMinDate() {
			var minDate = Element.MinDate;
			Control.SetMinDate(minDate.Year, minDate.Month - 1, minDate.Day);
		}
		void UpdateMaxDate() {
			var maxDate = Element.MaxDate;
			Control.SetMaxDate(maxDate.Year, maxDate.Month - 1, maxDate.Day);
		}
		void UpdateDisplayDate() => Control.SetYearMonth(Element.DisplayDate.Year, Element.DisplayDate.Month - 1);
		void UpdateFirstDayOfWeek() => Control.Rebuild();
		void UpdatePadding() {
			Microsoft.Maui.Thickness padding = Element.ActualAppearance.Padding;
			Control.SetViewPadding(
				(int)Context.DXToPixels(padding.Left),
				(int)Context.DXToPixels(padding.Top),
				(int)Context.DXToPixels(padding.Right),
				(int)Context.DXToPixels(padding.Bottom));
		}
		void UpdateBackgroundColor() => Control.SetBackgroundColor(Element.ActualAppearance.BackgroundColor.ToAndroidColor());
		/// <summary>
		/// No date is passed to the picker; Update redraws the cells, whose data the providers
		/// build from the calendar.
		/// </summary>
		void UpdateSelectedDate() {
			Control.Update();
		}
		/// <summary>
		/// Takes the date part from the picker and keeps the hour, minute, second, millisecond and
		/// Kind of the given value; for example, a 14:30 value with picker year Y, month 1 and day
		/// 5 gives 5 February of Y at 14:30.
		/// </summary>
		DateTime GetDateTimeFromNative(DateTime timePartOfDateTime, int year, int zeroBasedMonth, int dayOfMonth) {
			int nativeMonth = zeroBasedMonth + 1;
			return new DateTime(year, nativeMonth, dayOfMonth, timePartOfDateTime.Hour, timePartOfDateTime.Minute, timePartOfDateTime.Second, timePartOfDateTime.Millisecond, timePartOfDateTime.Kind);
		}
		void SetSelectedDateFromNative(int year, int zeroBasedMonth, int dayOfMonth) {
			// A negative part means no date and clears the selection; otherwise the time of the
			// current selection is kept, or midnight from DateTime.Today when nothing is selected.
			if(year > -1 && zeroBasedMonth > -1 && dayOfMonth > -1) {
				DateTime date = GetDateTimeFromNative(Element.SelectedDate ?? DateTime.Today, year, zeroBasedMonth, dayOfMonth);
				Element.SetValueFromRenderer(DXCalendar.SelectedDateProperty, date);
			}
			else
				Element.SetValueFromRenderer(DXCalendar.SelectedDateProperty, (DateTime?)null);
		}
		public void Update() => Control.Update();
		public void Rebuild() => Control.Rebuild();
		public void ResetToDefaultView() => Control.ResetToDefaultView();
	}
}
