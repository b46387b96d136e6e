/*
 * Controls the player ball. It always moves sideways and reverses direction on touching a
 * Flip-tagged object. It jumps on any key while grounded, collects coins and score points through
 * triggers, and ends the run when it falls below the DestroyerPoint object. Score is a static
 * field that Start resets and that PlateformGenerator reads, while coins and the high score are
 * kept in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour
{
    Rigidbody2D myRigidbody;
    public float speed;
    public float JumpSpeed;
    public GameObject collisionParticles;
    public GameObject CoinParticles;
    public GameObject PlusCoinParticle;
    public GameObject[] CharacterList;

    int Index;

    bool isMoveLeft;

    bool isGrounded;
    int coin;
    /// <summary>
    /// Static, so it is shared across instances and read directly by other scripts; Start sets it
    /// back to 0 whenever the scene loads.
    /// </summary>
    public static int score;

    int hightScore;

    // Start is called before the first frame update

    void Start()
    {
        coin = 0;
        score = 0;
        //adding defaults if player dosent have them
        Index = PlayerPrefs.GetInt("SelectedCharacter");
        // Replaces the 0 set above with the saved coin total, so coins add up across runs.
        coin = PlayerPrefs.GetInt("Money", 0);
        // Hides every character first, so only the selected one ends up visible.
        foreach (GameObject character in CharacterList)
        {
            character.SetActive(false);
        }

        if (CharacterList[Index])
        {
            CharacterList[Index].SetActive(true);  // find the selceted character and make it active
        }
        hightScore = PlayerPrefs.GetInt("HighScore", 0);
        myRigidbody = GetComponent<Rigidbody2D>();
    }

    private void FixedUpdate()
    {
        // Writes to PlayerPrefs only when the run beats the stored best. For example, a best of 12
        // and a score of 13 saves 13.
        if(hightScore < score)
        {
            hightScore = score;
            PlayerPrefs.SetInt("HighScore", hightScore);
        }
        // Once the player is deactivated, FixedUpdate stops running, so gameover is called only
        // once per fall.
        if (gameObject.transform.position.y < GameObject.Find("DestroyerPoint").GetComponent<Transform>().position.y)
        {
            gameObject.SetActive(false);
            UIManager.Instance.gameover(score);
        }


        // Any held key counts as a jump request. Clearing isGrounded at once means holding the key
        // gives one jump per landing.
        if (Input.anyKey)
        {
            if (isGrounded)
            {
                isGrounded = false;
                AudioManager.Instance.JumpSound.Play();   //play jump sound
                // Jump velocity is JumpSpeed times the fixed timestep. For example, 500 times 0.02
                // gives 10 units per second upward.
                myRigidbody.velocity = new Vector2(myRigidbody.velocity.x, JumpSpeed * Time.fixedDeltaTime);
            }
        }

        // Horizontal velocity is set again every physics step, while the vertical velocity is kept
        // from the rigidbody.
        if (isMoveLeft)
        {
            MoveLeft();
        }
        else
        {
            MoveRight();
        }



    }
    void MoveLeft()
    {
        // Inside FixedUpdate, Time.deltaTime equals the fixed timestep, so the speed is scaled the
        // same way as the jump.
        myRigidbody.velocity = new Vector2(-speed * Time.deltaTime, myRigidbody.velocity.y);
    }

    void MoveRight()
    {
        myRigidbody.velocity = new Vector2(speed * Time.deltaTime, myRigidbody.velocity.y);
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Landing on Ground-tagged objects allows the next jump.
        if(collision.gameObject.tag == "Ground")
        {
            isGrounded = true;
        }

        if(collision.gameObject.tag == "Flip")
        {

            AudioManager.Instance.FlipSound.Play();    // play flip sound
            Instantiate(collisionParticles,transform.position,Quaternion.identity);
            // Each Flip contact reverses the horizontal direction and plays a sound and particles.
            if (isMoveLeft)
            {
                isMoveLeft = false;

            }
            else
            {
                isMoveLeft = true;
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        
        // Each coin adds one, updates the UI and saves the new total right away, then the coin is
        // removed.
        if (collision.tag == "Coin")
        {
            coin++;

            AudioManager.Instance.CoinSound.Play();  //play coin sound
            UIManager.Instance.UpdateCoin(coin);
            PlayerPrefs.SetInt("Money", coin);
            Instantiate(CoinParticles,collision.gameObject.transform.position, Quaternion.identity);
            Instantiate(PlusCoinParticle, collision.gameObject.transform.position, Quaternion.identity);
            Destroy(collision.gameObject);
        }

        // Each Point trigger raises the shared score by one and is destroyed, so it counts only
        // once.
        if(collision.tag == "Point")
        {
            score++;
            UIManager.Instance.UpdateScore(score);

            Destroy(collision.gameObject);
            //by using tag point take all the points in the scene
            GameObject[] Points = GameObject.FindGameObjectsWithTag("Point");
            foreach (GameObject Point in Points)
            {
            }


        }
    }
}
