/*
 * Forwards a camera's OnPreRender and OnPostRender messages to one delegate each, which callers
 * register through the two setters.
 */
using UnityEngine;

/// <summary>
/// 后期特效Behaviour，转发Unity渲染生命周期函数的回调
/// </summary>
[SLua.CustomLuaClass]
public class PostEffector : MonoBehaviour
{
    public delegate void PostEffectorOnPreRenderDelegate();
    public delegate void PostEffectorOnPostRenderDelegate();

    private PostEffectorOnPreRenderDelegate m_OnPreRenderDelegate;
    private PostEffectorOnPostRenderDelegate m_OnPostRenderDelegate;

    /// <summary>
    /// Replaces any earlier delegate, and passing null stops the callback.
    /// </summary>
    public void SetOnPreRenderDelegate(PostEffectorOnPreRenderDelegate dlg)
    {
        m_OnPreRenderDelegate = dlg;
    }

    public void SetOnPostRenderDelegate(PostEffectorOnPostRenderDelegate dlg)
    {
        m_OnPostRenderDelegate = dlg;
    }

    void OnPreRender()
    {
        if (m_OnPreRenderDelegate != null)
        {
            m_OnPreRenderDelegate();
        }
    }

    void OnPostRender()
    {
        if (m_OnPostRenderDelegate != null)
        {
            m_OnPostRenderDelegate();
        }
    }
}
