/*
 * Shows live readings from an NYX101 telescope mount and drives manual slewing through a bindable
 * view model. The constructor subscribes to driver events that overwrite the observable string
 * properties, so the view updates as reports arrive. An arrow press is looked up in one of eight
 * 3x3 grids of move actions, chosen by a key built from rotate and reverse flags;
 * UpdateControlDirection switches the grid. Picker commands turn selections into tracking, move
 * speed and mount mode calls, with most driver work queued on the thread pool through Task.Run.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Jallanor.Engine.Driver.Common;
using Jallanor.Engine.Driver.Common.CoordinateSystem;
using Jallanor.Engine.Driver.NYX101;
using Jallanor.UI.Infrastructure;
using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Jallanor.Engine.Driver.Core;
using System.Threading.Tasks;
using Microsoft.Maui.Graphics;

namespace Jallanor.UI.ViewModel
{
    public partial class ControlViewModel : ObservableObject
    {
        /// <summary>
        /// Shared by the event subscriptions, the direction actions and every command below.
        /// </summary>
        private readonly INYX101DriverProxy driver;
        private readonly IAlertService alertService;

        public ControlViewModel(INYX101DriverProxy driver, IAlertService alertService)
        {
            this.driver = driver;
            this.alertService = alertService;

            // Waits synchronously on the query's Result so MountMode holds a value before the
            // constructor continues.
            MountMode = this.driver.GetMountMode().Result.Mode.ToString();

            // Each subscription replaces one display string when its event arrives: right
            // ascension and sidereal time use hours (HMS), while declination, azimuth and altitude
            // use degrees (DMS).
            this.driver.Subscribe<RightAscension>((evnt) =>
            {
                RightAscension = evnt.Result.AngleUnit.HMS.ToShortFormat();
            });

            this.driver.Subscribe<Declination>((evnt) =>
            {
                Declination = evnt.Result.AngleUnit.DMS.ToShortFormat();
            });

            this.driver.Subscribe<SiderealTime>((evnt) =>
            {
                SiderealTime = evnt.Result.AngleUnit.HMS.ToShortFormat();
            });

            this.driver.Subscribe<Time>((evnt) =>
            {
                StandardTime = evnt.Result.StandardFormat;
            });

            this.driver.Subscribe<Azimuth>((evnt) =>
            {
                Azimuth = evnt.Result.AngleUnit.DMS.ToShortFormat();
            });

            this.driver.Subscribe<Altitude>((evnt) =>
            {
                Altitude = evnt.Result.AngleUnit.DMS.ToShortFormat();
            });

            this.driver.Subscribe<NYX101AggregateReport>((evnt) =>
            {
                var report = evnt.Result;

                // A mount at home has no meaningful pier side, so a dash is shown instead.
                if (report.IsAtHomePosition)
                {
                    PierSide = "-";
                }
                else
                {
                    PierSide = report.PierSide.ToString();
                }

                // Status is first set from the tracking state, and the chain below may then
                // override it. The order of that chain sets the priority: parked wins over at
                // home, at home over slewing home, and so on. If no flag matches, the tracking
                // text stays; for example, a mount that is tracking and slewing shows "Slewing..".
                if (report.IsTracking)
                {
                    Tracking = report.TrackingRate.Rate.ToString();

                    if (report.DoesRefractionComp)
                    {
                        Status = "Tracking (Refraction)";
                    }
                    else
                    {
                        Status = "Tracking";
                    }
                }
                else
                {
                    Tracking = "Off";
                    Status = "Idle";
                }
                if (report.IsParked)
                {
                    Status = "Parked";
                }
                else if (report.IsAtHomePosition)
                {
                    Status = "At Home";
                }
                else if (report.SlewingHome)
                {
                    Status = "Slewing Home";
                }
                else if (report.WaitingAtHome)
                {
                    Status = "Waiting at Home";
                }
                else if (report.ParkFailed)
                {
                    Status = "Park Failed";
                }
                else if (report.IsParkingInProgress)
                {
                    Status = "Parking..";
                }
                else if (report.IsSlewing)
                {
                    Status = "Slewing..";
                }
            });

            // Initial display text only; it is not derived from the speed table in
            // PickerRateChanged.
            Rate = "x16";

            // Each diagonal issues two Move calls in sequence, one per axis, so both axes move
            // together.
            N = () => driver.Move(CardinalDirections.North);
            S = () => driver.Move(CardinalDirections.South);
            W = () => driver.Move(CardinalDirections.West);
            E = () => driver.Move(CardinalDirections.East);
            NE = () => { driver.Move(CardinalDirections.North); driver.Move(CardinalDirections.East); };
            SE = () => { driver.Move(CardinalDirections.South); driver.Move(CardinalDirections.East); };
            SW = () => { driver.Move(CardinalDirections.South); driver.Move(CardinalDirections.West); };
            NW = () => { driver.Move(CardinalDirections.North); driver.Move(CardinalDirections.West); };
            STOP = () => driver.Halt();

            // Each grid is indexed [row, column] like the 3x3 arrow layout, and the centre cell is
            // always STOP. The grids hold the delegates assigned just above, so those delegates
            // must be set first.
            var normalMode = new Action[,]
            {
                { NW, N, NE },
                { W, STOP, E },
                { SW, S, SE }
            };

            var normalModeRot90 = new Action[,]
            {
                { SW, W, NW },
                { S, STOP, N },
                { SE, E, NE }
            };

            var normalModeNS = new Action[,]
            {
                { SW, S, SE },
                { W, STOP, E },
                { NW, N, NE }
            };

            var normalModeEW = new Action[,]
            {
                { NW, W, SW },
                { N, STOP, S },
                { NE, E, SE }
            };

            var normalModeRot90_NS = new Action[,]
            {
                {NE, N, NW},
                {E, STOP, W},
                {SE, S, SW}
            };

            var normalModeRot90_EW = new Action[,]
            {
                {SE, E, NE},
                {S, STOP, N},
                {SW, W, NW}
            };

            var normalModeRot90_NS_EW = new Action[,]
            {
                {SE, S, SW},
                {E, STOP, W},
                {NE, N, NW}
            };

            var normalModeNS_EW = new Action[,]
            {
                {NE, E, SE},
                {N, STOP, S},
                {NW, W, SW}
            };

            // The keys 0 to 7 cover every combination of the three flags as summed in
            // UpdateControlDirectionAndReverseModeKey. For example, rotate plus NS reverse gives
            // 1+2=3 and selects the grid stored under 3.
            directions = new Dictionary<int, Action[,]>
            {
                { 0, normalMode},
                { 1, normalModeRot90 },
                { 2, normalModeNS },
                { 3, normalModeEW },
                { 4, normalModeRot90_NS },
                { 5, normalModeRot90_EW },
                { 6, normalModeRot90_NS_EW },
                { 7, normalModeNS_EW }
            };


            // The key field initializer runs before this body, so the key is 0 here and the grid
            // stored under 0 stays active until UpdateControlDirection is called.
            currentControlDirectionMode = directions[ControlDirectionAndReverseModeKey];
        }

        private void UpdateControlDirectionAndReverseModeKey(bool rotate90state, bool reversestate_ns, bool reversestate_ew)
        {
            // Builds a bit mask with rotate=1, NS reverse=2 and EW reverse=4. For example, NS and
            // EW reverse without rotation gives 2+4=6. Every result from 0 to 7 has an entry in
            // directions.
            int value = 0;

            if (rotate90state)
                value += 1;
            if (reversestate_ns)
                value += 2;
            if (reversestate_ew)
                value += 4;

            ControlDirectionAndReverseModeKey = value;
        }

        public void UpdateControlDirection(bool rotate90state, bool reversestate_ns, bool reversestate_ew)
        {
            UpdateControlDirectionAndReverseModeKey(rotate90state, reversestate_ns, reversestate_ew);
            // Recomputes the key and swaps the active grid, so every ArrowClicked call after this
            // uses the new mapping.
            currentControlDirectionMode = directions[ControlDirectionAndReverseModeKey];
        }

        [ObservableProperty]
        string rightAscension;

        [ObservableProperty]
        string declination;

        [ObservableProperty]
        string siderealTime;

        [ObservableProperty]
        string standardTime;

        [ObservableProperty]
        string azimuth;

        [ObservableProperty]
        string altitude;

        [ObservableProperty]
        string pierSide;

        [ObservableProperty]
        string tracking;

        [ObservableProperty]
        string status;

        [ObservableProperty]
        string rate;

        [ObservableProperty]
        string mountMode;

        /// <summary>
        /// Assigned in the constructor and captured by the direction grids.
        /// </summary>
        Action NW;
        Action N;
        Action NE;
        Action E;
        Action SE;
        Action S;
        Action SW;
        Action W;
        Action STOP;

        /// <summary>
        /// Bit-mask key from 0 to 7 that selects an entry in directions.
        /// </summary>
        int ControlDirectionAndReverseModeKey = 0;

        Dictionary<int, Action[,]> directions;

        Action[,] currentControlDirectionMode;

        [RelayCommand]
        public void ArrowClicked(string value)
        {
            // The parameter is expected as "row,column"; for example, "0,2" gives row 0 and column
            // 2, the top-right cell, which is NE in the grid stored under 0. A non-numeric part or
            // an index outside 0 to 2 throws.
            Vibration.Default.Vibrate(TimeSpan.FromMilliseconds(25));
            var values = value.Split(',');

            var row = int.Parse(values[0]);
            var column = int.Parse(values[1]);
            // The action runs on the thread pool and is not awaited, so the UI thread never blocks
            // on the driver.
            Task.Run(currentControlDirectionMode[row, column]);
        }

        [RelayCommand]
        public void ArrowReleased()
        {
            Vibration.Default.Vibrate(TimeSpan.FromMilliseconds(25));
            // Releasing any arrow halts all motion, whichever direction was started.
            Task.Run(() => driver.Halt());
        }

        [RelayCommand]
        public void PickerTrackingChanged(object sender)
        {
            var picker = (Picker)sender;

            // No-op default, so an unlisted selection still gives Task.Run a valid action.
            Action action = () => { };

            switch (picker.SelectedItem.ToString())
            {
                case "Off":
                    action = () =>
                    {
                        driver.SetTracking(SwitchState.OFF);
                    };
                    break;
                case "Sidereal":
                    action = () =>
                    {
                        // The rate is set before tracking is switched on, so tracking starts at
                        // the chosen rate.
                        driver.SetTrackingRate(TrackingRates.Sidereal);
                        driver.SetTracking(SwitchState.ON);
                    };
                    break;
                case "Lunar":
                    action = () =>
                    {
                        driver.SetTrackingRate(TrackingRates.Lunar);
                        driver.SetTracking(SwitchState.ON);
                    };
                    break;
                case "Solar":
                    action = () =>
                    {
                        driver.SetTrackingRate(TrackingRates.Solar);
                        driver.SetTracking(SwitchState.ON);
                    };
                    break;
                case "King":
                    action = () =>
                    {
                        driver.SetTrackingRate(TrackingRates.King);
                        driver.SetTracking(SwitchState.ON);
                    };
                    break;
            }
            Task.Run(action);
        }

        [RelayCommand]
        public void PickerRateChanged(object sender)
        {
            var picker = (Picker)sender;
            var rate = 0.0;

            // Maps the picker position to a speed value; for example, index 3 gives 0.27. Any
            // index outside 0 to 7, such as -1 with no selection, leaves the rate at 0.0.
            switch (picker.SelectedIndex)
            {
                case 0:
                    rate = 0.01;
                    break;
                case 1:
                    rate = 0.03;
                    break;
                case 2:
                    rate = 0.07;
                    break;
                case 3:
                    rate = 0.27;
                    break;
                case 4:
                    rate = 0.5;
                    break;
                case 5:
                    rate = 1.0;
                    break;
                case 6:
                    rate = 2.5;
                    break;
                case 7:
                    rate = 5.0;
                    break;
            }

            // The lambda captures the local rate as set by the switch above.
            Task.Run(() => driver.SetMoveSpeedRate(rate));
        }

        [RelayCommand]
        public async void PickerModeChanged(object sender)
        {
            // The mount mode changes only if the user confirms.
            var result = await alertService.ShowConfirmationAsync("Mount Mode", "Changing mount requires restart of application.?", "Yes", "No");

            if (result)
            {
                var picker = (Picker)sender;
                // An index other than 0 or 1 sets no mode, but the device still reboots and the
                // app still quits.
                switch (picker.SelectedIndex)
                {
                    case 0:
                        driver.SetMountMode(MountModes.AltAz);
                        break;
                    case 1:
                        driver.SetMountMode(MountModes.GermanEquatorial);
                        break;
                }

                // Reboots the device, stops the driver and then quits the app, so the next launch
                // reads the new mode in the constructor.
                driver.RebootDevice();
                driver.Stop();
                Application.Current.Quit();
            }
        }
    }
}
