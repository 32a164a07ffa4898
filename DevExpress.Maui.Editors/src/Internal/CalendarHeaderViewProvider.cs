/*
 * Picks header data for the calendar's active view (month, year or decade) and passes it to the
 * base class, which styles the header view; any other view state gives null data.
 */
using DevExpress.Android.Editors.Pickers;
using DevExpress.Android.Editors.Pickers.Providers;
using Android.Views;

namespace DevExpress.Maui.Editors.Internal {
	class CalendarHeaderViewProvider : HeaderViewProvider, IHeaderViewProvider {
		public CalendarHeaderViewProvider(DXCalendar calendar)
			: base(calendar) {
		}
		HeaderData CreateBindingContext(int decade, int year, int month, CalendarViewStates states) {
			if(states == CalendarViewStates.StateMonth)
				return DisplayData.CreateMonthViewHeaderData(year, month + 1);
			if(states == CalendarViewStates.StateYear)
				return DisplayData.CreateYearViewHeaderData(year);
			if(states == CalendarViewStates.StateDecade)
				return DisplayData.CreateDecadeViewHeaderData(decade);
			return null;
		}
		public void Update(View view, int decade, int year, int month, CalendarViewStates states) => UpdateHeaderView(view, CreateBindingContext(decade, year, month, states));
	}
}
