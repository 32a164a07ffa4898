namespace DevExpress.Maui.Editors {
	public partial class Resource {
		public partial class Styleable {
			Styleable() {
			}
		}
		public class Xml {
			/// <summary>
			/// Consecutive IDs from one base; the static constructor sets them once, before any
			/// field is first read.
			/// </summary>
			static Xml() {
				image_share_filepaths = 2131755008;
				microsoft_maui_essentials_fileprovider_file_paths = 2131755009;
				standalone_badge = 2131755010;
				standalone_badge_gravity_bottom_end = 2131755011;
				standalone_badge_gravity_bottom_start = 2131755012;
				standalone_badge_gravity_top_start = 2131755013;
				standalone_badge_offset = 2131755014;
				// Runs after the literal assignments so the resource ID manager can replace these
				// defaults with the IDs assigned in the final app package; reordering would let
				// the literals overwrite the refreshed values.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			Xml() {
			}

			public static int image_share_filepaths;

			public static int microsoft_maui_essentials_fileprovider_file_paths;

			public static int standalone_badge;

			public static int standalone_badge_gravity_bottom_end;

			public static int standalone_badge_gravity_bottom_start;

			public static int standalone_badge_gravity_top_start;

			public static int standalone_badge_offset;
		}
	}
}
