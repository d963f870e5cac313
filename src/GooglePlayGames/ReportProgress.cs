/*
 * Delegate that reports a double progress value for an id and passes a callback that receives a
 * bool result.
 */
using System;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress,
                                          Action<bool> callback);
}
