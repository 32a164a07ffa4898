/*
 * Provides weekday title cells from a cell index alone, through the calendar's day-of-week
 * template or native cells, which keep the base class's non-circular shape.
 */
using Android.Content;
using Android.Views;
using DevExpress.Android.Editors.Pickers;
using DevExpress.Android.Editors.Pickers.Providers;
using Microsoft.Maui.Controls;
using View = Android.Views.View;

namespace DevExpress.Maui.Editors.Internal {
	class DayOfWeekViewProvider : CellViewProvider<CellViewInfo, DayOfWeekCellData>, IDayOfWeekViewProvider {
		public DayOfWeekViewProvider(Context context, DXCalendar calendar)
			: base(context, calendar) {
		}
		protected override DataTemplate DataTemplate => Calendar.DayOfWeekCellTemplate;
		DayOfWeekCellData GetBindingContext(int cellIndex) => Calendar.CreateDayOfWeekCellData(cellIndex);
		/// <summary>
		/// The cell data is built only when the template is a selector.
		/// </summary>
		public bool Check(View? view, int cellIndex) => CheckViewCore(view, () => GetBindingContext(cellIndex));
		public View? Request(int cellIndex) => RequestCore(GetBindingContext(cellIndex));
		public void Update(View view, int cellIndex) => UpdateCore(view, GetBindingContext(cellIndex));
		protected override CellViewInfo GetCellViewInfo(DayOfWeekCellData cellDataContext) => Calendar.GetDayOfWeekCellViewInfo(cellDataContext);
	}
}
