/*
 * Camera controller that reads and writes field of view and aspect on Unity's main camera at every
 * access, so it throws when no camera is tagged main. The Entity setter casts to GameEntity and
 * fails for other entity types.
 */
using UnityEngine;

namespace TelleFen
{
    public class UnityCameraController : MonoBehaviour, ICameraController
    {
        private GameEntity _entity;

        #region ICameraController IMPLEMENT

        public float FieldOfView
        {
            get { return UnityEngine.Camera.main.fieldOfView; }
            set { UnityEngine.Camera.main.fieldOfView = value; }
        }

        public float Aspect
        {
            get { return UnityEngine.Camera.main.aspect; }
            set { UnityEngine.Camera.main.aspect = value; }
        }

        public Entitas.IEntity Entity
        {
            get { return _entity; }
            set { _entity = (GameEntity)value; }
        }

        #endregion
    }
}
