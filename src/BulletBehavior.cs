/*
 * Moves a projectile straight up from its spawn point and removes it after a set time, or sooner
 * when it enters a trigger on a masked layer.
 */
using UnityEngine;

public class BulletBehavior : MonoBehaviour
{
    public LayerMask destroysBullet;

    public float bulletSpeed = 15;
    public float destroyTime = 3;

    private Rigidbody2D rb;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();

        rb.velocity = Vector2.up * bulletSpeed;

        Destroy(gameObject, destroyTime);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Shifting 1 by the layer index selects that layer's bit in the mask, so an object on
        // layer 8 is tested against bit 256.
        if((destroysBullet.value & (1 << collision.gameObject.layer)) > 0)
        {
            if(collision.tag == "Enemy")
            {
                Destroy(collision.gameObject);
            }

            Destroy(gameObject);
        }
    }
}
