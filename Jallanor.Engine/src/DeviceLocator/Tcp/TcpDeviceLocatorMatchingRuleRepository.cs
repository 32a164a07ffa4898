/*
 * Keeps a fixed in-memory list of TCP device matching rules, built by the constructor, and looks
 * rules up by device ID prefix. The lookup picks a rule fragment that the ID starts with, then
 * returns every rule whose fragment begins with that fragment; if no fragment matches, it throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jallanor.Engine.DeviceLocator.Abstractions;

namespace Jallanor.Engine.DeviceLocator.Tcp
{
    public class TcpDeviceLocatorMatchingRuleRepository : IDeviceLocatorMatchingRuleRepository<TcpDeviceLocatorMatchingRule>
    {

        private IEnumerable<TcpDeviceLocatorMatchingRule> rules = null;
        private void Init()
        {
            // Both parsers strip '#' first: the acknowledgement must then equal "NYX-101" ignoring
            // case, and a firmware reply "1.2#" parses to Version 1.2.
            rules = new List<TcpDeviceLocatorMatchingRule>(){
                new TcpDeviceLocatorMatchingRule(){ 
                    DeviceIDFragment="NYX",
                    DeviceName="NYX101",
                    DeviceFullName="Nyx 101",
                    Port=9998,
                    AcknowledgementCommand=":GVP#",
                    AcknowledgementResponseParser=value=>string.Equals(value.Replace("#", ""),"NYX-101",StringComparison.OrdinalIgnoreCase),
                    FirmwareCommand=":GVN#",
                    FirmwareResponseParser=value=>new Version(value.Replace("#","")),
                    RebootCommand=":ERESET#"
                     }
            };
        }
        public bool IsFocuser(Device device)
        {
            // Reports false for any device.
            return false;
        }

        public IEnumerable<BaseDeviceMatchingRule> GetAll()
        {
            return rules;
        }

        public IEnumerable<TcpDeviceLocatorMatchingRule> GetByMatchingDeviceIDToDeviceIDFragment(string deviceid)
        {
            HashSet<string> keys=rules.Select(r=>r.DeviceIDFragment).ToHashSet();
            // For ID "NYX-42", the key "NYX" prefixes it and is selected.
            string selectedKey=keys.FirstOrDefault(i=>deviceid.StartsWith(i));
            if (selectedKey==null)
            {
                throw new Exception("No Matching Rules Found.");
            }
            // Fragments that merely start with the key also match, so a fragment "NYX2" would be
            // returned for key "NYX".
            return rules.Where(r=>r.DeviceIDFragment.StartsWith(selectedKey)).ToList();
        }

        public TcpDeviceLocatorMatchingRuleRepository()
        {
            Init();
        }
    }
}
