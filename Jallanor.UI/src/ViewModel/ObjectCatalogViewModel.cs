/*
 * Shows catalog groups loaded from the repository when the view model is built, and keeps the
 * user's search text. The Search command sends that text to the absolute "//Search" route as a
 * navigation parameter.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Jallanor.UI.Model;
using Jallanor.UI.Infrastructure;
using Jallanor.UI.Repository;


namespace Jallanor.UI.ViewModel
{
    public partial class ObjectCatalogViewModel:ObservableObject
    {

        readonly INYX101DriverProxy driver;
        readonly IAlertService alertService;
        readonly ICelestialObjectRepository celestialObjectRepository;

        public ObjectCatalogViewModel(INYX101DriverProxy driver,IAlertService alertService,ICelestialObjectRepository celestialObjectRepository)
        {

            this.driver = driver;
            this.alertService = alertService;
            this.celestialObjectRepository = celestialObjectRepository;
            // Loaded once here; the view only sees new groups when Groups is assigned again, since
            // the generated setter raises the change notification.
            Groups = this.celestialObjectRepository.GetBaseGroups();
        }


        [ObservableProperty]
        IEnumerable<CelestialObjectBaseGroup>? groups;

        [ObservableProperty]
        string searchinput;

        /// <summary>
        /// Generates a SearchCommand for the view to bind to.
        /// </summary>
        [RelayCommand]
        public async void Search()
        {

            // A dictionary parameter is passed as an object rather than as URL query text, so the
            // search string needs no escaping.
            var navigationParameter = new Dictionary<string, object> {
                            { "Search", Searchinput }};

            // The "//" prefix makes this an absolute route in the Shell, and true animates the
            // transition.
            await Shell.Current.GoToAsync("//Search", true,  navigationParameter);
        }
    }
}
