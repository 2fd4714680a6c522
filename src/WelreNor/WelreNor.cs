using UnityEngine;

namespace WelreNor
{
    /// <summary>
    /// The start component, on a GameObject of the boot scene. It hands the engine's coroutines and
    /// components to AppInterface, then passes the engine's messages on to AppDelegate.
    /// </summary>
    public class WelreNor : MonoBehaviour
    {
        void Awake()
        {
            DontDestroyOnLoad(gameObject);
            AppInterface.StartCoroutine = StartCoroutine;
            AppInterface.StopCoroutine = StopCoroutine;
            AppInterface.AddComponent = gameObject.AddComponent;
        }

        void Start()
        {
            Singleton<AppDelegate>.Instance.Start();
        }

        void Update()
        {
            Singleton<AppDelegate>.Instance.Update();
        }

        void OnApplicationPause(bool pauseStatus)
        {
            Singleton<AppDelegate>.Instance.OnPause(pauseStatus);
        }

        void OnApplicationFocus(bool hasFocus)
        {
            Singleton<AppDelegate>.Instance.OnFocus(hasFocus);
        }

        void OnApplicationQuit()
        {
            Singleton<AppDelegate>.Instance.OnQuit();
        }

        void OnDestroy()
        {
            Debug.Log("WelreNor Destroy");
            Singleton<AppDelegate>.Instance.Destroy();
        }
    }
}
