/*
 * MonoBehaviour that copies Unity's frame and fixed-step deltas into ITimeService. It also counts
 * frames in tick, which Update raises by one each frame.
 */
using UnityEngine;

namespace TelleFen
{    
    public class UnityTimeService : MonoBehaviour, ITimeService 
    {
        public float deltaTime { get; set; }
        public float fixedDeltaTime { get; set; }
        public float tick { get; set; }

        public void Update()
        {
            deltaTime = Time.deltaTime;
            tick++;
        }

        public void FixedUpdate()
        {
            fixedDeltaTime = Time.fixedDeltaTime;
        }
    }
}
