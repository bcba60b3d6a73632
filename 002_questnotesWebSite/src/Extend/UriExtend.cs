/*
 * Extension that returns the string as an absolute Uri, or null when it is null, empty or not
 * absolute, so a relative path like images/a.png also yields null.
 */
using System;

namespace questnotesWebSite.Extend
{
    public static class UriExtend
    {
        public static Uri CreateOrDefault(this string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                Uri result;
                if (Uri.TryCreate(value, UriKind.Absolute, out result))
                {
                    return result;
                }
            }
            return default(Uri);
        }
    }
}
