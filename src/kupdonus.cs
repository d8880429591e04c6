/*
 * Spins the attached GameObject each frame by x, y, z degrees about world axes.
 */
using System;
using UnityEngine;

[Serializable]
public partial class kupdonus : MonoBehaviour
{
    public float x;
    public float y;
    public float z;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Not scaled by Time.deltaTime, so spin speed follows the frame rate.
        transform.Rotate(x, y, z, Space.World);
    }

    public virtual void Main()
    {
    }
}
