using UnityEngine;

/// <summary>
/// Being enabled is the signal that the player was hit (see BulletDamage): each enable takes damage
/// off the player's health and switches this off again, so the next hit signals again.
/// </summary>
public class HealthHandler : MonoBehaviour {

    public float health = 100;
    public float damage = 10;

    void OnEnable () {
        health -= damage;
        enabled = false;
    }
}
