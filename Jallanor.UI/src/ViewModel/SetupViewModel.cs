/*
 * A view model for the mount setup screen: it shows site location, elevation, weather, park and
 * slew state, and leveller readings taken from the driver proxy. It also offers commands to park
 * or unpark, set park, slew to typed coordinates or halt, and go to or set home. The constructor
 * starts a background leveller poll, subscribes to driver events to keep the readings current, and
 * then fills the initial values with blocking driver reads. The isSlewing flag is set by the
 * aggregate report handler and read by the slew command, so one button serves as both Slew and
 * Stop. Commands that need confirmation run their driver calls on the thread pool.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Jallanor.Engine.Driver.Common;
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.UI.Infrastructure;

namespace Jallanor.UI.ViewModel;

public partial class SetupViewModel : ObservableObject
{
    private readonly INYX101DriverProxy driver;
    private readonly IAlertService alertService;
    private readonly Configuration configuration;

    /// <summary>
    /// Written only by the aggregate report subscription and read by SlewToCoordinates to choose
    /// between halting and starting a go-to.
    /// </summary>
    private bool isSlewing;

    [ObservableProperty]
    private string latitude;
    [ObservableProperty]
    private string longitude;
    [ObservableProperty]
    private string elevation;
    [ObservableProperty]
    private string parkLabel;
    [ObservableProperty]
    private string temperature;
    [ObservableProperty]
    private string pressure;
    [ObservableProperty]
    private string slewRA;
    [ObservableProperty]
    private string slewDEC;
    [ObservableProperty]
    private string buttonSlewText;
    [ObservableProperty]
    private string pitch;
    [ObservableProperty]
    private string roll;

    public SetupViewModel(
        INYX101DriverProxy driver,
        IAlertService alertService,
        Configuration configuration)
    {
        this.driver = driver;
        this.alertService = alertService;
        this.configuration = configuration;

        // Placeholder until the first aggregate report arrives; ParkLabel also serves as the verb
        // in the park confirmation text.
        ParkLabel = "-";
        ButtonSlewText = "Slew";

        // This loop never exits. LevellerState is checked on every pass, so turning the leveller
        // on later starts updates without a restart.
        _ = Task.Run(async () =>
        {
            while (true)
            {
                if (configuration.LevellerState is true)
                {
                    try
                    {
                        // A failed leveller read is swallowed, so the loop keeps running and Pitch
                        // and Roll keep their last values.
                        var leveller = driver.GetLeveller();
                        Pitch = leveller.Result.Pitch.ToString();
                        Roll = leveller.Result.Roll.ToString();
                    }
                    catch
                    {
                        // silence
                    }
                }

                await Task.Delay(500);
            }
        });

        _ = driver.Subscribe<Latitude>(evnt => Latitude = evnt.Result.AngleUnit.DMS.ToShortFormat());
        _ = driver.Subscribe<Longitude>(evnt => Longitude = evnt.Result.AngleUnit.DMS.ToShortFormat());
        _ = driver.Subscribe<Elevation>(evnt => SetElevation(evnt.Result.Meters));
        _ = driver.Subscribe<Engine.Driver.NYX101.NYX101AggregateReport>(evnt =>
        {
            var aggregateReport = evnt.Result;

            // Parking in progress takes precedence. Otherwise the label names the action the
            // command will take, so a parked mount shows "UnPark".
            if (aggregateReport.IsParkingInProgress)
            {
                ParkLabel = "Parking...";
            }
            else
            {
                ParkLabel = aggregateReport.IsParked
                    ? "UnPark"
                    : "Park";
            }

            if (aggregateReport.IsSlewing)
            {
                isSlewing = true;
                ButtonSlewText = "Stop";
            }
            else
            {
                isSlewing = false;
                ButtonSlewText = "Slew";
            }
        });
        _ = driver.Subscribe<Temperature>(evnt => SetTemperature(evnt.Result.Value));
        _ = driver.Subscribe<Pressure>(evnt => SetPressure(evnt.Result.hPa));

        // Each initial read blocks on Result, so the constructor waits for every driver call in
        // turn.
        Latitude = this.driver.GetLatitude().Result.AngleUnit.DMS.ToShortFormat();

        Longitude = this.driver.GetLongitude().Result.AngleUnit.DMS.ToShortFormat();

        SetElevation(this.driver.GetElevation().Result.Meters);
        SetTemperature(driver.GetEnvironmentTemperature().Result.Value);
        SetPressure(driver.GetPressure().Result.hPa);
    }

    private void SetElevation(int meters)
    {
        // For example, 100 m gives "100m, 328.08ft".
        Elevation = $"{meters}m, {Math.Round(meters * 3.28084, 2)}ft";
    }

    private void SetTemperature(double temperature)
    {
        // For example, 20 gives 20 × 1.8 + 32 = 68, shown as "20°C, 68°F".
        Temperature = $"{temperature}°C, {Math.Round(temperature * 1.8f + 32, 2)}°F";
    }

    private void SetPressure(double pressure)
    {
        Pressure = $"{pressure} hPa";
    }

    [RelayCommand]
    private async void ParkUnPark()
    {
        var decision = await this.alertService.ShowConfirmationAsync(
            $"{this.ParkLabel} mount?",
            $"Do you want to {this.ParkLabel} mount?",
            "Yes",
            "No");

        if (decision is false)
        {
            return;
        }

        await Task.Run(() =>
        {
            // The state is read again from the driver instead of relying on the label. A press
            // during parking does nothing, and the parked flag decides between unparking and going
            // to park.
            var aggregateReport = this.driver.Report().Result;

            if (aggregateReport.IsParkingInProgress)
            {
                return;
            }

            if (aggregateReport.IsParked)
            {
                this.driver.UnPark();
                return;
            }

            this.driver.GoToPark();
        });
    }

    [RelayCommand]
    private async void SetPark()
    {
        var decision = await this.alertService.ShowConfirmationAsync(
            "Set Park?",
            "Do you want to set a new position and park mount?",
            "Yes",
            "No");

        if (decision is false)
        {
            return;
        }

        await Task.Run(() => this.driver.SetPark());
    }

    [RelayCommand]
    private void SlewToCoordinates()
    {
        // While slewing, the button works as Stop and ignores the coordinate fields.
        if (this.isSlewing == true)
        {
            Task.Run(() => this.driver.Halt());
            return;
        }

        // The command is rejected when either field is null or the DEC text is exactly one
        // character long.
        if (this.SlewRA == null || this.SlewDEC == null || this.slewDEC.Length == 1)
        {
            this.alertService.ShowAlert("Error", "RA or DEC cannot be empty", "OK");
            return;
        }

        // RA is typed as digits in hhmmss form, padded with zeros and split into pairs: "1230"
        // becomes "123000" and then "12:30:00". The padded text is written back to SlewRA, so the
        // entry shows it.
        this.SlewRA = this.SlewRA.PadRight(6, '0');
        var raText = $"{new string(this.SlewRA.Take(2).ToArray())}:{new string(this.SlewRA.Skip(2).Take(2).ToArray())}:{new string(this.SlewRA.Skip(4).Take(2).ToArray())}";

        // DEC uses three leading characters for sign and degrees: "+4512" becomes "+451200" and
        // then "+45:12:00".
        this.SlewDEC = this.SlewDEC.PadRight(7, '0');
        var decText = $"{new string(this.SlewDEC.Take(3).ToArray())}:{new string(this.SlewDEC.Skip(3).Take(2).ToArray())}:{new string(this.SlewDEC.Skip(5).Take(2).ToArray())}";

        RightAscension ra = null;
        Declination dec = null;

        // A parse failure is shown as an alert, and no slew is started.
        try
        {
            ra = RightAscension.FromString(raText);
            dec = Declination.FromString(decText);
        }
        catch (Exception exception)
        {
            this.alertService.ShowAlert("Error", exception.Message, "OK");
            return;
        }

        // The go-to is not awaited, so the command returns at once. The button changes to Stop
        // only when a later report shows the mount slewing.
        _ = Task.Run(() => this.driver.GoTo(new EquatorialCoordinates(ra, dec)));
    }

    [RelayCommand]
    public async void Zero()
    {
        var decision = await this.alertService.ShowConfirmationAsync(
            "Slew to home",
            "Do you want to slew to home position?",
            "Yes",
            "No");

        if (decision is false)
        {
            return;
        }

        await Task.Run(() => this.driver.GoToHomePosition());
    }
    [RelayCommand]
    public async void SetZero()
    {
        var decision = await this.alertService.ShowConfirmationAsync(
            "Set home",
            "Do you want set this position as home?",
            "Yes",
            "No");

        if (decision is false)
        {
            return;
        }

        await Task.Run(() => this.driver.SetHomePosition());
    }
}
