/*
 * UI graphic that emits no vertices, so it draws nothing while still acting as a raycast target
 * area.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 不用来表现、点击dragHandle的覆盖层。
/// 注意：所有重载了MaskableGraphic的类（如UI、Image等）都可以参考此法来屏蔽表现
/// </summary>
public class NoDrawingRayCast : MaskableGraphic
{
    protected NoDrawingRayCast()
    {
        useLegacyMeshGeneration = false;
    }

    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        // 置空
        toFill.Clear();
    }
}
