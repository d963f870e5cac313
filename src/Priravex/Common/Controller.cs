using Priravex.Common;
using UnityEngine;

/// <summary>
/// A base object encapsulating data and associated functionality. Controllers expose properties and commands that views can interact with.
/// A controller will oftentimes control or manipulate models. A model can either be passed into the constructor of the controller, or it can be instantiated inside the controller itself.
/// The nature of MVC is for models to be reused, and it is quite common to find multiple controllers sharing the same model.
/// Typically, a scene will contain multiple controllers, where each controller is attached to a GameObject.
/// </summary>
namespace Priravex.Common
{
    public abstract class Controller : MonoBehaviour
    {
        #region Properties

        public bool IsInitialized { get; protected set; }

        public bool IsActivated { get; protected set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Runs InitActions only once unless forceInit is true. The flag is set first, so a nested
        /// Init call does not run it again.
        /// </summary>
        public virtual void Init(bool forceInit = false)
        {
            if (!IsInitialized || forceInit)
            {
                IsInitialized = true;
                InitActions(forceInit);
            }
        }

        /// <summary>
        /// Unity calls OnEnable before Start, so BindEvents can run before Init. Handlers must not
        /// assume the controller is initialized.
        /// </summary>
        protected virtual void OnEnable()
        {
            BindEvents();
        }

        protected virtual void OnDisable()
        {
            UnBindEvents();
        }

        #endregion

        #region Private methods

        protected virtual void InitActions(bool forceInit)
        {
            // Order matters: data is loaded before child controllers are looked up, and they are
            // found before they are initialized.
            LoadData();
            LoadControllers();
            InitControllers();
        }

        protected virtual void BindEvents()
        {
        }

        protected virtual void UnBindEvents()
        {
        }

        protected virtual void LoadData()
        {
        }

        protected virtual void LoadControllers()
        {
        }

        protected virtual void InitControllers()
        {
        }

        #endregion

        #region Public Methods

        public virtual void Activate(bool activate)
        {
            // Calls made before Init are ignored and leave IsActivated unchanged.
            if (IsInitialized)
            {
                ActivateActions(activate);
            }
        }

        /// <summary>
        /// Unity also sends Reset from the editor when the component is added or reset. It clears
        /// only IsActivated; IsInitialized stays true.
        /// </summary>
        public virtual void Reset()
        {
            IsActivated = false;
        }

        #endregion

        #region Private Methods

        protected virtual void ActivateActions(bool activate)
        {
            IsActivated = activate;
        }
        #endregion
    }
}
