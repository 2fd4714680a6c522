/*
 * Exercises scene components and managers one at a time inside the test engine loop: camera-facing
 * and following behaviours, inverted culling while a camera renders, material lending and rule
 * copying, Lua access to materials and prefab descriptions, fog and ambient settings, the FPS
 * display, the file and in-memory logger, font warming, effect list export, material overlays with
 * colour tweens, avatar material swaps and a depth camera. Tests that rely on frames call
 * EngineLoop.Reset before and after. Tests that touch MaterialManager or AssetManager destroy that
 * singleton at both ends so no state leaks between tests. SetField fills private list fields of
 * description assets by reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using SLua;
using UnityEngine;
using WelreNor;
using Xunit;

public class SceneTests
{
    /// <summary>
    /// GetField returns null when no private instance field has that name, so a wrong name fails
    /// with a NullReferenceException instead of being ignored.
    /// </summary>
    static void SetField(object o, string name, object value)
    {
        o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
    }

    [Fact]
    public void BillboardTakesItsCameraRotation()
    {
        EngineLoop.Reset();
        var cam = new GameObject("cam").transform;
        cam.rotation = Quaternion.Euler(30f, 45f, 0f);
        var board = new GameObject("board").AddComponent<Billboard>();
        board.FollowCameraTransform = cam;
        EngineLoop.Frame();
        // One frame is enough for the board to face the same way as the camera.
        Assert.Equal(cam.forward, board.transform.forward);
        EngineLoop.Reset();
    }

    [Fact]
    public void FollowTargetKeepsItsOffsetFromTheTarget()
    {
        EngineLoop.Reset();
        var target = new GameObject("target").transform;
        var follower = new GameObject("follower").AddComponent<FollowTarget>();
        follower.SetTarget(target);
        follower.SetOffset(0f, 2f, 0f);
        target.position = new Vector3(5f, 0f, 3f);
        EngineLoop.Frame();
        // The follower is placed at the target's position plus its offset, (5,0,3) + (0,2,0) =
        // (5,2,3), taken from where the target is during the frame.
        Assert.Equal(new Vector3(5f, 2f, 3f), follower.transform.position);
        EngineLoop.Reset();
    }

    [Fact]
    public void FollowRotatorFacesBackAlongItsStepAndResetsAfterAJump()
    {
        EngineLoop.Reset();
        var t = new GameObject("walker").AddComponent<FollowRotator>().transform;
        t.position = new Vector3(0f, 0f, 1f);
        // The walker moved from the origin to (0,0,1) before the frame, a step of (0,0,1), and now
        // faces the opposite way, (0,0,-1).
        EngineLoop.Frame();
        Assert.Equal(new Vector3(0f, 0f, -1f), t.forward);
        t.position = new Vector3(2f, 0f, 3f);
        EngineLoop.Frame();
        // The second step, (2,0,2), is about 2.83 long. It is treated as a jump, and facing goes
        // back to Vector3.forward.
        Assert.Equal(Vector3.forward, t.forward);
        EngineLoop.Reset();
    }

    [Fact]
    public void CameraRenderInvertsCullingOnlyWhileItsScriptsRender()
    {
        EngineLoop.Reset();
        var cam = new GameObject("cam", typeof(Camera), typeof(CameraInvestCull), typeof(PostEffector));
        bool during = false;
        // The delegate records GL.invertCulling while the camera's scripts run before rendering.
        // It is true then and false again after the frame.
        cam.GetComponent<PostEffector>().SetOnPreRenderDelegate(() => during = GL.invertCulling);
        EngineLoop.Frame();
        Assert.True(during);
        Assert.False(GL.invertCulling);
        EngineLoop.Reset();
    }

    [Fact]
    public void MaterialManagerLendsRuledCopiesAndTakesThemBack()
    {
        Singleton<MaterialManager>.DestroyInstance();
        var shader = new Shader { name = "Role/Flash" };
        shader.properties.Add("_MainTex");
        var flash = new Material(shader) { name = "flash" };
        var desc = ScriptableObject.CreateInstance<MaterialDesc>();
        // The template material carries priority 2 and slot 1, which CreateMaterial hands back
        // through its out parameters.
        SetField(desc, "mMaterialList", new List<MaterialDesc.MaterialItem> { new MaterialDesc.MaterialItem { material = flash, priority = 2, slot = 1 } });
        var rules = ScriptableObject.CreateInstance<ShaderRuleDesc>();
        var prop = new ShaderRuleDesc.ShaderProperty { propertyName = "_MainTex" };
        // The rule for shader Role/Flash lists _MainTex, the property that ApplyRule copies from
        // the main material.
        SetField(rules, "mShaderRuleList", new List<ShaderRuleDesc.ShaderRuleItem> { new ShaderRuleDesc.ShaderRuleItem { shaderName = "Role/Flash", extendPropList = new List<ShaderRuleDesc.ShaderProperty> { prop } } });
        var main = new Material(new Shader { name = "Role/Main" });
        var skin = new Texture2D(4, 4);
        main.mainTexture = skin;

        MaterialManager mgr = MaterialManager.GetInstance();
        mgr.Start(desc, rules);
        int priority, slot;
        Material mat = mgr.CreateMaterial("flash", out priority, out slot);
        Assert.Equal((2, 1), (priority, slot));
        // CreateMaterial lends a copy, never the template itself.
        Assert.NotSame(flash, mat);
        mgr.ApplyRule(mat, main);
        // Both the rule and the Role/Flash shader list _MainTex, so the copy takes the main
        // material's texture.
        Assert.Same(skin, mat.mainTexture);

        mgr.FreeMaterial(mat);
        // The freed material is not destroyed. The Unity bool conversion stays true, and only its
        // texture is cleared.
        Assert.True(mat);
        Assert.Null(mat.mainTexture);
        // The freed copy is pooled, so the next request for "flash" gets the same object back.
        Assert.Same(mat, mgr.CreateMaterial("flash", out priority, out slot));
        // A name with no template gives null rather than an error.
        Assert.Null(mgr.CreateMaterial("unknown", out priority, out slot));
        Singleton<MaterialManager>.DestroyInstance();
    }

    [Fact]
    public void ScriptsStartMaterialManagerAndReadAMapsRenderSettings()
    {
        Singleton<MaterialManager>.DestroyInstance();
        var desc = ScriptableObject.CreateInstance<MaterialDesc>();
        SetField(desc, "mMaterialList", new List<MaterialDesc.MaterialItem> { new MaterialDesc.MaterialItem { material = new Material(new Shader { name = "Role/Flash" }) { name = "mat_flash" }, priority = 2, slot = 1 } });
        var map = ScriptableObject.CreateInstance<MapDesc>();
        var svr = new LuaSvr();
        svr.init(null, null);
        // The C# out parameters of CreateMaterial come back to Lua as extra return values after
        // the material.
        var f = (LuaFunction)svr.luaState.doString(@"return function(desc, rules, map)
            local mgr = WelreNor.MaterialManager.GetInstance()
            mgr:Start(desc, rules)
            local mat, priority, slot = mgr:CreateMaterial('mat_flash')
            return { mat, priority, slot, map._renderSettings }
        end");
        var r = (LuaTable)f.call(desc, ScriptableObject.CreateInstance<ShaderRuleDesc>(), map);
        Assert.Equal("mat_flash", ((Material)r[1]).name);
        // Priority and slot arrive from Lua as long, so the tuple is compared as (2L, 1L).
        Assert.Equal((2L, 1L), (r[2], r[3]));
        // The map's render settings object reaches Lua as a reference, not as a copy.
        Assert.Same(map._renderSettings, r[4]);
        svr.luaState.Dispose();
        Singleton<MaterialManager>.DestroyInstance();
    }

    [Fact]
    public void PrefabDescsHandTheirBundlesToLuaAsAList()
    {
        var particle = ScriptableObject.CreateInstance<ParticlePrefabDesc>();
        particle.GetDependBundleList().Add("effect/fire.ab");
        particle.GetDependBundleList().Add("shader/extra.ab");
        var model = ScriptableObject.CreateInstance<ModelPrefabDesc>();
        model.GetDependBundleList().Add("model/hero.ab");
        var svr = new LuaSvr();
        // Only the two description types are registered. table.concat works on the result, so
        // GetDependBundleList reaches Lua as a plain table of strings in insertion order.
        Lua_ParticlePrefabDesc.reg(svr.luaState.L);
        Lua_ModelPrefabDesc.reg(svr.luaState.L);
        var f = (LuaFunction)svr.luaState.doString("return function(d) return table.concat(d:GetDependBundleList(), ',') end");
        Assert.Equal("effect/fire.ab,shader/extra.ab", f.call(particle));
        Assert.Equal("model/hero.ab", f.call(model));
        svr.luaState.Dispose();
    }

    [Fact]
    public void RenderSettingsUtilityAppliesAMapsFogAndAmbient()
    {
        // Each utility call sets one RenderSettings value, and the asserts read them back from
        // RenderSettings itself.
        var s = new MapRenderSettings { _fog = true, _fogMode = FogMode.Linear, _fogColor = new Color(0.1f, 0.2f, 0.3f, 1f), _fogDensity = 0.05f, _fogStartDistance = 10f, _fogEndDistance = 80f };
        RenderSettingsUtility.SetFogEnable(s._fog);
        RenderSettingsUtility.SetFogMode(s._fogMode);
        RenderSettingsUtility.SetFogColor(s._fogColor.r, s._fogColor.g, s._fogColor.b, s._fogColor.a);
        RenderSettingsUtility.SetFogDensity(s._fogDensity);
        RenderSettingsUtility.SetFogDistance(s._fogStartDistance, s._fogEndDistance);
        RenderSettingsUtility.SetAmbientLightColor(1f, 1f, 1f, 1f);
        Assert.True(RenderSettings.fog);
        Assert.Equal(FogMode.Linear, RenderSettings.fogMode);
        Assert.Equal(s._fogColor, RenderSettings.fogColor);
        Assert.Equal(Color.white, RenderSettings.ambientLight);
        Assert.Equal((0.05f, 10f, 80f), (RenderSettings.fogDensity, RenderSettings.fogStartDistance, RenderSettings.fogEndDistance));
    }

    [Fact]
    public void FPSMonitorShowsTheFramesItCountedOverASecond()
    {
        EngineLoop.Reset();
        new GameObject("fps").AddComponent<FPSMonitor>();
        // Sixty-one frames of 1/60 s take the clock past one second, and the label then shows the
        // count of 60.
        for (int i = 0; i < 61; i++) EngineLoop.Frame(1f / 60f);
        Assert.Contains("Label: FPS: 60", GUI.lines);
        EngineLoop.Reset();
    }

    [Fact]
    public void LoggerInFileModeWritesOnlyLinesAtOrAboveItsLevel()
    {
        TestEnv.Start();
        GameConfig.Init();
        // LogMode 3 writes to outLog.txt in the persistent data folder. With LogLevel 2, the plain
        // Debug.Log line is left out, while warnings and errors are written.
        GameConfig.SetClientConfig("LogMode", "3");
        GameConfig.SetClientConfig("LogLevel", "2");
        new GameObject("log").AddComponent<Logger>();
        // The first frame starts the logger before anything is logged. The second frame runs
        // before the file is read.
        EngineLoop.Frame();
        Debug.Log("plain line");
        Debug.LogWarning("warning line");
        Debug.LogError("error line");
        EngineLoop.Frame();
        string text = System.IO.File.ReadAllText(System.IO.Path.Combine(Application.persistentDataPath, "outLog.txt"));
        Assert.DoesNotContain("plain line", text);
        Assert.Contains("warning line", text);
        Assert.Contains("error line", text);
        // Reloads the client config so the log settings do not carry into other tests.
        GameConfig.Init();
        EngineLoop.Reset();
    }

    [Fact]
    public void LoggerKeepsOnlyTheLineItShowsAndHearsNothingOnceDestroyed()
    {
        TestEnv.Start();
        GameConfig.Init();
        GameConfig.SetClientConfig("LogLevel", "1");
        // The private list of entries that the logger keeps.
        FieldInfo kept = typeof(Logger).GetField("mLogInfoList", BindingFlags.Instance | BindingFlags.NonPublic);
        foreach (string mode in new[] { "1", "2" })
        {
            GameConfig.SetClientConfig("LogMode", mode);
            var log = new GameObject("log").AddComponent<Logger>();
            EngineLoop.Frame();
            Debug.Log("one");
            Debug.Log("two");
            Object.Destroy(log.gameObject);
            Debug.Log("three");
            // In mode 1 nothing is kept. In mode 2 only the latest line shown before Destroy,
            // "two", is kept, and "three", logged after Destroy, is not recorded.
            Assert.Equal(mode == "1" ? new string[0] : new[] { "two" }, ((List<Logger.LogInfo>)kept.GetValue(log)).ConvertAll(i => i.msg));
        }
        GameConfig.Init();
        EngineLoop.Reset();
    }

    [Fact]
    public void FontCacheWarmsTheDefaultFontWithTheShippedCharactersAtEachSize()
    {
        TestEnv.Start();
        var font = new Font();
        GameConfig.DefaultFont = font;
        new GameObject("fonts").AddComponent<FontCache>();
        string chars = System.IO.File.ReadAllText(System.IO.Path.Combine(Application.streamingAssetsPath, "fonttext.txt"));
        // Each character in fonttext.txt is requested at four sizes. Entries read
        // character|size|style, and 18 and 24 are among the sizes.
        Assert.True(TestEnv.RunUntil(() => font.requested.Count == chars.Length * 4));
        Assert.Contains("A|18|Normal", font.requested);
        Assert.Contains("~|24|Normal", font.requested);
        GameConfig.DefaultFont = null;
        EngineLoop.Reset();
    }

    [Fact]
    public void EffInfoListNamesEachEffectFolderFromTheResourcesRootSkippingAtlasAndMesh()
    {
        string dir = TestEnv.Start();
        Application.dataPath = dir;
        // Three effect folders are made under _Resources/effect, but only fire/big is listed.
        // Folders under ui_atlas and mesh are skipped.
        foreach (string d in new[] { "fire/big", "ui_atlas/icons", "mesh/rock" })
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, "_Resources/effect", d));
        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dir, "StreamingAssets"));
        ParticleTestTool.CreateEffInfoList();
        // Paths in the list start at "effect", the folder under _Resources, and the same list is
        // kept in effPathArr.
        Assert.Equal(new[] { "effect/fire/big" }, System.IO.File.ReadAllLines(System.IO.Path.Combine(dir, "StreamingAssets/effInfoList.txt")));
        Assert.Equal(new[] { "effect/fire/big" }, ParticleTestTool.effPathArr);
        // WriteFile puts its text into effInfoList.xls in the data folder, and DelFile removes
        // that file again.
        ParticleTestTool.WriteFile("fire");
        Assert.Equal("fire", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "effInfoList.xls")));
        ParticleTestTool.DelFile();
        Assert.False(System.IO.File.Exists(System.IO.Path.Combine(dir, "effInfoList.xls")));
    }

    [Fact]
    public void MaterialControllerLaysARuledMaterialOverTheMainOneAndTweensItsColour()
    {
        EngineLoop.Reset();
        Singleton<MaterialManager>.DestroyInstance();
        var shader = new Shader { name = "Role/Flash" };
        shader.properties.Add("_MainTex");
        var desc = ScriptableObject.CreateInstance<MaterialDesc>();
        SetField(desc, "mMaterialList", new List<MaterialDesc.MaterialItem> { new MaterialDesc.MaterialItem { material = new Material(shader) { name = "flash" }, priority = 2, slot = 1 } });
        var rules = ScriptableObject.CreateInstance<ShaderRuleDesc>();
        SetField(rules, "mShaderRuleList", new List<ShaderRuleDesc.ShaderRuleItem> { new ShaderRuleDesc.ShaderRuleItem { shaderName = "Role/Flash", extendPropList = new List<ShaderRuleDesc.ShaderProperty> { new ShaderRuleDesc.ShaderProperty { propertyName = "_MainTex" } } } });
        MaterialManager.GetInstance().Start(desc, rules);
        var skin = new Texture2D(4, 4);
        var renderer = new GameObject("role", typeof(MeshRenderer)).GetComponent<Renderer>();
        renderer.sharedMaterials = new[] { new Material(new Shader { name = "Role/Main" }) { mainTexture = skin } };
        var ctrl = renderer.gameObject.AddComponent<MaterialController>();
        // Before any overlay the renderer has only its main material.
        Assert.Single(renderer.sharedMaterials);

        // The overlay is appended at index 1, and the Role/Flash rule copies the main material's
        // texture into it.
        ctrl.SetCommonMaterial("flash", true);
        Material flash = renderer.sharedMaterials[1];
        Assert.Same(skin, flash.mainTexture);
        int id = Shader.PropertyToID("_FlashColor");
        // The colour runs from white to black in 0.5 seconds: after 0.25 s it is halfway at 0.5
        // grey, after 0.5 s it is black, and alpha stays 1.
        ctrl.DoCommonMaterialColor("flash", id, 0.5f, 1f, 1f, 1f, 1f, 0f, 0f, 0f, 1f);
        EngineLoop.Frame(0.25f);
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1f), flash.GetColor(id));
        EngineLoop.Frame(0.25f);
        Assert.Equal(new Color(0f, 0f, 0f, 1f), flash.GetColor(id));
        ctrl.SetCommonMaterial("flash", false);
        Assert.Single(renderer.sharedMaterials);
        // Clearing with true returns the overlay to MaterialManager, so the next CreateMaterial of
        // "flash" hands back the same object, still alive.
        ctrl.ClearAllMaterial(true);
        int priority, slot;
        Assert.Same(flash, MaterialManager.GetInstance().CreateMaterial("flash", out priority, out slot));
        Assert.True(flash);
        EngineLoop.Reset();
        Singleton<MaterialManager>.DestroyInstance();
    }

    [Fact]
    public void ModelInstancesFromABundleEachKeepTheirOwnMainMaterial()
    {
        string dir = TestEnv.Start();
        // The bundle holds two empty materials, a model whose renderer uses mat_hero and carries a
        // MaterialController, and a description whose fields use "@name" to point at the model and
        // at mat_skin.
        TestEnv.WriteBundle(System.IO.Path.Combine(dir, "StreamingAssets", "model", "hero.ab"), ("mat_hero", new byte[0]), ("mat_skin", new byte[0]),
            ("hero", System.Text.Encoding.UTF8.GetBytes("{\"components\": [{\"type\": \"UnityEngine.SkinnedMeshRenderer\", \"sharedMaterials\": [\"@mat_hero\"]}, {\"type\": \"MaterialController\"}]}")),
            ("hero_desc", System.Text.Encoding.UTF8.GetBytes("{\"mModelObj\": \"@hero\", \"mMaterial\": \"@mat_skin\"}")));
        Application.streamingAssetsPath = System.IO.Path.Combine(dir, "StreamingAssets");
        var desc = AssetManager.GetInstance().GetAssetObjWithType<ModelPrefabDesc>("model/hero.ab", "hero_desc");
        Transform first = desc.CreateModelObj(), second = desc.CreateModelObj();
        desc.ChangeAvatar(second, second);
        Transform third = desc.CreateModelObj();
        desc.ChangeAvatar(third, third);
        // The first instance keeps an instance of mat_hero. Each instance passed to ChangeAvatar
        // gets a clone of mat_skin.
        Assert.Equal(new[] { "mat_hero (Instance)", "mat_skin(Clone)", "mat_skin(Clone)" }, System.Array.ConvertAll(new[] { first, second, third }, t => t.GetComponent<Renderer>().sharedMaterial.name));
        Singleton<AssetManager>.DestroyInstance();
        EngineLoop.Reset();
    }

    [Fact]
    public void DepthCameraHelperRendersItsDepthMapFromBehindTheLightEachUpdate()
    {
        string dir = TestEnv.Start();
        TestEnv.WriteBundle(System.IO.Path.Combine(dir, "StreamingAssets", "shader", "extra.ab"), ("shader_desc", new byte[0]));
        Application.streamingAssetsPath = System.IO.Path.Combine(dir, "StreamingAssets");
        Singleton<AssetPathCache>.DestroyInstance();
        Singleton<AssetManager>.DestroyInstance();
        var depthShader = new Shader { name = "Shader/Shadow-Depth" };
        SetField(AssetManager.GetInstance().GetShaderDesc("shader/extra.ab", "shader_desc"), "mShaderList", new List<Shader> { depthShader });
        var light = new GameObject("light", typeof(Light)).GetComponent<Light>();
        // A 90 degree pitch points the light straight down, with forward (0,-1,0).
        light.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
        var target = new GameObject("hero");
        target.transform.position = new Vector3(3f, 0f, 4f);
        var go = new GameObject("depth", typeof(Camera), typeof(PostEffector), typeof(DepthCameraHelper));
        Camera cam = go.GetComponent<Camera>();
        // The camera component is disabled, yet the helper still renders it once per update: two
        // frames give two renders.
        cam.enabled = false;
        int renders = 0;
        go.GetComponent<PostEffector>().SetOnPreRenderDelegate(() => renders++);
        var helper = go.GetComponent<DepthCameraHelper>();
        helper.SetLight(light);
        helper.SetFollowObj(target);

        EngineLoop.Frame();
        EngineLoop.Frame();
        Assert.Equal(2, renders);
        // The camera sits 10 units back along the light from the target: (3,0,4) minus 10 ×
        // (0,-1,0) gives (3,10,4).
        Assert.Equal(new Vector3(3f, 10f, 4f), go.transform.position);
        Assert.Equal((1024, RenderTextureFormat.R8), (cam.targetTexture.width, cam.targetTexture.format));
        Assert.Same(depthShader, cam.replacementShader);
        // Reads the private static s_Globals table of the test Shader to check which texture was
        // published as ShadowDepthTexture.
        var globals = (Dictionary<string, object>)typeof(Shader).GetField("s_Globals", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        Assert.Same(cam.targetTexture, globals["ShadowDepthTexture"]);
        Singleton<AssetManager>.DestroyInstance();
        EngineLoop.Reset();
    }
}
