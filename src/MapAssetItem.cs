/*
 * Plain serializable records that describe a map: asset references by bundle and asset name, fog
 * and main directional light settings, lightmap slots, and named groups of collider, element and
 * effect placements, each with a position, rotation and scale. They hold data only and have no
 * behavior.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
[SLua.DoNotToLua]
public class MapAssetInfo
{
    public string _bundleName;
    public string _assetName;
}
/// <summary>
/// Mirrors the fog options of Unity's RenderSettings.
/// </summary>
[Serializable]
[SLua.DoNotToLua]
public class MapRenderSettings
{
    public bool _fog;
    public FogMode _fogMode;
    public Color _fogColor;
    public float _fogDensity;
    public float _fogStartDistance;
    public float _fogEndDistance;
}

[Serializable]
[SLua.DoNotToLua]
public class MainDirLightInfo
{
    public bool _hasLight;
    public Color _color;
    public float _intensity;
    public Quaternion _rotation;
}

[Serializable]
[SLua.DoNotToLua]
public class MapLightmapInfo
{
    public string _name;
    public int _index;
    public Vector4 _scaleOffset;
}
[Serializable]
[SLua.DoNotToLua]
public class MapColliderItem
{
    public Vector3 _position;
    public Quaternion _rotation;
    public Vector3 _scale;
    public bool _isMeshCollider;
    public string _bundleName;
    public string _assetName;
}
/// <summary>
/// Pairs a name with a list of placements; the list has no initializer, so instances built in code
/// start with it null.
/// </summary>
[Serializable]
[SLua.DoNotToLua]
public class MapColliderInfo
{
    public string _name;
    public List<MapColliderItem> _itemList;
}

[Serializable]
[SLua.DoNotToLua]
public class MapElementItem
{
    public Vector3 _position;
    public Quaternion _rotation;
    public Vector3 _scale;
    public string _bundleName;
    public string _assetName;
}
[Serializable]
[SLua.DoNotToLua]
public class MapElementInfo
{
    public string _name;
    public List<MapElementItem> _itemList;
}

/// <summary>
/// Effect placements name their asset with _name and _bundle, not with _assetName and _bundleName
/// as the other items do.
/// </summary>
[Serializable]
[SLua.DoNotToLua]
public class MapEffectItem
{
    public string _name;
    public string _bundle;
    public Vector3 _position;
    public Quaternion _rotation;
    public Vector3 _scale;
}

[Serializable]
[SLua.DoNotToLua]
public class MapEffectInfo
{
    public string _name;
    public List<MapEffectItem> _itemList;
}
