// Each job played through the example's layouts and inputs on the stand-in engine. The engine's
// state is static, as the real one's is, so the tests run one at a time.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each helper looks up an object by name and reads its renderer, so it throws
/// NullReferenceException for a name that is not in the layout or was destroyed at the end of an
/// earlier frame.
/// </summary>
static class Scene
{
    public static bool Shows(string name)
    {
        return GameObject.Find(name).renderer.enabled;
    }

    public static float Alpha(string name)
    {
        return GameObject.Find(name).renderer.material.color.a;
    }
}

public class PatientSelectionTests
{
    [Fact]
    public void BoyThenNextKeepsBoyAndLoadsHisCleaningLevel()
    {
        // PlayerPrefs outlives Load and earlier tests, so Patient is set to Girl first; the later
        // Boy then proves the press overwrote it.
        PlayerPrefs.SetString("Patient", "Girl");
        Example.Load("PatientSelection");
        Example.Press("btnBoy");
        Example.Press("btnNext");
        Assert.Equal("Boy", PlayerPrefs.GetString("Patient"));
        Assert.True(Scene.Shows("tickBoy"));
        Assert.False(Scene.Shows("tickGirl"));
        Assert.Equal("BoyCleaningEyes", Application.loadedLevelName);
    }

    [Fact]
    public void NextBeforeAChoiceDoesNothingGirlLoadsHersAndBackLoadsMain()
    {
        // loadedLevelName is static and may hold an earlier test's level, so it is cleared to let
        // the check below see that the first Next loaded nothing.
        Application.loadedLevelName = null;
        Example.Load("PatientSelection");
        // The layout places btnNext hidden with its collider disabled, and engine raycasts skip
        // disabled colliders.
        Example.Press("btnNext");
        Assert.False(Scene.Shows("btnNextPressed"));
        Assert.Null(Application.loadedLevelName);
        Example.Press("btnGirl");
        Example.Press("btnNext");
        Assert.True(Scene.Shows("tickGirl"));
        Assert.False(Scene.Shows("tickBoy"));
        Assert.Equal("GirlCleaningEyes", Application.loadedLevelName);
        Example.Press("btnPre");
        Assert.True(Scene.Shows("btnBackPressed"));
        Assert.Equal("main", Application.loadedLevelName);
    }
}

public class ShortVisionTests
{
    [Fact]
    public void FiveRightAnswersShowNextWhichLoadsThePatientsColorLevel()
    {
        // The expected level name below starts with this patient.
        PlayerPrefs.SetString("Patient", "Boy");
        Example.Load("ShortVision");
        // The test treats 3, 2, 5, 1, 4 as the five right answers, in this order.
        foreach (string digit in new[] { "3", "2", "5", "1", "4" }) Example.Press(digit);
        Assert.True(Scene.Shows("btnNext"));
        Example.Press("btnNext");
        Assert.True(Scene.Shows("btnNextPressed"));
        Assert.Equal("BoyColor", Application.loadedLevelName);
    }

    [Fact]
    public void ARightDigitAtAnotherQuestionShowsTheThirdFaceAndMessageAndDoesNotAdvance()
    {
        Example.Load("ShortVision");
        // Per the asserts, 2 answers a later question, while 3, pressed next, answers the first.
        Example.Press("2");
        Assert.True(Scene.Shows("expression3"));
        Assert.True(Scene.Shows("message3"));
        Assert.False(Scene.Shows("hand2"));
        Example.Press("3");
        Assert.True(Scene.Shows("hand2"));
    }
}

public class TissueTests
{
    [Fact]
    public void FiveContactsWithEachDirtRemoveBothThenTheTissueGoesAndNextShows()
    {
        Example.Load("Tissue");
        // Each Press holds a moving touch on the dirt for 150 frames. After four contacts each,
        // the test expects alpha 0.2.
        for (int contact = 0; contact < 4; contact++)
        {
            Example.Press("dirt1");
            Example.Press("dirt2");
        }
        Assert.Equal(0.2f, Scene.Alpha("dirt1"), 3);
        Assert.Equal(0.2f, Scene.Alpha("dirt2"), 3);
        Example.Press("dirt1");
        Example.Press("dirt2");
        // Destroy takes effect at the end of the frame, so Find returns null afterwards.
        Assert.Null(GameObject.Find("dirt1"));
        Assert.Null(GameObject.Find("dirt2"));
        Assert.Null(GameObject.Find("tissue"));
        Assert.True(Scene.Shows("btnNext"));
    }

    [Fact]
    public void ADragToTheCornerKeepsTheTissueInsideTheScreen()
    {
        Example.Load("Tissue");
        // btnNext is hidden, but Find still returns it. At (6.4, 4.7) it maps to screen (784,
        // 582), with 60 pixels per unit. The corner maps to world (6.667, 5), so the tissue, with
        // half-size 0.5, must stop at (6.167, 4.5).
        Example.Press("btnNext");
        Vector3 corner = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
        GameObject tissue = GameObject.Find("tissue");
        Assert.Equal(corner.x - tissue.renderer.bounds.extents.x, tissue.transform.position.x, 3);
        Assert.Equal(corner.y - tissue.renderer.bounds.extents.y, tissue.transform.position.y, 3);
    }
}

public class SelfDestructTests
{
    [Fact]
    public void ThreeDropsTakeASpotToAlmostClearAndEachDropIsGoneAfterItsHit()
    {
        Example.Load("selfDestruct");
        for (int drop = 0; drop < 3; drop++)
        {
            Example.Press("red-eye-leftspot");
            // A drop is placed on each press and is expected to be gone by the end of its 150
            // frames.
            Assert.Null(GameObject.Find("drop"));
        }
        Assert.Equal(0.01f, Scene.Alpha("red-eye-leftspot"), 3);
        Assert.Equal(1f, Scene.Alpha("red-eye-rightspot"));
        Example.Press("red-eye-rightspot");
        Assert.Equal(0.67f, Scene.Alpha("red-eye-rightspot"), 3);
        Assert.Equal(0.01f, Scene.Alpha("red-eye-leftspot"), 3);
        // Two drops alive at once, both hitting the right spot in one frame: each hit counts.
        Vector3 spot = GameObject.Find("red-eye-rightspot").transform.position;
        for (int drop = 0; drop < 2; drop++)
        {
            // Both drops overlap the spot, so the engine's per-pair triggers give the spot two
            // OnTriggerEnter2D calls in one frame.
            Example.Place("drop", spot.x, spot.y, true, true).AddComponent<selfDestruct>();
        }
        // This single frame runs Start on both new drops before their triggers fire.
        Engine.RunFrame(1 / 60f);
        Assert.Equal(0.01f, Scene.Alpha("red-eye-rightspot"), 3);
    }
}
