/*
 * Keeps one lazily created instance per type T, since each closed generic type has its own static
 * field. Instance or CreateInstance builds it on first use, and DestroyInstance drops it so the
 * next access makes a new one.
 */
using System;

namespace WelreNor
{
    public class Singleton<T> where T : class,new()
    {
        private static T _Instance;

        public static void CreateInstance()
        {
            if (_Instance == null)
            {
                _Instance = Activator.CreateInstance<T>();
            }
        }

        public static void DestroyInstance()
        {
            if (_Instance != null)
            {
                _Instance = null;
            }
        }

        public static T Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = Activator.CreateInstance<T>();
                }
                return _Instance;
            }
        }
    }
}
