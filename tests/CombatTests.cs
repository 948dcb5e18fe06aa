/*
 * Tests check the combat scripts through the engine loop. Each test builds a few objects, runs one
 * or more Engine.Step frames, and then asserts on health, positions, the time scale, activity, or
 * whether objects survived. Player damage is always read from a HealthHandler that only a hit
 * enables, so each hit counts once as its default 10 points.
 */
using UnityEngine;
using Xunit;

public class CombatTests : Scene
{
    /// <summary>
    /// Receives ApplyDamage by message, since Engine.Send finds private methods, and sums every
    /// amount it is sent.
    /// </summary>
    public class Prisoner : MonoBehaviour
    {
        public float damageTaken;

        void ApplyDamage(float amount)
        {
            damageTaken += amount;
        }
    }

    // Switched off from the start, as the scene has it, so only a hit enables it.
    static HealthHandler PlayerHealth()
    {
        GameObject handler = Make("HealthHandler", false);
        HealthHandler health = handler.AddComponent<HealthHandler>();
        // Disabled before activation, so the SetActive below sends no OnEnable and health starts
        // at 100.
        health.enabled = false;
        handler.SetActive(true);
        return health;
    }

    [Fact]
    public void BulletDamage_TurnsToThePlayerAndHurtsItOnARayHit()
    {
        GameObject player = Make("FPS Player");
        player.AddComponent<Collider>();
        player.transform.position = new Vector3(0, 0, 10);
        HealthHandler health = PlayerHealth();
        GameObject bullet = Make("Bullet");
        // Yaw 90 gives a rotation with w = cos 45° ≈ 0.7071, facing +x, away from the player on
        // +z.
        bullet.transform.eulerAngles = new Vector3(0, 90, 0);
        bullet.AddComponent<BulletDamage>();

        Engine.Step(0.1f);
        // A w of 1 to four places is the identity rotation, which faces +z, straight at the
        // player.
        Assert.Equal(1, bullet.transform.rotation.w, 4);
        // One ray hit takes the default 10 off the 100, and the bullet is destroyed at the end of
        // the same frame.
        Assert.Equal(90, health.health);
        Assert.False(bullet);

        player.transform.position = new Vector3(10, 0, 0);
        // This bullet starts at the origin facing +z while the player now stands on +x, so the
        // second hit, 90 to 80, needs it to turn first.
        Make("Bullet").AddComponent<BulletDamage>();
        Engine.Step(0.1f);
        Assert.Equal(80, health.health);
    }

    [Fact]
    public void BulletDamage_CollisionsHurtThePlayerSpawnHitEffectsAndDamagePrisoners()
    {
        Make("FPS Player").transform.position = new Vector3(0, 0, -10);
        HealthHandler health = PlayerHealth();
        GameObject concrete = Make("Wall");
        concrete.tag = "Concrete";
        GameObject redRock = Make("Rock");
        redRock.tag = "RedRock";
        Prisoner prisoner = Make("Prisoner").AddComponent<Prisoner>();
        GameObject[] targets = { GameObject.Find("FPS Player"), concrete, redRock, prisoner.gameObject };
        GameObject[] bullets = new GameObject[targets.Length];
        for (int i = 0; i < targets.Length; i++)
        {
            bullets[i] = Make("Bullet");
            BulletDamage damage = bullets[i].AddComponent<BulletDamage>();
            damage.concreteHit = Make("ConcreteHit");
            damage.redRockHit = Make("RedRockHit");
            damage.damageAmount = 25;
            // The frame runs the new bullet's Start before its collision is delivered.
            Engine.Step(0.1f);
            bullets[i].SendMessage("OnCollisionEnter", new Collision(targets[i], new Vector3(i, 2, 3)));
        }
        Engine.Step(0.1f);

        // Only the first collision, with i = 0, hits the player, and it costs 10, not damageAmount
        // 25. The prisoner receives the 25.
        Assert.Equal(90, health.health);
        // Hit effects take the contact point's x, which is the loop index: 1 for the wall and 2
        // for the rock.
        Assert.Equal(1, GameObject.Find("ConcreteHit(Clone)").transform.position.x);
        Assert.Equal(2, GameObject.Find("RedRockHit(Clone)").transform.position.x);
        Assert.Equal(25, prisoner.damageTaken);
        Assert.All(bullets, bullet => Assert.False(bullet));
    }

