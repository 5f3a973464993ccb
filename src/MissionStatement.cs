/*
 * Picks a mission message by the loaded scene's build index and types it into a UI Text one
 * character at a time. When typing ends, it asks the level manager to load the level unless
 * isLoadLevel shows a load has already begun. skip() makes the same check, so the player can start
 * the load early.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class MissionStatement : MonoBehaviour
{
    /// <summary>
    /// Start replaces any inspector value with the Levels_Manager found in the scene, and both
    /// AutoType and skip() rely on it.
    /// </summary>
    public Levels_Manager loadinglevel;
    private string myString1 = "Officer! We are under Attack...Japanese Bombers are bombing the harbor. Arm yourself & reach the northern outpost immediately!";
    private string myString2 = "Paratroopers are reported to have landed near the outpost. Eliminate all Japanese paratroopers.";
    private string myString3 = "Behold! The truck is loaded with explosives…….It’s bad weather so watchout for land slides. Quick reinforcement are needed at the base. God Speed!";
    private string myString4 = "Do not proceed…..I repeat do not proceed! Enemy paratroopers have seized the bridge. Eradicate the enemy for safe passage and reach to the TANK.";
    private string myString5 = "Private! Enemy might possess heavy firepower as they have taken hold of some of our artillery. Neutralize them…..and reach to the TRALER";
    private string myString6 = "The far end of the bridge has been heavily bombed, the bridge might be dismantled. ...Deliver the cargo undamaged and in time!";
    private string myString7 = "Jesus! They are bombing the base.  Don't Get Killed...!";
    private string myString8 = "its the bad 8 game";
    private string myString9 = "its the bad 9 game";
    private string myString10 = "its the bad 10 game";
    private string myString11 = "its the bad 11 game";
    private string myString12 = "its the bad 12 game";
    private string myString13 = "its the bad 13 game";
    private string myString14 = "its the bad 14 game";
 

    private string myString15 = "its1";
    /// <summary>
    /// Keeps its default null if the scene index is outside 1 to 15.
    /// </summary>
    private string MainString;

    public Text mession;

    // Use this for initialization
    void Start()
    {
        loadinglevel = FindObjectOfType<Levels_Manager>();
        // Application.loadedLevel is the build index of the loaded scene, and each index from 1 to
        // 15 selects the string with the same number.
        if (Application.loadedLevel == 1)
        {
            MainString = myString1;
           
        }
        else
        if (Application.loadedLevel == 2)
        {
            MainString = myString2;
            
        }
        else
        if (Application.loadedLevel == 3)
        {
            MainString = myString3;

        }
        else
        if (Application.loadedLevel == 4)
        {
            MainString = myString4;

        }
        else
        if (Application.loadedLevel == 5)
        {
            MainString = myString5;
        }
        else
        if (Application.loadedLevel == 6)
        {
            MainString = myString6;

        }
        else
        if (Application.loadedLevel == 7)
        {
            MainString = myString7;
        }
        else
        if (Application.loadedLevel == 8)
        {
            MainString = myString8;
        }
        else
        if (Application.loadedLevel == 9)
        {
            MainString = myString9;
        }
        else
        if (Application.loadedLevel == 10)
        {
            MainString = myString10;
        }
        else
        if (Application.loadedLevel == 11)
        {
            MainString = myString11;
        }
        else
        if (Application.loadedLevel == 12)
        {
            MainString = myString12;
        }
        else
        if (Application.loadedLevel == 13)
        {
            MainString = myString13;
        }
        else
        if (Application.loadedLevel == 14)
        {
            MainString = myString14;
        }
       
        else
        if (Application.loadedLevel == 15)
        {
            MainString = myString15;
        }
       
        // Starting the coroutine by name means the same string can stop it.
        StartCoroutine("AutoType");
    }
    IEnumerator AutoType()
    {
        // With MainString still null, ToCharArray throws, which ends the coroutine before the load
        // check is reached.
        foreach (char letter in MainString.ToCharArray())
        {
            // Letters are appended, so any text already in the field stays in front of the
            // message.
            mession.text += letter;
            // At 0.09 seconds per character, a 100-character message takes about 9 seconds of
            // scaled time before the load check.
            yield return new WaitForSeconds(0.09f);
        }
        // The flag is checked again after typing, since skip() may have started the load in the
        // meantime.
        if (!loadinglevel.isLoadLevel)
        {
            loadinglevel.loadlevel();
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Loads the level at once, unless a load has already begun.
    /// </summary>
    public void skip()
    {
        // AutoType keeps typing after this call, and its own flag check still runs when the
        // message is done.
        if (!loadinglevel.isLoadLevel)
        {
            loadinglevel.loadlevel();
        }
    }
}
