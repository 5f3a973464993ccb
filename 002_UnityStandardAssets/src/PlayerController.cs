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
        {
            Health -= value;
			// Any damage at all fails the level at once, whatever Health is left.
			a.LevelFailed();
			print ("levelfail due to health");
		}
    }
}
