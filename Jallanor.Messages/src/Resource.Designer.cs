#pragma warning disable 1591

#region Designer generated code

namespace Jallanor.Messages
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "12.3.99.76")]
	public partial class Resource
	{
		public partial class Style
		{
			private Style()
			{
			}
		}
	}
}

#endregion
