namespace Jallanor.UI.Infrastructure;

/// <summary>
/// Shows the dialogs on the main page, dispatched to the UI thread whatever thread asks.
/// </summary>
public class AlertService : IAlertService
{
    private static Page Page => Application.Current.MainPage;

    public void ShowAlert(string title, string message, string cancel)
    {
        Page.Dispatcher.Dispatch(async () => await Page.DisplayAlert(title, message, cancel));
    }

    public Task<bool> ShowConfirmationAsync(string title, string message, string accept, string cancel)
    {
        return Page.Dispatcher.DispatchAsync(() => Page.DisplayAlert(title, message, accept, cancel));
    }

    public async Task ShowConfirmationWithCallbackAsync(string title, string message, string accept, string cancel, Action callback)
    {
        if (await ShowConfirmationAsync(title, message, accept, cancel))
            callback();
    }
}
