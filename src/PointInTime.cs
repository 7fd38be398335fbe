/*
 * Holds one captured position and rotation as a plain pair of public values.
 */
using UnityEngine;

public class PointInTime
{

    public Vector3 position;
    public Quaternion rotation;

    public PointInTime(Vector3 _position, Quaternion _rotation)
    {
        position = _position;
        rotation = _rotation;
    }
}
