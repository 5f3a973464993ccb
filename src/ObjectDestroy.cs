using UnityEngine;

public class ObjectDestroy : MonoBehaviour
{
    public GameObject enem;
    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider pla)
    {
        // Removes this object itself when something tagged "arrowDes" touches it.
        if (pla.gameObject.tag == "arrowDes")
        {
            Destroy(gameObject);
        }
    }

    void Update()
    {

    }

}
