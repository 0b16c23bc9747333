/*
 * Keeps the shared ball count behind a static instance set in Awake, so callers need it after
 * Awake.
 */
using UnityEngine; 
using TMPro;
public class InventoryManager : MonoBehaviour
{
    public static InventoryManager instance;
    public int count;

    void Awake() {
        instance = this;

    }

    public void launchBall() {
        // Launching at zero leaves the count unchanged.
        if (count > 0) {
            count -= 1;
        }
    }

    public void addBalls(int i) {
        count += i;
    }
    public int getCount() {
        return count;
    }
}
