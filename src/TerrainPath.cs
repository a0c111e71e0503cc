using UnityEngine;

/// <summary>
/// Has no behaviour; the empty collision handler adds nothing.
/// </summary>
public class TerrainPath : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnCollisionEnter2D(Collision2D obj)
    {
    }

}
