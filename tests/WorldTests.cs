/*
 * Checks world components: environment activation, blood that grows and fades in, turning toward a
 * target about Y, and a radar camera that follows the player. Objects are made inactive where a
 * component's field has to be set before it first runs.
 */
using UnityEngine;
using Xunit;

public class WorldTests : Scene
{
    [Fact]
    public void AwakeTheEnvironment_ActivatesTheEnvironment()
    {
        GameObject environment = Make("Environment", false);
        GameObject waker = Make("Waker", false);
        // Both objects start inactive. Activating the waker switches the environment on at once,
        // without a step.
        waker.AddComponent<AwakeTheEnvironment>().env = environment;
        waker.SetActive(true);
        Assert.True(environment.activeInHierarchy);
    }

    [Fact]
    public void AwakeTheEnvironment_SkipsAnUnassignedEnvironment()
    {
        AwakeTheEnvironment waker = Make("Waker").AddComponent<AwakeTheEnvironment>();
        // With no environment assigned, the waker must still exist after a step.
        Engine.Step(0.1f);
        Assert.True(waker);
    }

    [Fact]
    public void BloodSpread_GrowsForThirtySecondsAndFadesIn()
    {
        GameObject blood = Make("Blood");
        blood.AddComponent<Renderer>().material.color = new Color(1, 0, 0, 0.2f);
        blood.AddComponent<BloodSpread>();

        Engine.Step(1);
        Engine.Step(1);
        // After two 1 s frames, x is 1.02, a growth of 0.01 per frame. By 10 s alpha reaches 1.2,
        // so the stored alpha goes past 1 at that point.
        Assert.Equal(1.02f, blood.transform.localScale.x, 4);
        Assert.Equal(0.2f, blood.GetComponent<Renderer>().material.color.a, 4);

        for (int i = 0; i < 8; i++) Engine.Step(1);
        Assert.Equal(1.2f, blood.GetComponent<Renderer>().material.color.a, 4);

        // The frames at 1 to 29 s grew it; from 30 s on it stays.
        for (int i = 0; i < 20; i++) Engine.Step(1);
        float grown = blood.transform.localScale.x;
        Engine.Step(1);
        Assert.Equal(grown, blood.transform.localScale.x);
        Assert.Equal(1.29f, grown, 4);
    }

    /// <summary>
    /// The targets are set before activation, so the component sees them when it starts.
    /// </summary>
    static LookAtTarget Looker(params Transform[] targets)
    {
        GameObject looker = Make("Looker", false);
        looker.AddComponent<LookAtTarget>().target = targets;
        looker.SetActive(true);
        return looker.GetComponent<LookAtTarget>();
    }

    /// <summary>
    /// Zero x and z quaternion components mean only yaw changed. A yaw of 270 points forward along
    /// -X, so the back faces a target on +X.
    /// </summary>
    static void AssertBackFacesPlusX(Transform turned)
    {
        Assert.Equal(0, turned.rotation.x, 4);
        Assert.Equal(0, turned.rotation.z, 4);
        Assert.Equal(270, turned.eulerAngles.y, 2);
    }

    [Fact]
    public void LookAtTarget_TurnsItsBackToTheTargetAboutYOnly()
    {
        GameObject target = Make("Target");
        // The target's height of 5 must not tilt the looker.
        target.transform.position = new Vector3(10, 5, 0);
        LookAtTarget looker = Looker(target.transform);
        Engine.Step(0.1f);
        AssertBackFacesPlusX(looker.transform);
    }

    [Fact]
    public void LookAtTarget_SkipsADestroyedTargetAndFallsBackToThePlayer()
    {
        GameObject gone = Make("Gone");
        GameObject target = Make("Target");
        target.transform.position = new Vector3(10, 0, 0);
        // Gone is destroyed before it is passed in, so the looker must skip it and use the second
        // target.
        Object.Destroy(gone);
        Engine.Step(0.1f);
        LookAtTarget looker = Looker(gone.transform, target.transform);
        Engine.Step(0.1f);
        Engine.Step(0.1f);
        AssertBackFacesPlusX(looker.transform);

        // With no targets, the looker falls back to the object tagged Player. Tagging the +X
        // target gives the same 270 yaw.
        target.tag = "Player";
        LookAtTarget untargeted = Looker();
        Engine.Step(0.1f);
        AssertBackFacesPlusX(untargeted.transform);
    }

    [Fact]
    public void RadarCamera_FollowsThePlayerAtItsOwnHeight()
    {
        GameObject player = Make("Player");
        player.transform.position = new Vector3(3, 7, 4);
        player.transform.eulerAngles = new Vector3(0, 45, 0);
        GameObject radar = Make("Radar");
        radar.transform.position = new Vector3(0, 50, 0);
        radar.AddComponent<RadarCamera>().player = player.transform;

        Engine.Step(0.1f);
        // The radar takes the player's x and z (3, 4), keeps its own height of 50, and copies the
        // player's rotation exactly.
        Assert.Equal(new[] { 3f, 50f, 4f }, new[] { radar.transform.position.x, radar.transform.position.y, radar.transform.position.z });
        Assert.Equal(player.transform.rotation, radar.transform.rotation);
    }
}
