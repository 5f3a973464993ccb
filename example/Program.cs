using UnityEngine;
using UnityEngine.UI;

// Does what the engine would: builds the briefing of build index 1 and then a level as their scenes
// would, plays frames on the stand-in engine and prints what happens.
public static class Program
{
    public static void Main()
    {
        // Sets loadedLevel to 1, which the loop below waits to see change, and destroys any
        // objects already in the scene.
        Application.LoadLevel(1);
        Text briefing = new GameObject("Briefing").AddComponent<Text>();
        Levels_Manager manager = new GameObject("Levels_Manager").AddComponent<Levels_Manager>();
        manager.Level_Failed = Screen("Level_Failed");
        manager.levelIndex = 16;
        briefing.gameObject.AddComponent<MissionStatement>().mession = briefing;
        // Frames of 0.1 s run until something loads another level; nothing else ends this loop.
        while (Application.loadedLevel == 1)
            Engine.Frame(0.1f);
        System.Console.WriteLine("Briefing: " + briefing.text);
        System.Console.WriteLine("Loaded level: " + Application.loadedLevel);

        // These are built only now because the level load destroyed every object made before it,
        // the manager and the briefing included.
        GameObject player = new GameObject("Player");
        player.transform.position = new Vector3(0, 0, 30);
        // This is an inactive, kinematic template. Frames neither update nor move it, and
        // FindObjectsOfType skips it, so the bullet count printed below leaves it out.
        GameObject bullet = Screen("Bullet");
        bullet.AddComponent<Rigidbody>().isKinematic = true;
        bullet.AddComponent<Bullet_Move>().speed = 20;
        Enemy_Shooting enemy = new GameObject("Enemy").AddComponent<Enemy_Shooting>();
        enemy.player = player;
        enemy.bullets = bullet;
        enemy.bullet_shot = enemy.transform;
        enemy.fireRate = 0.5f;
        HaliAttack_levelfail helicopter = new GameObject("Helicopter").AddComponent<HaliAttack_levelfail>();
        helicopter.Level_Failed = Screen("Level_Failed");
        helicopter.bar = new GameObject("bar");
        // 20 frames of 0.1 s make 2 s of game time.
        for (int i = 0; i < 20; i++)
            Engine.Frame(0.1f);
        System.Console.WriteLine("Bullets flying: " + Object.FindObjectsOfType<Bullet_Move>().Length);

        GameObject bomb = new GameObject("Bomb") { tag = "bomb" };
        // SendMessage calls OnTriggerEnter on each helicopter component that has one, passing the
        // collider of an object tagged "bomb".
        helicopter.gameObject.SendMessage("OnTriggerEnter", bomb.AddComponent<Collider>());
        System.Console.WriteLine("Level failed: screen shown " + helicopter.Level_Failed.activeSelf
            + ", bar shown " + helicopter.bar.activeSelf + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume);
    }

    // An object the scene keeps switched off until it is needed.
    static GameObject Screen(string name)
    {
        GameObject screen = new GameObject(name);
        screen.SetActive(false);
        return screen;
    }
}
