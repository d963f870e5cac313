/*
 * Trigger zone that ties each entering object without a SpringJoint to SpringPivot, using the
 * configured spring settings. It also adds a WaterElementTest if the object lacks one, which later
 * releases the object and shows a splash.
 */
using UnityEngine;

public class WaterTest : MonoBehaviour
{
    public Rigidbody SpringPivot;
    public float spring = 100;
    public float damper = 2;
    public float connectedMassScale = 10;
    public float elementLifeTime = 1;
    public bool elementGoDownGravityEnabled = false;
    public Vector3 elementGoDownVelocity = new Vector3(0, 0, 0.3f);

    private void OnTriggerEnter(Collider other)
    {
        // Once the element has removed its joint and itself, a later entry captures the object
        // again.
        if (other.gameObject.GetComponent<SpringJoint>() == null)
        {
            SpringJoint joint = other.gameObject.AddComponent<SpringJoint>();
            joint.connectedBody = SpringPivot;
            joint.spring = spring;
            joint.damper = damper;
            joint.connectedMassScale = connectedMassScale;

            if(other.gameObject.GetComponent<WaterElementTest>() == null)
            {
                WaterElementTest waterElement = other.gameObject.AddComponent<WaterElementTest>();
                waterElement.lifeTime = elementLifeTime;
                waterElement.goDownGravityEnabled = elementGoDownGravityEnabled;
                waterElement.goDownVelocity = elementGoDownVelocity;

                // The splash goes halfway in y between this zone and the object, keeping the
                // object's x and z. For example, zone y 0 and object y 4 give y 2.
                Vector3 newPos = new Vector3(other.transform.position.x, transform.position.y + ((other.transform.position.y - transform.position.y) / 2), other.transform.position.z);
                waterElement.ShowEffect(newPos);
            }
        }
    }
}
