/*
 * Wraps a Unity Camera as the camera controller. When its entity is built, AddComponents runs the
 * base setup, caches the Camera on this GameObject and registers itself as the unique Camera
 * component. FieldOfView and Aspect use that cached camera, so they fail before AddComponents has
 * run.
 */
using UnityEngine;

namespace TelleFen
{
    public class GameCamera : GameObjecEntity, ICameraController
    {
        protected Camera _thisCamera;

        #region ICameraController IMPLEMENT

        public float FieldOfView
        {
            get { return _thisCamera.fieldOfView; }
            set { _thisCamera.fieldOfView = value; }
        }

        public float Aspect
        {
            get { return _thisCamera.aspect; }
            set { _thisCamera.aspect = value; }
        }

        #endregion

        //==============================================================================================================

        public override void AddComponents(GameEntity entity)
        {
            base.AddComponents(entity);
            _thisCamera = gameObject.GetComponent<Camera>();
            entity.AddCamera(this);
        }
    }
}
