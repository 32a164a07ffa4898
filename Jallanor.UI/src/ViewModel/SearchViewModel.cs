/*
 * Shows the celestial objects picked by a Shell navigation query, and a back command. Only the
 * first query entry counts: "Search" matches its value against each object's Filters, while
 * "CatalogName" keeps one catalog's objects and takes the title from that catalog's base group.
 * Views bind to the generated CelestialObjects and Title properties.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Jallanor.UI.Repository;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jallanor.UI.ViewModel
{
    public partial class SearchViewModel : ObservableObject, IQueryAttributable
    {
        private readonly ICelestialObjectRepository celestialObjectRepository;

        [ObservableProperty]
        IEnumerable<Model.CelestialObject> celestialObjects;
        [ObservableProperty]
        string title;

        public SearchViewModel(ICelestialObjectRepository celestialObjectRepository)
        {
            this.celestialObjectRepository = celestialObjectRepository;
        }
        public async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // An empty query makes First throw before any property is set.
            string key = query.First().Key;
            switch (key)
            {
                case "Search":
                    try
                    {
                        var searchinput = query.First().Value;
                        // Matching ignores case, so a value of "neb" matches an object whose
                        // Filters include "Nebula".
                        var matches = (await celestialObjectRepository.GetAllAsync()).Where(x => x.Filters.Any(a => a.Contains(searchinput.ToString(), StringComparison.OrdinalIgnoreCase))).ToList();
                        CelestialObjects = matches;
                        Title = $"{matches.Count} Object(s)";
                    }
                    catch (Exception)
                    {
                        // A failed search shows no objects rather than the previous ones.
                        CelestialObjects = new List<Model.CelestialObject>();
                        Title = "0 Object(s)";
                    }
                    break;
                case "CatalogName":
                    var objects = await celestialObjectRepository.GetAllAsync();
                    this.CelestialObjects = objects.Where(x => x.CatalogName.Equals(query.First().Value)).ToList();
                    // First throws if no base group has this catalog name, and the objects are
                    // already set by then.
                    var group = celestialObjectRepository.GetBaseGroups().First(x => x.CatalogName.Equals(query.First().Value));
                    Title = group.CatalogFullName + " Objects";
                    break;
                default:
                    break;
            }


        }
        [RelayCommand]
        public async void ButtonBack()
        {
            // The leading "//" makes this an absolute route rather than a step back.
            await Shell.Current.GoToAsync("//Catalog/Main");
        }
    }
}
