/*
 * Adds each frame's elapsed time to a counter and destroys the owning GameObject once the counter
 * reaches lifeTime, which defaults to two seconds.
 */
using UnityEngine;

public class AutoDestroy : MonoBehaviour
{
    protected float currentTime = 0f;

    public float lifeTime = 2;

    void Start()
    {
        currentTime = 0;
    }

    void Update()
    {
        currentTime += Time.deltaTime;

        if (currentTime >= this.lifeTime)
        {
            currentTime = 0;
            Destroy(this.gameObject);
        }
    }
}
