/*
 * While the player is under 50 units away, the object turns to face the player and fires copies of
 * the bullet prefab from the bullet_shot transform, at most once every fireRate seconds.
 */
using UnityEngine;

public class Enemy_Shooting : MonoBehaviour
{

    public GameObject bullets;
    public Transform bullet_shot;
    bool hit_flag;
    Animation anim;
    public GameObject player;
    public float fireRate;
    private float nextFire = 0f;
	public Vector3 direction;
    RaycastHit hit;
    public Transform target;
	bool shootingFlag;
	float distance;

    // Use this for initialization
    void Start()
    {
        hit_flag = false;
		direction = transform.TransformDirection (Vector3.forward);

    }

    // Update is called once per frame
    void Update()
    {
		
        distance = Vector3.Distance(player.transform.position, transform.position);

     if (distance <50)
            {

                transform.LookAt(player.transform);

               

                 if (Time.time > nextFire)
                     {
                         // nextFire is the earliest Time.time for the next shot; with fireRate
                         // 0.5, a shot at time 10 allows the next one after 10.5.
                         nextFire = Time.time + fireRate;
                           GameObject bullet =  Instantiate(bullets, bullet_shot.position, bullet_shot.rotation) as GameObject;
					bullet.SetActive(true); // activate in inspector ..

                         // Turning isKinematic off lets the physics engine move the spawned copy.
                         bullet.GetComponent<Rigidbody>().isKinematic = false;

                    }

            }
       else
        {
        }
    }

}
