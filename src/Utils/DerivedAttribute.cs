/*
 * Marker attribute without data, allowed at most once per property.
 */
using System;

namespace KerML_Interfaces.Utils
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class DerivedAttribute : Attribute
    {
        public DerivedAttribute()
        {
        }
    }
}
