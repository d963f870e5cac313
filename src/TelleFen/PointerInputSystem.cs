using System;
using Entitas;
using UnityEngine;
using UnityEngine.EventSystems;

namespace TelleFen
{
    /// <summary>
    /// Reads the engine's pointer (first touch, else the left mouse button) and creates input
    /// entities in world space (the physics service's point on the "Input" layer): AimInput while
    /// pressed and moving, then on release a ShootInput after a drag or a TapInput when the
    /// pointer stayed within the tap distance. Only while the game has switched input on (first at the
    /// wait for a move): a shot during the level's setup phases was never matched. A press on a shown UI object (a pop-up
    /// over the board) is the UI's, as Unity's event system gives it: no aim or shot follows. The aim's
    /// start (the press, or an aim again after a cancelled one) and end (the release) are stamped in the level's stats
    /// (analytics' msSinceBubbleTap).
    /// </summary>
    public sealed class PointerInputSystem : IExecuteSystem
    {
        const float TAP_MAX_DISTANCE = 10f; // screen pixels

        private readonly InputContext _inputContext;
        private readonly GameContext _gameContext;
        private readonly GameStateContext _gameStateContext;

        private bool _pressed;
        private bool _dragging;
        private Vector3 _pressPosition;
        private Vector3 _lastPosition;
        private readonly DateTime _startup = DateTime.UtcNow.AddSeconds(-Time.realtimeSinceStartup);

        public PointerInputSystem(Contexts contexts)
        {
            _inputContext = contexts.input;
            _gameContext = contexts.game;
            _gameStateContext = contexts.gameState;
        }

        public void Execute()
        {
            bool down, held, up;
            int pointerId = -1;
            Vector3 screenPosition;
            if (Input.touchCount > 0)
            {
                var touch = Input.GetTouch(0);
                pointerId = touch.fingerId;
                screenPosition = touch.position;
                down = touch.phase == TouchPhase.Began;
                up = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
                held = !up;
            }
            else
            {
                screenPosition = Input.mousePosition;
                down = Input.GetMouseButtonDown(0);
                held = Input.GetMouseButton(0);
                up = Input.GetMouseButtonUp(0);
            }

            if (!isEnabled())
            {
                _pressed = false;
                return;
            }

            if (down)
            {
                _pressed = EventSystem.current == null || !EventSystem.current.IsPointerOverGameObject(pointerId);
                _dragging = false;
                _pressPosition = _lastPosition = screenPosition;
                _gameStateContext.stats.startAimingTime = aimTime();
            }
            else if (_pressed && held && screenPosition != _lastPosition)
            {
                _lastPosition = screenPosition;
                _dragging |= Vector3.Distance(_pressPosition, screenPosition) > TAP_MAX_DISTANCE;
                if (_dragging)
                {
                    _inputContext.CreateEntity().AddAimInput(toWorld(screenPosition), timeStamp());
                    if (string.IsNullOrEmpty(_gameStateContext.stats.startAimingTime))
                    {
                        _gameStateContext.stats.startAimingTime = aimTime();
                    }
                }
            }

            if (_pressed && up)
            {
                _pressed = false;
                _gameStateContext.stats.endAimigTime = aimTime();
                if (_dragging)
                {
                    _inputContext.CreateEntity().AddShootInput(toWorld(screenPosition), timeStamp());
                }
                else
                {
                    _inputContext.CreateEntity().AddTapInput(toWorld(screenPosition), timeStamp());
                }
            }
        }

        bool isEnabled()
        {
            return _gameStateContext.hasInputState && _gameStateContext.inputState.enabled && _gameContext.hasShooter;
        }

        Vector3 toWorld(Vector3 screenPosition)
        {
            return _gameContext.physicService.instance.ScreenToWorldPoint(screenPosition);
        }

        /// <summary>Now on the game's real-time clock, as the stats keep an aim's times (DateTime.Parse reads it back, to the
        /// millisecond).</summary>
        string aimTime()
        {
            return _startup.AddSeconds(Time.realtimeSinceStartup).ToString("o");
        }

        static long timeStamp()
        {
            return DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
        }
    }
}
