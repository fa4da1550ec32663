/*
 * Tracks a jumping body's ground state, score and life, and reports each change through delegate
 * fields, each called only when set. AddForce pushes the Rigidbody2D and marks the leap, a
 * collision marks the landing and scores a new plane, and OnDie ends the game once.
 */
using UnityEngine;

/// <summary>
/// The player's monkey: it jumps from plane to plane and scores on each new plane it lands on.
/// </summary>
public class Monkey : MonoBehaviour
{
    public delegate void PlaneFunc(GameObject plane);
    public delegate void GameOverFunc(int score);
    public delegate void ScoreFunc(int score);

    public bool isGround;
    public bool isGame = true;
    public int score;
    public PlaneFunc planeEvent;
    public GameOverFunc gameOverEvent;
    public ScoreFunc scoreEvent;
    public ScoreFunc airEvent;
    public ScoreFunc groundEvent;
    // The plane it last landed on.
    private GameObject plane;

    public void AddForce(float fx, float fy)
    {
        GetComponent<Rigidbody2D>().AddForce(new Vector2(fx, fy));
        // The force is applied even in mid-air, but only a jump from the ground clears isGround
        // and fires airEvent, so two calls in a row fire it once.
        if (!isGround)
        {
            return;
        }
        isGround = false;
        if (airEvent != null)
        {
            airEvent(score);
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        isGround = true;
        if (groundEvent != null)
        {
            groundEvent(score);
        }
        // groundEvent fires on every landing, but only a plane other than the last one scores:
        // planes A, B, B give a score of 2.
        if (collision.gameObject == plane)
        {
            return;
        }
        plane = collision.gameObject;
        score++;
        if (scoreEvent != null)
        {
            scoreEvent(score);
        }
        if (planeEvent != null)
        {
            planeEvent(plane);
        }
    }

    public void OnDie()
    {
        if (!isGame)
        {
            return;
        }
        isGame = false;
        DieEffect();
        if (gameOverEvent != null)
        {
            gameOverEvent(score);
        }
    }

    public void DieEffect()
    {
        GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        Vector3 scale = transform.localScale;
        transform.localScale = new Vector3(scale.x, -scale.y, scale.z);
    }
}
