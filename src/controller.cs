/*
 * Pressing A or D spawns a ball at x -8.6 or 9.3 and takes one from the inventory, only while
 * balls remain.
 */
using UnityEngine;

public class controller : MonoBehaviour
{
    private float x;
    public GameObject ball;
    void Update()
    {
        InventoryManager manager = InventoryManager.instance;

        if (Input.GetKeyDown(KeyCode.A)){

            x = -8.6f;
        }else if (Input.GetKeyDown(KeyCode.D))
        {

            x = 9.3f;


        }
        else
        {
            // Other frames return early so no ball spawns.
            return;
        }

       
        if (manager.getCount() > 0)
        {
            Vector3 position = new Vector3(x,0,0);
            Instantiate(ball, position, ball.transform.rotation); 
            manager.launchBall();
        }



    }
     
}
