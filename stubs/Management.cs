// Stand-in for System.Management: WMI is a Windows service and there is none here, so every class
// has no instances and every search finds nothing.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementClass
    {
        public ManagementClass(string path) { }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection();
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> items = new List<ManagementObject>();

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ManagementObject
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> items = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Every name throws KeyNotFoundException here, as nothing fills the dictionary, unlike
        /// System.Management, which throws ManagementException for a property the object lacks.
        /// </summary>
        public PropertyData this[string propertyName] { get { return items[propertyName]; } }
    }

    public class PropertyData
    {
        public object Value { get; private set; }
    }

    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(string scope, string queryString) { }
    }
}
