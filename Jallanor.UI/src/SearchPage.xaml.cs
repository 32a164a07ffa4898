/*
 * Confirms a slew to the tapped celestial object, works out its equatorial coordinates and sends a
 * GoTo to the telescope driver. Objects in the "SS" catalog have their position computed by the
 * astronomy service for the current local time and for the site latitude, longitude and elevation
 * read from the driver, with the common name parsed as a Body. Other objects use their stored
 * decimal-degree RA and Dec. A failure while computing coordinates is shown as an alert and no
 * slew is sent.
 */
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.UI.Infrastructure;
using Jallanor.UI.Model;
using Jallanor.UI.ViewModel;

namespace Jallanor.UI;

public partial class SearchPage : ContentPage
{
    private readonly INYX101DriverProxy driver;
    private readonly IAlertService alertService;
    private readonly IAstronomyService astronomyService;
    
    public SearchPage(SearchViewModel searchViewModel, INYX101DriverProxy driver, 
                      IAlertService alertService, IAstronomyService astronomyService)
    {
        InitializeComponent();
        BindingContext = searchViewModel;
        this.driver = driver;
        this.alertService = alertService;
        this.astronomyService = astronomyService;
    }
    
    private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        var celestialObject = e.Parameter as CelestialObject;
        // Declining the confirmation ends the handler without touching the driver.
        var isConfirmed = await alertService.ShowConfirmationAsync("Confirm Slew", $"Slew to target {celestialObject.DisplayName} ?", "Yes", "No");
        if(isConfirmed)
        {
            RightAscension ra = null;
            Declination dec = null;
            try
            {
                if(celestialObject.CatalogName == "SS")
                {
                    // Each ?.Result waits for the driver reading; a null task leaves the value
                    // null, and it is passed to the astronomy service as is.
                    var lat = driver.GetLatitude()?.Result;
                    var lng = driver.GetLongitude()?.Result;
                    var elv = driver.GetElevation()?.Result;
                    // A common name that is not a Body member has no position, which is shown as an
                    // error.
                    if(Enum.TryParse(typeof(Body), celestialObject.CommonName, out var body))
                    {
                        var coordinates = astronomyService.CalculateEquatorialCoordinates(DateTime.Now, lat, lng, elv, (Body)body);
                        ra = coordinates.RightAscension;
                        dec = coordinates.Declination;
                    }
                    else
                    {
                        throw new ArgumentException($"No position is known for {celestialObject.CommonName}.");
                    }
                }
                else
                {
                    // The decimal-degree RA becomes an angle, is formatted as a short DMS string
                    // and is parsed back by RightAscension.FromString; the declination is built
                    // straight from its angle.
                    ra = RightAscension.FromString(Engine.Driver.Common.AngleMeasurement.AngleUnit.FromDD(celestialObject.DDRa).DMS.ToShortFormat());
                    dec = new Declination(Engine.Driver.Common.AngleMeasurement.AngleUnit.FromDD(celestialObject.DDDec));
                }
            }
            catch(Exception ex)
            {
                alertService.ShowAlert("Error", ex.Message, "OK");
                return;
            }

            // The GoTo runs on the thread pool and is not awaited, so the UI handler returns
            // without waiting for the slew.
            Task.Run(()=>driver.GoTo(new EquatorialCoordinates(ra, dec)));
        }
    }
}
