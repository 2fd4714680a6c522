/*
 * Shows a frame rate in the bottom-left corner, recomputed once more than one second of frames has
 * built up.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class FPSMonitor : MonoBehaviour {

    float mTimePassed;
    int mFrameCount;
    int mFPS;

    readonly float mMeasureTime = 1;

    GUIStyle mStyle = new GUIStyle();

	void Start () {
        mTimePassed = 0;
        mStyle.fontSize = 14;
        mStyle.normal.background = null;
        mStyle.normal.textColor = new Color(1.0f, 0.5f, 0.0f); //set the text colour
    }
	
	void Update () {
        ++mFrameCount;
        mTimePassed += Time.deltaTime;

        if (mTimePassed > mMeasureTime)
        {
            // Frames divided by the actual window length, so 61 frames over 1.016 seconds gives
            // 60.
            mFPS = Mathf.RoundToInt(mFrameCount / mTimePassed);
            mTimePassed = 0;
            mFrameCount = 0;
        }
    }

    private void OnGUI()
    {
        GUI.Label(new Rect(0,Screen.height - 20,100,50), "FPS: " + mFPS, mStyle);
    }
}
