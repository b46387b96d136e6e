/*
 * Stacks platforms upward. Each frame it picks a random prefab index, with the range chosen by the
 * shared score. When the pick differs from the previous pick and the generator sits below
 * GenPoint, it moves up by that prefab's collider height and spawns the prefab there.
 */
using UnityEngine;


public class PlateformGenerator : MonoBehaviour
{
    public Transform GenPoint;
    public GameObject[] plateform;
    int PlateformSelector;
    
    int OldPlateformSelector;

    
    void Update()
    {
        if(PlayerMovement.score < 100)
        {
            // The integer Random.Range excludes its upper bound. Scores under 100 use indices 0 to
            // 2, scores from 100 to 150 use index 3 up to the last one, and higher scores use any
            // index.
            PlateformSelector = Random.Range(0, 3);
        }
        else if(PlayerMovement.score >=100 && PlayerMovement.score <=150)
        {
            PlateformSelector = Random.Range(3, plateform.Length);

        }
        else
        {
            PlateformSelector = Random.Range(0, plateform.Length);

        }
        // A pick equal to the previous pick does nothing this frame.
        if (OldPlateformSelector != PlateformSelector)
        {
            OldPlateformSelector = PlateformSelector;

            if (transform.position.y < GenPoint.position.y)
            {
                // Moves up by the chosen prefab's collider height before spawning. For example, at
                // y 10 with a height of 2, the new platform is placed at y 12.
                transform.position = new Vector3(transform.position.x, transform.position.y + plateform[PlateformSelector].GetComponent<BoxCollider2D>().size.y, transform.position.z);
                Instantiate(plateform[PlateformSelector], transform.position, Quaternion.identity);
                
            }
        }
    }
}
