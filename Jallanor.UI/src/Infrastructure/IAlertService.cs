namespace Jallanor.UI.Infrastructure;

/// <summary>
/// Alerts and confirmations on the current page.
/// </summary>
public interface IAlertService
{
    void ShowAlert(string title, string message, string cancel);

    /// <summary>
    /// True when the user accepts.
    /// </summary>
    Task<bool> ShowConfirmationAsync(string title, string message, string accept, string cancel);

    /// <summary>
    /// Runs the callback when the user accepts.
    /// </summary>
    Task ShowConfirmationWithCallbackAsync(string title, string message, string accept, string cancel, Action callback);
}
