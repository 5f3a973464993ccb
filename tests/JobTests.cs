using System.IO;
using ControlFreak2.Demos;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Water;
using Xunit;

// The engine's time, scene and PlayerPrefs are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of shared/JOBS.md, each setting its scene up as Unity would and playing frames.
public class JobTests
{
    /// <summary>
    /// xUnit makes a new instance for every test, so this runs before each one and LoadLevel(0)
    /// destroys whatever the last test left. Time.time and PlayerPrefs are not reset, so tests
    /// compute against the current time or set their keys first.
    /// </summary>
    public JobTests()
    {
        Application.LoadLevel(0);
        Time.timeScale = 1;
        AudioListener.volume = 1;
    }

    static void Play(float seconds)
    {
        // Runs one frame per 0.1 s, so Play(0.5f) runs 5 frames. The 0.001 margin keeps a running
        // sum that float rounding leaves just under the target from adding one more frame.
        for (float t = 0; t < seconds - 0.001f; t += 0.1f)
            Engine.Frame(0.1f);
    }

    static GameObject Inactive(string name)
    {
        GameObject g = new GameObject(name);
        g.SetActive(false);
        return g;
    }

    static Collider Hit(string tag)
    {
        // Component.tag reads the owning object's tag, so the collider reports the tag given.
        return new GameObject(tag) { tag = tag }.AddComponent<Collider>();
    }

    [Fact]
    public void BulletFliesForwardAndIsGoneAfterThreeSeconds()
    {
        // The Rigidbody is not kinematic, so each frame moves the bullet by its velocity. Speed 5
        // gives z 5 after 10 frames, then it lasts past 3 s and is gone by 3.2 s.
        GameObject bullet = new GameObject("Bullet");
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<Bullet_Move>().speed = 5;
        Play(1);
        Assert.Equal(5, bullet.transform.position.z, 2);
        Play(2);
        Assert.True(bullet);
        Play(0.2f);
        Assert.False(bullet);
    }

    [Fact]
    public void CameraShakeSettlesBackThenShakesAgainFromSevenSeconds()
    {
        GameObject cam = new GameObject("Camera");
        cam.transform.position = new Vector3(1, 2, 3);
        Vector3 rest = cam.transform.position;
        CameraShake shake = cam.AddComponent<CameraShake>();
        shake.shakeAmount = 0.5f;
        shake.shakeDuration = 0.3f;
        shake.decreaseFactor = 2;
        // After 0.1 s the camera is within 0.5 of rest but not on it, and it is back exactly at
        // rest 0.3 s in.
        Play(0.1f);
        Assert.InRange(Vector3.Distance(cam.transform.position, rest), 1e-6f, 0.5f);
        Play(0.2f);
        Assert.Equal(rest, cam.transform.position);
        Play(7);
        Assert.InRange(Vector3.Distance(cam.transform.position, rest), 1e-6f, 0.5f);
        Play(1);
        Assert.Equal(rest, cam.transform.position);
    }

    [Fact]
    public void CameraShakingMovesMotionCamWhileTimeIsLeftAndStartsByItselfAtEightSeconds()
    {
        GameObject cam = new GameObject("Camera");
        CameraShaking shaking = new GameObject("Shaker").AddComponent<CameraShaking>();
        shaking.motionCam = cam;
        // The camera is checked after 0.1 s, again at 0.4 s when it has stopped, and again at 0.9
        // s to show it stays put.
        shaking.shake(0.5f, 0.25f);
        Play(0.1f);
        Vector3 moved = cam.transform.position;
        Assert.InRange(moved.x, -0.5f, 0.5f);
        Assert.NotEqual(0, moved.x * moved.y);
        Assert.Equal(0, moved.z);
        Play(0.3f);
        Vector3 stopped = cam.transform.position;
        Assert.InRange(Vector3.Distance(stopped, new Vector3(0, 0, 0)), 0, 1e-5f);
        Play(0.5f);
        Assert.Equal(stopped, cam.transform.position);
        // Brings the shaker's time to 0.1 + 0.3 + 0.5 + 7.4 = 8.3 s, past the eight seconds when
        // shaking starts unasked.
        Play(7.4f);
        Assert.Equal(1, shaking.shakeAmount);
        Assert.NotEqual(stopped, cam.transform.position);
    }

