// Stand-in for 2D Toolkit (tk2d): sprites, text meshes, buttons and camera that keep the values the game gives them.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour { }

public class tk2dFontData : MonoBehaviour { }

public class tk2dSpriteAnimator : MonoBehaviour { }

public class tk2dSpriteAnimationClip { }

// Makes a child for each attach point of its object's sprite. Attach points are art, so the host names
// them: Points maps a sprite name to its attach point names.
public class tk2dSpriteAttachPoint : MonoBehaviour
{
	public static readonly Dictionary<string, string[]> Points = new Dictionary<string, string[]>();

	void Awake()
	{
		string[] names;
		if (Points.TryGetValue(GetComponent<tk2dBaseSprite>().spriteName ?? "", out names))
			foreach (string n in names) transform.FindChild(n);
	}
}

public class tk2dSpriteDefinition
{
	public string name;
	// No art: every sprite is one unit square.
	public Bounds GetBounds() { return new Bounds(Vector3.zero, new Vector3(1f, 1f, 0f)); }
}

public class tk2dBaseSprite : MonoBehaviour
{
	public Color color = Color.white;
	public bool FlipX;
	public int SortingOrder;
	public tk2dSpriteCollectionData Collection;
	public string spriteName;

	public tk2dSpriteDefinition CurrentSprite { get { return new tk2dSpriteDefinition { name = spriteName }; } }

	// The game destroys the sprite's renderer and filter with it, so a sprite brings both.
	protected void Awake()
	{
		if (GetComponents<MeshRenderer>().Length == 0) gameObject.AddComponent<MeshRenderer>();
		if (GetComponents<MeshFilter>().Length == 0) gameObject.AddComponent<MeshFilter>();
	}

	public bool SetSprite(string name) { spriteName = name; return true; }

	public virtual void Build() { }
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dClippedSprite : tk2dBaseSprite { public Rect ClipRect = new Rect(0f, 0f, 1f, 1f); }

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public tk2dFontData font;
	public int maxChars, wordWrapWidth, SortingOrder;
	public bool formatting;
	public Color color = Color.white;
}

public class tk2dCamera : MonoBehaviour
{
	static tk2dCamera instance;
	public static tk2dCamera Instance
	{
		get
		{
			if (instance == null) instance = new GameObject("tk2dCamera").AddComponent<tk2dCamera>();
			return instance;
		}
	}
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";
	public float targetScale, scaleTime;
	public string buttonDownSprite, buttonPressedSprite, buttonUpSprite;
	int mouseClickFrame = -1;

	public void UpdateSpriteIds() { }

	// Called by the game's tk2dButtonSelecter after its own raycast; a mouse press this frame was already handled in Update.
	public void InitCoroutine(int fingerId)
	{
		if (fingerId == -1 && mouseClickFrame == Time.frameCount) return;
		Click();
	}

	// A tap: show the down and pressed sprites, back to the up sprite, then send messageName with this button's object.
	public void Click()
	{
		if (!enabled || !gameObject.activeInHierarchy) return;
		tk2dBaseSprite[] s = GetComponents<tk2dBaseSprite>();
		if (s.Length > 0)
			foreach (string n in new string[] { buttonDownSprite, buttonPressedSprite, buttonUpSprite })
				if (!string.IsNullOrEmpty(n)) s[0].SetSprite(n);
		GameObject t = (object)targetObject == null ? gameObject : targetObject;
		if (t != null) t.SendMessage(messageName, gameObject, SendMessageOptions.DontRequireReceiver);
	}

	// A real mouse press over this button's collider.
	void Update()
	{
		if (!Input.GetMouseButtonDown(0) || Camera.main == null) return;
		RaycastHit hit;
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, float.MaxValue) && hit.collider.gameObject == gameObject)
		{
			mouseClickFrame = Time.frameCount;
			Click();
		}
	}
}
