/*
 * Each frame, moves this object to the shooter entity's position plus the configured dead zone
 * offset, and sizes and turns it to match; with no shooter or no position it does nothing.
 */
using UnityEngine;

public class ShooterDeadZoneTest : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        GameEntity shooter = Contexts.sharedInstance.game.shooterEntity;

        if (shooter != null && shooter.hasPosition)
        {
            Vector3 offset = Contexts.sharedInstance.gameState.gameConfig.data.deadZoneOffset;
            transform.position = shooter.position.value + offset;

            // deadZone is doubled, so a deadZone of 1.5 gives a 3 by 3 shape 0.1 deep.
            float scale = Contexts.sharedInstance.gameState.gameConfig.data.deadZone * 2;
            transform.localScale = new Vector3(scale, scale, 0.1f);
            transform.LookAt(new Vector3(0, 0, -100));
        }
    }
}
