/*
 * A page whose bindings resolve against the injected align view model; it has no logic of its own.
 */
using Jallanor.UI.ViewModel;
using Application = Microsoft.Maui.Controls.Application;

namespace Jallanor.UI;

public partial class MainAlignPage : ContentPage
{
    public MainAlignPage(AlignViewModel alignViewModel)
    {
        InitializeComponent();

        BindingContext = alignViewModel;
    }
}
