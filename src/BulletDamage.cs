/*
 * Drives an enemy bullet. It aims at the FPS Player when created, and each LateUpdate casts a
 * 30-unit ray ahead; hitting the player enables the HealthHandler component and destroys the
 * bullet. A physical collision spawns a surface effect, damages a Prisoner, and then destroys the
 * bullet.
 */
using UnityEngine;

public class BulletDamage : MonoBehaviour
{
    public GameObject metalHitEffect;
    public GameObject woodHitEffect;
    public GameObject snowHitEffect;
	public GameObject concreteHit;
	public GameObject redRockHit;
		
		private HealthHandler HHScript;
		private RaycastHit hit;
		private Vector3 fwd;
		private bool thisBulletHit;
    public float damageAmount = 10.0f; // Configurable amount of damage this bullet does
		
		void Awake(){
				// Found by name once per bullet, so the scene must contain an object named
				// HealthHandler that carries that component.
				HHScript = GameObject.Find("HealthHandler").GetComponent<HealthHandler>();
				thisBulletHit = false;
		}
		
		void Start () {
				transform.LookAt(GameObject.Find("FPS Player").transform.position);
		}
    
    void LateUpdate() {
			if(Physics.Raycast(transform.position, transform.forward, out hit, 30)){
					Debug.DrawLine(transform.position, hit.point);
					if(hit.collider.gameObject.name == "FPS Player"){
							HHScript.enabled = true;
							thisBulletHit = true;
							Destroy(gameObject);
					}
			}
		}

    void OnCollisionEnter(Collision Other) {
		if(Other.gameObject.name == "FPS Player"){
			HHScript.enabled = true;
			thisBulletHit = true;			
		}
        if(Other.gameObject.tag == "Concrete")
        {
            Instantiate(concreteHit, Other.contacts[0].point, Quaternion.identity);
        }
		else if (Other.gameObject.tag == "RedRock")
        {
			Instantiate(redRockHit, Other.contacts[0].point, Quaternion.identity);
        }

        // DontRequireReceiver passes damageAmount to any ApplyDamage method on the Prisoner and
        // does nothing if there is none.
        if (Other.gameObject.name == "Prisoner")
        {
            Other.gameObject.SendMessage("ApplyDamage", damageAmount, SendMessageOptions.DontRequireReceiver);

        }

        Destroy(gameObject);
    }
}
