/*
 * Checks the device location against the coordinates stored in the driver and lets the user push
 * the device values to it, while also forwarding the direction switches to the view model. Five
 * seconds after construction, one medium-accuracy location lookup runs. Its latitude and longitude
 * are compared with the driver's values rounded to two decimals. If either differs, the user is
 * asked whether to send latitude, longitude and, when known, elevation to the driver.
 * CancelRequest can stop the lookup while it is still running.
 */
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.UI.Infrastructure;
using Jallanor.UI.ViewModel;

namespace Jallanor.UI;

public partial class ControlPage : ContentPage
{
	private readonly INYX101DriverProxy driver;
	private readonly ControlViewModel controlViewModel;
	/// <summary>
	/// A new source is created for each lookup, and CancelRequest uses whichever one is current.
	/// </summary>
	private CancellationTokenSource _cancelTokenSource;
	private bool _isCheckingLocation;

	public ControlPage(INYX101DriverProxy driver, ControlViewModel controlViewModel)
	{
		InitializeComponent();

		this.driver = driver;
		this.controlViewModel = controlViewModel;
        this.BindingContext = controlViewModel;

        // The lookup runs five seconds after construction, and any exception from the delay or the
        // check is swallowed.
        Dispatcher.Dispatch(async () =>
        {
            try
            {
                await Task.Delay(TimeSpan.FromSeconds(5));
                await CheckCoordinates();
            }
            catch (Exception ex)
            {
            }
            
        });
    }

    private void switch_toggled(object sender, ToggledEventArgs e)
    {
        // All three switch states are read on every toggle, so the view model always gets the full
        // set, whichever switch fired.
        controlViewModel.UpdateControlDirection(switch_rotate_90.IsToggled, switch_reverse_ns.IsToggled, switch_reverse_ew.IsToggled);
    }


    public void CancelRequest()
    {
        // Cancels only while a lookup is running and not already cancelled; before the first
        // lookup the source is still null.
        if (_isCheckingLocation && _cancelTokenSource != null && !_cancelTokenSource.IsCancellationRequested)
            _cancelTokenSource.Cancel();
    }

    private async Task CheckCoordinates()
    {
        try
        {
            _isCheckingLocation = true;

            // The lookup gives up after 50 seconds.
            var request = new GeolocationRequest(GeolocationAccuracy.Medium, TimeSpan.FromSeconds(50));

            _cancelTokenSource = new CancellationTokenSource();

            var location = await Geolocation.Default.GetLocationAsync(request, _cancelTokenSource.Token);

            // Result blocks until the driver answers.
            var driver_Latitude = driver.GetLatitude().Result;
            var driver_Longitude = driver.GetLongitude().Result;

            bool need_update = false;
            // Example: 48.2049 and 48.2051 both round to 48.20, so there is no prompt; 48.204 and
            // 48.206 round to 48.20 and 48.21, so a prompt is shown.
            if (Math.Round(driver_Latitude.AngleUnit.DecimalDegree, 2) != Math.Round(location.Latitude, 2))
            {
                need_update = true;
            }
            if (Math.Round(driver_Longitude.AngleUnit.DecimalDegree, 2) != Math.Round(location.Longitude, 2))
            {
                need_update = true;
            }

            if(need_update)
            {
                // The prompt is dispatched and not awaited, so the check finishes and clears its
                // flag before the user answers.
                Dispatcher.Dispatch(async () =>
                {
                    var newLatitude = new Latitude(Jallanor.Engine.Driver.Common.AngleMeasurement.AngleUnit.FromDD(location.Latitude));
                    var newLongitude = new Longitude(Jallanor.Engine.Driver.Common.AngleMeasurement.AngleUnit.FromDD(location.Longitude));

                    var answer = await DisplayAlert("Location mismatch", $"Your current location differs from mount coordinates. Push new location? Latitude:{newLatitude.AngleUnit.DMS.ToShortFormat()}, Longitude:{newLongitude.AngleUnit.DMS.ToShortFormat()}", "Push", "Ignore");
                    if (answer)
                    {
                        // Each value is set in its own try, so a failure still lets the later
                        // values be sent, and each failure gets its own alert.
                        try
                        {
                            driver.SetLatitude(newLatitude.AngleUnit.DMS.ToString());
                        }
                        catch (Exception ex)
                        {
                            await DisplayAlert("Error", "Failed to set Latitude, " + ex.Message, "OK");
                        }

                        try
                        {
                            driver.SetLongitude(newLongitude.AngleUnit.DMS.ToString());
                        }
                        catch (Exception ex)
                        {
                            await DisplayAlert("Error", "Failed to set Longitude, " + ex.Message, "OK");
                        }

                        try
                        {
                            // Elevation is sent only when the device reports altitude;
                            // Convert.ToInt32 rounds to the nearest integer, for example 123.6
                            // becomes 124.
                            if (location.Altitude.HasValue)
                                driver.SetElevation(Convert.ToInt32(location.Altitude.Value));
                        }
                        catch (Exception ex)
                        {
                            await DisplayAlert("Error", "Failed to set Elevation, " + ex.Message, "OK");
                        }
                    }
                });
                
            }
        }
        catch (Exception ex)
        {
        }
        finally
        {
            // The flag is cleared even on failure or cancellation, so CancelRequest stops acting.
            _isCheckingLocation = false;
        }
    }
}
