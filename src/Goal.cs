using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Counts goals for player two; the text written is "Player2:".
/// </summary>
public class Goal : MonoBehaviour
{
    private bool hasCollided = false;
    private int score = 0;
    private GameObject ball;
    public Text scoreTable;

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Check if colliding with the object tagged as "Ball"
        if (collision.gameObject.CompareTag("Ball"))
        {
            hasCollided = true;
            ball = collision.gameObject;
        }

    }

    /// <summary>
    /// Collision only sets a flag; the reset and the score happen here, once per frame, however
    /// many contacts arrived.
    /// </summary>
    private void Update()
    {
        // If a collision occurred in the last frame, log a message
        if (hasCollided)
        {
            Debug.Log("Sprite collided with the collider.");
            if (ball != null && ball.CompareTag("Ball"))
            {
                // Same fixed point as the other goal; change both together.
                ball.transform.position = new Vector3(969f, 532.8149f, 0.0f);
                score = score + 1;
                scoreTable.text = "Player2: " + score.ToString();
            }
            // Clearing the flag here keeps one collision from scoring on every later frame.
            hasCollided = false; // Reset flag after logging the message
        }
    }
}
