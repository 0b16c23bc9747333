/*
 * Pushes each ball that hits it sideways with an impulse of 2 per unit of dir; the sign picks the
 * direction.
 */
using UnityEngine;

public class beltBehavior : MonoBehaviour
{
    public int dir;
    private void OnCollisionEnter2D(Collision2D other) {

        if(other.gameObject.tag == "ball") {
            Vector2 dir_vec = new Vector2(2.0f*dir, 0.0f);
            other.gameObject.GetComponent<Rigidbody2D>().AddForce(dir_vec, ForceMode2D.Impulse);
        }
        
    }
}
