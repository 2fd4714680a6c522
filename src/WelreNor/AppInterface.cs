using System;
using System.Collections;
using UnityEngine;

namespace WelreNor
{
    /// <summary>
    /// Engine services the start component hands over in its Awake: coroutines and components run on its
    /// GameObject.
    /// </summary>
    public static class AppInterface
    {
        public delegate Coroutine StartCoroutineFunc(IEnumerator routine);
        public delegate void StopCoroutineFunc(Coroutine routine);
        public delegate Component AddComponentFunc(Type componentType);

        public static StartCoroutineFunc StartCoroutine;
        public static StopCoroutineFunc StopCoroutine;
        public static AddComponentFunc AddComponent;
    }
}
