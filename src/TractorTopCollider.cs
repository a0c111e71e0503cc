/*
 * On this object's first 2D collision with the object named "Level" plus levelSelected plus
 * "_T1(Clone)", disables the chain_link hinge and sets the shared reducePower flag.
 */
using UnityEngine;

public class TractorTopCollider : MonoBehaviour
{
    public static bool reducePower=false;
    private bool collideOnce = true;

    void Start()
    {

    }

    void Update()
    {

    }

    void OnCollisionEnter2D(Collision2D obj)
    {
        if (obj.gameObject.name == "Level" + StaticVarriables.levelSelected + "_T1(Clone)" && collideOnce)
        {
            GameObject.Find("chain_link").GetComponent<HingeJoint2D>().enabled = false;

            reducePower = true;
            collideOnce = false;
        }
    }
}
