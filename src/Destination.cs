using UnityEngine;

public class Destination : MonoBehaviour {
	public GameObject level_Complete;

    // Use this for initialization
	void Start () {

	}

    // Update is called once per frame
    void Update () {
		
	}
	public void OnTriggerEnter(Collider other)
	{
        if (other.gameObject.tag == "complete") {

            // The complete screen appears 3 seconds after the "complete" object enters.
            Invoke("delay", 3f);
		}
	}

	void delay ()	
	{
		level_Complete.SetActive (true);
        
            // Setting timeScale to 0 pauses the game until something sets it back.
            Time.timeScale = 0;

	}
}
