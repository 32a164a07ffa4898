/*
 * Provides the month cells of the year view, keyed by year and cell index, through the calendar's
 * month template or native cells.
 */
using Android.Content;
using Android.Views;
using DevExpress.Android.Editors.Pickers;
using DevExpress.Android.Editors.Pickers.Providers;
using Microsoft.Maui.Controls;
using View = Android.Views.View;
namespace DevExpress.Maui.Editors.Internal {
	class MonthViewProvider : CellViewProvider<SelectableCellViewInfo, CalendarCellData>, IMonthViewProvider {
		public MonthViewProvider(Context context, DXCalendar calendar)
			: base(context, calendar) {
		}
		protected override DataTemplate DataTemplate => Calendar.MonthCellTemplate;
		CalendarCellData GetBindingContext(int year, int cellIndex) => Calendar.CreateMonthCellData(year, cellIndex);
		protected override SelectableCellViewInfo GetCellViewInfo(CalendarCellData cellDataContext) => Calendar.GetMonthCellViewInfo(cellDataContext);
		/// <summary>
		/// Check builds the cell data only when the template is a selector.
		/// </summary>
		public bool Check(View? view, int year, int cellIndex) => CheckViewCore(view, () => GetBindingContext(year, cellIndex));
		/// <summary>
		/// Every month cell gets a view; unlike day cells, there is no visibility check.
		/// </summary>
		public View? Request(int year, int cellIndex) => RequestCore(GetBindingContext(year, cellIndex));
		public void Update(View view, int year, int cellIndex) => UpdateCore(view, GetBindingContext(year, cellIndex));
	}
}
