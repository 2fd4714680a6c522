/*
 * Puts a guide mask over the UI that lets pointer input through only inside one rectangle. Awake
 * finds the UI canvas and camera and builds a material from the guide shader for this object's
 * Image. SetTarget takes that rectangle from a target Image and writes it into the material as
 * _Area. Each pointer down, up or click is turned into canvas-local coordinates and tested against
 * the rectangle. Events that land inside it are passed on to the objects under the mask, and a
 * click inside also fires onClick first.
 */
using System.Collections.Generic;
using WelreNor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using SLua;

[CustomLuaClass]
public class GuideTouchMask : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{
	private UnityEngine.Canvas _canvas;
	private UnityEngine.Camera _camera;

	private Image _target;
	private Rect _area = new Rect(0, 0, 0, 0);
	private Material _mat;
	public delegate void GuideVoidDelegate();
	public GuideVoidDelegate onClick;
	
	void Awake()
	{
		GameObject uiRoot = GameObject.Find("_UIRoot");
		_canvas = uiRoot.GetComponent<Canvas>();
		_camera = GameObject.Find("_UICamera").GetComponent<Camera>();
		ShaderDesc shaderdesc = AssetManager.GetInstance().GetShaderDesc("shader/extra.ab", "shader_desc");
		Shader shader = shaderdesc.GetShader("Shader/UI-Guide");
		_mat = new Material(shader);

		Image img = gameObject.GetComponent<Image>();
		if (img != null) {
			img.material = _mat;
		}
	}
	
	/// <summary>
	/// The material is created in Awake, so it is destroyed here with the component.
	/// </summary>
	void OnDestroy()
	{
		if (_mat)
		{
			GameObject.Destroy(_mat);
			_mat = null;
		}
	}
	
	Vector2 ScreenToCanvasPos(Vector2 screen)
	{
		Vector2 canvaspos = Vector2.zero;
		// The position is local to the canvas root's rect and uses the UI camera, so it is in the
		// same space as the hit tests against _area.
		RectTransformUtility.ScreenPointToLocalPointInRectangle(_canvas.transform as RectTransform, screen, _camera, out canvaspos);
		return canvaspos;
	}
	
	public void SetTarget(GameObject target)
	{
		// The target must have an Image, or the next line fails.
		_target = target.GetComponent<Image>();
		Vector3[] v = new Vector3[4];
		// The corners come in the order bottom-left, top-left, top-right, bottom-right, and each
		// is divided by the UI scale factor.
		_target.rectTransform.GetWorldCorners(v);
		float scale = 1.0f;
		UIManager.GetInstance().GetUIScaleFactor(out scale);
		v[0] /= scale;
		v[1] /= scale;
		v[2] /= scale;
		v[3] /= scale;
		
		// Example: at scale 2, corners (1,1), (1,3) and (4,3) become (0.5,0.5), (0.5,1.5) and
		// (2,1.5). That gives x 50, y 50, width 150 and height 100.
		_area.x = v[0].x * 100;
		_area.y = v[0].y * 100;
		_area.width = (v[2].x - v[1].x) * 100;
		_area.height = (v[1].y - v[0].y) * 100;
		
		if (_mat)
		{
			// The shader receives the rectangle as min x, min y, max x and max y.
			_mat.SetVector("_Area", new Vector4(_area.x, _area.y, _area.x + _area.width, _area.y + _area.height));
		}
	}
	
	public void GetAreaRect(out float x, out float y, out float width, out float height)
	{
		x = _area.x;
		y = _area.y;
		width = _area.width;
		height = _area.height;
	}
	
	void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
	{
		if (_area.Contains(ScreenToCanvasPos(eventData.position)))
		{
			PassEvent<IPointerDownHandler>(eventData, ExecuteEvents.pointerDownHandler);
		}
	}
	
	void IPointerUpHandler.OnPointerUp(PointerEventData eventData)
	{
		if (_area.Contains(ScreenToCanvasPos(eventData.position)))
		{
			PassEvent<IPointerUpHandler>(eventData, ExecuteEvents.pointerUpHandler);
		}
	}
	
	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
		if (_area.Contains(ScreenToCanvasPos(eventData.position)))
		{
			// onClick runs before the click is passed on to the objects underneath.
			if (onClick != null)
			{
				onClick();
			}
			
			PassEvent<IPointerClickHandler>(eventData, ExecuteEvents.pointerClickHandler);	
		}
	}
	
	private void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function) where T : IEventSystemHandler
	{
		List<RaycastResult> results = new List<RaycastResult>();
		// Raycasts every UI object under the pointer, so hits beneath the mask are included.
		EventSystem.current.RaycastAll(data, results);			
		GameObject current = data.pointerCurrentRaycast.gameObject;
		
		for (int i=0;i<results.Count;i++)
		{
			// The object hit by the current raycast is skipped, so the event is not sent back to
			// it.
			if (current != results[i].gameObject)
			{
		  		// Only the first other object that handles the event receives it. The loop stops
		  		// there.
		  		if (ExecuteEvents.Execute(results[i].gameObject,data,function))
				{
					break;
				}
			}
		}
	}
}
