using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Counts goals for player one: the text written is "Player1:", so this goal sits where the ball
/// scores for player one.
/// </summary>
public class Goal_for_Player2 : MonoBehaviour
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

    private void Update()
    {
        // If a collision occurred in the last frame, reset the ball and update the score
        if (hasCollided)
        {
            // The ball may be destroyed between the collision and this frame, so the reference is
            // checked again.
            if (ball != null && ball.CompareTag("Ball"))
            {
                // Ball returns to this fixed point; it must match the centre of the scene.
                ball.transform.position = new Vector3(969f, 532.8149f, 0.0f);
                score = score + 1;
                scoreTable.text = "Player1: " + score.ToString();
            }
            hasCollided = false; // Reset flag after handling the collision
        }
    }
}
