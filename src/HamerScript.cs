/*
 * Spins the object about z at speed times 120 degrees per second.
 */
using UnityEngine;
public  class HamerScript : MonoBehaviour
{
    public int speed = 1;
    void Update()
    {

            transform.Rotate(new Vector3(0, 0, 120) * Time.deltaTime * speed);
  

    }

}
