/*
 * Styles a native calendar header from view info that the calendar derives for the given header
 * data. It sets the background, and the font, color, text and centered alignment of both the title
 * and subtitle lines. Subclasses decide which header data fits the active view.
 */
using Android.Views;
using DevExpress.Android.Editors.Pickers;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Editors.Internal {
	abstract class HeaderViewProvider : Java.Lang.Object {
		protected DXCalendar Calendar { get; }
		protected HeaderViewProvider(DXCalendar calendar) {
			Calendar = calendar;
		}
		protected HeaderViewInfo GetHeaderViewInfo(HeaderData dataContext) {
			return Calendar.GetHeaderViewInfo(dataContext);
		}
		protected void UpdateHeaderView(View header, HeaderData dataContext) {
			// View info is fetched before the type check, so it is computed even when the header
			// is not a CalendarHeaderView and the call then does nothing.
			HeaderViewInfo viewInfo = GetHeaderViewInfo(dataContext);
			CalendarHeaderView? headerView = header as CalendarHeaderView;
			if(headerView == null) return;
			headerView.SetBackgroundColor(viewInfo.BackgroundColor.ToAndroidColor());
			// Title and subtitle each get their own font from their attributes, family and size.
			Microsoft.Maui.Font titleFont = FontBuilder.CreateFont(viewInfo.TitleFontAttributes, viewInfo.TitleFontFamily, viewInfo.TitleFontSize);
			Microsoft.Maui.Font subTitleFont = FontBuilder.CreateFont(viewInfo.SubtitleFontAttributes, viewInfo.SubtitleFontFamily, viewInfo.SubtitleFontSize);
			headerView.TitleTextView.Typeface = titleFont.ConvertToTypeface(Calendar);
			headerView.TitleTextView.TextSize = titleFont.GetSize();
			headerView.TitleTextView.SetTextColor(viewInfo.TitleTextColor.ToAndroidColor());
			headerView.TitleTextView.Text = viewInfo.TitleText;
			headerView.TitleTextView.TextAlignment = global::Android.Views.TextAlignment.Center;
			headerView.SubtitleTextView.Typeface = subTitleFont.ConvertToTypeface(Calendar);
			headerView.SubtitleTextView.TextSize = subTitleFont.GetSize();
			headerView.SubtitleTextView.SetTextColor(viewInfo.SubtitleTextColor.ToAndroidColor());
			headerView.SubtitleTextView.Text = viewInfo.SubtitleText;
			headerView.SubtitleTextView.TextAlignment = global::Android.Views.TextAlignment.Center;
		}
	}
}
