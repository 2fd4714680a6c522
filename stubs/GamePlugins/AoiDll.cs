// Stand-in for the game's native area-of-interest plugin (AoiDll). Objects and watchers are squares on the x/z
// plane. Parameters are named after what the Lua binding (src/AoiManager.cs.cs) passes: an object is
// (objid, x, z, size); a watcher is (objid, x, z, range, eventFlag) and gets its own id. Update calls the Lua enter
// function with (objid, watcher) when an object's square comes to overlap a watcher's square (the watcher's own
// objid excepted), and the leave function when it no longer does or the object is deleted. Zones are the cells of
// the map grid set by InitAoiInfo, numbered row by row: (z / zoneH) * columns + x / zoneW. Nothing in the checkout
// tells what eventFlag's bits select, so it is taken and not used.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace GamePlugins
{
    public static class AoiDll
    {
        class Watcher
        {
            public int ObjId, X, Z, Range;
            public SortedSet<int> Inside = new SortedSet<int>();
        }

        class Aoi
        {
            public IntPtr L;
            public int ErrFn, EnterRef, LeaveRef;
            public int MapW, ZoneW, ZoneH;
            public int NextWatcher;
            public readonly SortedDictionary<int, int[]> Objs = new SortedDictionary<int, int[]>();
            public readonly SortedDictionary<int, Watcher> Watchers = new SortedDictionary<int, Watcher>();
        }

        static Aoi Get(IntPtr p) { return (Aoi)GCHandle.FromIntPtr(p).Target; }

        public static IntPtr AoiManager_Create() { return GCHandle.ToIntPtr(GCHandle.Alloc(new Aoi())); }

        public static void AoiManager_RegisterLuaState(IntPtr p, IntPtr L, int errfn)
        {
            Aoi a = Get(p);
            a.L = L;
            a.ErrFn = errfn;
        }

        public static void AoiManager_RegisterLuaHandler(IntPtr p, int enterRef, int leaveRef)
        {
            Aoi a = Get(p);
            a.EnterRef = enterRef;
            a.LeaveRef = leaveRef;
        }

        public static void AoiManager_InitAoiInfo(IntPtr p, int mapW, int mapH, int zoneW, int zoneH)
        {
            Aoi a = Get(p);
            a.MapW = mapW; a.ZoneW = zoneW; a.ZoneH = zoneH;
        }

        public static void AoiManager_Clear(IntPtr p)
        {
            Aoi a = Get(p);
            a.Objs.Clear();
            a.Watchers.Clear();
        }

        /// <summary>Returns objid, the id UpdateObj and DelObj take.</summary>
        public static int AoiManager_AddObj(IntPtr p, int objid, int x, int z, int size)
        {
            Get(p).Objs[objid] = new[] { x, z, size };
            return objid;
        }

        public static void AoiManager_UpdateObj(IntPtr p, int objid, int x, int z)
        {
            int[] o;
            if (Get(p).Objs.TryGetValue(objid, out o)) { o[0] = x; o[1] = z; }
        }

        public static void AoiManager_DelObj(IntPtr p, int objid) { Get(p).Objs.Remove(objid); }

        public static int AoiManager_AddWatcher(IntPtr p, int objid, int x, int z, int range, int eventFlag)
        {
            Aoi a = Get(p);
            a.Watchers[++a.NextWatcher] = new Watcher { ObjId = objid, X = x, Z = z, Range = range };
            return a.NextWatcher;
        }

        public static void AoiManager_UpdateWatcher(IntPtr p, int watcher, int x, int z)
        {
            Watcher w;
            if (Get(p).Watchers.TryGetValue(watcher, out w)) { w.X = x; w.Z = z; }
        }

        public static void AoiManager_DelWatcher(IntPtr p, int watcher) { Get(p).Watchers.Remove(watcher); }

        public static void AoiManager_Update(IntPtr p)
        {
            Aoi a = Get(p);
            var events = new List<int[]>();
            foreach (var kv in a.Watchers)
            {
                Watcher w = kv.Value;
                var now = new SortedSet<int>(a.Objs.Where(o => o.Key != w.ObjId
                    && Math.Abs(o.Value[0] - w.X) <= w.Range + o.Value[2]
                    && Math.Abs(o.Value[1] - w.Z) <= w.Range + o.Value[2]).Select(o => o.Key));
                foreach (int id in now.Except(w.Inside)) events.Add(new[] { a.EnterRef, id, kv.Key });
                foreach (int id in w.Inside.Except(now)) events.Add(new[] { a.LeaveRef, id, kv.Key });
                w.Inside = now;
            }
            // Called after the sweep, so the Lua functions may add, move and delete freely.
            foreach (int[] e in events) LuaCallback.Call(a.L, a.ErrFn, e[0], e[1], e[2]);
        }

        /// <summary>Calls the function with each objid in the zone; the reference is only used during this call.</summary>
        public static void AoiManager_GetAoiZoneObjs(IntPtr p, int zone, int funcRef)
        {
            Aoi a = Get(p);
            int columns = (a.MapW + a.ZoneW - 1) / a.ZoneW;
            int[] ids = a.Objs.Where(o => o.Value[1] / a.ZoneH * columns + o.Value[0] / a.ZoneW == zone).Select(o => o.Key).ToArray();
            foreach (int id in ids) LuaCallback.Call(a.L, a.ErrFn, funcRef, id);
        }
    }
}
