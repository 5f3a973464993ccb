/*
 * Launches the Rigidbody forward at speed on start and destroys the object 3 seconds later.
 */
using UnityEngine;

public class Bullet_Move : MonoBehaviour {
    private Rigidbody rb;
    public float speed;
    // Use this for initialization
    void Start () {
      rb = GetComponent<Rigidbody>();
      rb.velocity = transform.forward * speed; 
      Destroy(gameObject, 3);
    }
   }
