/*
 * Each frame in which the object has moved on X or Z, turns it so its forward axis points from the
 * new position back toward the previous one; height changes alone are ignored.
 */
using UnityEngine;

using SLua;

[DoNotToLua()]
public class FollowRotator : MonoBehaviour {

    static readonly Quaternion mZeorQuaternion = Quaternion.Euler(0f, 0f, 0f);

    Transform mTransform;

    Vector3 mOldPosition;

    Vector3 mNewPosition;

    Vector3 mNewForward;

    Vector3 mNewUp;

    Quaternion mNewRotation;

    void Awake()
    {
        mTransform = transform;

        mOldPosition = mTransform.position;
    }

    void LateUpdate(){
        mNewPosition = mTransform.position;

        if (mNewPosition.x != mOldPosition.x || mNewPosition.z != mOldPosition.z) {

            // A step whose X plus Z distance exceeds 3 resets the rotation to identity instead of
            // turning.
            if (Mathf.Abs(mNewPosition.x - mOldPosition.x) + Mathf.Abs(mNewPosition.z - mOldPosition.z) > 3) {
                mTransform.rotation = mZeorQuaternion;
                mTransform.right = Vector3.right;
                mTransform.up = Vector3.up;
                mTransform.forward = Vector3.forward;
            } else {
                mNewForward = mOldPosition - mNewPosition;

                mNewUp = Vector3.Cross(mNewForward, mTransform.right);

                // The up vector is flipped when needed so its y component is never negative.
                if (mNewUp.y < 0) {
                    mNewUp = -mNewUp;
                }

                mNewRotation = Quaternion.LookRotation(mNewForward, mNewUp);

                mTransform.rotation = mNewRotation;
            }

            // Updated only after an X or Z change, so the next step is measured from the last
            // horizontal position.
            mOldPosition = mNewPosition;
        }
    }
}
