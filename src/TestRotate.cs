/*
 * Start adds a sprite to this object through the SpriteManager found under SM_UI; Update logs a /
 * b and 100 minus that.
 */
using Extensions;
using UnityEngine;

public class TestRotate : MonoBehaviour
{
    double a = 10;
    double b = 15;
    // Use this for initialization
    void Start()
    {
        SpriteManager spriteManager = UIGoodies.FindSpriteManager("SM_UI");
        Sprite sp = spriteManager.AddSprite(gameObject, 2, 2, new Vector2(0, 0), new Vector2(0.25f, 0.25f), false);
        Debug.Log("PB - Sprite Created");
    }

    // Update is called once per frame
    void Update()
    {
        // With a = 10 and b = 15, c ≈ 0.667 and d ≈ 99.33 on every frame.
        float c = (float)a / (float)b;
        float d = 100 - c;
        Debug.Log("c=" + c +", d=" + d);
    }
}
