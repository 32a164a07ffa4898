// Stand-in for DevExpress's MAUI editors, which NuGet does not serve here: the members the app
// calls, under the package's names, so its XAML and MauiProgram read as with the real package.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Hosting;

namespace DevExpress.Maui
{
    public static class MauiAppBuilderExtensions
    {
        public static MauiAppBuilder UseDevExpress(this MauiAppBuilder builder)
        {
            return builder;
        }
    }
}

namespace DevExpress.Maui.Editors
{
    /// <summary>
    /// A single-line text field: Text and TextChanged, as an Entry has them.
    /// </summary>
    public class TextEdit : Entry
    {
    }
}

namespace DevExpress.Maui.Editors.Internal
{
    public class TextEditHandler : ViewHandler<TextEdit, object>
    {
        public TextEditHandler() : base(ViewMapper)
        {
        }

        protected override object CreatePlatformView()
        {
            return new object();
        }
    }
}
