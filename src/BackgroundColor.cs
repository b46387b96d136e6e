/*
 * Blends the sprite's colour from one randomly picked entry of Colors to another, then picks a new
 * target. ColorChnage advances the blend on a timer, and FixedUpdate applies it.
 */
using UnityEngine;

public class BackgroundColor : MonoBehaviour
{
    
    public Color[] Colors;
    SpriteRenderer background;
    public float ColorChangingTime;
    int Color1;
    int Color2;


    void Awake()
    {
        background = GetComponent<SpriteRenderer>();

        Color2 = Random.Range(0,Colors.Length);
        Color1 = Random.Range(0,Colors.Length);
       
    }
    void Start()
    {
        InvokeRepeating("ColorChnage",0f,0.1f);
    }

    void FixedUpdate()
    {
        background.color = Color.Lerp(Colors[Color1],Colors[Color2],ColorChangingTime);
    }
    
    public void ColorChnage()
    {
        // Starting from 0, a step of 0.009 every 0.1 s passes 1.0 after 112 steps, so each blend
        // takes roughly 11 seconds. Color.Lerp clamps the overshoot to 1.
        if (ColorChangingTime > 1.0f)
        {
            ColorChangingTime = 0f;
            Color1 = Color2;
            Color2 = Random.Range(0,Colors.Length);
        }
        else
        {
            ColorChangingTime += 0.009f;
        } 
    } 
}
