/*
 * Moves the player ship with the arrow keys inside a fixed box and spawns a bullet at a spawn
 * point each time Space is pressed. Each bound is checked before the step is taken, so the ship
 * can pass a limit by at most one frame's movement.
 */
using UnityEngine;

public class PlayerShipController : MonoBehaviour
{
    public float moveSpeed;
    public bool isAlive;
    [SerializeField] private GameObject bullet;
    [SerializeField] private Transform bulletSpawnPoint;
    private GameObject bulletInst;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.RightArrow))
        {
            if (transform.position.x < 10)
            {
                transform.Translate(Vector2.right * moveSpeed * Time.deltaTime);
            }
        }
        if(Input.GetKey(KeyCode.LeftArrow))
        {
            if (transform.position.x > -10)
            {
                transform.Translate(Vector2.left * moveSpeed * Time.deltaTime);
            }
        }
        if(Input.GetKey(KeyCode.UpArrow))
        {
            if (transform.position.y < 4.3f)
            {
                transform.Translate(Vector2.up * moveSpeed * Time.deltaTime);
            }
        }
        if(Input.GetKey(KeyCode.DownArrow))
        {
            if (transform.position.y > -4.3f)
            {
                transform.Translate(Vector2.down * moveSpeed * Time.deltaTime);
            }
        }
        if(Input.GetKeyDown(KeyCode.Space))
        {
            // The bullet takes the ship's rotation, but its own script sets its velocity straight
            // up in world space.
            bulletInst = Instantiate(bullet, bulletSpawnPoint.position, transform.rotation);
        }
    }
}
