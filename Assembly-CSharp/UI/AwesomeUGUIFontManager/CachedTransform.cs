/*
 * Component that looks up its own transform and game object on first access and returns the stored
 * reference after that.
 */
using UnityEngine;

public class CachedTransform : MonoBehaviour
{
    private Transform _cachedTransform;
    private GameObject _cachedGameObject;

    public Transform cachedTransform
    {
        get
        {
            // Unity's overloaded == treats a destroyed object as null, so a destroyed reference is
            // fetched again here.
            if (_cachedTransform == null)
                _cachedTransform = transform;
            return _cachedTransform;
        }
    }

    public GameObject cachedGameObject
    {
        get
        {
            if (_cachedGameObject == null)
                _cachedGameObject = gameObject;
            return _cachedGameObject;
        }
    }
}
