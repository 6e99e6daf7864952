/*
 * Turns this object about its own up axis while the mouse drags horizontally.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour
{
    public float rotSpeed = 2.0F;

    void OnMouseDrag()
    {
        float rotX = Input.GetAxis("Mouse X") * rotSpeed * Mathf.Deg2Rad;
        transform.Rotate(Vector3.up, -rotX);

    }

   
}
