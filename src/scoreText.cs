using UnityEngine;

public class scoreText : MonoBehaviour
{
    public float MAX_TIME = 1.0f;
    private float timmer; 
    // Start is called before the first frame update
    void Start()
    {
        timmer = MAX_TIME;
        
    }

    // Update is called once per frame
    void Update()
    {
        // Counts down MAX_TIME seconds, then destroys the popup.
        if(timmer > 0) {
            timmer -= Time.deltaTime; 
        }
        else Destroy(gameObject);
    }
}
