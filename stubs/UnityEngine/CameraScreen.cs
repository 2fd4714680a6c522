// Stand-in for the Unity engine (UnityEngine.dll): Camera.WorldToScreenPoint, projecting through the camera's
// view and projection matrices onto its target texture or the screen, in pixels from the bottom-left, and its inverse
// ScreenToWorldPoint.
namespace UnityEngine
{
    public sealed partial class Camera
    {
        /// <summary>The size in pixels of the target texture, or of the screen.</summary>
        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        /// <summary>x and y in pixels; z the distance in world units in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 view = worldToCameraMatrix.MultiplyPoint(position);
            Vector3 ndc = projectionMatrix.MultiplyPoint(view);
            return new Vector3((ndc.x + 1f) * 0.5f * pixelWidth, (ndc.y + 1f) * 0.5f * pixelHeight, -view.z);
        }

        /// <summary>The world point at pixel x, y and z world units in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Matrix4x4 projection = projectionMatrix;
            Vector3 view = new Vector3((position.x / pixelWidth * 2f - 1f) / projection.m00, (position.y / pixelHeight * 2f - 1f) / projection.m11, 1f) * position.z;
            return transform.position + transform.rotation * view;
        }
    }
}
