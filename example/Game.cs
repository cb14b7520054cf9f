/*
 * Builds a scene with a player ship and two targets, all on the static GameObject.scene list, then
 * runs one frame per line read from standard input. Each line is a space-separated list of KeyCode
 * names held in that frame. A frame calls Start once per new object and then Update on its
 * scripts, moves objects that have a Rigidbody2D, and sends OnTriggerEnter2D for every overlapping
 * pair. It then advances the clock, removes destroyed objects and prints each remaining tag and
 * position. The bullet is never put on the scene; it only serves as the template set into the
 * ship's private field.
 */
using System.Reflection;
using UnityEngine;

public static class Game
{
    const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

    /// <summary>
    /// Objects are not added to the scene here, and because GetComponent returns the first match,
    /// the Transform must stay first.
    /// </summary>
    static GameObject Place(string tag, int layer, float x, float y, params Component[] scripts) =>
        new([new Transform { position = new(x, y) }, new Collider2D(), .. scripts]) { tag = tag, layer = layer };

    static void Send(GameObject obj, string message, params object[] args)
    {
        foreach (var script in obj.components.OfType<MonoBehaviour>())
        {
            // Only non-public instance methods are found, and a script without the named method is
            // skipped by the null check.
            script.GetType().GetMethod(message, Private)?.Invoke(script, args);
        }
    }

    static void Main()
    {
        var ship = new PlayerShipController { moveSpeed = 5 };
        var player = Place("Player", 0, 0, -4, ship);
        GameObject.scene.AddRange([player, Place("Enemy", 8, 0, 3, new TestTarget()), Place("Rock", 8, 4, 3, new TestTarget())]);
        // The mask 1 << 8 = 256 sets the bit for layer 8, the layer given to the enemy and the
        // rock.
        var bullet = Place("Bullet", 0, 0, 0, new Rigidbody2D(), new BulletBehavior { destroysBullet = new() { value = 1 << 8 } });
        typeof(PlayerShipController).GetField("bullet", Private).SetValue(ship, bullet);
        typeof(PlayerShipController).GetField("bulletSpawnPoint", Private).SetValue(ship, player.transform);

        var started = new HashSet<GameObject>();
        while (Console.ReadLine() is string line)
        {
            // Saving the previous set first lets GetKeyDown report Space only on the first of two
            // consecutive lines that hold it.
            Input.last = Input.held;
            Input.held = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>).ToHashSet();
            // Objects instantiated during this frame's Updates are not in this copy, so they start
            // and move from the next frame.
            var objects = GameObject.scene.ToList();
            foreach (var obj in objects)
            {
                if (started.Add(obj))
                {
                    Send(obj, "Start");
                }
                Send(obj, "Update");
            }
            foreach (var obj in objects)
            {
                if (obj.GetComponent<Rigidbody2D>() is Rigidbody2D rb)
                {
                    obj.transform.Translate(rb.velocity * Time.deltaTime);
                }
                var a = obj.transform.position;
                foreach (var other in objects)
                {
                    var b = other.transform.position;
                    // Overlap means less than one unit apart on both axes, and each overlapping
                    // pair is reported once to each side.
                    if (other != obj && Math.Abs(a.x - b.x) < 1 && Math.Abs(a.y - b.y) < 1)
                    {
                        Send(obj, "OnTriggerEnter2D", other.GetComponent<Collider2D>());
                    }
                }
            }
            Time.time += Time.deltaTime;
            // Destroy with no delay sets destroyAt to the time before this step, so the object is
            // removed in the same frame.
            GameObject.scene.RemoveAll(obj => obj.destroyAt <= Time.time);
            Console.WriteLine(string.Join(" ", GameObject.scene.Select(obj => obj.tag + obj.transform.position)));
        }
    }
}
