/*
 * Draws a circle of radius 10 from 100 points into the assigned line renderer once at start.
 */
using UnityEngine;

public class LineRendererScript : MonoBehaviour
{
    public LineRenderer circleRenderer;
 
  
  
    // Start is called before the first frame update
    void Start()
    {
        DrawCircle(100, 10);
    }

    // Update is called once per frame
    void Update()
    {
    }
    void DrawCircle(int steps, float radius)
    {
        // Each step sets one vertex by index, so the point count must be set first.
        circleRenderer.positionCount = steps; 
        for (int currentStep = 0; currentStep < steps; currentStep++)
        {
            // Fraction of the way round; step 25 of 100 gives 0.25, a quarter turn, so the point
            // is (0, 10).
            float circumferenceProgress = (float)currentStep / steps;

            float currentRadian = circumferenceProgress * 2 * Mathf.PI;

            float xScaled = Mathf.Cos(currentRadian);
            float yScaled = Mathf.Sin(currentRadian);

            float x = xScaled * radius;
            float y = yScaled * radius;

            Vector2 currentPosition = new Vector2(x,y);

            circleRenderer.SetPosition(currentStep, currentPosition);
        }
    }
}
