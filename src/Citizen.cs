using UnityEngine;

public class Citizen : MonoBehaviour
{

    public double time = 1;
    public float speed;
    public Animator anim;
    public Rigidbody2D rb;

    public bool isDead;

    public Lives l;

    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody2D>();
        anim = gameObject.GetComponent<Animator>();
    }

    void Update()
    {
        anim.SetBool("Dead", isDead);
    }
    [System.Obsolete]
    public void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("Kill"))
        {
            isDead = true;
            Lives.CurrentLives = Lives.CurrentLives - 1;
            // Subtracts total real seconds since startup from a starting 1, so a hit at 0.4 s
            // leaves 0.6 and no reload; a later hit at 2 s drops it below 0 and reloads.
            time -= Time.realtimeSinceStartup;
            if (time <= 0) { Application.LoadLevel(Application.loadedLevel); }
        }
        if (other.gameObject.CompareTag("Trampoline"))
        {
            rb.AddForce(transform.up + transform.right * speed);
        }
    }
    /// <summary>
    /// Any trigger contact, not only a goal zone, removes this citizen and scores.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        // Destroy takes effect at the end of the frame, so the point below is still added.
        Destroy(gameObject);
        Score.points++;
    }
}
