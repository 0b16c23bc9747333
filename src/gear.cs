/*
 * Rotates about z at 60 degrees per second times dir.
 */
using UnityEngine;

public class gear : MonoBehaviour 

{
    public int dir = 1;
    void Update()
    {
        transform.Rotate(new Vector3(0, 0, (60 * dir)) * Time.deltaTime);
    }

}
