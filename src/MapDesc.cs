using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A map's description as a data asset: the assets it loads (lightmap textures and the like) and how its scene is
/// set up, in the types of MapAssetItem.cs. Lua reads it through Lua_MapDesc; render settings go to
/// RenderSettingsUtility.
/// </summary>
[SLua.CustomLuaClass]
public class MapDesc : ScriptableObject
{
    public List<MapAssetInfo> _assetList = new List<MapAssetInfo>();
    public MapRenderSettings _renderSettings = new MapRenderSettings();
    public MainDirLightInfo _mainDirLight = new MainDirLightInfo();
    public List<MapLightmapInfo> _lightmapList = new List<MapLightmapInfo>();
    public List<MapColliderInfo> _colliderList = new List<MapColliderInfo>();
    public List<MapElementInfo> _elementList = new List<MapElementInfo>();
    public List<MapEffectInfo> _effectList = new List<MapEffectInfo>();
}
