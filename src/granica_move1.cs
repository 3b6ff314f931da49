/*
 * Scrolls the material's main texture sideways; offset is Time.time times 0.045, e.g. 0.45 after
 * ten seconds.
 */
using UnityEngine;

public class granica_move1 : MonoBehaviour
{
	private float scrollSpeed;
	private float offset;
	public Material OBJECT;

	private void Start()
	{
		scrollSpeed = 4.5f;
	}

	private void Update()
	{
		offset = Time.time * scrollSpeed/100;
		OBJECT.SetTextureOffset ("_MainTex", new Vector2(offset, 0));
	}
}
