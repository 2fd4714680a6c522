// Stand-in for the Unity engine (UnityEngine.dll): Camera.WorldToScreenPoint, projecting through the camera's
// view and projection matrices onto its target texture or the screen, in pixels from the bottom-left.
namespace UnityEngine
{
    public sealed partial class Camera
    {
        /// <summary>x and y in pixels; z the distance in world units in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 view = worldToCameraMatrix.MultiplyPoint(position);
            Vector3 ndc = projectionMatrix.MultiplyPoint(view);
            float width = targetTexture != null ? targetTexture.width : Screen.width;
            float height = targetTexture != null ? targetTexture.height : Screen.height;
            return new Vector3((ndc.x + 1f) * 0.5f * width, (ndc.y + 1f) * 0.5f * height, -view.z);
        }
    }
}
