/*
 * Camera operations: fitting a camera to its view, moving it with a speed and detector offset or
 * by teleport, reading the frustum size per axis, and a device check.
 */
using UnityEngine;

namespace TelleFen
{
    public interface ICameraService
    {
        void AdjustCamera(ICameraController camera, IViewController cameraView, bool teleport);

        float CameraFrustrum(ICameraController camera, bool isHorizontal);
        void MoveCamera(IViewController cameraView, Vector3 position, float speed, float detectorOffset, bool teleport);
        bool IsIphoneXDevice();
    }
}
