/*
 * Destroys its own game object as soon as a collider tagged "arrowDes" enters its trigger.
 */
using UnityEngine;

public class ObjectDestroy : MonoBehaviour
{
    public GameObject enem;
    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "arrowDes")
        {
            Destroy(gameObject);
        }
    }

    void Update()
    {

    }

}
