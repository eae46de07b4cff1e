/*
 * Runs a citizen: a hit from a Player- or Kill-tagged object kills it once and takes one from
 * Lives.CurrentLives, then the scene reloads after time seconds; entering any trigger removes it
 * and adds a point.
 */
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

    [System.Obsolete]
    void Update()
    {
        anim.SetBool("Dead", isDead);
        if (isDead)
        {
            time -= Time.deltaTime;
            // Reloading the scene makes Lives.Awake copy the lowered CurrentLives into the
            // displayed count.
            if (time <= 0) { Application.LoadLevel(Application.loadedLevel); }
        }
    }
    public void OnCollisionEnter2D(Collision2D other)
    {
        if (!isDead && (other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("Kill")))
        {
            isDead = true;
            Lives.CurrentLives = Lives.CurrentLives - 1;
        }
        if (other.gameObject.CompareTag("Trampoline"))
        {
            rb.AddForce(transform.up + transform.right * speed);
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        Destroy(gameObject);
        Score.points++;
    }
}
