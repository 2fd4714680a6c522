using UnityEngine;
using UnityEngine.UI;
using WelreNor;

/// <summary>
/// Shortcuts the views use on their UI objects.
/// </summary>
public static class TransformExtensions
{
    /// <summary>
    /// Sets the text of the object's Text, or of the first Text below it (a button's label).
    /// </summary>
    public static void SetText(this Transform t, string text)
    {
        Text label = t.GetComponentInChildren<Text>(true);
        if (label != null)
        {
            label.text = text;
        }
    }

    public static void SetVisible(this Transform t, bool visible)
    {
        t.gameObject.SetActive(visible);
    }

    /// <summary>
    /// Fills the object's Image (a progress bar) to the given part, 0 to 1.
    /// </summary>
    public static void SetPercent(this Transform t, float percent)
    {
        Image bar = t.GetComponent<Image>();
        if (bar != null)
        {
            bar.fillAmount = percent;
        }
    }

    public static void SetPositionX(this Transform t, float x)
    {
        RectTransform rt = t as RectTransform;
        if (rt != null)
        {
            rt.anchoredPosition = new Vector2(x, rt.anchoredPosition.y);
        }
        else
        {
            t.localPosition = new Vector3(x, t.localPosition.y, t.localPosition.z);
        }
    }

    /// <summary>
    /// Shows the named sprite of an atlas bundle (its "ui_atlas_desc") on the object's Image.
    /// </summary>
    public static void SetSprite(this Transform t, string atlasBundleName, string spriteName)
    {
        Image image = t.GetComponent<Image>();
        UIAtlasDesc atlas = Singleton<AssetManager>.Instance.GetUIAtlasDesc(atlasBundleName, "ui_atlas_desc");
        if (image == null || atlas == null)
        {
            Debug.LogErrorFormat("SetSprite: no Image or atlas for {0} {1}", atlasBundleName, spriteName);
            return;
        }
        image.sprite = atlas.GetSprite(spriteName);
    }

    /// <summary>
    /// Replaces the handler of clicks on the object.
    /// </summary>
    public static void AddClickEventListener(this Transform t, ClickEventTriggerListener.ClickEventDelegate callback)
    {
        ClickEventTriggerListener.Get(t).onClick = callback;
    }

    public static void SetMainMaterial(this Transform t, Material mat)
    {
        MaterialController controller = t.GetComponent<MaterialController>();
        if (controller != null)
        {
            controller.SetMainMaterial(mat);
        }
    }

    /// <summary>
    /// The nearest T on the object or above it; null when there is none.
    /// </summary>
    public static T GetNeastComponentInParent<T>(this Transform t) where T : Component
    {
        for (Transform p = t; p != null; p = p.parent)
        {
            T c = p.GetComponent<T>();
            if (c != null)
            {
                return c;
            }
        }
        return null;
    }

    public static void SetParent(this GameObject child, GameObject parent, bool worldPositionStays)
    {
        child.transform.SetParent(parent == null ? null : parent.transform, worldPositionStays);
    }
}
