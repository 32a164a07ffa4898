#pragma warning disable 1591

namespace Jallanor.Engine {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "12.3.99.76")]
	public partial class Resource {
		public partial class Style {
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
