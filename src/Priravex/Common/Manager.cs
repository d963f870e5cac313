namespace Priravex.Common
{
    /// <summary>
    /// The Manager class is a concretion of the Singleton pattern that encapsulates views and associated controllers.
    /// Managers act as the “brains” controlling how data is passing between views and controllers and when instances are created versus shared.
    /// There should only ever be a single instance of a manager, and it is the job of the manager to manage Views, Controllers, and Models.
    /// This typically means that a manager will act as a factory, allowing it to hand out references on-demand.
    /// All calls into the system should be via the manager, which may also act as a registry for all class references,
    /// or may coordinate with some other registry class that acts as an abstract service locator.
    /// </summary>
    public abstract class Manager : UnityEngine.MonoBehaviour
    {
        #region Properties

        public bool IsInitialized { get; protected set; }

        #endregion

        #region Methods

        /// <summary>
        /// Runs InitActions only once unless forceInit is true. The flag is set first, so a nested
        /// Init does not run it again. The log call binds to the empty Priravex.Debug.
        /// </summary>
        public virtual void Init(bool forceInit = false)
        {
            if (!IsInitialized || forceInit)
            {
                IsInitialized = true;
                Debug.Log("[" + GetType().Name + "] Initialized.");
                InitActions(forceInit);
            }
        }

        /// <summary>
        /// Unity calls OnEnable before Start, so BindEvents can run before Init.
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

        #region Private Methods

        protected virtual void InitActions(bool forceInit)
        {
            // Data loads before controllers are looked up, and they are looked up before they are
            // initialized.
            LoadData();
            LoadControllers();
            InitControllers();
        }

        /// <summary>
        /// データのロード
        /// </summary>
        protected virtual void LoadData()
        {
        }

        /// <summary>
        /// コントローラー読み込み処理メソッド
        /// </summary>
        protected virtual void LoadControllers()
        {
        }

        /// <summary>
        /// コントラーラー初期化メソッド。
        /// </summary>
        protected virtual void InitControllers()
        {
        }

        /// <summary>
        /// イベントのバインド
        /// </summary>
        protected virtual void BindEvents()
        {
        }

        /// <summary>
        /// イベントのアンバインド
        /// </summary>
        protected virtual void UnBindEvents()
        {
        }

        #endregion
    }
}
