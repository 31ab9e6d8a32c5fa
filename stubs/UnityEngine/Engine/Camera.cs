// Stand-in for UnityEngine's Camera (the Unity engine is not available here): nothing is rendered; it maps screen points to the world from its transform, size and the Screen's size.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public bool orthographic { get; set; } = true;
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;

		// The first enabled camera tagged MainCamera, as in Unity.
		public static Camera main
		{
			get
			{
				foreach (Camera camera in FindObjectsOfType<Camera>())
				{
					if (camera.enabled && camera.gameObject.tag == "MainCamera")
						return camera;
				}
				return null;
			}
		}

		public Rect pixelRect
		{
			get { return new Rect(0f, 0f, Screen.width, Screen.height); }
		}

		// z is the distance in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Rect rect = pixelRect;
			float halfHeight = orthographic ? orthographicSize : position.z * (float)System.Math.Tan(fieldOfView * System.Math.PI / 360.0);
			float halfWidth = halfHeight * rect.width / rect.height;
			Vector3 local = new Vector3((position.x / rect.width * 2f - 1f) * halfWidth, (position.y / rect.height * 2f - 1f) * halfHeight, position.z);
			return transform.position + transform.rotation * local;
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			if (orthographic)
				return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), transform.rotation * Vector3.forward);
			Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, 1f));
			return new Ray(transform.position, (far - transform.position).normalized);
		}
	}
}
