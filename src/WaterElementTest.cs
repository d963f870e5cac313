/*
 * Timed component added to a captured object. After lifeTime seconds it sets the object's velocity
 * and gravity, then removes the object's spring joint and itself. ShowEffect spawns a splash
 * prefab loaded from Resources.
 */
using UnityEngine;

public class WaterElementTest : MonoBehaviour
{
    public bool goDownGravityEnabled = false;
    public float lifeTime = 1;
    protected float currentTime = 0;
    public Vector3 goDownVelocity = new Vector3(0, 0, 0.3f);

    protected GameObject effect;

    private string effectPath = "Effects/EffectDropSplash";

    private void Start()
    {
        
    }

    private void Update()
    {
        currentTime += Time.deltaTime;

        // Fires once, on the first frame where the accumulated time passes lifeTime; Destroy(this)
        // then stops further updates.
        if(currentTime > lifeTime)
        {
            currentTime = 0;

            Rigidbody rb = gameObject.GetComponent<Rigidbody>();
            
            if(rb != null)
            {
                rb.useGravity = goDownGravityEnabled;
                rb.velocity = goDownVelocity;
            }

            Destroy(gameObject.GetComponent<SpringJoint>());
            Destroy(this);
        }
    }

    public void ShowEffect(Vector3 position)
    {
        // effect ends up holding the spawned instance, so later calls do nothing. A failed load
        // leaves it null, and the next call tries again.
        if(effect == null)
        {
            effect = UnityEngine.Resources.Load<GameObject>(effectPath);
            if(effect != null)
            {
                effect = (GameObject)Instantiate(effect);
                effect.transform.position = position;
            }
        }

    }
}
