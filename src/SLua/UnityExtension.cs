/*
 * Runs a Lua function as a Unity coroutine: each Resume of its thread wrapper hands a value to
 * Unity's scheduler, until Resume returns false.
 */
using System.Collections;
using UnityEngine;

namespace SLua
{
    public static class UnityExtension
    {
        public static void StartCoroutine(this MonoBehaviour mb, LuaFunction func)
        {
            mb.StartCoroutine(LuaCoroutine(func));
        }

        internal static IEnumerator LuaCoroutine(LuaFunction func)
        {
            var thread = new LuaThreadWrapper(func);
            while (true)
            {
                object yielded;
                if (!thread.Resume(out yielded))
                {
                    yield break;
                }
                // Unity waits on this value, such as a yield instruction, before the next Resume.
                yield return yielded;
            }
        }
    }
}
