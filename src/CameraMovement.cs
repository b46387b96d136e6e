/*
 * Moves the camera smoothly toward the object named Ball plus Offset, with x pinned to 0. It moves
 * only while the ball is higher than the camera, so the view climbs and never follows it down.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
    Transform Player;
    public Vector3 Offset;
  
    public float smoothTime;

    Vector3 velocity;

    void Start()
    {
        Player = GameObject.Find("Ball").GetComponent<Transform>();
    }

    void FixedUpdate()
    {
        if (Player.position.y > transform.position.y)
        {
            Vector3 targetposition = Player.position + Offset;
            targetposition.x = 0;
            transform.position = Vector3.SmoothDamp(transform.position, targetposition, ref velocity, smoothTime);
        }
    }

}
