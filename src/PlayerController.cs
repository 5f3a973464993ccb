using UnityEngine;

public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Static, so every PlayerController shares one value, and it persists across scene loads.
    /// </summary>
    public static int Health;
	public Levels_Manager a;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Health <=0)
        {
			
        }
    }

    public void applyDamage(int value)
    {
        Health -= value;
        if (Health <= 0)
        {
			// The level fails once Health is 0 or below.
			a.LevelFailed();
			print ("levelfail due to health");
		}
    }
}
