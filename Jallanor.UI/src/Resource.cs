/*
 * Updates Android resource id values once, before Resource.Color is first used.
 */
#pragma warning disable 1591

namespace Jallanor.UI {

	public partial class Resource {

		public partial class Color {

			static Color() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// The private constructor prevents creating instances.
			/// </summary>
			private Color() {
			}
		}

	}
}
#pragma warning restore 1591
