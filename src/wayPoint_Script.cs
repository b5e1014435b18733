/*
 * Loops the object through its waypoints, lerping from each point to the next over duration
 * seconds while facing the travel direction; Start sets up the first leg and Update begins the
 * next leg when one finishes.
 */
using System;
using UnityEngine;

[Serializable]
public class wayPoint_Script : MonoBehaviour
{
    public Transform[] waypoints;

	public GameObject[] scaredDeerPos;

    public float duration = 1f;
    private Vector3 startPoint;
    private Vector3 endPoint;
    private float startTime;

    private int i = 0;
    private int targetwaypoint;

    public virtual void Start()
    {
        startPoint = transform.position;
        startTime = Time.time;

        // With no waypoints the component disables itself, so Update never runs.
        if (waypoints.Length <= 0)
        {
            Debug.Log("No waypoints found");
            enabled = false;
            return;
        }

        targetwaypoint = 0;
        endPoint = waypoints[targetwaypoint].position;
    }

    public virtual void Update()
    {
        // slow down

        foreach (AnimationState state in animation)
        {
            state.speed = 0.5F;
        }

        // Fraction of the current leg elapsed, e.g. duration 2 after 1 second gives 0.5; Lerp
        // clamps values above 1.
        float t = (Time.time - startTime) / duration;
        transform.position = Vector3.Lerp(startPoint, endPoint, t);

        Vector3 relativePos = endPoint - startPoint;
        Quaternion rotation = Quaternion.LookRotation(relativePos);
        transform.rotation = rotation;

        if (t < 1)
            return;

        startTime = Time.time;

        targetwaypoint++;
        // Wraps past the last waypoint, e.g. index 3 of 3 waypoints becomes 0.
        targetwaypoint %= waypoints.Length;

        startPoint = endPoint;
        endPoint = waypoints[targetwaypoint].position;
    }
}
