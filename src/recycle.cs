/*
 * Destroys each ball that hits it, adds score to the inventory, and for positive scores shows a
 * +score label one unit above the ball.
 */
using UnityEngine;
using TMPro; 
public class recycle : MonoBehaviour
{
    public InventoryManager manager; 
    public int score;
    public GameObject text; 
    void Start()
    {
        manager = InventoryManager.instance; 
    }

    private void OnCollisionEnter2D(Collision2D other) {
        if(other.gameObject.tag == "ball") {
            Destroy(other.gameObject);
            manager.addBalls(score); 
            if(score > 0) {
                Vector3 position = new Vector3(other.transform.position.x, other.transform.position.y+1, 0);
                GameObject point = Instantiate(text, position, Quaternion.identity);
           
                // The label prefab must have the TextMeshPro on its first child.
                TMP_Text pointText = point.transform.GetChild(0).GetComponent<TextMeshPro>();

                pointText.SetText("+"+score.ToString(), true);
            }

        }

    }
}
