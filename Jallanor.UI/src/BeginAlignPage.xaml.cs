/*
 * The page binds to the shared AlignViewModel. A tap discards the alignment in progress and
 * navigates back one level.
 */
using Jallanor.UI.ViewModel;

namespace Jallanor.UI;

public partial class BeginAlignPage : ContentPage
{
	private readonly AlignViewModel alignViewModel;
	public BeginAlignPage(AlignViewModel alignViewModel)
	{
		InitializeComponent();
		this.alignViewModel = alignViewModel;
        BindingContext = alignViewModel;
    }

	private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
	{
        // AlignViewModel is registered as a singleton, so its state would otherwise carry over to
        // the next visit. Clearing the list selection keeps the old star from showing as selected.
        alignViewModel.ResetAlignProcess();
		collectionView_AlignStarList.SelectedItem = null;
        await Shell.Current.GoToAsync("..");
    }
}
