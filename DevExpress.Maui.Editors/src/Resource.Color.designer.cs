/// <summary>
///  Resource class for Android
///  WARNING: Do not modify, this file is generated automatically
/// </summary>
namespace DevExpress.Maui.Editors {
	public partial class Resource {
		public partial class Color {
			private Color () {
			}
		}
	}
}
