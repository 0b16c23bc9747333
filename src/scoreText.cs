using UnityEngine;

public class scoreText : MonoBehaviour
{
    public float MAX_TIME = 1.0f;
    private float timer; 
    // Start is called before the first frame update
    void Start()
    {
        timer = MAX_TIME;
        
    }

    // Update is called once per frame
    void Update()
    {
        // Counts down MAX_TIME seconds, then destroys the popup.
        if(timer > 0) {
            timer -= Time.deltaTime; 
        }
        else Destroy(gameObject);
    }
}
