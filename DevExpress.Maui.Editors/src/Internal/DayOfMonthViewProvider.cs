/*
 * Provides day cells for the month view through the calendar's day cell template or circular
 * native cells, and builds each cell's data from the year, the zero-based month and the cell
 * index.
 */
using Android.Content;
using Android.Views;
using DevExpress.Android.Editors.Pickers;
using DevExpress.Android.Editors.Pickers.Providers;
using Microsoft.Maui.Controls;
using View = Android.Views.View;

namespace DevExpress.Maui.Editors.Internal {
	class DayOfMonthViewProvider : CellViewProvider<SelectableCellViewInfo, CalendarCellData>, IDayOfMonthViewProvider {
		public DayOfMonthViewProvider(Context context, DXCalendar calendar)
			: base(context, calendar) {
		}
		protected override DataTemplate DataTemplate => Calendar.DayCellTemplate;
		protected override bool IsCircle => true;
		/// <summary>
		/// The native month is zero-based; 0 becomes 1 for the calendar.
		/// </summary>
		CalendarCellData GetBindingContext(int year, int zeroBasedMonth, int cellIndex) => Calendar.CreateDayCellData(year, zeroBasedMonth + 1, cellIndex);
		protected override SelectableCellViewInfo GetCellViewInfo(CalendarCellData cellDataContext) => Calendar.GetDayCellViewInfo(cellDataContext);
		public bool Check(View? view, int year, int zeroBasedMonth, int cellIndex) => CheckViewCore(view, () => GetBindingContext(year, zeroBasedMonth, cellIndex));
		public View? Request(int year, int zeroBasedMonth, int cellIndex) {
			CalendarCellData bindingContext = GetBindingContext(year, zeroBasedMonth, cellIndex);
			// A hidden cell gets no view, so null is returned.
			if(!IsViewVisible(bindingContext))
				return null;
			return RequestCore(bindingContext);
		}
		public void Update(View view, int year, int zeroBasedMonth, int cellIndex) {
			UpdateCore(view, GetBindingContext(year, zeroBasedMonth, cellIndex));
		}
		/// <summary>
		/// Trailing cells show only when ShowTrailingDays is on, and all others are visible; a
		/// hidden cell also gets a transparent mark in the base class.
		/// </summary>
		protected override bool IsViewVisible(CalendarCellData cellDataContext) => !cellDataContext.IsTrailing || Calendar.ShowTrailingDays;
	}
}
