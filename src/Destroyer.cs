/*
 * Destroys its object one second after it drops below the object named DestroyerPoint, checked
 * every frame.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour
{
    Transform destroyer;
    void Start()
    {
        destroyer = GameObject.Find("DestroyerPoint").GetComponent<Transform>();
    }
    void Update()
    {
        if (transform.position.y < destroyer.position.y)
        {
            Destroy(gameObject, 1.0f);
        }
    }
}
