/*
 * Runs a weapon shop screen that spends a saved score to unlock weapons. Start copies the
 * PlayerPrefs key "scoree" into a cached counter, and Update shows the stored value every frame.
 * Each call to weponClick shows the details panel of the named weapon and hides the other six. If
 * the cached counter covers that weapon's cost and the weapon's PlayerPrefs flag is still 0, it
 * sets the flag to 1, hides the lock overlay and subtracts the cost from both the stored and the
 * cached score. GotoTheSelectionLevel leaves by loading another scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class weapnsSelections : MonoBehaviour {

    /// <summary>
    /// Label for the stored score, rewritten in Start and again every frame in Update.
    /// </summary>
    public Text weaponScore;

    /// <summary>
    /// Snapshot of the stored score taken once in Start. Purchase checks test against it, and each
    /// purchase lowers it by the same cost as the stored value.
    /// </summary>
    int weaponUnlockScore;
    
    public bool AK47;
    public bool MP5;
    public bool M4;
    /// <summary>
    /// Set only inside an unlock branch of weponClick and cleared in that same branch once the cost
    /// is charged, so it carries the just-unlocked result from the check to the deduction.
    /// </summary>
    public bool yes;
    public bool Shortgun;
    public bool Kinfe;
    public bool Grenade;
    public bool s9MM;

    /// <summary>
    /// Lock overlays, hidden when the matching weapon is bought in weponClick. Nothing in this
    /// class shows them again, and s9MM has no overlay.
    /// </summary>
    public GameObject AK47locked;
    public GameObject M5locked;
    public GameObject M4locked;
    public GameObject garnadelocked;
    public GameObject knifelocked;
    public GameObject shortgunlocked;


    /// <summary>
    /// Detail panels. For a recognised weapon name, weponClick activates exactly one of these and
    /// deactivates the rest.
    /// </summary>
    public GameObject AK47Details;
    public GameObject MP5Details;
    public GameObject M4Details;
    public GameObject ShortgunDetails;
    public GameObject KinfeDetails;
    public GameObject GrenadeDetails;
    public GameObject s9MMdetails;

	// Use this for initialization
    void Start()
    {
        yes = false;
        AK47 = false;
        // timeScale persists across scene loads, so setting it to 1 makes time-based code here run
        // at normal speed whatever value an earlier scene left.
        Time.timeScale = 1;
        weaponScore.text = PlayerPrefs.GetInt("scoree").ToString();
        // Purchase checks compare against this snapshot instead of rereading PlayerPrefs.
        weaponUnlockScore = PlayerPrefs.GetInt("scoree");
	}
	
	// Update is called once per frame
	void Update () {

        // Rereading PlayerPrefs each frame lets the label show deductions made in weponClick
        // without a separate refresh.
        weaponScore.text = PlayerPrefs.GetInt("scoree").ToString();
	
	}

    /// <summary>
    /// Matching is exact and case-sensitive, so a caller must pass "Ak47", not "AK47". Any other
    /// string changes nothing. Costs are Kinfe 50, Grenade 75, Ak47 100, MP5 150, M4 250 and
    /// Shortgun 350.
    /// </summary>
    public void weponClick(string weapon)
    {
        // s9MM has no unlock check, so selecting it only switches the visible panel.
        if (weapon == "s9MM")
        {
            s9MMdetails.SetActive(true);
            AK47Details.SetActive(false);
            MP5Details.SetActive(false);
            GrenadeDetails.SetActive(false);
            M4Details.SetActive(false);
            KinfeDetails.SetActive(false);
            ShortgunDetails.SetActive(false);
        }
        if (weapon == "Ak47")
        {
            s9MMdetails.SetActive(false);
            AK47Details.SetActive(true);
            MP5Details.SetActive(false);
            GrenadeDetails.SetActive(false);
            M4Details.SetActive(false);
            KinfeDetails.SetActive(false);
            ShortgunDetails.SetActive(false);
            // Example: with a cached score of 120 and key "Ak47" at 0, the weapon unlocks and both
            // scores drop to 20. A later click sees the key at 1 and charges nothing.
            if (weaponUnlockScore >= 100 && PlayerPrefs.GetInt("Ak47") == 0)
            {
                PlayerPrefs.SetInt("Ak47", 1);
                AK47locked.SetActive(false);
                yes = true;
            }
            else
            {

            }
            if (yes)
            {
                // This deducts from the current stored value rather than from the cached one, so
                // each is lowered by 100 from its own value.
                PlayerPrefs.SetInt("scoree", PlayerPrefs.GetInt("scoree") - 100);
                weaponUnlockScore = weaponUnlockScore - 100;
                yes = false;
            }
        }
        if (weapon == "MP5")
        {
            s9MMdetails.SetActive(false);
            AK47Details.SetActive(false);
            MP5Details.SetActive(true);
            GrenadeDetails.SetActive(false);
            M4Details.SetActive(false);
            KinfeDetails.SetActive(false);
            ShortgunDetails.SetActive(false);
            // Continuing the example, 20 < 150, so MP5 stays locked and only its panel is shown.
            if (weaponUnlockScore >= 150 && PlayerPrefs.GetInt("MP5") == 0)
            {
                PlayerPrefs.SetInt("MP5", 1);
                yes = true;
                M5locked.SetActive(false);
            }
            else
            {

            }
            if (yes)
            {
                PlayerPrefs.SetInt("scoree", PlayerPrefs.GetInt("scoree") - 150);
                weaponUnlockScore = weaponUnlockScore - 150;
                yes = false;
            }
        }
        if (weapon == "M4")
        {
            AK47Details.SetActive(false);
            s9MMdetails.SetActive(false);
            MP5Details.SetActive(false);
            GrenadeDetails.SetActive(false);
            M4Details.SetActive(true);
            KinfeDetails.SetActive(false);
            ShortgunDetails.SetActive(false);
            // The test uses >=, so a score of exactly 250 buys M4 and leaves 0.
            if (weaponUnlockScore >= 250 && PlayerPrefs.GetInt("M4") == 0)
            {
                PlayerPrefs.SetInt("M4", 1);
                M4locked.SetActive(false);
                yes = true;
            }
            else
            {

            }
            if (yes)
            {
                PlayerPrefs.SetInt("scoree", PlayerPrefs.GetInt("scoree") - 250);
                weaponUnlockScore = weaponUnlockScore - 250;
                yes = false;
            }
        }
        if (weapon == "Shortgun")
        {
            AK47Details.SetActive(false);
            s9MMdetails.SetActive(false);
            MP5Details.SetActive(false);
            GrenadeDetails.SetActive(false);
            M4Details.SetActive(false);
            KinfeDetails.SetActive(false);
            ShortgunDetails.SetActive(true);
            if (weaponUnlockScore >= 350 && PlayerPrefs.GetInt("Shortgun") == 0)
            {
                PlayerPrefs.SetInt("Shortgun", 1);
                shortgunlocked.SetActive(false);
                yes = true;
            }
            else
            {

            }
            if (yes)
            {
                PlayerPrefs.SetInt("scoree", PlayerPrefs.GetInt("scoree") - 350);
                weaponUnlockScore = weaponUnlockScore - 350;
                yes = false;
            }
        }
        if (weapon == "Kinfe")
        {
            AK47Details.SetActive(false);
            MP5Details.SetActive(false);
            GrenadeDetails.SetActive(false);
            M4Details.SetActive(false);
            KinfeDetails.SetActive(true);
            s9MMdetails.SetActive(false);
            ShortgunDetails.SetActive(false);
            // Kinfe is the cheapest unlock at 50.
            if (weaponUnlockScore >= 50 && PlayerPrefs.GetInt("Kinfe") == 0)
            {
                PlayerPrefs.SetInt("Kinfe", 1);
                knifelocked.SetActive(false);
                yes = true;
            }
            else
            {

            }
            if (yes)
            {
                PlayerPrefs.SetInt("scoree", PlayerPrefs.GetInt("scoree") - 50);
                weaponUnlockScore = weaponUnlockScore - 50;
                yes = false;
            }
        }
        if (weapon == "Grenade")
        {
            AK47Details.SetActive(false);
            MP5Details.SetActive(false);
            GrenadeDetails.SetActive(true);
            M4Details.SetActive(false);
            KinfeDetails.SetActive(false);
            s9MMdetails.SetActive(false);
            ShortgunDetails.SetActive(false);
            // With a score of 60, Kinfe (50) can be bought but Grenade (75) cannot.
            if (weaponUnlockScore >= 75 && PlayerPrefs.GetInt("Grenade") == 0)
            {
                PlayerPrefs.SetInt("Grenade", 1);
                garnadelocked.SetActive(false);
                yes = true;
            }
            else
            {

            }
            if (yes)
            {
                PlayerPrefs.SetInt("scoree", PlayerPrefs.GetInt("scoree") - 75);
                weaponUnlockScore = weaponUnlockScore - 75;
                yes = false;
            }
        }

    }

    public void GotoTheSelectionLevel()
    {

        // Loads the scene at build index 8 in the build settings, replacing the current scene.
        Application.LoadLevel(8);
    }
}
