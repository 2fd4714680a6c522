/*
 * Contract for each startup state: entered on change, polled by GameStateMachine.Update, quit on
 * leaving.
 */
using UnityEngine;
using SLua;

namespace WelreNor
{
    [DoNotToLua]
    public abstract class GameStateBase
    {
        public abstract void StateEnter();
        public abstract void StateUpdate();
        public abstract void StateQuit();
    }
}
