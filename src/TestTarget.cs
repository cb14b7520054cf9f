using UnityEngine;

/// <summary>
/// TestTarget has no behavior of its own and only exists to be placed in the scene.
/// </summary>
public class TestTarget : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
