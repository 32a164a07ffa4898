/*
 * Provides year cells for the decade view, keyed by decade and cell index, through the calendar's
 * year template or native cells.
 */
using Android.Content;
using Android.Views;
using DevExpress.Android.Editors.Pickers;
using DevExpress.Android.Editors.Pickers.Providers;
using Microsoft.Maui.Controls;
using View = Android.Views.View;

namespace DevExpress.Maui.Editors.Internal {
	class YearViewProvider : CellViewProvider<SelectableCellViewInfo, CalendarCellData>, IYearViewProvider {
		public YearViewProvider(Context context, DXCalendar calendar)
			: base(context, calendar) {
		}
		protected override DataTemplate DataTemplate => Calendar.YearCellTemplate;
		/// <summary>
		/// The decade value comes straight from the picker and goes to the calendar unchanged.
		/// </summary>
		CalendarCellData GetBindingContext(int decade, int cellIndex) => Calendar.CreateYearCellData(decade, cellIndex);
		protected override SelectableCellViewInfo GetCellViewInfo(CalendarCellData cellDataContext) => Calendar.GetYearCellViewInfo(cellDataContext);
		public bool Check(View? view, int decade, int cellIndex) => CheckViewCore(view, () => GetBindingContext(decade, cellIndex));
		/// <summary>
		/// Every year cell gets a view; no visibility check applies here.
		/// </summary>
		public View? Request(int decade, int cellIndex) => RequestCore(GetBindingContext(decade, cellIndex));
		public void Update(View view, int decade, int cellIndex) => UpdateCore(view, GetBindingContext(decade, cellIndex));
	}
}
