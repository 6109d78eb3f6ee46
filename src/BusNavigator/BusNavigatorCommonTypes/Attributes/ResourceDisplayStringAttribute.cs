/*
 * Carries a resource key rather than literal label text, and may be placed on any kind of target.
 */
using System;


namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class ResourceDisplayStringAttribute : Attribute
    {
        public ResourceDisplayStringAttribute(string resourceKey)
        {
            ResourceKey = resourceKey;
        }
        public string ResourceKey { get; }
    }
}
