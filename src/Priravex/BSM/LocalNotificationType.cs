/*
 * Kinds of local notification, with None at zero, followed by day, mission, reward, lives and
 * event variants.
 */
namespace Priravex.BSM {
public enum LocalNotificationType
{
        None,
        Days,
        Mission,
        Rewards,
        Lives,
        ForgetMission,
        EventStarted,
        EventFinish,
        EventPreview,
        EventFinishing,
    }
}
