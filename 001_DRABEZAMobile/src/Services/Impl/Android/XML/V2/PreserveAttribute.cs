/*
 * A sealed attribute with public AllMembers and Conditional fields; the XML parser factory sets
 * AllMembers.
 */
using System;

namespace DRABEZA.Mobile.Services.Impl.Android.XML.V2
{
    public sealed class PreserveAttribute : System.Attribute
    {
        public bool AllMembers;
        public bool Conditional;

        public PreserveAttribute()
        {
        }
    }
}
