/*
 * Runs the main game loop. On entry it sets the frame rate from the FPS setting (default 45),
 * starts NetManager, calls the script Start, then calls ScriptManager's StopGC. Each frame updates
 * the SDK helper and then the scripts. On exit it stops the network threads.
 */
using GamePlugins;
using SLua;
using UnityEngine;

namespace WelreNor
{
    [DoNotToLua]
    public class PlayingState : GameStateBase
    {
        public PlayingState()
        {
        }

        public override void StateEnter()
        {
            Debug.Log("WelreNor PlayingState Enter!");
            Application.targetFrameRate = GameConfig.GetClientConfigInt("FPS", 45);
            // Network starts before the script Start, so the native network object and its threads
            // exist when script code runs.
            Singleton<NetManager>.Instance.Start();
            Singleton<ScriptManager>.Instance.CallFunction("Start");
            Singleton<ScriptManager>.Instance.StopGC();
        }

        public override void StateUpdate()
        {
            Singleton<SdkHelper>.Instance.Update();
            Singleton<ScriptManager>.Instance.OnUpdate();
        }

        public override void StateQuit()
        {
            Singleton<NetManager>.Instance.Stop();
        }
    }
}
