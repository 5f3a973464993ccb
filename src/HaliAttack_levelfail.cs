/*
 * On trigger contact, a collider tagged "env" shows the fire effects if they are assigned, and one
 * tagged "bomb" calls the ad manager, shows the level-failed panel, hides the bar, and stops time
 * and sound.
 */
using UnityEngine;
using UnityEngine.UI;
public class HaliAttack_levelfail : MonoBehaviour {
	public GameObject fireEffects;
	public GameObject Level_Failed;
	public GameObject bar;

	// Use this for initialization
	void start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter (Collider other)
	{


		if (other.gameObject.tag == "env") 
		{
			if (fireEffects ) 
			{
				fireEffects.SetActive(true);
			}
		}

		if (other.tag == "bomb") 
		{
			AdsManager.showUnityAdmobHeyzapp() ;
			Level_Failed.SetActive (true);
			bar.SetActive (false);
			print("a");
            // With the time scale at 0, physics and time-scaled motion halt.
            Time.timeScale = 0;
            AudioListener.volume = 0;


        }
	}
}
