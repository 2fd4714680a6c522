/*
 * Builds UI objects by hand, or from bundles written into a temp folder, and drives them with
 * ExecuteEvents and EngineLoop.Frame. The tests then check the callbacks, sibling order, rect
 * sizes and mesh vertices that result. NewRect makes sized RectTransforms and Drag sends a
 * begin-drag and a drag followed by a frame. NewList wires a ScrollRect, a layout group and a
 * fitter to an InfiniteScrollView, and Bundle, Png and Click supply assets and taps. The Lua tests
 * open their own LuaSvr, register the bindings they need and dispose it; the tests that load
 * bundles destroy the asset and UI singletons before they return.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Reflection;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WelreNor;
using Xunit;

public class UITests
{
    /// <summary>
    /// Passing false to SetParent keeps the local values as set; a null parent leaves the object at
    /// the scene root.
    /// </summary>
    static RectTransform NewRect(string name, Transform parent, float width, float height)
    {
        RectTransform rt = (RectTransform)new GameObject(name, typeof(RectTransform)).transform;
        rt.SetParent(parent, false);
        rt.sizeDelta = new Vector2(width, height);
        return rt;
    }

    /// <summary>
    /// The same event object is reused, so the drag sees the position move from (0, fromY) to (toX,
    /// toY). The final frame lets layout and recycling settle before the caller checks anything. A
    /// rising y moves the content toward later items.
    /// </summary>
    static void Drag(GameObject target, float fromY, float toY, float toX = 0)
    {
        PointerEventData e = new PointerEventData(null) { position = new Vector2(0, fromY) };
        ExecuteEvents.Execute(target, e, ExecuteEvents.beginDragHandler);
        e.position = new Vector2(toX, toY);
        ExecuteEvents.Execute(target, e, ExecuteEvents.dragHandler);
        EngineLoop.Frame();
    }

    /// <summary>A list of 100-unit cells in a view of the given size, its content laid out by T (set up by setup) and fitted, then reset to the top unless told not to; each cell logs "cell:index".</summary>
    static InfiniteScrollView NewList<T>(float width, float height, int cells, int maxCount, List<string> calls, System.Action<T> setup = null, bool reset = true) where T : LayoutGroup
    {
        EngineLoop.Reset();
        RectTransform view = NewRect("list", null, width, height);
        ScrollRect scroll = view.gameObject.AddComponent<ScrollRect>();
        // Anchors from zero to one with zero size make the viewport fill the list view.
        RectTransform viewport = NewRect("viewport", view, 0, 0);
        viewport.anchorMin = Vector2.zero;
        viewport.anchorMax = Vector2.one;
        // The content starts 100 wide and 0 high; the fitter added below sizes it from the layout
        // group.
        RectTransform content = NewRect("content", viewport, 100, 0);
        T group = content.gameObject.AddComponent<T>();
        if (setup != null) setup(group);
        ContentSizeFitter fitter = content.gameObject.AddComponent<ContentSizeFitter>();
        fitter.horizontalFit = fitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
        scroll.content = content;
        scroll.viewport = viewport;
        InfiniteScrollView list = view.gameObject.AddComponent<InfiniteScrollView>();
        for (int i = 0; i < cells; i++)
        {
            NewRect("cell" + i, content, 100, 100);
            // Each callback gets its own copy of i; capturing the loop variable directly would
            // give every closure its final value.
            int cell = i;
            // Callbacks are registered in child order, so callback i reports for cell i; the
            // expected strings show item indexes counting from 1.
            list.RegiseterGameObjectIndexChange(index => calls.Add(cell + ":" + index));
        }
        list.Init();
        list.SetMaxItemCount(maxCount);
        if (reset) list.ResetSV();
        return list;
    }

    [Fact]
    public void InfiniteScrollViewReusesItsCellsWhileScrolling()
    {
        List<string> calls = new List<string>();
        InfiniteScrollView list = NewList<VerticalLayoutGroup>(100, 500, 7, 100, calls);
        RectTransform content = list.GetComponent<ScrollRect>().content;
        // Seven cells fit in the 500-unit view, and the reset gives them items 1 to 7 in order.
        Assert.Equal("0:1 1:2 2:3 3:4 4:5 5:6 6:7", string.Join(" ", calls));

        calls.Clear();
        // Moving 250 up takes the two top cells fully out of view; they go to the bottom as items
        // 8 and 9.
        Drag(list.gameObject, 0, 250);
        Assert.Equal("0:8 1:9", string.Join(" ", calls));
        Assert.Equal(7, content.childCount);
        Assert.Equal("cell2", content.GetChild(0).gameObject.name);
        // 900 = seven cells of 100 plus 200 for the two items above them, so the content's height
        // still counts the items scrolled past.
        Assert.Equal(900, content.rect.height);

        calls.Clear();
        Drag(list.gameObject, 250, 0);
        // Scrolling back brings cell1 to the top first, as item 2, and then cell0, as item 1.
        Assert.Equal("1:2 0:1", string.Join(" ", calls));
        Assert.Equal("cell0", content.GetChild(0).gameObject.name);
    }

    [Fact]
    public void InfiniteScrollViewShrinkingWhileScrolledAndShowingAnItemNearTheEndPlaceTheRightCells()
    {
        List<string> calls = new List<string>();
        InfiniteScrollView list = NewList<VerticalLayoutGroup>(100, 500, 7, 100, calls, g => g.padding.top = 10);
        RectTransform content = list.GetComponent<ScrollRect>().content;
        Drag(list.gameObject, 0, 350);
        calls.Clear();
        // Items 3..9 shown; with 9 items the last cell (cell2) goes back to the top as item 2, the padding over it 10 + 2 cells.
        list.SetMaxItemCount(9);
        EngineLoop.Frame();
        Assert.Equal("2:3", string.Join(" ", calls));
        Assert.Equal("cell2", content.GetChild(0).gameObject.name);
        // 910 = 10 of padding + 200 for the items above + 700 for the seven cells.
        Assert.Equal(910, content.rect.height);
        // Items 2..8 placed up from the bottom: item 8 (cell1) at the foot, item 7 (cell0) one cell above it.
        list.ShowItemInTop(5);
        // Cells are placed from the content's top, so with the default centre pivot the expected
        // −760 is the middle of the second 100-unit slot up from the foot of the 910-unit content:
        // −(910 − 200 + 50).
        Assert.Equal(-760, ((RectTransform)content.Find("cell0")).anchoredPosition.y);
    }

    [Fact]
    public void InfiniteScrollViewRowsAndGridsKeepTheirSpacingPaddingAndEndWhileRecycling()
    {
        List<string> calls = new List<string>();
        InfiniteScrollView row = NewList<HorizontalLayoutGroup>(500, 100, 7, 100, calls, g => g.spacing = 10);
        Drag(row.gameObject, 0, 0, -250);
        // 980 = 220 for the two items scrolled past, each 100 wide plus 10 of spacing, + 700 for
        // the seven cells + 60 for the six gaps between them.
        Assert.Equal(220 + 700 + 60, row.GetComponent<ScrollRect>().content.rect.width);

        // A FixedColumnCount grid keeps GridLayoutGroup's default of two columns and 100×100
        // cells; the reset is skipped, so the drag starts from the layout as built.
        InfiniteScrollView grid = NewList<GridLayoutGroup>(200, 300, 8, 100, calls, g => { g.constraint = GridLayoutGroup.Constraint.FixedColumnCount; g.padding.top = 10; }, false);
        Drag(grid.gameObject, 0, 150);
        // 510 = 10 of padding + one 100-unit row scrolled past + four rows for the eight cells,
        // two per row.
        Assert.Equal(110 + 400, grid.GetComponent<ScrollRect>().content.rect.height);

        // Two fixed rows filled column by column: the eight cells hold items 1 to 8 in four
        // columns, out of 10 items in all.
        grid = NewList<GridLayoutGroup>(300, 200, 8, 10, calls, g => { g.constraint = GridLayoutGroup.Constraint.FixedRowCount; g.startAxis = GridLayoutGroup.Axis.Vertical; });
        calls.Clear();
        Drag(grid.gameObject, 0, 0, -350);
        // Scrolling 350 left moves only the first column, cells 0 and 1, to items 9 and 10,
        // because with 10 items no further column is left to fill.
        Assert.Equal("0:9 1:10", string.Join(" ", calls));
    }

    [Fact]
    public void InfiniteScrollViewsFromABundledPrefabEachScrollTheirOwnCells()
    {
        string dir = TestEnv.Start();
        string cells = string.Join(", ", System.Linq.Enumerable.Repeat("{'components': [{'type': 'UnityEngine.RectTransform', 'sizeDelta': {'x': 100, 'y': 100}}]}", 7));
        // The prefab mirrors NewList: a 100×500 list whose ScrollRect points at a stretched
        // viewport and a vertically fitted content. Single quotes keep the literal readable and
        // are turned into double quotes when the bundle is written.
        string list = "{'components': [{'type': 'UnityEngine.RectTransform', 'sizeDelta': {'x': 100, 'y': 500}}, {'type': 'UnityEngine.UI.ScrollRect', 'viewport': './viewport', 'content': './viewport/content'}, {'type': 'InfiniteScrollView'}],"
            + " 'children': [{'name': 'viewport', 'components': [{'type': 'UnityEngine.RectTransform', 'anchorMin': {'x': 0, 'y': 0}, 'anchorMax': {'x': 1, 'y': 1}, 'sizeDelta': {'x': 0, 'y': 0}}],"
            + " 'children': [{'name': 'content', 'components': [{'type': 'UnityEngine.RectTransform', 'sizeDelta': {'x': 100, 'y': 0}}, {'type': 'UnityEngine.UI.VerticalLayoutGroup'}, {'type': 'UnityEngine.UI.ContentSizeFitter', 'verticalFit': 'PreferredSize'}], 'children': [" + cells + "]}]}]}";
        // The description entry names the prefab entry that CreateLayout builds.
        Bundle(dir, "ui/ui_list.ab", ("ui_list", Encoding.UTF8.GetBytes(list.Replace('\'', '"'))), ("ui_list_desc", Encoding.UTF8.GetBytes("{\"mUIPrefab\": \"@ui_list\"}")));
        List<string>[] calls = { new List<string>(), new List<string>() };
        Transform[] views = new Transform[2];
        // Two layouts come from the same bundle and are set up like NewList; each
        // InfiniteScrollView must keep its own callbacks and cells.
        for (int v = 0; v < 2; v++)
        {
            UIPrefabDesc desc;
            views[v] = UIManager.GetInstance().CreateLayout("ui/ui_list.ab", "ui_list_desc", out desc);
            InfiniteScrollView scroll = views[v].GetComponent<InfiniteScrollView>();
            List<string> log = calls[v];
            for (int i = 0; i < 7; i++) { int cell = i; scroll.RegiseterGameObjectIndexChange(index => log.Add(cell + ":" + index)); }
            scroll.Init();
            scroll.SetMaxItemCount(100);
            scroll.ResetSV();
        }
        calls[0].Clear();
        calls[1].Clear();
        Drag(views[0].gameObject, 0, 250);
        Assert.Equal("0:8 1:9", string.Join(" ", calls[0]));
        // Dragging the first view leaves the second alone: it makes no callbacks and its content
        // stays 700 for seven cells, while the first grows to 900.
        Assert.Empty(calls[1]);
        Assert.Equal(900, ((RectTransform)views[0].Find("viewport/content")).rect.height);
        Assert.Equal(700, ((RectTransform)views[1].Find("viewport/content")).rect.height);
        EngineLoop.Reset();
        Singleton<AssetManager>.DestroyInstance();
    }

    [Fact]
    public void ChildFillRectStartsANewColumnAtTheParentsHeight()
    {
        EngineLoop.Reset();
        RectTransform area = NewRect("area", null, 100, 110);
        ChildFillRect fill = area.gameObject.AddComponent<ChildFillRect>();
        for (int i = 0; i < 3; i++) NewRect("c" + i, area, 30, 40);
        // The expected layout puts two 30×40 children in each column within the area's 110-unit
        // height. The third child starts a new column at the first row's height, and the area
        // widens to 112 while its height stays 110.
        fill.FillAllChild();
        Assert.Equal(new Vector2(25, 25), ((RectTransform)area.GetChild(0)).anchoredPosition);
        Assert.Equal(new Vector2(25, 77), ((RectTransform)area.GetChild(1)).anchoredPosition);
        Assert.Equal(new Vector2(77, 25), ((RectTransform)area.GetChild(2)).anchoredPosition);
        Assert.Equal(new Vector2(112, 110), area.sizeDelta);
    }

    [Fact]
    public void ContentSizeFitterTakesEachSizeFromTheLayoutElementsOfHighestPriority()
    {
        EngineLoop.Reset();
        RectTransform label = NewRect("label", null, 0, 0);
        Text text = label.gameObject.AddComponent<Text>();
        text.font = new Font();
        text.fontSize = 20;
        // The 19-character line at size 20 has a preferred width of 380.
        text.text = "a long line of text";
        label.gameObject.AddComponent<LayoutElement>().minWidth = 150;
        label.gameObject.AddComponent<UILayoutElement>().maxWidth = 200;
        ContentSizeFitter fitter = label.gameObject.AddComponent<ContentSizeFitter>();
        fitter.horizontalFit = fitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
        // The expected height of 60 fits three 20-unit lines of this text wrapped at 150.
        EngineLoop.Frame();
        // The width is the layout elements' (the text's 380 gives way); the height, which they leave unset, the text's wrapped in it.
        Assert.Equal(new Vector2(150, 60), label.rect.size);
    }

    [Fact]
    public void UIPosSorterOrdersChildrenByZ()
    {
        EngineLoop.Reset();
        GameObject root = new GameObject("root");
        root.AddComponent<UIPosSorter>();
        foreach (float z in new[] { 3f, 1f, 2f })
            new GameObject("z" + z).transform.SetParent(root.transform, false);
        foreach (Transform child in root.transform)
            child.localPosition = new Vector3(0, 0, float.Parse(child.gameObject.name.Substring(1)));
        EngineLoop.Frame();
        Assert.Equal(new[] { "z1", "z2", "z3" }, new[] { root.transform.GetChild(0).gameObject.name, root.transform.GetChild(1).gameObject.name, root.transform.GetChild(2).gameObject.name });
    }

    /// <summary>
    /// Converts a Lua function into a C# delegate of type T through SLua, so the listeners call Lua
    /// directly.
    /// </summary>
    static T LuaDelegate<T>(LuaFunction f) { return (T)LuaObject.ChangeType(f, typeof(T)); }

    [Fact]
    public void TriggerListenersCallLuaWithTheEventPosition()
    {
        EngineLoop.Reset();
        LuaSvr svr = new LuaSvr();
        // The Lua closure joins its arguments with spaces and appends the result to the global
        // calls table, one entry per event.
        LuaFunction record = (LuaFunction)svr.luaState.doString("calls = {} return function(...) calls[#calls + 1] = table.concat({...}, ' ') end");
        GameObject button = new GameObject("button", typeof(RectTransform));
        EventTriggerListener touch = EventTriggerListener.Get(button.transform);
        touch.onTouchDown = LuaDelegate<EventTriggerListener.EventPosDelegate>(record);
        DragEventTriggerListener.Get(button.transform).onDrag = LuaDelegate<DragEventTriggerListener.EventPosDelegate>(record);
        // Submit passes no arguments, so its entry is empty, which gives the trailing separator in
        // "1.5 2.5|3.5 4.5|".
        SubmitEventTriggerListener.Get(button.transform).onSubmit = LuaDelegate<SubmitEventTriggerListener.SubmitEventDelegate>(record);

        PointerEventData e = new PointerEventData(null) { position = new Vector2(1.5f, 2.5f) };
        ExecuteEvents.Execute(button, e, ExecuteEvents.pointerDownHandler);
        e.position = new Vector2(3.5f, 4.5f);
        ExecuteEvents.Execute(button, e, ExecuteEvents.dragHandler);
        ExecuteEvents.Execute(button, e, ExecuteEvents.submitHandler);
        // With touch disabled, the second pointer down adds no entry.
        touch.SetTouchEnable(false);
        ExecuteEvents.Execute(button, e, ExecuteEvents.pointerDownHandler);
        Assert.Equal("1.5 2.5|3.5 4.5|", svr.luaState.doString("return table.concat(calls, '|')"));
        svr.luaState.Dispose();
    }

    [Fact]
    public void SingleClickWaitsOutTheDoubleClickInterval()
    {
        EngineLoop.Reset();
        GameObject button = new GameObject("button");
        EventTriggerListener listener = EventTriggerListener.Get(button.transform);
        List<string> log = new List<string>();
        listener.onClick = () => log.Add("click");
        listener.onDoubleClick = () => log.Add("double");
        PointerEventData e = new PointerEventData(null);
        // Moves the clock forward one second before the first click.
        EngineLoop.Frame(1f);
        ExecuteEvents.Execute(button, e, ExecuteEvents.pointerClickHandler);
        EngineLoop.Frame(0.1f);
        // 0.1 s after a lone click nothing is reported yet, because a second click could still
        // follow.
        Assert.Empty(log);
        EngineLoop.Frame(0.15f);
        ExecuteEvents.Execute(button, e, ExecuteEvents.pointerClickHandler);
        EngineLoop.Frame(0.1f);
        ExecuteEvents.Execute(button, e, ExecuteEvents.pointerClickHandler);
        EngineLoop.Frame(0.5f);
        // The first click is reported once the longer wait passes with no second click; the pair
        // 0.1 s apart gives one "double" and no further "click".
        Assert.Equal(new[] { "click", "double" }, log);
    }

    [Fact]
    public void LuaFindsAtlasSpritesAndAlphaTexturesByName()
    {
        Texture2D main = new Texture2D(64, 64) { name = "ui_alphabet" };
        Sprite star = Sprite.Create(main, new Rect(0, 0, 16, 16), Vector2.zero);
        star.name = "star";
        UIAtlasDesc atlas = new UIAtlasDesc();
        // The atlas's private sprite and texture lists are filled by reflection.
        typeof(UIAtlasDesc).GetField("mSpriteList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(atlas, new List<Sprite> { star });
        Texture2D alpha = new Texture2D(64, 64) { name = "ui_alphabet_alpha" };
        // The alpha texture carries the main texture's name plus "_alpha", and the Lua call asks
        // for it by the main texture's name.
        typeof(UIAtlasDesc).GetField("mTextureList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(atlas, new List<Texture2D> { main, alpha });
        LuaSvr svr = new LuaSvr();
        Lua_UIAtlasDesc.reg(svr.luaState.L);
        LuaFunction find = (LuaFunction)svr.luaState.doString("return function(atlas) return atlas:GetSprite('star'), atlas:GetSprite('moon'), atlas:GetAlphaTexture('ui_alphabet') end");
        // The three Lua results come back as one object array, with null for the unknown 'moon'.
        Assert.Equal(new object[] { star, null, alpha }, (object[])find.call(atlas));
        svr.luaState.Dispose();
    }

    /// <summary>Points StreamingAssets at a temp folder and writes a bundle there; a PNG header is enough for a sprite's size.</summary>
    static void Bundle(string dir, string name, params (string name, byte[] data)[] assets)
    {
        // Each call points StreamingAssets at the same folder, so the bundles from successive
        // calls sit side by side.
        Application.streamingAssetsPath = Path.Combine(dir, "StreamingAssets");
        TestEnv.WriteBundle(Path.Combine(dir, "StreamingAssets", name), assets);
    }

    static byte[] Png(int w, int h)
    {
        // Each size goes into a single byte, so only values up to 255 survive the cast.
        return new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, (byte)w, 0, 0, 0, (byte)h };
    }

    static void Click(GameObject target, Vector2 position, Camera camera = null)
    {
        // The event carries the current EventSystem, a raycast result naming the target, and the
        // camera that turns the screen position into UI coordinates.
        PointerEventData e = new PointerEventData(EventSystem.current) { position = position, pointerCurrentRaycast = new RaycastResult { gameObject = target }, pressEventCamera = camera };
        ExecuteEvents.Execute(target, e, ExecuteEvents.pointerClickHandler);
    }

    [Fact]
    public void EmojiTextDrawsItsSerializedTextsEmojiFromItsAtlasAndCallsBackForAClickedLink()
    {
        string dir = TestEnv.Start();
        // The atlas lists one 24×32 sprite; default.ab supplies the emoji material as an empty
        // entry.
        Bundle(dir, "ui/ui_emoji.ab", ("ui_atlas_desc", Encoding.UTF8.GetBytes("{\"mSpriteList\": [\"@@a0001_001\"]}")), ("@a0001_001", Png(24, 32)));
        Bundle(dir, "default.ab", ("mat_ui_emoji", new byte[0]));
        RectTransform rect = NewRect("chat", null, 300, 40);
        // The object stays inactive while the components are added and the text is written
        // straight into Text's private m_Text, as serialized data would be, without the setter;
        // only then is it activated.
        rect.gameObject.SetActive(false);
        EmojiText text = rect.gameObject.AddComponent<EmojiText>();
        EmojiTextModifyer emoji = NewRect("emoji", rect, 0, 0).gameObject.AddComponent<EmojiTextModifyer>();
        typeof(Text).GetField("m_Text", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(text, "<under=#ff0000>link</under>[1]");
        rect.gameObject.SetActive(true);
        text.font = new Font();
        text.fontSize = 20;
        List<int> links = new List<int>();
        text.RegisterClickHref(links.Add);
        // Two frames of 0.3 s run before the mesh is read.
        EngineLoop.Frame(0.3f);
        EngineLoop.Frame(0.3f);

        Vector3[] quad = emoji.canvasRenderer.GetMesh().vertices;
        Assert.Equal(4, quad.Length);
        // The modifier draws one quad whose corners 0 and 2 lie 24 right and 32 down of each
        // other, the sprite's size.
        Assert.Equal(new Vector3(24, -32, 0), quad[2] - quad[0]);
        Click(text.gameObject, new Vector2(100, 10));
        Click(text.gameObject, new Vector2(-110, 10));
        // Only one of the two taps is expected to land on the link, and it reports 1 once.
        Assert.Equal(new[] { 1 }, links);

        // On a pixel-perfect canvas, a text whose top falls between pixels draws each glyph once.
        RectTransform canvas = NewRect("canvas", null, 0, 0);
        canvas.gameObject.AddComponent<Canvas>().pixelPerfect = true;
        rect = NewRect("name", canvas, 100, 41);
        NewRect("emoji", rect, 0, 0).gameObject.AddComponent<EmojiTextModifyer>();
        text = rect.gameObject.AddComponent<EmojiText>();
        text.font = new Font();
        text.text = "ab";
        EngineLoop.Frame();
        // Eight vertices make two quads, one for each glyph of "ab".
        Assert.Equal(8, text.canvasRenderer.GetMesh().vertices.Length);
        EngineLoop.Reset();
        Singleton<AssetManager>.DestroyInstance();
    }

    [Fact]
    public void ImageTextLaysOutOneQuadPerCharacterFromItsAtlas()
    {
        string dir = TestEnv.Start();
        Bundle(dir, "ui/ui_num.ab", ("ui_atlas_desc", Encoding.UTF8.GetBytes("{\"mSpriteList\": [\"@num_1\", \"@num_2\"]}")), ("num_1", Png(20, 30)), ("num_2", Png(24, 30)));
        ImageText number = NewRect("number", null, 100, 40).gameObject.AddComponent<ImageText>();
        // Characters map to sprites by prefix: '1' to num_1 and '2' to num_2; there is no num_x
        // sprite, so 'x' adds no quad.
        number.prefix = "num_";
        number.spacing = 2;
        number.atlasBundlePath = "ui/ui_num.ab";
        number.text = "x12";
        EngineLoop.Frame();

        Mesh mesh = number.canvasRenderer.GetMesh();
        // The quads start at −50, the left edge of the 100-wide rect, and span −20 to 10 for the
        // 30-high sprites in the 40-high rect. num_1 runs from −50 to −30, then comes 2 of
        // spacing, and num_2 runs from −28 to −4.
        Assert.Equal(new[] { new Vector3(-50, -20), new Vector3(-50, 10), new Vector3(-30, 10), new Vector3(-30, -20), new Vector3(-28, -20), new Vector3(-28, 10), new Vector3(-4, 10), new Vector3(-4, -20) }, mesh.vertices);
        // Twelve indices make two triangles for each of the two quads.
        Assert.Equal(12, mesh.triangles.Length);
        // 46 = 20 + 2 + 24.
        Assert.Equal(46, number.preferredWidth);

        Bundle(dir, "ui/ui_num_big.ab", ("ui_atlas_desc", Encoding.UTF8.GetBytes("{\"mSpriteList\": [\"@num_1\"]}")), ("num_1", Png(40, 30)));
        number.atlasBundlePath = "ui/ui_num_big.ab";
        EngineLoop.Frame();
        // Changing atlasBundlePath takes effect on the next frame: num_1 is now 40 wide and ends
        // at −50 + 40 = −10, and '2' has no sprite in this atlas.
        Assert.Equal(new Vector3(-10, 10), number.canvasRenderer.GetMesh().vertices[2]);
        EngineLoop.Reset();
        Singleton<AssetManager>.DestroyInstance();
    }

    [Fact]
    public void GuideTouchMaskPassesAClickInsideItsHoleAndSwallowsOneOutside()
    {
        string dir = TestEnv.Start();
        // An empty shader description bundle is written before UIManager starts.
        Bundle(dir, "shader/extra.ab", ("shader_desc", new byte[0]));
        // An EventSystem makes EventSystem.current non-null for the Click helper.
        new GameObject("events").AddComponent<EventSystem>();
        UIManager.GetInstance().Start();
        Transform root = GameObject.Find("_UIRoot").transform;
        RectTransform button = NewRect("button", root, 100, 100);
        button.anchoredPosition = new Vector2(100, 100);
        // The Image components give the button and the full-screen cover something to raycast
        // against.
        button.gameObject.AddComponent<Image>();
        List<string> log = new List<string>();
        ClickEventTriggerListener.Get(button).onClick = (x, y) => log.Add("button " + x + " " + y);
        SubmitEventTriggerListener.Get(button).onSubmit = () => log.Add("submit");
        RectTransform cover = NewRect("mask", root, 1280, 720);
        cover.gameObject.AddComponent<Image>();
        GuideTouchMask mask = cover.gameObject.AddComponent<GuideTouchMask>();
        mask.onClick = () => log.Add("mask");
        mask.SetTarget(button.gameObject);

        // Taps in screen pixels through the UI camera: one on the button (centred 100 canvas pixels up and right of the screen's centre), one beside the hole.
        // The tap reaches the button as a click only, as it would with no mask (a button handling submit too would fire twice).
        Camera camera = GameObject.Find("_UICamera").GetComponent<Camera>();
        Click(mask.gameObject, new Vector2(760, 480), camera);
        Click(mask.gameObject, new Vector2(520, 480), camera);
        // The tap inside the hole reaches the button's click handler with its screen position, the
        // tap outside only calls the mask's onClick, and no "submit" entry appears.
        Assert.Equal(new[] { "mask", "button 760 480" }, log);
        EngineLoop.Reset();
        Singleton<AssetManager>.DestroyInstance();
        Singleton<UIManager>.DestroyInstance();
    }

    [Fact]
    public void UIEffectControllerInALayoutClipsToItsMaskOnceTheLayoutJoinsTheUIRoot()
    {
        EngineLoop.Reset();
        UIManager.GetInstance().Start();
        RectTransform view = NewRect("view", null, 200, 100);
        view.gameObject.AddComponent<RectMask2D>();
        GameObject effect = NewRect("effect", view, 0, 0).gameObject;
        MeshRenderer renderer = effect.AddComponent<MeshRenderer>();
        effect.AddComponent<UIEffectController>();
        // The clip values are expected only after the view is added under the UI root.
        UIManager.GetInstance().AddToUIRoot(view);

        MaterialPropertyBlock block = new MaterialPropertyBlock();
        renderer.GetPropertyBlock(block);
        // The expected bounds are centred on the origin and keep the view's 2:1 shape.
        Assert.Equal(new[] { -1f, -0.5f, 1f, 0.5f }, new[] { block.GetFloat("_MinX"), block.GetFloat("_MinY"), block.GetFloat("_MaxX"), block.GetFloat("_MaxY") });
        EngineLoop.Reset();
        Singleton<UIManager>.DestroyInstance();
    }

    [Fact]
    public void UIScenePoserFromLuaPutsItsUIAtTheMainCamerasScreenPointOfItsTarget()
    {
        EngineLoop.Reset();
        // The camera tagged MainCamera is the one the poser projects through.
        new GameObject("camera", typeof(Camera)).tag = "MainCamera";
        UIScenePoser poser = NewRect("name_board", null, 100, 20).gameObject.AddComponent<UIScenePoser>();
        LuaSvr svr = new LuaSvr();
        Lua_UIScenePoser.reg(svr.luaState.L);
        // The Lua function sets the target world point (0, 1, 10) and then turns the poser on or
        // off.
        LuaFunction place = (LuaFunction)svr.luaState.doString("return function(poser, on) poser:SetPosition(0, 1, 10) poser:SetEnable(on) end");
        place.call(poser, false);
        EngineLoop.Frame();
        // While the poser is disabled, a frame leaves the board where it started.
        Assert.Equal(Vector2.zero, ((RectTransform)poser.transform).anchoredPosition);
        place.call(poser, true);
        EngineLoop.Frame();
        Vector2 at = ((RectTransform)poser.transform).anchoredPosition;
        // 640 is the middle of a 1280-pixel-wide screen. 422.35 matches a 720-pixel-high screen
        // with the camera's default 60° vertical field of view: 360 + 360 × (1 / 10) / tan 30° ≈
        // 422.35. Both values are checked to two decimals.
        Assert.Equal(640f, at.x, 2);
        Assert.Equal(422.35f, at.y, 2);
        svr.luaState.Dispose();
        EngineLoop.Reset();
    }
}
