/*
 * Scales the object every frame, scaled to frame time: at 10 fps each frame adds
 * scalePerFrameAt10FPS, and at 20 fps half of it.
 */
using UnityEngine;

public class BossAttackRouteAttacker : MonoBehaviour
{
	public Vector3 scalePerFrameAt10FPS;

	void Update()
	{
		transform.localScale += scalePerFrameAt10FPS * (Time.deltaTime * 10f);
	}
}