    [Fact]
    public void BulletCamera_HidesTheCanvasUntilItIsRestored()
    {
        GameObject canvas = Make("Canvas");
        GameObject controller = Make("GameController");
        // Created inactive, so components added to it, and to the child parented under it, are not
        // woken until the root is activated.
        GameObject root = Make("AS_Bullet_BlurAC 1(Clone)", false);
        root.AddComponent<myActionCam>();
        root.AddComponent<CanvasHideOnAcCam>();
        GameObject camera = Make("BulletCamera");
        camera.transform.parent = root.transform;
        camera.AddComponent<CameraAfterHitObject>();
        MotionBlur blur = camera.AddComponent<MotionBlur>();
        Time.timeScale = 0.5f;

        root.SetActive(true);
        // The canvas and controller are already hidden when activation returns, before any frame
        // runs.
        Assert.False(canvas.activeInHierarchy || controller.activeInHierarchy);
        Engine.Step(0.1f);
        Assert.False(blur.enabled);
        // The root still exists after these steps and is gone after the next one, which brackets
        // when the camera restores itself. Destroying the root also destroys the child camera.
        Engine.Step(7);
        Assert.True(root);

        Engine.Step(1);
        Assert.False(root || camera);
        Assert.True(canvas.activeInHierarchy && controller.activeInHierarchy);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ChildEnemyDeathCode_ReplacesTheEnemyWithABodyAndBlood()
    {
        GameObject enemy = Make("Enemy");
        enemy.transform.position = new Vector3(1, 2, 3);
        enemy.transform.localScale = new Vector3(2, 2, 2);
        GameObject tank = Make("Tank");
        hoMove mover = tank.AddComponent<hoMove>();
        mover.speed = 5;
        ChildEnemyDeathCode death = tank.AddComponent<ChildEnemyDeathCode>();
        death.enemyToBeDestroyed = enemy;
        death.DeadBodyReplacement = Make("DeadBody");
        death.bloodPrefab = Make("Blood");
        death.stopTank = true;

        Engine.Step(0.01f);
        GameObject body = GameObject.Find("DeadBody(Clone)");
        GameObject blood = GameObject.Find("Blood(Clone)");
        Assert.False(enemy);
        // The body takes the enemy's position (1, 2, 3) and its scale of 2; the blood stands 1.5
        // above it, at y 2 + 1.5 = 3.5.
        Assert.Equal(3, body.transform.position.z);
        Assert.Equal(2, body.transform.localScale.x);
        Assert.Equal(3.5f, blood.transform.position.y);
        Assert.Equal(0, mover.speed);

        // The body is gone within the next 0.1 s, while the blood lasts until the 0.45 s step that
        // follows.
        Engine.Step(0.1f);
        Assert.False(body);
        Assert.True(blood);
        Engine.Step(0.45f);
        Assert.False(blood);
    }

    [Fact]
    public void DestroyWhenNear_RemovesTheTargetWithinThreeUnits()
    {
        GameObject pickUp = Make("PickUp");
        pickUp.transform.position = new Vector3(5, 0, 0);
        GameObject player = Make("Player");
        player.AddComponent<DestroyWhenNear>().toBeDestroyed = pickUp;
        // The pick-up is 5 units from the player at the origin, outside the three-unit range, so
        // it stays.
        Engine.Step(0.1f);
        Assert.True(pickUp);

        pickUp.transform.position = new Vector3(2, 0, 0);
        Engine.Step(0.1f);
        // At 2 units the pick-up is destroyed, and the player's DestroyWhenNear component is
        // removed as well.
        Assert.False(pickUp);
        Assert.Null(player.GetComponent<DestroyWhenNear>());
    }
}
