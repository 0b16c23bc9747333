/*
 * Launches the ball upward once at start with impulse y plus a random 0 to 3, so the default gives
 * 1 to 4.
 */
using UnityEngine;

public class ballbehavior : MonoBehaviour
{
    public Vector2 impulseMagnitude = new Vector2(0.0f, 1.0f);
    // Start is called before the first frame update
    void Start()
    {
        float randomNum = (float)new System.Random().NextDouble()*3.0f; 
        impulseMagnitude = new Vector2(0, (impulseMagnitude.y + randomNum));

        GetComponent<Rigidbody2D>().AddForce(impulseMagnitude, ForceMode2D.Impulse);
    }
}
