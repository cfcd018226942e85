/*
 * Counts down ten seconds of frame time, then logs GameOver on every later frame.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{

    private float timeLeft = 10f;

    void Update()
    {
        timeLeft -= Time.deltaTime;
        if (timeLeft < 0)
        {
            Debug.Log("GameOver");
        }
    }
}
