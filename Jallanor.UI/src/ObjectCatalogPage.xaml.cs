/*
 * Shows the object catalog bound to the injected view model and, when an entry is tapped,
 * navigates to the Search route with the tap parameter passed along under the key "CatalogName".
 */
using Jallanor.UI.ViewModel;

namespace Jallanor.UI;

public partial class ObjectCatalogPage : ContentPage
{
    private readonly ObjectCatalogViewModel objectCatalogViewModel;
    
    public ObjectCatalogPage(ObjectCatalogViewModel objectCatalogViewModel)
    {
        InitializeComponent();
        this.objectCatalogViewModel = objectCatalogViewModel;
        BindingContext = objectCatalogViewModel;
    }
    
    private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        var shellParameters = new Dictionary<string, object>
        {
          { "CatalogName", e.Parameter }
        };
        await Shell.Current.GoToAsync("//Search", true, shellParameters);
    }
}
