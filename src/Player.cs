using UnityEngine;

/// <summary>
/// The player, tagged "Target". It moves along x with the Horizontal axis, and its first move
/// starts the run.
/// </summary>
public class Player : MonoBehaviour
{
    /// <summary>
    /// True on a frame the player moved. GameFunction's thunder strike counts the time it stays
    /// false.
    /// </summary>
    public static bool isPlayerMoving;
    public float speed = 5f;

    // Update is called once per frame
    void Update()
    {
        float move = Input.GetAxis("Horizontal") * speed * Time.deltaTime;
        isPlayerMoving = move != 0;
        if (isPlayerMoving)
        {
            transform.Translate(Vector3.right * move);
            // Nothing else sets this, so the timer waits for the first move.
            GameFunction.isGameStarted = true;
        }
    }
}
