/*
 * Each frame shows the ball count and may end the game by freezing time: a win when the count
 * equals win and no ball-tagged objects remain, a loss when the count is zero and either no balls
 * remain or ten seconds have passed at zero.
 */
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;
public class UIDisplay : MonoBehaviour
{
    public Text scoreText ; 
    public Text endText;
    
    private int score;
    public int win;
    bool stamp = false;
    Stopwatch watch; 
    long elapsedT;
    void Start()
    {
        score = InventoryManager.instance.getCount();
        scoreText.text = "Balls: " + score.ToString(); 
    }

    // Update is called once per frame
    void Update()
    {
        score = InventoryManager.instance.getCount();
        scoreText.text = ("Balls: " + score.ToString());
        GameObject[] tot = GameObject.FindGameObjectsWithTag("ball");
        // Restarts the timer on reaching zero balls; stamp marks that it is running.
        if ((stamp == false) && (score == 0))
        {

            watch = System.Diagnostics.Stopwatch.StartNew();
            stamp = true;
        }

        if ((score != 0) && (stamp == true))
        {
            watch = System.Diagnostics.Stopwatch.StartNew();
            stamp = false;
        }

       
       if(score == 0)
        {
            
            // Stopping then starting again keeps the timer running while reading its elapsed
            // milliseconds.
            watch.Stop();
            elapsedT = watch.ElapsedMilliseconds;
            watch.Start();
        }
        if(score == win && tot.Length == 0) {
            endText.text = "YOU WIN!";
            Time.timeScale = 0.0f;
            return;
        }
        if(score == 0 && tot.Length ==0 || score == 0 && elapsedT >= 10000) {
            endText.text = "YOU LOSE, LOSER!"; Time.timeScale = 0.0f;
        }

     
        
    }
}
