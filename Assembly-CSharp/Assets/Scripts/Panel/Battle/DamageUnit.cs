/*
 * A component holding an integer value; Finish destroys its GameObject.
 */
using UnityEngine;

public class DamageUnit : MonoBehaviour
{
    public int value;

    public void Awake()
    {
    }

    public void Update()
    {

    }

    public void Finish()
    {
        Destroy(gameObject);
    }
}
