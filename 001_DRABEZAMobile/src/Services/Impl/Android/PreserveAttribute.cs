/*
 * Declares an internal attribute allowed on any target, carrying only a settable Conditional flag.
 */
using System;


// New design from time to time needs new monolink stuff. Here's a centralized way of doing so.
namespace DRABEZA.Mobile.Services.Impl.Android
{
    [AttributeUsage(AttributeTargets.All)]
    class PreserveAttribute : System.Attribute
    {
        public PreserveAttribute()
        {
        }

        public bool Conditional { get; set; }
    }
}
