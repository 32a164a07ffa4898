/*
 * Runs a guided star alignment for a mount through a driver proxy. Begin checks that the mount is
 * at home and that a star count is chosen, then sets up a run in the background: it reads latitude
 * and sidereal time, tells the driver how many stars to align, and builds the list of candidate
 * stars. Each picked star starts a background task that slews to the star and polls the subscribed
 * mount report until slewing ends. The task then blocks on a shared wait handle, which Confirm or
 * Reset sets. After the last star the driver stores the alignment. Reset cancels the shared token
 * and halts the mount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Jallanor.Engine.Driver.NYX101;
using Jallanor.UI.Model;
using Jallanor.UI.Repository;
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.Engine.Utilities;
using Jallanor.Engine.DomainEvents;
using Jallanor.CoreServices.Abstractions.MessageBus;
using Jallanor.Engine.Driver.Core;
using Jallanor.UI.Infrastructure;

namespace Jallanor.UI.ViewModel;

public partial class AlignViewModel : ObservableObject
{
    private readonly ICelestialObjectRepository celestialObjectRepository;
    private readonly IAlertService alertService;
    private readonly INYX101DriverProxy driver;

    [ObservableProperty]
    private string descriptionOfProcess;

    [ObservableProperty]
    private string alignDescription;

    /// <summary>
    /// Number of stars the user wants to align. Zero blocks Begin, and StarSelected compares it
    /// with AlignedStarsIndexer to detect the last star.
    /// </summary>
    [ObservableProperty]
    private int alignStarsNumber;

    /// <summary>
    /// One-based position of the star being aligned. BeginAlignProcess sets it to 1, and each
    /// confirmed star except the last raises it by one.
    /// </summary>
    [ObservableProperty]
    private int alignedStarsIndexer;

    /// <summary>
    /// Bound search text. Search filters the list by it, and StarSelected clears it after a pick.
    /// </summary>
    [ObservableProperty]
    private string searchinput;

    [ObservableProperty]
    private bool gridAlignStarsVisibility;

    [ObservableProperty]
    private bool confirmButtonVisibility;

    /// <summary>
    /// StarSelected reads this backing field directly and takes it as the star the user just
    /// picked.
    /// </summary>
    [ObservableProperty]
    private AlignStar newSelectedAlignStar;

    /// <summary>
    /// Replaced as a whole each time the list is rebuilt or filtered, never changed in place.
    /// </summary>
    [ObservableProperty]
    private IEnumerable<AlignStar> starList;

    /// <summary>
    /// Stars already picked in this run. GetAlignStars removes them from every list it builds, so a
    /// star cannot be offered twice; removal depends on how AlignStar compares equal.
    /// </summary>
    private List<AlignStar> SelectedStarsForAlignment;
    /// <summary>
    /// Latest aggregate report pushed by the driver subscription; StarSelected polls its IsSlewing
    /// flag.
    /// </summary>
    private NYX101AggregateReport mountReport;
    /// <summary>
    /// Guarded by beginLocker in BeginAlignProcess. It is cleared on completion and on reset, so
    /// Begin can start a new run.
    /// </summary>
    private bool HasAlignBegan;
    private readonly object beginLocker = new object();
    private List<EventSubscription<DomainEvent>> eventSubscriptions;
    /// <summary>
    /// Auto-reset handle: each Set releases one WaitOne, then the handle returns to unsignalled.
    /// </summary>
    private EventWaitHandle confirmCenteringEventWaitHandle;
    /// <summary>
    /// A new source is created on every run, so a cancellation from an earlier Reset does not stop
    /// a new run.
    /// </summary>
    private CancellationTokenSource CancellationTokenSource;
    private CancellationToken CancellationToken;
    /// <summary>
    /// Latitude and sidereal time are read once per run. Every list rebuilt during the run uses
    /// these same values.
    /// </summary>
    private Latitude Latitude;
    private SiderealTime SiderealTime;


    public AlignViewModel(ICelestialObjectRepository celestialObjectRepository, IAlertService alertService, INYX101DriverProxy driver)
    {
        DescriptionOfProcess = "Follow this quick and easy process to star-align your mount and start observing as soon as possible.\n\n" +
        "Please ensure the mount is at home position and the telescope is roughly pointing to the Polaris before initiating the star-alignment process." +
        "For the Southern Hemisphere, face your telescope setup pointing south, to Sigma Octantis.\n\n" +
        "Based on your location and time,  this guide will display all visible stars, sorted by altitude.\n\n" +
        "For best results, choose bright alignment stars that are near the meridian and preferably close to the celestial equator." +
        " Try to avoid stars that are close to the west / east horizon or directly overhead. Note, that stars too near the celestial pole are less accurate than those further away.\n\n" +
        "For imaging purposes you can perform a two star alignment using two stars on the same side of the meridian that you will be imaging your target.\n\n" +
        "Select how many stars to allign and tap Begin.\n\n";
        this.celestialObjectRepository = celestialObjectRepository;
        this.alertService = alertService;
        this.driver = driver;
    }

    [RelayCommand]
    public void BeginClicked()
    {
        // The home-position check comes before the star-count check. Either failure shows an alert
        // and returns without starting setup or navigating.
        if (!driver.Report().Result.IsAtHomePosition)
        {
            alertService.ShowAlert("Info", "Mount should be at home position before any star alignment process.", "OK");
            return;
        }
        if (AlignStarsNumber == 0)
        {
            alertService.ShowAlert("Error", "Please select a star number.", "OK");
            return;
        }
        // Setup is not awaited, so navigation to the "Begin" route can finish before the star list
        // is filled.
        Task.Run(() => { BeginAlignProcess(); });
        Shell.Current.GoToAsync("Begin");
    }

    [RelayCommand]
    public void Search()
    {
        FilterAlignStarList(Searchinput);
    }

    [RelayCommand]
    public void ConfirmButtonClicked()
    {
        // Releases the StarSelected task that is waiting for the user to confirm centering.
        confirmCenteringEventWaitHandle.Set();            
    }

    [RelayCommand]
    public void StarSelected()
    {
       // The work runs on the thread pool. After a Reset, each token check ends the task by
       // throwing OperationCanceledException.
       Task.Run(async () =>
        {
            CancellationToken.ThrowIfCancellationRequested();

            // Fill Selected AlignStars for bookkeeping
            // Remove selected AlignStar from Stars List so it is not available for next selected AlignStar
            // Reset Search bar to empty string

            SelectedStarsForAlignment.Add(newSelectedAlignStar);
            // With no search text the list is rebuilt at once, which drops the star just added.
            // Otherwise only the search text is cleared here.
            if (string.IsNullOrEmpty(Searchinput))
            {
                InitializeAlignStarList();
            }
            else
            {
                Searchinput = "";
            }

            CancellationToken.ThrowIfCancellationRequested();

            // Reset screen to AlignStarsView
            GridAlignStarsVisibility = false;
            ConfirmButtonVisibility = false;

            // Goto selected AlignStar with eye-piece

            RightAscension ra = null;
            Declination dec = null;

            try
            {
                CancellationToken.ThrowIfCancellationRequested();
                // A parse failure or a GoTo failure lands in the catch below and ends this star's
                // task.
                ra = RightAscension.FromString(newSelectedAlignStar.RA);
                dec = Declination.FromString(newSelectedAlignStar.DEC);
                driver.GoTo(new EquatorialCoordinates(ra, dec));
                CancellationToken.ThrowIfCancellationRequested();
            }
            catch (Exception e) when (e is not OperationCanceledException)
            {
                // A reset during the slew's start ends the task quietly; other errors are shown.
                alertService.ShowAlert("Error", e.Message, "OK");
                return;
            }

            AlignDescription = "Slewing to " + newSelectedAlignStar.Name  + ", please wait.";

            CancellationToken.ThrowIfCancellationRequested();

            // After a one-second pause, the report is checked every 100 ms until IsSlewing is no
            // longer true.
            await Task.Delay(1000);

            CancellationToken.ThrowIfCancellationRequested();

            while (mountReport.IsSlewing == true)
            {
                CancellationToken.ThrowIfCancellationRequested();
                await Task.Delay(100);
                CancellationToken.ThrowIfCancellationRequested();
            }

            // Display user request: center selected AlignStar with eye piece.
            // Display confirm button
            // WAIT CONFIRM

            AlignDescription = "Center the " + newSelectedAlignStar.Name + " in your eyepiece by using the keypad. When finish, press Confirm.";

            CancellationToken.ThrowIfCancellationRequested();

            // Confirm is visible only while waiting. WaitOne blocks this pool thread until Confirm
            // or Reset sets the handle; after a Reset, the check that follows throws.
            ConfirmButtonVisibility = true;
            confirmCenteringEventWaitHandle.WaitOne();
            ConfirmButtonVisibility = false;

            CancellationToken.ThrowIfCancellationRequested();

            // Check if Last Star. Align, exit from screen and signal completion.
            // While not last star:
            // Make all keypad visible.
            // Increase AlignedStarsIndexer, Get Ready for next AlignStar alignment

            if (AlignedStarsIndexer == AlignStarsNumber)
            {
                CancellationToken.ThrowIfCancellationRequested();
                driver.StoreAlignment();
                HasAlignBegan = false;
                CancellationToken.ThrowIfCancellationRequested();
                // Navigation back is dispatched to the UI thread, and the success alert is shown
                // without waiting for it.
                Shell.Current.Dispatcher.Dispatch(async void () =>
                {
                    await Shell.Current.GoToAsync("..");
                });
                alertService.ShowAlert("Success", "Alignment Completed.", "OK");
            }
            else
            {
                CancellationToken.ThrowIfCancellationRequested();
                GridAlignStarsVisibility = true;
                // The grid is shown again so the next star can be picked, and the prompt is
                // renumbered.
                AlignedStarsIndexer++;
                AlignDescription = $"Please select the #{AlignedStarsIndexer} star to align.";                  
            };                
        });
    }

    public void ResetAlignProcess()
    {
        // Cancelling only takes effect at the next ThrowIfCancellationRequested in StarSelected;
        // the handle is set so a star task waiting for Confirm wakes and reaches one. Halt stops
        // any slew already under way.
        CancellationTokenSource.Cancel();
        // The handle exists only once a run has started, so the call is skipped before the first
        // Begin.
        confirmCenteringEventWaitHandle?.Set();
        GridAlignStarsVisibility = true;
        HasAlignBegan = false;
        ConfirmButtonVisibility = false;
        driver.Halt();
    }

    private void BeginAlignProcess()
    {
        // Runs under a lock, so a second Begin tapped at once waits and then finds the flag set.
        lock (beginLocker)
        {
            // A repeated Begin does nothing while a run is active, and keeps the existing list and
            // counters.
            if (HasAlignBegan )
            {
                return;
            }

            CancellationTokenSource = new CancellationTokenSource();
            CancellationToken = CancellationTokenSource.Token;

            GridAlignStarsVisibility = true;
            // Starts unsignalled, so the first WaitOne blocks until Confirm.
            confirmCenteringEventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);

            // Both values must be read before InitializeAlignStarList, because the alt/az
            // conversion uses them.
            Latitude = driver.GetLatitude().Result;
            SiderealTime  = driver.GetSiderealTime().Result;
            driver.BeginAlign(AlignStarsNumber);

            // The picked-star list is emptied before the list is built, so stars from an earlier
            // run are offered again.
            SelectedStarsForAlignment = new List<AlignStar>();
            InitializeAlignStarList();

            AlignedStarsIndexer = 1;
            AlignDescription = $"Please select the #{AlignedStarsIndexer} star to align.";

            // Clears the backing field directly, which raises no change notification.
            newSelectedAlignStar = null;

            // The report subscription is made by the first run and serves every later one, so
            // subscriptions do not pile up.
            if (eventSubscriptions == null)
            {
                eventSubscriptions = new List<EventSubscription<DomainEvent>>();
                eventSubscriptions.Add(driver.Subscribe<NYX101AggregateReport>((DriverResponse<NYX101AggregateReport> evnt) =>
                {
                    mountReport = evnt.Result;
                }));
            }
 
            // The flag is set last, inside the lock, after all run state is ready.
            HasAlignBegan = true;
        }
    }


    private RaDecToAltAzResult ConvertRaDecToAltAz(string ravalue, string decvalue)
    {
        RightAscension ra = RightAscension.FromString(ravalue);
        Declination dec = Declination.FromString(decvalue);
        // Converts to the local horizon using the latitude and sidereal time captured at Begin.
        return CoordinateConversions.ConvertRaDecToAltAz(ra, dec, SiderealTime, Latitude);
    }

    /// <summary>
    /// When the driver or the catalogue fails, the error is shown and the list is empty.
    /// </summary>
    private IEnumerable<AlignStar> GetAlignStars()
    {
        // Stays empty if anything below throws, so callers then get an empty list.
        List<AlignStar> result = new List<AlignStar>();

        // The work runs on the thread pool, and Wait blocks the caller until it finishes.
        Task.Run(() =>
          {
              try
              {
                  ElevationLimit mountlimits = driver.GetElevationLimit().Result;
                  // Only catalogue entries whose catalogue name is "STR" become candidates.
                  result = celestialObjectRepository.GetAlignStarsList()
                                  .Where(x => x.CatalogName.Equals("STR"))
                                  .Select(x => new AlignStar()
                                  {
                                      Name = x.CommonName,
                                      RA = x.DMSRa,
                                      DEC = x.DMSDec,
                                  })
                                  .Where(x =>
                                  {
                                      RaDecToAltAzResult altaz = ConvertRaDecToAltAz(x.RA, x.DEC);
                                      Altitude altitude = altaz.Alt;
                                      Azimuth azimuth = altaz.Az;
                                      // A star is kept only if it stands above the horizon, in
                                      // either hemisphere.
                                      if (altitude.AngleUnit.DMS.Sign != Jallanor.Engine.Driver.Common.AngleMeasurement.Sign.Positive)
                                      {
                                          return false;
                                      }
                                      // The degree part must be at least 20 and within the mount's
                                      // lower and upper limits. With limits 10 and 85, a star at
                                      // 15° fails the 20 floor, 45° passes, and 87° fails the
                                      // upper limit.
                                      if (altitude.AngleUnit.DMS.Degree < 20 || altitude.AngleUnit.DMS.Degree < mountlimits.Lower || altitude.AngleUnit.DMS.Degree > mountlimits.Higher)
                                      {
                                          return false;
                                      }
                                      // The displayed altitude carries a plus sign.
                                      x.Alt = altitude.AngleUnit.DMS.ToShortFormat().Replace("-", "+");
                                      // Decimal degrees are kept for sorting, because the
                                      // formatted text would not sort numerically.
                                      x.AltitudeDecimalDegrees = altitude.AngleUnit.DecimalDegree;
                                      x.Az = azimuth.AngleUnit.DMS.ToShortFormat();
                                      return true;
                                  })
                                       .OrderByDescending(x => x.AltitudeDecimalDegrees)
                                       .ToList();
                  // Stars already picked in this run are taken out after sorting.
                  foreach (AlignStar star in SelectedStarsForAlignment)
                  {
                      result.Remove(star);
                  }
              }
              catch (Exception e)
              {
                  // The alert replaces any error propagation, and the method still returns the
                  // list as it stands.
                  alertService.ShowAlert("Error", e.Message, "OK");
              }
          }).Wait();
        return result;
    }

    private void InitializeAlignStarList()
    {
        // Returns at once; StarList is assigned on a pool thread when the build finishes.
        Task.Run(() =>
        {
            StarList = GetAlignStars();
        });
    }

    private void FilterAlignStarList(string commonName)
    {
        // An empty search restores the full unfiltered list.
        if (string.IsNullOrEmpty(commonName))
        {
            InitializeAlignStarList();
            return;
        }
        // Keeps stars whose name begins with the text, ignoring case. Unlike
        // InitializeAlignStarList, this builds the list synchronously and blocks the caller.
        StarList = GetAlignStars()
                   .Where(x => x.Name.StartsWith(commonName, StringComparison.OrdinalIgnoreCase)).ToList();
    }
}
