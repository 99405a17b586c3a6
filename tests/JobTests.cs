/*
 * Drives the built scenes through the stub engine, one test per job. Load empties the old object
 * list, builds the scene for an index and runs one frame so each script's Start has run. Each
 * later frame advances 0.02 s times timeScale, so 50 frames make one second. Buttons are pressed
 * by calling the Canvas's scripts, and results are read from the texts, the shown panels,
 * timeScale, PlayerPrefs and Application, all of which outlive Load.
 */
using UnityEngine;
using Xunit;

// One test a job of shared/JOBS.md, through the scenes the start builds. The engine's state is
// static, so all tests stay in this one class and run one at a time.
public class JobTests
{
    static Scene Load(int level)
    {
        // Must come before the new Scene: it marks every listed object destroyed and empties the
        // list, so building first would destroy the new scene too.
        Application.LoadLevel(level);
        Scene scene = new Scene(level);
        Frames(1);
        return scene;
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Application.RunFrame();
        }
    }

    static Loadinglevels Buttons(Scene scene) => scene.canvas.GetComponent<Loadinglevels>();

    /// <summary>
    /// Compared after rounding to two decimals, so a camera still easing in by a few thousandths
    /// passes.
    /// </summary>
    static void AssertAt(Vector3 p, float x, float y, float z)
    {
        Assert.Equal(x, p.x, 2);
        Assert.Equal(y, p.y, 2);
        Assert.Equal(z, p.z, 2);
    }

    [Fact]
    public void LevelTimerCountsDownEachFrame()
    {
        Scene level = Load(2);
        Assert.Equal(" TIME : 60", level.texts[0].text);
        // With the frame in Load, 51 frames are 1.02 s, so the clock shows 59.
        Frames(50);
        Assert.Equal(" TIME : 59", level.texts[0].text);
    }

    [Fact]
    public void PauseHoldsTheClockAndResumeRunsIt()
    {
        Scene level = Load(2);
        Frames(50);
        // Zeroed first so the check of 1 proves the pause set it.
        PlayerPrefs.SetInt("Intestritial", 0);
        Buttons(level).paused();
        // timeScale 0 makes deltaTime 0, so 100 frames leave the clock at 59.
        Frames(100);
        Assert.Equal("Pausemenu", level.Shown());
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(" TIME : 59", level.texts[0].text);
        Assert.Equal(1, PlayerPrefs.GetInt("Intestritial"));
        Buttons(level).resume();
        // Now 101 running frames, 2.02 s, so the clock shows 58.
        Frames(50);
        Assert.Equal("", level.Shown());
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(" TIME : 58", level.texts[0].text);
    }

    [Fact]
    public void ReachingTheDestinationWins()
    {
        Scene level = Load(2);
        // A collider on the camera keeps the default tag "Untagged", so this trigger must not win.
        level.player.SendMessage("OnTriggerEnter", level.camera.AddComponent<Collider>());
        Assert.False(CarControll.wn);
        // Reports the destination's collider, tagged "Finish"; the next frame lets the timer
        // react.
        level.Finish();
        Frames(1);
        Assert.True(CarControll.wn);
        Assert.Equal("Winmenu", level.Shown());
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TimeoutOffersTheBonusOnceThenFailsForGood()
    {
        Scene level = Load(2);
        Rigidbody car = level.player.GetComponent<Rigidbody>();
        PlayerPrefs.SetInt("Intestritial", 0);
        // With Load's frame, 3011 frames are 60.22 s, past the 60 s set in Scene.
        Frames(3010);
        Assert.Equal("FailMenu, Extraminbut", level.Shown());
        Assert.True(car.isKinematic);
        Assert.Equal(1, PlayerPrefs.GetInt("Intestritial"));
        Buttons(level).extramins();
        Frames(2);
        // Two frames after the first bonus press the clock reads 20, the menus are hidden and the
        // car is not kinematic.
        Assert.Equal(" TIME : 20", level.texts[0].text);
        Assert.Equal("", level.Shown());
        Assert.False(car.isKinematic);
        Buttons(level).extramins();
        // The second press comes while the clock runs; 1010 frames, 20.2 s, use up the bonus and
        // only FailMenu shows.
        Frames(1010);
        Assert.Equal("FailMenu", level.Shown());
        Assert.True(LevelTimer.fn);
        Assert.Equal(0f, Time.timeScale);
        Vector3 camera = level.camera.transform.position;
        level.Move(30f, 30f, 0f);
        // With timeScale 0 the camera must stay put although the car moved.
        Frames(10);
        Assert.Equal(camera, level.camera.transform.position);
    }

    [Fact]
    public void ButtonsLoadTheirScenes()
    {
        // Each button name with the build index it must load; "free" and "freeroam" both expect 7.
        var buttons = new[] { ("level1", 2), ("level2", 3), ("level3", 4), ("level4", 5), ("level5", 6), ("level6", 9), ("level7", 10),
            ("level8", 11), ("level9", 12), ("level10", 13), ("level11", 14), ("free", 7), ("freem", 15), ("freeroam", 7) };
        foreach ((string button, int index) in buttons)
        {
            Scene menu = Load(0);
            // Set before each press so the later False shows the load cleared it.
            ConstantValues.paused = true;
            menu.canvas.SendMessage(button);
            Assert.Equal(index, Application.loadedLevel);
            new Scene(index);
            Frames(1);
            Assert.False(ConstantValues.paused);
        }
        Scene level = Load(2);
        Buttons(level).paused();
        Buttons(level).menulevel();
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(ConstantValues.paused);
    }

    [Fact]
    public void DoubleCashShowsOnTheMenu()
    {
        Scene menu = Load(0);
        // The menu shows the cash as a plain number; two presses must add 4000.
        int cash = int.Parse(menu.texts[0].text);
        Buttons(menu).DoubleCash();
        Buttons(menu).DoubleCash();
        Frames(1);
        Assert.Equal((cash + 4000).ToString(), menu.texts[0].text);
    }

    [Fact]
    public void StoreButtonsOpenTheirOwnPages()
    {
        Scene menu = Load(0);
        var opened = new List<string>();
        foreach (string button in new[] { "link1", "link2", "link3", "gamead", "gameaddubaidesert", "gameadot" })
        {
            menu.canvas.SendMessage(button);
            Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURL);
            opened.Add(Application.openedURL);
        }
        Assert.Equal(6, opened.Distinct().Count());
    }

    [Fact]
    public void ExitDialogOpensClosesAndQuits()
    {
        Scene menu = Load(0);
        Exit exit = menu.canvas.GetComponent<Exit>();
        Assert.False(exit.exitmenu.activeSelf);
        PlayerPrefs.SetInt("Intestritial", 0);
        exit.exitpress();
        Assert.True(exit.exitmenu.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Intestritial"));
        exit.No();
        Assert.False(exit.exitmenu.activeSelf);
        exit.quit();
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void FreeRidePauseSetsTheInterstitialOnTheFirstPauseOnly()
    {
        Scene ride = Load(7);
        PlayerPrefs.SetInt("Intestritial", 0);
        Buttons(ride).paused();
        Frames(1);
        Assert.Equal("Pausemenu", ride.Shown());
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("Intestritial"));
        Buttons(ride).resume();
        Frames(1);
        Assert.Equal("", ride.Shown());
        Assert.Equal(1f, Time.timeScale);
        PlayerPrefs.SetInt("Intestritial", 0);
        // This pause comes from the shared flag, not the button, and must leave Intestritial at 0.
        ConstantValues.paused = true;
        Frames(1);
        Assert.Equal("Pausemenu", ride.Shown());
        Assert.Equal(0, PlayerPrefs.GetInt("Intestritial"));
    }

    [Fact]
    public void CameraFollowsBehindTheCarUntilAWinAndAgainInFreeRide()
    {
        Scene level = Load(2);
        level.Move(0f, 50f, 90f);
        Frames(100);
        // Yaw 90 faces the car along +x, so after 2 s the camera sits 10 behind on -x and 10 up:
        // (-10, 10, 50).
        AssertAt(level.camera.transform.position, -10f, 10f, 50f);
        Assert.Equal(90f, level.camera.transform.eulerAngles.y, 2);
        level.Finish();
        level.Move(20f, 0f, 0f);
        Frames(10);
        AssertAt(level.camera.transform.position, -10f, 10f, 50f);
        Buttons(level).free();
        // The scene the free button loaded is built from loadedLevel, as the example does, and its
        // camera must follow again.
        Scene ride = new Scene(Application.loadedLevel);
        ride.Move(0f, 50f, 90f);
        Frames(100);
        AssertAt(ride.camera.transform.position, -10f, 10f, 50f);
    }
}
