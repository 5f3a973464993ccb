/*
 * Destroys one of six assigned objects when a collider with the matching tag, "target1" through
 * "target6", enters this object's trigger.
 */
using UnityEngine;

public class RCCArrowMover : MonoBehaviour
{
    public GameObject target1;
    public GameObject target2;
    public GameObject target3;
    public GameObject target4;
	public GameObject target5;
	public GameObject target6;

	// Use this for initialization
	void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnTriggerEnter(Collider other)
    {
        // The tags are tested in separate if statements, but a collider has only one tag, so at
        // most one target is destroyed per contact.
        if (other.gameObject.tag == "target1")
        {

            Destroy(target1);
        }

        if (other.gameObject.tag == "target2")
        {

            Destroy(target2);
        }if (other.gameObject.tag == "target3")
        {

            Destroy(target3);
        }if (other.gameObject.tag == "target4")
        {

            Destroy(target4);
        }
		if (other.gameObject.tag == "target5")
		{

			Destroy(target5);
		}
		if (other.gameObject.tag == "target6")
		{

			Destroy(target6);
		}
	}
}
