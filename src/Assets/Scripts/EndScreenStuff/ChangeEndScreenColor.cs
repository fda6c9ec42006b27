/*
 * Pulses the end screen background and buttons between dark red and white.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeEndScreenColor : MonoBehaviour
{
    public Image background;
    public Image startAgainButton;
    public Image quitGameButton;

    private Color backgroundColor;
    private Color buttonColor;
    private float r = .5f;
    private float gb;
    private int changeDirection = 1;
    public float speed;



    // Update is called once per frame
    void Update()
    {
        gb += changeDirection * Time.deltaTime * speed;
        // Red changes at half the rate of green and blue, so while gb goes from 0 to 1, r goes
        // from 0.5 to 1; the direction flips once gb reaches either end.
        r += .5f * changeDirection * Time.deltaTime * speed;
        backgroundColor = new Color(r, gb, gb, 1);
        buttonColor = new Color(r, gb, gb, 1);
        background.color = backgroundColor;
        startAgainButton.color = buttonColor;
        quitGameButton.color = buttonColor;
        if(gb >= 1 || gb <= 0)
        {
            changeDirection = -changeDirection;
        }
    }
}
