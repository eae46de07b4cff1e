/*
 * Moves the player sideways from the Horizontal axis, mirrors it to face the input, and sets both
 * death flags the Animator reads once it touches a Citizen-tagged object.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    public Transform Guy1, Guy2;
    public float speed;
    public Rigidbody2D rb;
    public Animator anim;
    public Citizen cit;
    public bool Death1;
    public bool Death2;

    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody2D>();
        anim = gameObject.GetComponent<Animator>();
    }

    void Update()
    {
        anim.SetBool("Death", Death1);
        anim.SetBool("Death2", Death2);
        anim.SetFloat("Speed", Mathf.Abs(Input.GetAxis("Horizontal")));

        float horizontalValue = Input.GetAxis("Horizontal");
        // Only x comes from input; keeping rb.velocity.y leaves vertical motion to physics.
        rb.velocity = new Vector2(horizontalValue * speed, rb.velocity.y);

        // Input within ±0.01 keeps the last facing; rightward input mirrors x to -1.
        if (horizontalValue > .01f)
        {
            transform.localScale = new Vector3(-1, 1, 1);
        }
        if (horizontalValue < -.01f)
        {
            transform.localScale = Vector3.one;
        }
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.CompareTag("Citizen"))
        {
            Death1 = true;
        }
        if (other.gameObject.CompareTag("Citizen"))
        {
            Death2 = true;
        }
    }
}
