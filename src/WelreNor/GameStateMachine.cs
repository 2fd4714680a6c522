/*
 * Holds registered states by ID plus the current one and forwards each Update call to it; the
 * states drive the flow themselves by calling ChangeState.
 */
using System.Collections.Generic;
using UnityEngine;


namespace WelreNor
{
    public class GameStateMachine : Singleton<GameStateMachine>
    {
        private GameStateBase mCurState = null;
        private Dictionary<GameStateID, GameStateBase> mStateMap = new Dictionary<GameStateID, GameStateBase>();

        public static GameStateMachine GetInstance()
        {
            return Singleton<GameStateMachine>.Instance;
        }

        public void Update()
        {
            if (mCurState != null)
            {
                mCurState.StateUpdate();
            }
        }

        public void AddState(GameStateID id, GameStateBase state)
        {
            mStateMap.Add(id, state);
        }

        public void ChangeState(GameStateID id)
        {
            // The indexer throws for an ID never passed to AddState, and AddState throws on a
            // duplicate ID. Changing to the current state still runs its StateQuit and then
            // StateEnter.
            GameStateBase state = mStateMap[id];
            if (state != null)
            {
                if (mCurState != null)
                {
                    mCurState.StateQuit();
                }

                mCurState = state;
                mCurState.StateEnter();
            }
        }
    }
}
