// Stand-in for the maker's shared library: the clock that gives messages their CreateTime.
using System;

namespace Sellaro
{
    public static class SystemClock
    {
        public static DateTime Now => DateTime.UtcNow;
    }
}