    [Fact]
    public void AdButtonsReachTheAdService()
    {
        Demo demo = new GameObject("Ads").AddComponent<Demo>();
        demo.ShowBanner();
        Assert.Equal("ShowBanner", AdsManager.lastCall);
        demo.HideBanner();
        Assert.Equal("HideBanner", AdsManager.lastCall);
        demo.ShowInterstitial();
        Assert.Equal("ShowInterstitial", AdsManager.lastCall);
        demo.ShowTestSuit();
        Assert.Equal("ShowMediationTestSuit", AdsManager.lastCall);
    }

    [Fact]
    public void CompleteObjectShowsLevelCompleteThreeSecondsLaterAndPauses()
    {
        Destination destination = new GameObject("Destination").AddComponent<Destination>();
        destination.level_Complete = Inactive("level_Complete");
        // The Player hit comes first. The 2.9 s and then 3.1 s checks bracket the three-second
        // delay counted from these messages.
        destination.gameObject.SendMessage("OnTriggerEnter", Hit("Player"));
        destination.gameObject.SendMessage("OnTriggerEnter", Hit("complete"));
        Play(2.9f);
        Assert.False(destination.level_Complete.activeSelf);
        Play(0.2f);
        Assert.True(destination.level_Complete.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void EnemyFiresAtANearPlayerOncePerFireRateAndNotAtAFarOne()
    {
        GameObject player = new GameObject("Player");
        player.transform.position = new Vector3(30, 0, 0);
        // The template is inactive, so the frame loop and FindObjectsOfType skip it and only fired
        // bullets are counted.
        GameObject bullet = Inactive("Bullet");
        bullet.AddComponent<Rigidbody>().isKinematic = true;
        bullet.AddComponent<Bullet_Move>().speed = 10;
        Enemy_Shooting enemy = new GameObject("Enemy").AddComponent<Enemy_Shooting>();
        enemy.player = player;
        enemy.bullets = bullet;
        enemy.bullet_shot = enemy.transform;
        enemy.fireRate = 1;
        Play(0.5f);
        Bullet_Move[] flying = Object.FindObjectsOfType<Bullet_Move>();
        Assert.Single(flying);
        // At speed 10, a bullet fired within the first 0.5 s toward a player at x 30 has passed x
        // 3.
        Assert.True(flying[0].transform.position.x > 3);
        Play(0.7f);
        Assert.Equal(2, Object.FindObjectsOfType<Bullet_Move>().Length);
        player.transform.position = new Vector3(50, 0, 0);
        // With the player at 50 units no new shot is expected. The bullets already fired outlive
        // the three seconds the first test shows a bullet lasting.
        Play(3.5f);
        Assert.Empty(Object.FindObjectsOfType<Bullet_Move>());
    }

    [Fact]
    public void HelicopterHitByEnvShowsFireAndByBombFailsTheLevel()
    {
        HaliAttack_levelfail helicopter = new GameObject("Helicopter").AddComponent<HaliAttack_levelfail>();
        helicopter.Level_Failed = Inactive("Level_Failed");
        helicopter.bar = new GameObject("bar");
        // This first env hit comes while fireEffects is unassigned. Engine.Call does not wrap
        // exceptions, so the test stops here if that hit throws.
        helicopter.gameObject.SendMessage("OnTriggerEnter", Hit("env"));
        helicopter.fireEffects = Inactive("fire");
        helicopter.gameObject.SendMessage("OnTriggerEnter", Hit("env"));
        Assert.True(helicopter.fireEffects.activeSelf);
        Assert.False(helicopter.Level_Failed.activeSelf);
        helicopter.gameObject.SendMessage("OnTriggerEnter", Hit("bomb"));
        Assert.Equal("showUnityAdmobHeyzapp", AdsManager.lastCall);
        Assert.True(helicopter.Level_Failed.activeSelf);
        Assert.False(helicopter.bar.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void ArrowContactRemovesTheObject()
    {
        GameObject target = new GameObject("Target");
        target.AddComponent<ObjectDestroy>();
        target.SendMessage("OnTriggerEnter", Hit("env"));
        Play(0.1f);
        Assert.True(target);
        target.SendMessage("OnTriggerEnter", Hit("arrowDes"));
        Play(0.1f);
        Assert.False(target);
    }

    [Fact]
    public void DamageFailsTheLevelOnlyWhenHealthIsGone()
    {
        PlayerController player = new GameObject("Player").AddComponent<PlayerController>();
        player.a = new GameObject("Levels_Manager").AddComponent<Levels_Manager>();
        player.a.Level_Failed = Inactive("Level_Failed");
        // Health is static and carries over between tests, so it is set here. 30 damage takes 100
        // to 70, and 70 more takes it to 0.
        PlayerController.Health = 100;
        player.applyDamage(30);
        Assert.Equal(70, PlayerController.Health);
        Assert.False(player.a.Level_Failed.activeSelf);
        Assert.Equal(1, Time.timeScale);
        player.applyDamage(70);
        Assert.True(player.a.Level_Failed.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void ArrowRemovesTheTargetOfItsTag()
    {
        RCCArrowMover mover = new GameObject("Arrow").AddComponent<RCCArrowMover>();
        mover.target1 = new GameObject("target1");
        mover.target3 = new GameObject("target3");
        mover.gameObject.SendMessage("OnTriggerEnter", Hit("target3"));
        // target5 matches no field, so target1 must survive while target3 goes.
        mover.gameObject.SendMessage("OnTriggerEnter", Hit("target5"));
        Play(0.1f);
        Assert.False(mover.target3);
        Assert.True(mover.target1);
    }

    [Fact]
    public void WaterSetsTheWrappedWaveOffset()
    {
        // This WaterBasic has no Renderer and must get through the frames without throwing. The
        // first Play also runs the second one while its sharedMaterial is still null.
        new GameObject("No renderer").AddComponent<WaterBasic>();
        GameObject water = new GameObject("Water");
        water.AddComponent<WaterBasic>();
        Renderer renderer = water.AddComponent<Renderer>();
        Play(0.1f);
        renderer.sharedMaterial = new Material();
        renderer.sharedMaterial.SetVector("WaveSpeed", new Vector4(20, -40, 0, 1));
        renderer.sharedMaterial.SetFloat("_WaveScale", 2);
        Play(0.1f);
        Vector4 offset = renderer.sharedMaterial.GetVector("_WaveOffset");
        // The expected values are computed from Time.time, since it keeps growing across tests. At
        // Time.time 1.3, t is 0.13, x is Repeat(2.6, 1) = 0.6, y is Repeat(-5.2, 1) = 0.8 and w is
        // 0.13.
        float t = Time.time / 20 * 2;
        Assert.Equal(Mathf.Repeat(20 * t, 1), offset.x, 4);
        Assert.Equal(Mathf.Repeat(-40 * t, 1), offset.y, 4);
        Assert.Equal(t % 1, offset.w, 4);
    }

    static MissionStatement Briefing()
    {
        // Starts from level 1 as Program does, so a load of level 16 is visible in loadedLevel.
        Application.LoadLevel(1);
        Levels_Manager manager = new GameObject("Levels_Manager").AddComponent<Levels_Manager>();
        manager.levelIndex = 16;
        Text text = new GameObject("Text").AddComponent<Text>();
        MissionStatement mission = text.gameObject.AddComponent<MissionStatement>();
        mission.mession = text;
        return mission;
    }

    [Fact]
    public void BriefingTypesACharacterEvery90MsThenLoadsTheLevel()
    {
        MissionStatement mission = Briefing();
        // Five characters after 0.5 s fits one character each 90 ms. Play(14) then leaves time to
        // finish the text and load the level.
        Play(0.5f);
        Assert.Equal("Offic", mission.mession.text);
        Play(14);
        Assert.Equal(16, Application.loadedLevel);
        Assert.EndsWith("the northern outpost immediately!", mission.mession.text);
        Assert.True(mission.loadinglevel.isLoadLevel);
    }

    [Fact]
    public void SkipLoadsTheLevelAtOnce()
    {
        MissionStatement mission = Briefing();
        Play(0.3f);
        // After 0.3 s only three characters are shown, and the skip loads level 16 at once,
        // without a frame.
        mission.skip();
        Assert.Equal(16, Application.loadedLevel);
        Assert.Equal("Off", mission.mession.text);
    }

    static weapnsSelections Shop(int balance)
    {
        // The balance and all four weapon keys are set here, because PlayerPrefs keeps what
        // earlier tests wrote.
        PlayerPrefs.SetInt("scoree", balance);
        foreach (string key in new[] { "Ak47", "MP5", "Grenade", "Kinfe" })
            PlayerPrefs.SetInt(key, 0);
        weapnsSelections shop = new GameObject("Shop").AddComponent<weapnsSelections>();
        shop.weaponScore = shop.gameObject.AddComponent<Text>();
        // Every public GameObject field gets an active object named after the field, and the Play
        // below lets Start and Update show the balance.
        foreach (var field in typeof(weapnsSelections).GetFields())
            if (field.FieldType == typeof(GameObject))
                field.SetValue(shop, new GameObject(field.Name));
        Play(0.1f);
        return shop;
    }

    [Fact]
    public void WeaponShopUnlocksWhatTheBalanceCovers()
    {
        weapnsSelections shop = Shop(170);
        Assert.Equal("170", shop.weaponScore.text);
        // 170 covers the Ak47 (170 - 100 = 70). The 70 left covers neither the MP5 nor the
        // Grenade, and "AK47" spelled this way leaves the MP5 details shown.
        shop.weponClick("Ak47");
        Assert.Equal(1, PlayerPrefs.GetInt("Ak47"));
        Assert.False(shop.AK47locked.activeSelf);
        Assert.Equal(70, PlayerPrefs.GetInt("scoree"));
        shop.weponClick("MP5");
        Assert.True(shop.MP5Details.activeSelf);
        Assert.False(shop.AK47Details.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("MP5"));
        Assert.True(shop.M5locked.activeSelf);
        shop.weponClick("AK47");
        Assert.True(shop.MP5Details.activeSelf);
        shop.weponClick("Grenade");
        Assert.True(shop.garnadelocked.activeSelf);
        Play(0.1f);
        Assert.Equal("70", shop.weaponScore.text);
        shop.GotoTheSelectionLevel();
        Assert.Equal(8, Application.loadedLevel);
    }

    [Fact]
    public void GrenadeUnlocksUnderItsOwnKeyAt75()
    {
        weapnsSelections shop = Shop(75);
        // 75 covers the Grenade exactly, leaving 0, and the Kinfe key stays 0.
        shop.weponClick("Grenade");
        Assert.Equal(1, PlayerPrefs.GetInt("Grenade"));
        Assert.Equal(0, PlayerPrefs.GetInt("Kinfe"));
        Assert.False(shop.garnadelocked.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("scoree"));
    }

    [Fact]
    public void AnOwnedWeaponIsNotChargedAgain()
    {
        weapnsSelections shop = Shop(200);
        shop.weponClick("Ak47");
        // A second click on an owned Ak47 leaves 200 - 100 = 100.
        shop.weponClick("Ak47");
        Assert.Equal(100, PlayerPrefs.GetInt("scoree"));
    }

    [Fact]
    public void ExitToMainMenuLoadsBuildIndexZero()
    {
        Application.LoadLevel(3);
        DemoMainState state = new GameObject("State").AddComponent<DemoMainState>();
        state.ExitToMainMenu();
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(state);
    }

    [Fact]
    public void SettingsEnumsKeepTheirNumbers()
    {
        // Pins each enum's number, so reordering the members breaks this test.
        Assert.Equal(6, (int)AAMode.DLAA);
        Assert.Equal(1, (int)BloomScreenBlendMode.Add);
        Assert.Equal(2, (int)HDRBloomMode.Off);
        Assert.Equal(2, (int)LensflareStyle34.Combined);
        Assert.Equal(1, (int)TweakMode34.Complex);
        Assert.Equal(2, (int)WaterQuality.High);
    }

    [Fact]
    public void ExamplePlaysTheBriefingAndAFailedLevel()
    {
        StringWriter output = new StringWriter();
        // Console output is captured so the lines Program.Main prints can be matched.
        System.Console.SetOut(output);
        Program.Main();
        string printed = output.ToString();
        Assert.Contains("Briefing: Officer! We are under Attack", printed);
        Assert.Contains("Loaded level: 16", printed);
        // Any count from 1 to 9 in the first digit passes, so at least one bullet copy must still
        // be flying.
        Assert.Matches("Bullets flying: [1-9]", printed);
        Assert.Contains("screen shown True, bar shown False, time scale 0, volume 0", printed);
    }
}
