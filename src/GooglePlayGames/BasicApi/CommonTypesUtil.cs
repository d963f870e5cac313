#if (UNITY_ANDROID || UNITY_IPHONE) && !UNITY_EDITOR

namespace GooglePlayGames.BasicApi
{
    public class CommonTypesUtil
    {
        public static bool StatusIsSuccess(ResponseStatus status)
        {
            return status > 0;
        }
    }
}
#endif
