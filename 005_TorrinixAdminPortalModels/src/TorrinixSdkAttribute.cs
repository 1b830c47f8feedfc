/*
 * Assembly-level attribute, allowed once per assembly, that stores the single SDK string passed to
 * its constructor.
 */
using System;

namespace Torrinix.AdminPortal.Models
{
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = false)]
    public class TorrinixSdkAttribute : Attribute
    {
        public TorrinixSdkAttribute(string value)
        {
            TorrinixSdk = value;
        }

        public string TorrinixSdk { get; }
    }
}
