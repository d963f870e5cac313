using Entitas;
using UnityEngine;

namespace TelleFen
{
    public class UnityCameraService : ICameraService
    {
        private readonly GameContext _gameContext;
        private readonly GameStateContext _gameStateContext;
        private readonly IGroup<GameEntity> _boundsGroup;

        #region ICameraService IMPLEMENT

        public UnityCameraService()
        {
            _gameContext = Contexts.sharedInstance.game;
            _gameStateContext = Contexts.sharedInstance.gameState;
            _boundsGroup = _gameContext.GetGroup(GameMatcher.AnyOf(GameMatcher.LeftBound, GameMatcher.RightBound,
                GameMatcher.TopBound, GameMatcher.BottomBound));
        }

        #endregion

        //==============================================================================================================

        public void AdjustCamera(ICameraController camera, IViewController cameraView, bool teleport)
        {
            if (camera != null)
            {
                float boardHorzSize = 0;
                float boardVertSize = 0;
                // Move Camera to middle of board
                Vector3 middle = Vector3.zero;

                if (_boundsGroup != null && _boundsGroup.count > 0)
                {
                    GameEntity left = null;
                    GameEntity right = null;
                    GameEntity bottom = null;
                    GameEntity top = null;
                    foreach (GameEntity b in _boundsGroup)
                    {
                        if (b.isLeftBound)
                        {
                            left = b;
                        }
                        else if (b.isRightBound)
                        {
                            right = b;
                        }
                        else if (b.isTopBound)
                        {
                            top = b;
                        }
                        else if (b.isBottomBound)
                        {
                            bottom = b;
                        }
                    }

                    if (left != null && right != null && top != null && bottom != null)
                    {
                        boardHorzSize = Vector3.Distance(left.position.value, right.position.value);
                        boardVertSize = Vector3.Distance(bottom.position.value, top.position.value);

                        middle = new Vector3(left.position.value.x + (right.position.value.x - left.position.value.x) / 2, top.position.value.y + (bottom.position.value.y - top.position.value.y) / 2, bottom.position.value.z);
                    }
                }

                float distFromBaseBoardHeight = getCameraDistanceToFitFrustrum(camera, boardVertSize);
                float distFromBaseBoardWidth = getCameraDistanceToFitFrustrum(camera, boardHorzSize / camera.Aspect);
                float maxDistanceToFit = Mathf.Max(distFromBaseBoardHeight, distFromBaseBoardWidth);

                Vector3 finalPosition = new Vector3(middle.x, middle.y, middle.z - maxDistanceToFit);
                float speed = 0;
                float offset = 0;

                GameEntity cameraMoveEv = Contexts.sharedInstance.game.CreateEntity();
                cameraMoveEv.AddCameraMove(finalPosition, speed, offset, teleport);
            }
        }

        public float CameraFrustrum(ICameraController camera, bool isHorizontal)
        {
            float boardFrustrumSize = 0;
            if (_boundsGroup != null && _boundsGroup.count > 0)
            {
                GameEntity left = null;
                GameEntity right = null;
                GameEntity bottom = null;
                GameEntity top = null;
                foreach (GameEntity b in _boundsGroup)
                {
                    if (b.isLeftBound)
                    {
                        left = b;
                    }
                    else if (b.isRightBound)
                    {
                        right = b;
                    }
                    else if (b.isTopBound)
                    {
                        top = b;
                    }
                    else if (b.isBottomBound)
                    {
                        bottom = b;
                    }
                }

                if (left != null && right != null && top != null && bottom != null)
                {
                    float boardHorzSize = Vector3.Distance(left.position.value, right.position.value);
                    float boardVertSize = Vector3.Distance(bottom.position.value, top.position.value);

                    boardFrustrumSize = isHorizontal ? boardHorzSize / camera.Aspect : boardVertSize;
                }
            }
            return boardFrustrumSize;
        }

        public void MoveCamera(IViewController cameraView, Vector3 position, float speed, float detectorOffset, bool teleport)
        {
            if (teleport)
            {
                GameEntity cameraEntity = (GameEntity)cameraView.Entity;
                cameraEntity.AddTarget(position, detectorOffset);
                cameraEntity.AddVelocity(speed);
                cameraEntity.isMovable = true;
            }
            else
            {
                cameraView.Position = position;
                if (_gameStateContext.hasGameConfig && _gameStateContext.gameConfig.data != null)
                {
                    bool iPhoneX = false;
                    iPhoneX = IsIphoneXDevice();
                    cameraView.Position += _gameStateContext.gameConfig.data.cameraOffset + (iPhoneX ? _gameStateContext.gameConfig.data.iPhoneXcameraOffset : Vector3.zero);
                    cameraView.Rotation = _gameStateContext.gameConfig.data.cameraRotation + (iPhoneX ? _gameStateContext.gameConfig.data.iPhoneXcameraRotation : Vector3.zero);
                }
                else
                {
                    Debug.LogWarning("[" + GetType().Name + "] Unable to find GameContext.GameConfig data. Using default camera offsets (2D view)");
                    cameraView.Rotation = Vector3.zero;
                }
            }
        }

        //==============================================================================================================

        public bool IsIphoneXDevice()
        {
            bool isIphoneX = false;
            #if UNITY_IOS
                isIphoneX = UnityEngine.iOS.Device.generation == UnityEngine.iOS.DeviceGeneration.iPhoneX;
            #endif
            return isIphoneX;
        }

        //==============================================================================================================

        private float getCameraDistanceToFitFrustrum(ICameraController camera, float frustrumSize)
        {
            return camera != null ? frustrumSize * 0.5f / Mathf.Tan(camera.FieldOfView * 0.5f * Mathf.Deg2Rad) : 0;
        }
    }
}
