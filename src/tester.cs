/*
 * Drives a slider from goal every frame, with its maximum fixed from maxGoal at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class tester : MonoBehaviour{

    public Slider slider;
    public int goal;
    public int maxGoal;

    void Start()
    {
        slider.maxValue = maxGoal;
    }
    void Update()
    {
        slider.value = goal;
    }
}
