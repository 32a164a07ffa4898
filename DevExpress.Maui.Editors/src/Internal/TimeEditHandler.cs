/*
 * Android handler for TimeEdit, backed by a TimeEditWrapper instance.
 */
namespace DevExpress.Maui.Editors.Internal {
	public class TimeEditHandler : EditorsHandler<TimeEdit, DevExpress.Android.Editors.TimeEdit> {
		public TimeEditHandler() : base(new Android.Internal.TimeEditWrapper()) {
		}
	}
}
