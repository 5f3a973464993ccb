using UnityEngine;

/// <summary>
/// Loads the level once its briefing is done, and shows the failure screen when the level fails.
/// </summary>
public class Levels_Manager : MonoBehaviour
{
    public GameObject Level_Failed;
    // Build index of the level's scene, set in the scene.
    public int levelIndex;
    // Set once a load has begun, so the level is loaded only once.
    public bool isLoadLevel;

    public void loadlevel()
    {
        isLoadLevel = true;
        Application.LoadLevel(levelIndex);
    }

    public void LevelFailed()
    {
        Level_Failed.SetActive(true);
        Time.timeScale = 0;
    }
}
