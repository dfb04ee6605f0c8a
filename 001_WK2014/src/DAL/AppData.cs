/*
 * Nests a private holder inside AppData that pairs a cached list with a maximum age; it only
 * stores the two values, and nothing here checks the age.
 */
using System;
using System.Collections.Generic;

namespace WK2014.DAL
{
    public static partial class AppData
    {
        //Cache manager
        private class CacheObject<T>
        {
            private List<T> _cache;
            public List<T> Cache
            {
                get { return _cache;}
                set { _cache = value;}
            }

            private TimeSpan _maxCacheAge;
            public TimeSpan MaxCacheAge
            {
                get { return _maxCacheAge; }
                set { _maxCacheAge = value; }
            }
        }
    }
}
