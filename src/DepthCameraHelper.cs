/*
 * Drives a camera that renders through a replacement shader into a 1024x1024 single-channel
 * texture, following a target object. Start creates the texture, publishes a fixed bias matrix and
 * loads the shader through AssetManager. Each Update then moves the camera, publishes its combined
 * matrix and the texture as shader globals, and renders by hand. Until SetLight runs, the offset
 * is zero and the camera sits on the target.
 */
using UnityEngine;
using WelreNor;
using SLua;

[DoNotToLua]
public class DepthCameraHelper : MonoBehaviour
{
    Light mMainLight;
    public GameObject mFollowObj;
    public int mDepthCameraDist = 10;

    public string mShadowShaderBundle = "shader/extra.ab";
    public string mShadowShaderName = "Shader/Shadow-Depth";

    Camera mDepthCamera;
    RenderTexture mRenderTex;

    Matrix4x4 mMatrix = new Matrix4x4();
    Vector3 mFollowOffset = new Vector3();

	private void Awake()
	{
        mDepthCamera = GetComponent<Camera>();
        GameObject.DontDestroyOnLoad(this);
	}

	void Start()
	{
        // The matrix scales x, y and z by 0.5 and adds 0.5, mapping -1..1 to 0..1. For example, an
        // x of -1 becomes 0 and an x of 1 becomes 1.
        mMatrix.m00 = 0.5f;
        mMatrix.m11 = 0.5f;
        mMatrix.m22 = 0.5f;
        mMatrix.m03 = 0.5f;
        mMatrix.m13 = 0.5f;
        mMatrix.m23 = 0.5f;
        mMatrix.m33 = 1.0f;

        Shader.SetGlobalMatrix("ShadowCorrectMatrix", mMatrix);

        mRenderTex = new RenderTexture(1024, 1024, 0, RenderTextureFormat.R8);
        mRenderTex.wrapMode = TextureWrapMode.Clamp;
        mRenderTex.antiAliasing = 1;
        mDepthCamera.targetTexture = mRenderTex;

        ShaderDesc desc = Singleton<AssetManager>.Instance.GetShaderDesc(mShadowShaderBundle, "shader_desc");
        mDepthCamera.SetReplacementShader(desc.GetShader(mShadowShaderName), "RenderType");
    }

    void Update()
    {
        if (mFollowObj == null)
        {
            return;
        }

        transform.position = mFollowObj.transform.position + mFollowOffset;
        
        // GetGPUProjectionMatrix adjusts the projection for the current graphics API. Multiplied
        // by the view matrix, it takes world positions into this camera's clip space.
        Matrix4x4 m = GL.GetGPUProjectionMatrix(mDepthCamera.projectionMatrix, false) * mDepthCamera.worldToCameraMatrix;
        Shader.SetGlobalMatrix("ShadowProjectionMatrix", m);
        Shader.SetGlobalTexture("ShadowDepthTexture", mRenderTex);
        mDepthCamera.Render();
    }

	public void SetLight(Light l)
	{
        mMainLight = l;
        transform.localRotation = mMainLight.transform.localRotation;
        // The offset places the camera mDepthCameraDist units behind the target, against the
        // light's forward direction, so the camera faces along the light.
        mFollowOffset = transform.localRotation * new Vector3(0, 0, -mDepthCameraDist); 
    }

    public void SetFollowObj(GameObject go)
    {
        mFollowObj = go;
    }
}
