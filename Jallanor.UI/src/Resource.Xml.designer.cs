#pragma warning disable 1591

namespace Jallanor.UI {
	
	/// <summary>
	/// Automatically generated code; please do not modify.
	/// </summary>
	/// <remarks>
	///  AUTO-GENERATED Resource file for your Android Application.
	///  Please see http://developer.android.com/tools/resources/index.html for more information on Android Resources.
	/// </remarks>
	public partial class Resource {
		/// <summary>
		///  The styleable class contains information regarding renderable, attributable
		///  drawables and how to access their various attribution values. This class
		///  is somewhat similar to the /android/R.stylable class, but is instead
		///  generated initially off of the styleable resource usages
		/// </summary>
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		
		public partial class Xml {
			
			public const int image_share_filepaths = 2131951616;
			
			public const int microsoft_maui_essentials_fileprovider_file_paths = 2131951617;
			
			static Xml() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
