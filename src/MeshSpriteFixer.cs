/*
 * Drives a MeshRenderer with its own four-vertex quad and reshapes that quad to show one sprite's
 * region of its texture. Awake creates a unit quad centred on the origin and assigns it to the
 * MeshFilter. SetSprite resizes the vertices and rewrites the UVs to the sprite's rectangle, and
 * SetMaterial sets the renderer's shared material.
 */
using WelreNor;
using UnityEngine;

[SLua.DoNotToLua]
public class MeshSpriteFixer : MonoBehaviour
{
    /// <summary>
    /// Two triangles, 0-1-2 and 0-2-3, over corners ordered bottom-left, top-left, top-right,
    /// bottom-right; SetSprite keeps this corner order.
    /// </summary>
    private static readonly int[] MeshIndexes = new int[] { 0, 1, 2, 0, 2, 3 };
    private static readonly Vector3[] MeshVertices = new Vector3[]
    {
        new Vector3(-0.5f, -0.5f, 0),
        new Vector3(-0.5f,  0.5f, 0),
        new Vector3( 0.5f,  0.5f, 0),
        new Vector3( 0.5f, -0.5f, 0),
    };
    private static readonly Vector2[] MeshUV = new Vector2[]
    {
        new Vector2(0, 0),
        new Vector2(0, 1),
        new Vector2(1, 1),
        new Vector2(1, 0),
    };

    private MeshFilter mMeshFilter;
    private Mesh mMesh;
    private MeshRenderer mMeshRenderer;

    void Awake()
    {
        mMesh = new Mesh();
        mMesh.vertices = MeshVertices;
        mMesh.uv = MeshUV;
        mMesh.triangles = MeshIndexes;

        mMeshFilter = GetComponent<MeshFilter>();
        mMeshFilter.mesh = mMesh;
        mMeshRenderer = GetComponent<MeshRenderer>();
    }

    void OnDestroy()
    {
        // The mesh was created in Awake, so it is destroyed here.
        Destroy(mMesh);
    }

    public void SetMaterial(Material mat)
    {
        mMeshRenderer.sharedMaterial = mat;
    }

    public void SetSprite(string bundleName, string spName, float scale)
    {
        Sprite sprite = AssetManager.Instance.GetSprite(bundleName, spName);
        // An unknown sprite leaves the mesh unchanged.
        if(sprite)
        {
            // Width is split around x = 0 while height runs up from y = 0, so the bottom edge sits
            // at the origin. Both sides use 0.01 per texel times scale, which keeps the sprite's
            // aspect: a 200x100 rect at scale 1 gives x from -1 to 1 and y from 0 to 1.
            float halfWidth = sprite.textureRect.width * 0.005f * scale;
            float halfHeight = sprite.textureRect.height * 0.01f * scale;
            Vector3[] vertices = new Vector3[4];
            vertices[0].Set(-halfWidth, 0, 0);
            vertices[1].Set(-halfWidth, halfHeight, 0);
            vertices[2].Set(halfWidth, halfHeight, 0);
            vertices[3].Set(halfWidth, 0, 0);

            // The sprite's texel rectangle divided by the texture size gives 0..1 UVs, so only
            // that region of the texture is mapped.
            Vector2 uvLeftBot = new Vector2(sprite.textureRect.min.x/sprite.texture.width, sprite.textureRect.min.y/sprite.texture.height);
            Vector2 uvRightTop = new Vector2(sprite.textureRect.max.x/sprite.texture.width, sprite.textureRect.max.y/sprite.texture.height);
            Vector2[] uv = new Vector2[4];
            uv[0].Set(uvLeftBot.x, uvLeftBot.y);
            uv[1].Set(uvLeftBot.x, uvRightTop.y);
            uv[2].Set(uvRightTop.x, uvRightTop.y);
            uv[3].Set(uvRightTop.x, uvLeftBot.y);

            mMesh.vertices = vertices;
            mMesh.uv = uv;
        }
    }
}
